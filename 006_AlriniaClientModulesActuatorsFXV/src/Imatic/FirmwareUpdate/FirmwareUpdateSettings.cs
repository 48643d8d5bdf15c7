/*
 * Holds the firmware-update options as a serializable ReactiveUI object. It keeps a dictionary
 * that maps string key constants to selectable string lists, plus a set of boolean flags. The
 * constructor fills the dictionary with one empty list per key, so lookups by those keys find an
 * entry as soon as an instance is created.
 */
using System;
using Alrinia.Client.Modules.Utils.Common.Logic.XML;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Lists;
using ReactiveUI.Fody.Helpers;
using ReactiveUI;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.FirmwareUpdate
{
    [Serializable]
    public class FirmwareUpdateSettings : ReactiveObject
    {
        #region ShortCuts
        /// <summary>
        /// Each constant's value equals its own name, so a key read back from the dictionary
        /// matches the constant of the same name.
        /// </summary>
        public const string BL_DIM01 = "BL_DIM01";
        public const string BL_IMC01 = "BL_IMC01";
        public const string BL_IMC11 = "BL_IMC11";
        public const string BL_IMC21 = "BL_IMC21";
        public const string BL_DIM02 = "BL_DIM02";
        public const string BL_IMC02 = "BL_IMC02";
        public const string BL_IMC04 = "BL_IMC04";
        public const string BL_IMC14 = "BL_IMC14";
        public const string BL_IMC17 = "BL_IMC17";
        public const string BL_ITF = "BL_ITF";
        public const string FW_DIM01 = "FW_DIM01";
        public const string FW_IMC01 = "FW_IMC01";
        public const string FW_IMC11 = "FW_IMC11";
        public const string FW_IMC21 = "FW_IMC21";
        public const string FW_DIM02 = "FW_DIM02";
        public const string FW_IMC02 = "FW_IMC02";
        public const string FW_IMC04 = "FW_IMC04";
        public const string FW_IMC14 = "FW_IMC14";
        public const string FW_IMC17 = "FW_IMC17";
        public const string FW_ITF = "FW_ITF";
        public const string FW_MWGSD = "FW_MWGSD";
        public const string FW_IMC06 = "FW_IMC06";
        #endregion Shortcuts

        /// <summary>
        /// This is a public field, not a reactive property: replacing the dictionary or changing
        /// its contents raises no property-changed notification. The inline initializer runs before
        /// the constructor body, so the dictionary exists when the Add calls below run.
        /// </summary>
        public SerializableDictionary<string, SelectableListBase<string>> FileListDict = new SerializableDictionary<string, SelectableListBase<string>>();

        /// <summary>
        /// ReactiveUI.Fody rewrites each [Reactive] auto-property so that its setter raises
        /// property-changed, which lets bound check boxes and observers react. All flags start as
        /// false.
        /// </summary>
        [Reactive]
        public bool UpdateBaseBlChecked { get; set; }
        [Reactive]
        public bool UpdateBaseFwChecked { get; set; }
        [Reactive]
        public bool UpdateDisplayBlChecked { get; set; }
        [Reactive]
        public bool UpdateDisplayFwChecked { get; set; }
        [Reactive]
        public bool UpdateInterfaceBlChecked { get; set; }
        [Reactive]
        public bool UpdateInterfaceFwChecked { get; set; }
        [Reactive]
        public bool UpdateEncoderFwChecked { get; set; }

        /// <summary>
        /// Adds 20 entries, each keyed by a constant above and holding a new empty
        /// SelectableListBase, so every one of those keys has its own list rather than a shared
        /// one.
        /// </summary>
        public FirmwareUpdateSettings()
        {
            this.FileListDict.Add(BL_DIM01, new SelectableListBase<string>());
            this.FileListDict.Add(BL_IMC01, new SelectableListBase<string>());
            this.FileListDict.Add(BL_IMC11, new SelectableListBase<string>());
            this.FileListDict.Add(FW_DIM01, new SelectableListBase<string>());
            this.FileListDict.Add(FW_IMC01, new SelectableListBase<string>());
            this.FileListDict.Add(FW_IMC11, new SelectableListBase<string>());
            this.FileListDict.Add(BL_DIM02, new SelectableListBase<string>());
            this.FileListDict.Add(FW_DIM02, new SelectableListBase<string>());
            this.FileListDict.Add(BL_IMC02, new SelectableListBase<string>());
            this.FileListDict.Add(FW_IMC02, new SelectableListBase<string>());
            this.FileListDict.Add(BL_IMC04, new SelectableListBase<string>());
            this.FileListDict.Add(FW_IMC04, new SelectableListBase<string>());
            this.FileListDict.Add(BL_IMC14, new SelectableListBase<string>());
            this.FileListDict.Add(FW_IMC14, new SelectableListBase<string>());
            this.FileListDict.Add(BL_IMC17, new SelectableListBase<string>());
            this.FileListDict.Add(FW_IMC17, new SelectableListBase<string>());
            this.FileListDict.Add(BL_ITF, new SelectableListBase<string>());
            this.FileListDict.Add(FW_ITF, new SelectableListBase<string>());
            this.FileListDict.Add(FW_MWGSD, new SelectableListBase<string>());
            this.FileListDict.Add(FW_IMC06, new SelectableListBase<string>());
        }
    }
}
