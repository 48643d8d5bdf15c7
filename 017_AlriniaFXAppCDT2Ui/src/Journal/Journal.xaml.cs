/*
 * Holds one journal entry: its message type, message text, timestamp and an optional Tag that the
 * caller can fill. MessageTypeString turns the type into localized display text. The journal grid
 * shows and filters entries by this text, so it has to match the filter strings the grid control
 * builds.
 */
using System;
using System.Linq.Expressions;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Handler;
using Alrinia.FX.App.CDT2.Ui.Common.DockLayout;
using DevExpress.Data.Filtering;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using SciChart.Core.Extensions;
using PreciseDateTime = Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper.PreciseDateTime;


namespace Alrinia.FX.App.CDT2.Ui.Journal {
    public class JournalItem : ViewModelBase
    {
        public string Message { get; set; }
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// Tag is never read here. It is only carried with the entry, for example to whoever
        /// handles a double click on it.
        /// </summary>
        public object Tag { get; set; }

        public MessageType MessageType { get; set; }

        public JournalItem()
        {

        }

        public JournalItem(MessageType messageType, string message, DateTime timeStamp)
        {
            MessageType = messageType;
            Message = message;
            TimeStamp = timeStamp;
        }

        public JournalItem(MessageType messageType, string message)
        {
            MessageType = messageType;
            Message = message;
            // Without an explicit time, the timestamp is taken from PreciseDateTime.Now when the
            // entry is created.
            TimeStamp = PreciseDateTime.Now;
        }

        public string MessageTypeString {
            get {
                switch (MessageType) {
                    case MessageType.Info:
                        // The text is looked up on every read, so after a language change the new
                        // text appears once PropertyChanged is raised for this property.
                        return SoftwareTexts.T_Info_Information_364;
                    case MessageType.Warning:
                        return SoftwareTexts.T_Warning;

                    case MessageType.Error:
                        return SoftwareTexts.T_Error;
                    default:
                        // Any message type other than Info, Warning or Error throws when this
                        // property is read, for example by a grid binding.
                        throw new ArgumentOutOfRangeException();
                }
            }
        }
    }
}
