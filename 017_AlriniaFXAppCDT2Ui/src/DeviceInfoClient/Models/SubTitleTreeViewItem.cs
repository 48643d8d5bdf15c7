/*
 * Adds a subtitle that notifies on change to the translatable tree node; document and serial
 * number nodes build on it.
 */
using System;

using Alrinia.FX.App.CDT2.Ui.Common.Ui;

namespace Alrinia.FX.App.CDT2.Ui.DeviceInfoClient.Models
{
    public class SubTitleTreeViewItem : TranslatableTreeViewItem
    {
        #region Fields

        private String _subTitle;

        #endregion


        #region Properties

        public String SubTitle
        {
            get => _subTitle;
            set
            {
                // String == compares text, so assigning an equal string raises nothing.
                if (value == _subTitle) return;
                _subTitle = value;
                OnPropertyChanged(nameof(SubTitle));
            }
        }

        #endregion
    }
}
