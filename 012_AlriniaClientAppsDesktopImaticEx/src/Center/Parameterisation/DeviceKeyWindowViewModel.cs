/*
 * Dialog logic for reading and regenerating a device key. The constructor reads the key from data
 * definition parameter (1, 220, 0) and decodes it natively into a serial number, torque values and
 * a matching entry from a fixed torque range table. If the key allows it, GenerateCommand checks
 * the user's serial number and range, builds a new key natively, writes it back to the same
 * parameter and decodes it again to refresh the view.
 */
using RxVoid = ReactiveUI.Primitives.RxVoid;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTextsPridatra;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reactive.Linq;
using static Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center.Parameterisation.NativeFunctionProvider;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center.Parameterisation
{
    /// <summary>
    /// One row of the selectable table: Min and Max are matched against decoded licence torques,
    /// and all three values are passed to the key generator.
    /// </summary>
    public class TorqueRange
    {
        public int Min { get; set; }
        public int Max { get; set; }
        public int Control { get; set; }
    }

    /// <summary>
	/// Interaction logic for DeviceKeyWindow.xaml
	/// </summary>
	public partial class DeviceKeyWindow : BaseWindowCard
    {
        public DeviceKeyWindow()
        {
            InitializeComponent();
        }
    }

    public class DeviceKeyWindowViewModel : BaseWindowViewModel
    {
        private ParameterisationViewModel _parametrizationViewModel;
        private ImaticDataDefinitionService _dataDefinitionService;

        /// <summary>
        /// The text fields are set to "-//-" first, so they keep that text if decoding fails. The
        /// service must be obtained before CurrentDeviceKey is read. If the subject's value is not
        /// an ImaticDataDefinitionService, the cast gives null and the Get call throws.
        /// </summary>
        public DeviceKeyWindowViewModel(ParameterisationViewModel parametrizationViewModel)
        {
            CurrentDeviceKey = "-//-";
            SerialNumber = "-//-";
            NewSerialNumber = "-//-";
            MinimumTorque = "-//-";
            MaximumTorque = "-//-";
            ControlTorque = "-//-";

            TorqueRangeList = torqueRanges;

            _parametrizationViewModel = parametrizationViewModel;

            _dataDefinitionService = _parametrizationViewModel.DataDefinitionViewModel.DataDefinitionServiceObs.GetSubject().Value as ImaticDataDefinitionService;

            CurrentDeviceKey = _dataDefinitionService.Get(1, 220, 0).ValueAbstract.GetValueAsString();

            PopulateViewFromCurrentDeviceKey();
        }

        /// <summary>
        /// Decodes CurrentDeviceKey through CallGetLicenceInfo and overwrites the fields only when
        /// the call returns 0; otherwise the previous values stay. After a generation, false is
        /// passed so GenerationEnabled is left as it is.
        /// </summary>
        private void PopulateViewFromCurrentDeviceKey(bool ckeckGeneration = true)
        {
            string key = CurrentDeviceKey;

            // The buffer is allocated before the call, and all 18 bytes are later converted to
            // text.
            LICINFO info = new LICINFO { serialnumber = new byte[18] };

            int err = CallGetLicenceInfo(ref key, ref info, 0);
            if (err == 0)
            {
                SerialNumber = NewSerialNumber = Encoding.ASCII.GetString(info.serialnumber);
                // F0 prints no decimals, so a torque of 14.6 would be shown as 15.
                MinimumTorque = String.Format("{0:F0}", info.fMinTorque);
                MaximumTorque = String.Format("{0:F0}", info.fMaxTorque);
                ControlTorque = String.Format("{0:F0}", info.fCtrTorque);
                // Both bounds must match, because some Min values repeat; for example, min 120 and
                // max 250 selects the first of the two 120 rows. With no match the selection
                // becomes null, which later blocks generation.
                SelectedTorqueRange = TorqueRangeList.FirstOrDefault(x => Math.Abs(x.Min - info.fMinTorque) < 0.1 && Math.Abs(x.Max - info.fMaxTorque) < 0.1);

                if (ckeckGeneration)
                {
                    // This flag feeds the command's CanExecute, so any other usExtras value
                    // disables generation.
                    GenerationEnabled = info.usExtras == 5;
                }
            }
        }


        /// <summary>
        /// A static list shared by every window through TorqueRangeList, ordered by Min; in every
        /// entry Control equals Min.
        /// </summary>
        public static List<TorqueRange> torqueRanges = new List<TorqueRange>() { 
                new TorqueRange{Min = 5,    Max = 15,   Control = 5},
                new TorqueRange{Min = 10,   Max = 30,   Control = 10},
                new TorqueRange{Min = 15,   Max = 30,   Control = 15},
                new TorqueRange{Min = 20,   Max = 60,   Control = 20},
                new TorqueRange{Min = 30,   Max = 60,   Control = 30},
                new TorqueRange{Min = 40,   Max = 120,  Control = 40},
                new TorqueRange{Min = 50,   Max = 150,  Control = 50},
                new TorqueRange{Min = 60,   Max = 120,  Control = 60},
                new TorqueRange{Min = 80,   Max = 250,  Control = 80},
                new TorqueRange{Min = 120,  Max = 250,  Control = 120},
                new TorqueRange{Min = 120,  Max = 320,  Control = 120},
                new TorqueRange{Min = 125,  Max = 300,  Control = 125},
                new TorqueRange{Min = 150,  Max = 500,  Control = 150},
                new TorqueRange{Min = 200,  Max = 500,  Control = 200},
                new TorqueRange{Min = 200,  Max = 600,  Control = 200},
                new TorqueRange{Min = 250,  Max = 450,  Control = 250},
                new TorqueRange{Min = 300,  Max = 1000, Control = 300},
                new TorqueRange{Min = 320,  Max = 800,  Control = 320},
                new TorqueRange{Min = 500,  Max = 900,  Control = 500},
                new TorqueRange{Min = 500,  Max = 1000, Control = 500},
                new TorqueRange{Min = 500,  Max = 1200, Control = 500},
                new TorqueRange{Min = 800,  Max = 1600, Control = 800},
                new TorqueRange{Min = 800,  Max = 2000, Control = 800},
                new TorqueRange{Min = 1000, Max = 1800, Control = 1000}
            };


        [Reactive]
        public string CurrentDeviceKey { get; set; }

        [Reactive]
        public string SerialNumber { get; set; }

        [Reactive]
        public string NewSerialNumber { get; set; }

        [Reactive]
        public string MinimumTorque { get; set; }

        [Reactive]
        public string MaximumTorque { get; set; }

        [Reactive]
        public string ControlTorque { get; set; }

        public List<TorqueRange> TorqueRangeList { get; }

        [Reactive]
        public TorqueRange SelectedTorqueRange { get; set; }

        [Reactive]
        public bool GenerationEnabled { get; set; }

        /// <summary>
        /// The command is created on first access, and it can execute only while GenerationEnabled
        /// is true.
        /// </summary>
        public ReactiveCommand<RxVoid, RxVoid> GenerateCommand => _generateCommand ?? (_generateCommand =
            ReactiveCommand.Create(() =>
            {
                int serial = 0;
                // Accepts only whole numbers from 100000 to 5999999 inclusive: "99999" is rejected
                // and "100000" passes. On failure an info box is shown and nothing changes.
                if (!int.TryParse(NewSerialNumber, out serial) || serial < 100000 || serial > 5999999)
                {
                    MessageBoxEx.ShowInfo(SoftwareTextsPridatra.T_ManageDeviceKey_EnterValidSerialnumber);
                    return;

                }

                if(SelectedTorqueRange == null)
                {
                    MessageBoxEx.ShowInfo(SoftwareTextsPridatra.T_ManageDeviceKey_ChooseTorqueRange);
                    return;
                }

                

                string key = "";
                // The generated key comes back through the out parameter, and the call's return
                // value is not checked.
                NativeFunctionProvider.CallGetLicenceString(out key, serial, SelectedTorqueRange.Min, SelectedTorqueRange.Max, SelectedTorqueRange.Control, 65535, 0);

                CurrentDeviceKey = key;

                // The key is written back to the same parameter the constructor read and marked as
                // user input. It is then decoded again so the fields show what the new key
                // contains.
                _dataDefinitionService.Get(1, 220, 0).ValueAbstract.SetValue(key, OriginOfValue.UserInput);
                PopulateViewFromCurrentDeviceKey(false);

            }, this.WhenAnyValue(x => x.GenerationEnabled)));




        private ReactiveCommand<RxVoid, RxVoid> _generateCommand;
    }
}
