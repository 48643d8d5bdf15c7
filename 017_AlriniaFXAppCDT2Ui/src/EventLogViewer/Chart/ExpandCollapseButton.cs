/*
 * Provides a 15-pixel, borderless toggle button that shows either a collapse icon or an expand
 * icon, both taken from a shared image resource dictionary. Pressing the left mouse button flips
 * ButtonState; its setter swaps the image and localized tooltip and then raises
 * ButtonStateChanged. Hovering lifts the shown image's opacity from 0.5 to 1.0, and leaving drops
 * it back.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Image = System.Windows.Controls.Image;
using MouseButtonEventArgs = System.Windows.Input.MouseButtonEventArgs;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;

namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Chart
{
    public class ExpandCollapseButton : Button
    {
        public enum State
        {
            /// <summary>
            /// Starting value of the field; assigning None later changes neither image nor tooltip
            /// but still raises ButtonStateChanged.
            /// </summary>
            None,
            Expand,
            Collapse
        }

        public event EventHandler ButtonStateChanged;

        private State _buttonState;

        public State ButtonState
        {
            get => this._buttonState;
            set
            {
                // Repeated assignment of the same state raises no event.
                if (value == this._buttonState)
                {
                    return;
                }

                this._buttonState = value;

                if (this._buttonState == State.Collapse)
                {
                    this.Content = this._collapseImg;
                    this.ToolTip = SoftwareTexts.T_EventLogViewerNeu_Minimise_4342;
                }
                else if (this._buttonState == State.Expand)
                {
                    this.Content = this._expandImg;
                    this.ToolTip = SoftwareTexts.T_EventLogViewerNeu_Enlarge_4341;
                }

                // Raised after Content and ToolTip are updated, so handlers already see the new
                // icon.
                this.ButtonStateChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private readonly ResourceDictionary _resources;
        private readonly Image _expandImg;
        private readonly Image _collapseImg;

        public ExpandCollapseButton()
        {
            // The pack URI loads Images.xaml from the referenced icon assembly; the MD_Expand13
            // and MD_Collapse13 keys below are looked up in it.
            this._resources = new ResourceDictionary
                {Source = new Uri("pack://application:,,,/Alrinia.FX.App.Common.MaterialIcons;component/Images.xaml")};
            this.Width = this.Height = 15;
            this.Background = Brushes.Transparent;
            this.BorderBrush = Brushes.Transparent;
            this.Padding = new Thickness(0);
            this.Margin = new Thickness(0);

            var expandImgSource = (ImageSource) this._resources["MD_Expand13"];
            this._expandImg = new Image
            {
                Source = expandImgSource,
                Opacity = 0.5,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center
            };


            var collapseImgsource = (ImageSource) this._resources["MD_Collapse13"];
            this._collapseImg = new Image
            {
                Source = collapseImgsource,
                Opacity = 0.5,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center
            };

            // Must follow the image creation because the setter puts one of them into Content;
            // moving from None to Collapse shows the collapse icon first, before any handler can
            // be attached.
            this.ButtonState = State.Collapse;

            // Clicking therefore does not take keyboard focus from other controls.
            this.Focusable = false;
            this.PreviewMouseLeftButtonDown += this.ExpandCollapseButton_MouseLeftButtonDown;
            this.MouseEnter += this.ExpandCollapseButton_MouseEnter;
            this.MouseLeave += this.ExpandCollapseButton_MouseLeave;
        }

        /// <summary>
        /// Casts Content to Image, relying on the constructor having placed one of the two icons
        /// there.
        /// </summary>
        private void ExpandCollapseButton_MouseLeave(object sender, MouseEventArgs e)
        {
            ((Image) this.Content).Opacity = 0.5;
        }

        private void ExpandCollapseButton_MouseEnter(object sender, MouseEventArgs e)
        {
            ((Image) this.Content).Opacity = 1.0;
        }

        /// <summary>
        /// Wired to the tunnelling PreviewMouseLeftButtonDown, so the state flips on press rather
        /// than on release; None is left alone.
        /// </summary>
        private void ExpandCollapseButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (this.ButtonState == State.Collapse)
            {
                this.ButtonState = State.Expand;
            }
            else if (this.ButtonState == State.Expand)
            {
                this.ButtonState = State.Collapse;
            }
        }
    }
}
