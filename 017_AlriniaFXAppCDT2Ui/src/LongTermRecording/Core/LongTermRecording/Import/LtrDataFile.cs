/*
 * Holds the header values and decoded records of one recording file. LtrDataFileReader sets the
 * version, serial number, order number and items, and leaves Name and Index for callers to set.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Files;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording.Import
{
    public class LtrDataFile
    {
        public string OrderNumber { get; set; }
        public string SerialNumber { get; set; }
        public Version Version { get; set; }
        public IEnumerable<LtrRecordItem> Items { get; set; }
        public string Name { get; set; }
        public int Index { get; set; }
    }
}
