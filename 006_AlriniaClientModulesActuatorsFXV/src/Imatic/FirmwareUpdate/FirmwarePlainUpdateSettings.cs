/*
 * Holds the mode and target choices for a plain firmware download as reactive checkbox flags, and
 * decides which targets each mode allows. A fixed 4 × 11 table drives two things.
 * AdjustDependencies copies the selected mode's row into the target Enabled flags, and
 * ValidModeTargetCombination looks up one cell. IndexFromMode and IndexFromTarget turn the flags
 * into row and column numbers, throwing InvalidDataException when nothing is checked. ArrayIndex
 * combines them into a flat index that picks one of the 44 file lists in FwFiles, and IdFromIndex
 * turns such an index back into a text id. Only the Checked flags take part in XML serialization;
 * the Enabled flags and file lists are XmlIgnore.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Lists;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.FirmwareUpdate
{
    /// <summary>
    /// Settings for the plain firmware download
    /// </summary>
    [Serializable]
    public class FirmwarePlainUpdateSettings : ReactiveObject
    {
        /// <summary>
        /// These two counts size the table and the flat index arithmetic: 4 × 11 gives 44 mode and
        /// target combinations.
        /// </summary>
        public const int SupportedModes = 4;
        public const int SupportedTargets = 11;

        /// <summary>
        /// Entry order must match the numbers from IndexFromMode and IndexFromTarget, because
        /// IdFromIndex picks these entries by those numbers.
        /// </summary>
        public readonly string[] ModeIds ={"ModeBootHard", "ModeBootSoft", "ModeApplication", "ModeAppAir" };
        public readonly string[] TargetIds = { "TargetDim01", "TargetImc01", "TargetImc11", "TargetDim02", "TargetImc02", "TargetImc04", "TargetImc14", "TargetImc17", "TargetMwgSD", "TargetImc06", "TargetImc21" };
        /// <summary>
        /// There is one row per mode and one column per target, in the same order as ModeIds and
        /// TargetIds. Row 0 (boot hard) is all false, so that mode enables no target and every
        /// combination with it is invalid. Row 3 allows only Imc04, Imc14 and Imc17.
        /// </summary>
        private bool[,] SupportedTargetsForModes = new bool[SupportedModes, SupportedTargets] { { false, false, false, false, false, false, false, false, false, false, false},
                                                                                                { true,  true,  true,  true,  true,  false, false, false, false, false, true},
                                                                                                { true,  true,  true,  true,  true,  false, false, false, true,  true, true},
                                                                                                { false, false, false, false, false, true,  true,  true,  false, false,false }
        };

        /// <summary>
        /// Holds 44 lists, one per combination, addressed by ArrayIndex.
        /// </summary>
        private SelectableListBase<string>[] fwFiles;

        //Download mode selection
        [Reactive] public bool ModeBootHardChecked { get; set; }
        /// <summary>
        /// Nothing here keeps the mode flags exclusive; IndexFromMode simply takes the first true
        /// one.
        /// </summary>
        [Reactive] public bool ModeBootSoftChecked { get; set; }
        [Reactive] public bool ModeApplicationChecked { get; set; }
        [Reactive] public bool ModeAppOverAirChecked { get; set; }

        //Download target selection
        [Reactive] public bool TargetDim01Checked { get; set; }
#pragma warning disable SA1300 // Element should begin with upper-case letter
        [Reactive] public bool TargetImc01Checked { get; set; }
        [Reactive] public bool TargetImc11Checked { get; set; }
        [Reactive] public bool TargetImc21Checked { get; set; }
        [Reactive] public bool TargetDim02Checked { get; set; }
        [Reactive] public bool TargetImc02Checked { get; set; }
        [Reactive] public bool TargetImc04Checked { get; set; }
        [Reactive] public bool TargetImc14Checked { get; set; }
        [Reactive] public bool TargetImc17Checked { get; set; }
        [Reactive] public bool TargetMwgSDChecked { get; set; }
        [Reactive] public bool TargetImc06Checked { get; set; }
#pragma warning restore SA1300 // Element should begin with upper-case letter

        //"Handling bool variables" for the XmlSerializer...
        [XmlIgnore][Reactive] public bool TargetDim01Enabled { get; set; }
        /// <summary>
        /// These flags are written only by AdjustDependencies from the table. They are not saved,
        /// so they must be recomputed after loading.
        /// </summary>
        [XmlIgnore][Reactive] public bool TargetImc01Enabled { get; set; }
        [XmlIgnore][Reactive] public bool TargetImc11Enabled { get; set; }
        [XmlIgnore][Reactive] public bool TargetImc21Enabled { get; set; }
        [XmlIgnore][Reactive] public bool TargetDim02Enabled { get; set; }
        [XmlIgnore][Reactive] public bool TargetImc02Enabled { get; set; }
        [XmlIgnore][Reactive] public bool TargetImc04Enabled { get; set; }
        [XmlIgnore][Reactive] public bool TargetImc14Enabled { get; set; }
        [XmlIgnore][Reactive] public bool TargetImc17Enabled { get; set; }
        [XmlIgnore][Reactive] public bool TargetMwgSDEnabled { get; set; }
        [XmlIgnore][Reactive] public bool TargetImc06Enabled { get; set; }

        /// <summary>
        /// File selection
        /// </summary>
        [XmlIgnore]
        public SelectableListBase<string>[] FwFiles
        {
            get
            {
                return fwFiles;
            }

            // The static Equals compares the array references here. Changing an element inside the
            // same array raises no notification.
            set
            {
                // Only do something if something changed
                if (Equals(fwFiles, value) == true)
                {
                    return;
                }

                fwFiles = value;
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public FirmwarePlainUpdateSettings()
        {
            // A default mode must be set before AdjustDependencies runs, because IndexFromMode
            // throws when no mode flag is true.
            ModeApplicationChecked = true;
            TargetImc01Checked = true;

            //one file list for every mode and target combination
            FwFiles = new SelectableListBase<string>[SupportedModes * SupportedTargets];
            // Fills all 44 slots with empty lists, so lookups by ArrayIndex never meet null.
            for (int e = 0; e < FwFiles.Length; e++)
            {
                FwFiles[e] = new SelectableListBase<string>();
            }

            AdjustDependencies();
        }

        public void AdjustDependencies()
        {
            // Uses column order 0–10 as in TargetIds, so Imc21 reads column 10 even though its
            // property is declared third. Within this class it is called only from the
            // constructor.
            int iMode = IndexFromMode();

            TargetDim01Enabled = SupportedTargetsForModes[iMode, 0];
            TargetImc01Enabled = SupportedTargetsForModes[iMode, 1];
            TargetImc11Enabled = SupportedTargetsForModes[iMode, 2];
            TargetDim02Enabled = SupportedTargetsForModes[iMode, 3];
            TargetImc02Enabled = SupportedTargetsForModes[iMode, 4];
            TargetImc04Enabled = SupportedTargetsForModes[iMode, 5];
            TargetImc14Enabled = SupportedTargetsForModes[iMode, 6];
            TargetImc17Enabled = SupportedTargetsForModes[iMode, 7];
            TargetMwgSDEnabled = SupportedTargetsForModes[iMode, 8];
            TargetImc06Enabled = SupportedTargetsForModes[iMode, 9];
            TargetImc21Enabled = SupportedTargetsForModes[iMode, 10];
        }

        public bool ValidModeTargetCombination()
        {
            int iMode = IndexFromMode();
            int iTarget = IndexFromTarget();

            // With the constructor defaults (Application, Imc01) this reads row 2, column 1, which
            // is true.
            return SupportedTargetsForModes[iMode, iTarget];
        }

        public int IndexFromMode()
        {
            // The first true flag in the order hard, soft, application, over-air wins.
            if (ModeBootHardChecked == true)
            {
                return 0;
            }
            if (ModeBootSoftChecked == true)
            {
                return 1;
            }
            if (ModeApplicationChecked == true)
            {
                return 2;
            }
            if (ModeAppOverAirChecked == true)
            {
                return 3;
            }

            // Reached only when no mode flag is set.
            throw new InvalidDataException("Unsupported Firmware download mode specified!");
        }

        public int IndexFromTarget()
        {
            // Checks run in TargetIds order and the first true flag wins; if no target is checked,
            // InvalidDataException is thrown.
            if (TargetDim01Checked == true)
            {
                //DIM 01
                return 0;
            }
            if (TargetImc01Checked == true)
            {
                //IMC 01
                return 1;
            }
            if (TargetImc11Checked == true)
            {
                //IMC 11
                return 2;
            }
            if (TargetDim02Checked == true)
            {
                //DIM 02
                return 3;
            }
            if (TargetImc02Checked == true)
            {
                //IMC 02
                return 4;
            }
            if (TargetImc04Checked == true)
            {
                //IMC 04
                return 5;
            }
            if (TargetImc14Checked == true)
            {
                //IMC 14
                return 6;
            }
            if (TargetImc17Checked == true)
            {
                //IMC 17
                return 7;
            }
            if (TargetMwgSDChecked == true)
            {
                //MWGSD
                return 8;
            }
            if (TargetImc06Checked == true)
            {
                //IMC 06
                return 9;
            }
            if (TargetImc21Checked == true)
            {
                //IMC 21
                return 10;
            }

            throw new InvalidDataException("Unsupported Firmware download target specified!");
        }

        public string IdFromIndex(int index)
        {
            // The index must lie in 0–43. For example, 23 / 11 = 2 and 23 % 11 = 1, giving
            // "ModeApplication_TargetImc01".
            int iMode = index / SupportedTargets;
            int iTarget = index % SupportedTargets;

            return ModeIds[iMode] + "_" + TargetIds[iTarget];
        }

        public int ArrayIndex()
        {
            int modeIndex = IndexFromMode();
            int targetIndex = IndexFromTarget();

            // This is the row-major flat index. The defaults give 2 × 11 + 1 = 23, which
            // IdFromIndex maps back to the same pair.
            return modeIndex * SupportedTargets + targetIndex;
        }

        public ImaticDeviceType TargetEnumFromSelectedTarget()
        {
            // The first checked flag wins, in the order this method tests them, and is mapped to
            // the matching device enum; InvalidDataException is thrown when none is set.
            if (TargetDim01Checked == true)
            {
                return ImaticDeviceType.DIM01;
            }
            if (TargetImc01Checked == true)
            {
                return ImaticDeviceType.IMC01;
            }
            if (TargetImc11Checked == true)
            {
                return ImaticDeviceType.IMC11;
            }
            if (TargetImc21Checked == true)
            {
                return ImaticDeviceType.IMC21;
            }
            if (TargetDim02Checked == true)
            {
                return ImaticDeviceType.DIM02;
            }
            if (TargetImc02Checked == true)
            {
                return ImaticDeviceType.IMC02;
            }
            if (TargetImc04Checked == true)
            {
                return ImaticDeviceType.IMC04;
            }
            if (TargetImc14Checked == true)
            {
                return ImaticDeviceType.IMC14;
            }
            if (TargetImc17Checked == true)
            {
                return ImaticDeviceType.IMC17;
            }
            if (TargetMwgSDChecked == true)
            {
                return ImaticDeviceType.MWG_SD;
            }
            if (TargetImc06Checked == true)
            {
                return ImaticDeviceType.IMC06;
            }

            throw new InvalidDataException("Unsupported Firmware download target specified!");
        }
    }
}
