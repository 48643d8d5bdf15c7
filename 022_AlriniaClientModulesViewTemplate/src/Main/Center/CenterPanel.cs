/*
 * Groups one document area with four layout areas: left, right, bottom and center-bottom.
 * Documents go into DocumentViews, and layout panels go into the LayoutCollection that matches
 * their ELayoutPosition. Every add sets the new panel's Parent to this instance. Remove picks the
 * collection from the panel's runtime type. AllContentPanels reads all five collections as one
 * sequence. The caption is built from a text id and falls back to a default id when none is given.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using DevExpress.Mvvm;
using DevExpress.Xpf.Docking;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Center
{
    public class CenterPanel : Panel
    {
        public const string DefaultGroupKey = "DefaultCenterLayoutKey";

        /// <summary>
        /// Text id that the constructor uses for Caption when it receives a null, empty or
        /// whitespace caption id.
        /// </summary>
        public static string DefaultCaptionTextId => "T_DataObjectState_Default";

        public string GroupKey { get; }

        public GridLength DocumentsPanelWidth
        {
            get => GetValue<GridLength>();
            set
            {
                // GetValue and SetValue store the width under the property name. When the width is
                // unchanged, this check returns early and raises no change notification.
                if (DocumentsPanelWidth == value)
                {
                    return;
                }

                SetValue(value);
                RaisePropertyChanged(nameof(DocumentsPanelWidth));
            }
        }

        /// <summary>
        /// The sequence is built again on every read and is never cached, so it always reflects the
        /// current collections. Its order is documents first, then the bottom, center-bottom, left
        /// and right layouts.
        /// </summary>
        public IEnumerable<ContentPanel> AllContentPanels
            =>
                DocumentViews.Cast<ContentPanel>()
                    .Concat(LayoutCollectionBottom.LayoutContentPanels.Cast<ContentPanel>())
                    .Concat(LayoutCollectionCenterBottom.LayoutContentPanels.Cast<ContentPanel>())
                    .Concat(LayoutCollectionLeft.LayoutContentPanels.Cast<ContentPanel>())
                    .Concat(LayoutCollectionRight.LayoutContentPanels.Cast<ContentPanel>());

        public ObservableCollection<DocumentContentPanel> DocumentViews { get; } = new ObservableCollection<DocumentContentPanel>();

        public LayoutCollection LayoutCollectionLeft { get; } = new LayoutCollection();

        public LayoutCollection LayoutCollectionRight { get; } = new LayoutCollection();

        public LayoutCollection LayoutCollectionBottom { get; } = new LayoutCollection();

        public LayoutCollection LayoutCollectionCenterBottom { get; } = new LayoutCollection();

        /// <summary>
        /// Chains to the parameterless Panel constructor. As a result AllowClose is true while
        /// Glyph and ToolTip stay unset, and the caption is the only text this panel gets.
        /// </summary>
        public CenterPanel(string groupKey, string captionTextId) 
        {
            GroupKey = groupKey;

            // A star width of 6 is a proportional share of the available space, not a pixel count.
            DocumentsPanelWidth = new GridLength(6, GridUnitType.Star);

            if (string.IsNullOrWhiteSpace(captionTextId))
            {
                captionTextId = DefaultCaptionTextId;
            }

            Caption = new Localization.Common.Logic.Service.TranslatableString(captionTextId);
        }

        /// <summary>
        /// Removes a panel.
        /// </summary>
        /// <param name="contentPanel"></param>
        public void Remove(ContentPanel contentPanel)
        {
            if (contentPanel == null)
            {
                return;
            }

            // A document panel lives only in DocumentViews, so the method returns right after
            // removing it. Remove neither closes the panel nor clears its Parent.
            DocumentContentPanel documentContentPanel = contentPanel as DocumentContentPanel;
            if (documentContentPanel != null)
            {
                DocumentViews.Remove(documentContentPanel);
                return;
            }

            LayoutContentPanel layoutContentPanel = contentPanel as LayoutContentPanel;
            if (layoutContentPanel == null)
            {
                return;
            }

            // A layout panel doesn't record which position it was added at, so removal is tried on
            // all four layout collections.
            LayoutCollectionBottom.LayoutContentPanels.Remove(layoutContentPanel);
            LayoutCollectionCenterBottom.LayoutContentPanels.Remove(layoutContentPanel);
            LayoutCollectionRight.LayoutContentPanels.Remove(layoutContentPanel);
            LayoutCollectionLeft.LayoutContentPanels.Remove(layoutContentPanel);
        }

        /// <summary>
        /// Adds the panel to the center view.
        /// </summary>
        /// <param name="documentContentPanel"></param>
        public void Add(DocumentContentPanel documentContentPanel)
        {
            if (documentContentPanel == null)
            {
                return;
            }

            // Sets Parent before the panel enters DocumentViews, the same way AddDocument and
            // AddLayout do.
            documentContentPanel.Parent = this;

            DocumentViews.Add(documentContentPanel);
        }

        /// <summary>
        /// Adds a new document to this panel.
        /// </summary>
        /// <param name="content"></param>
        /// <param name="captionTextId"></param>
        /// <param name="toolTipTextId"></param>
        /// <param name="glyph"></param>
        /// <returns></returns>
        public DocumentContentPanel AddDocument(object content, string captionTextId, string toolTipTextId = null, ImageSource glyph = null)
        {
            // Unlike Add, this method has no null guard: it always creates a new panel, even for
            // null content, and appends it.
            var documentContentPanel = new DocumentContentPanel(content, captionTextId, toolTipTextId, glyph) { Parent = this };

            DocumentViews.Add(documentContentPanel);

            return documentContentPanel;
        }

        /// <summary>
        /// Adds a layout to a specified location.
        /// </summary>
        /// <param name="content"></param>
        /// <param name="captionTextId"></param>
        /// <param name="position"></param>
        /// <param name="toolTipTextId"></param>
        /// <param name="glyph"></param>
        /// <returns></returns>
        public LayoutContentPanel AddLayout(object content, string captionTextId, ELayoutPosition position, string toolTipTextId = null, ImageSource glyph = null)
        {
            var layoutContentPanel = new LayoutContentPanel(content, captionTextId, toolTipTextId, GetAutoHideType(position), glyph) { Parent = this };

            // A position that no case handles adds the panel to no collection, yet the panel is
            // still returned with its Parent set.
            switch (position)
            {
                case ELayoutPosition.Bottom:
                    LayoutCollectionBottom.LayoutContentPanels.Add(layoutContentPanel);
                    break;
                case ELayoutPosition.CenterBottom:
                    LayoutCollectionCenterBottom.LayoutContentPanels.Add(layoutContentPanel);
                    break;
                case ELayoutPosition.Left:
                    LayoutCollectionLeft.LayoutContentPanels.Add(layoutContentPanel);
                    break;
                case ELayoutPosition.Right:
                    LayoutCollectionRight.LayoutContentPanels.Add(layoutContentPanel);
                    break;
            }

            return layoutContentPanel;
        }

        private static AutoHideType GetAutoHideType(ELayoutPosition position)
        {
            switch (position)
            {
                case ELayoutPosition.Bottom:
                    return AutoHideType.Bottom;
                // CenterBottom shares Bottom's auto-hide side. For example, AddLayout(x, id,
                // ELayoutPosition.CenterBottom) stores the panel in LayoutCollectionCenterBottom,
                // but its AutoHideType is Bottom.
                case ELayoutPosition.CenterBottom:
                    return AutoHideType.Bottom;
                case ELayoutPosition.Left:
                    return AutoHideType.Left;
                case ELayoutPosition.Right:
                    return AutoHideType.Right;
            }

            // Any position not listed above gets AutoHideType.Default.
            return AutoHideType.Default;
        }
    }
}
