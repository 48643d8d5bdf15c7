/*
 * Event arguments for one changed value, holding a split identifier, the numeric value and its
 * timestamp in a ValueChangedInfo.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using System;

namespace Alrinia.FX.App.CDT2.Ui.LiveView {

    public class ValueChangedEventArgs : EventArgs  {
        public ValueChangedInfo ValueChangedInfo { get; set; }
    }

    public class ValueChangedInfo {
        public IdentifierSplit IdentifierSplit { get; set; }
        public double Value { get; set; }
        public DateTime Timestamp { get; set; }
    }

}
