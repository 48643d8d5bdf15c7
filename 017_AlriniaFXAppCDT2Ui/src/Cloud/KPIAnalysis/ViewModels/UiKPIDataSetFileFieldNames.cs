/*
 * Holds one shared set of localized column header texts for KPI data set tables, plus a fixed
 * string key for each column whose value equals the key's own name. The single object is created
 * lazily through Instance. Its 58 header properties stay null until EnableTextUpdate is called.
 * That call attaches to the localization service's LanguageChanged event and fills every header at
 * once through UpdateTexts, and each later language change runs UpdateTexts again. Each property
 * setter raises PropertyChanged only when the new text differs, so bound views refresh just the
 * headers that changed. DisableTextUpdate detaches from the event and leaves the last texts in
 * place.
 */
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Alrinia.FX.App.CDT2.Ui.Cloud.KPIAnalysis.ViewModels
{
	/// <summary>
	/// Sealed with a private constructor, so the object returned by Instance is the only one. Views
	/// bind to its Header properties and are notified through INotifyPropertyChanged.
	/// </summary>
	public sealed class UiKPIDataSetFileFieldNames : INotifyPropertyChanged
	{
		#region Fields

		//Singleton pattern
		private static UiKPIDataSetFileFieldNames _instance;

		#region Kpi fields

		/// <summary>
		/// Column keys for the identification part of a data set. Each value is the same text as
		/// its field name, so SerialNumber holds "SerialNumber". These are set once and never
		/// follow the language, unlike the Header texts.
		/// </summary>
		public static readonly string SnapshotFilename = "SnapshotFilename";
		public static readonly string SerialNumber = "SerialNumber";
		public static readonly string OrderNumber = "OrderNumber";
		public static readonly string DeviceTAG =        "DeviceTAG";
		public static readonly string TimeStamp =        "TimeStamp";

		/// <summary>
		/// Backing fields for the identification headers. Each is null until UpdateTexts first
		/// runs, and UpdateTexts writes them only through their properties so that change events
		/// are raised.
		/// </summary>
		private string _snapshotFilenameHeader;
		private string _serialNumberHeader;
		private string _orderNumberHeader;
		private string _deviceTAGHeader;
		private string _timeStampHeader;

		/// <summary>
		/// The two recommendation headers have backing fields and properties but no matching static
		/// key in this class.
		/// </summary>
		private string _recommendationServiceHeader;
		private string _recommendationCustomerHeader;

		/// <summary>
		/// KPI column keys, 51 in all, listed in the same order as their backing fields and
		/// properties. Each pairs with a Header property of the same stem, for example Uptime with
		/// UptimeHeader.
		/// </summary>
		public static readonly string AnalysisStart =       "AnalysisStart";
		public static readonly string AnalysisEnd =       "AnalysisEnd";
		public static readonly string Uptime =       "Uptime";
		public static readonly string RotationDirectionIncorrectCount =       "RotationDirectionIncorrectCount";
		public static readonly string MostFrequentError =       "MostFrequentError";
		public static readonly string LastOccurredError =       "LastOccurredError";
		public static readonly string LongestPendingError =       "LongestPendingError";
		public static readonly string MaxDetectedOperatingMode =       "MaxDetectedOperatingMode";
		public static readonly string MedianDetectedOperatingMode =       "MedianDetectedOperatingMode";
		public static readonly string MotorRunningTime =       "MotorRunningTime";
		public static readonly string MaxMotorRunningTimePerHour =       "MaxMotorRunningTimePerHour";
		public static readonly string OperatingHours =       "OperatingHours";
		public static readonly string MotorStarts =       "MotorStarts";
		public static readonly string MaxMotorStartsPerHour =       "MaxMotorStartsPerHour";
		public static readonly string MeanTorqueValue =       "MeanTorqueValue";
		public static readonly string ThermalFaultsCount =       "ThermalFaultsCount";
		public static readonly string TorqueFaultsClose =       "TorqueFaultsClose";
		public static readonly string TorqueFaultsOpen =       "TorqueFaultsOpen";
		public static readonly string LimitSwitchTrippingsClose =       "LimitSwitchTrippingsClose";
		public static readonly string LimitSwitchTrippingsOpen =       "LimitSwitchTrippingsOpen";
		public static readonly string TorqueSwitchTrippingsClose =       "TorqueSwitchTrippingsClose";
		public static readonly string TorqueSwitchTrippingsOpen =       "TorqueSwitchTrippingsOpen";
		public static readonly string MaxTempControls =       "MaxTempControls";
		public static readonly string MinTempControls =       "MinTempControls";
		public static readonly string MaxTempMWG =       "MaxTempMWG";
		public static readonly string MinTempMWG =       "MinTempMWG";
		public static readonly string MaxVibration =       "MaxVibration";
		public static readonly string MotorStrokeOperatingTimeOpen =       "MotorStrokeOperatingTimeOpen";
		public static readonly string MotorStrokeOperatingTimeClose =     "MotorStrokeOperatingTimeClose";
		public static readonly string FullStrokeEquivalent =       "FullStrokeEquivalent";
		public static readonly string ValveCycleCount =       "ValveCycleCount";
		public static readonly string FirmwareVersion =       "FirmwareVersion";
		public static readonly string TrippingTorqueClose =       "TrippingTorqueClose";
		public static readonly string TrippingTorqueOpen =       "TrippingTorqueOpen";
		public static readonly string TypeOfEndPositionClosed =       "TypeOfEndPositionClosed";
		public static readonly string TypeOfEndPositionOpened =       "TypeOfEndPositionOpened";
		public static readonly string ClosingRotation =       "ClosingRotation";
		public static readonly string AvailableBus =       "AvailableBus";
		public static readonly string ProfibusIdentNumber =       "ProfibusIdentNumber";
		public static readonly string DP1SlaveAddress =       "DP1SlaveAddress";
		public static readonly string DP2SlaveAddress =       "DP2SlaveAddress";
		public static readonly string MD1SlaveAddress =       "MD1SlaveAddress";
		public static readonly string MD2SlaveAddress =       "MD2SlaveAddress";
		public static readonly string ProfinetIpAddress =       "ProfinetIpAddress";
		public static readonly string ProfinetDeviceName =       "ProfinetDeviceName";
		public static readonly string IdleTime =       "IdleTime";
		public static readonly string ReversingPrevention =       "ReversingPrevention";
		public static readonly string SetpointToleranceOpen =       "SetpointToleranceOpen";
		public static readonly string SetpointToleranceClose =       "SetpointToleranceClose";
		public static readonly string ProductionDate =       "ProductionDate";
		public static readonly string ProductName =       "ProductName";

		/// <summary>
		/// One backing field per KPI key above, in the same order. The field behind
		/// ValveCycleCountHeader is named _valveCycleCountHeaderHeader, so a search for the usual
		/// field name will not find it exactly.
		/// </summary>
		private string _analysisStartHeader;
		private string _analysisEndHeader;
		private string _uptimeHeader;
		private string _rotationDirectionIncorrectCountHeader;
		private string _mostFrequentErrorHeader;
		private string _lastOccurredErrorHeader;
		private string _longestPendingErrorHeader;
		private string _maxDetectedOperatingModeHeader;
		private string _medianDetectedOperatingModeHeader;
		private string _motorRunningTimeHeader;
		private string _maxMotorRunningTimePerHourHeader;
		private string _operatingHoursHeader;
		private string _motorStartsHeader;
		private string _maxMotorStartsPerHourHeader;
		private string _meanTorqueValueHeader;
		private string _thermalFaultsCountHeader;
		private string _torqueFaultsCloseHeader;
		private string _torqueFaultsOpenHeader;
		private string _limitSwitchTrippingsCloseHeader;
		private string _limitSwitchTrippingsOpenHeader;
		private string _torqueSwitchTrippingsCloseHeader;
		private string _torqueSwitchTrippingsOpenHeader;
		private string _maxTempControlsHeader;
		private string _minTempControlsHeader;
		private string _maxTempMWGHeader;
		private string _minTempMWGHeader;
		private string _maxVibrationHeader;
		private string _motorStrokeOperatingTimeOpenHeader;
		private string _motorStrokeOperatingTimeCloseHeader;
		private string _fullStrokeEquivalentHeader;
		private string _valveCycleCountHeaderHeader;
		private string _firmwareVersionHeader;
		private string _trippingTorqueCloseHeader;
		private string _trippingTorqueOpenHeader;
		private string _typeOfEndPositionClosedHeader;
		private string _typeOfEndPositionOpenedHeader;
		private string _closingRotationHeader;
		private string _availableBusHeader;
		private string _profibusIdentNumberHeader;
		private string _DP1SlaveAddressHeader;
		private string _DP2SlaveAddressHeader;
		private string _MD1SlaveAddressHeader;
		private string _MD2SlaveAddressHeader;
		private string _profinetIpAddressHeader;
		private string _profinetDeviceNameHeader;
		private string _idleTimeHeader;
		private string _reversingPreventionHeader;
		private string _setpointToleranceOpenHeader;
		private string _setpointToleranceCloseHeader;
		private string _productionDateHeader;
		private string _productNameHeader;
		#endregion Kpi fields
		#endregion Fields

		public static UiKPIDataSetFileFieldNames Instance
		{
			// The object is created on the first read, and every later read returns that same
			// object. Creating it does not subscribe to language changes, so a caller must still
			// call EnableTextUpdate before any header holds text.
			get { return _instance ?? (_instance = new UiKPIDataSetFileFieldNames()); }
		}

		#region Properties

		#region Kpi properties
		/// <summary>
		/// Every header property follows this pattern. The getter returns the backing field. The
		/// setter compares with string ==, which compares contents ordinally, and returns early
		/// when they are equal, so assigning the same text again, or null over null, raises
		/// nothing. Only a real change is stored and announced.
		/// </summary>
		public string SnapshotFilenameHeader
		{
			get { return _snapshotFilenameHeader; }
			set
			{
				if (value == _snapshotFilenameHeader)
				{
					// This early return means repeated UpdateTexts runs in an unchanged language
					// produce no events for bound views.
					return;
				}

				_snapshotFilenameHeader = value;
				// Called with no argument, so CallerMemberName supplies "SnapshotFilenameHeader",
				// the name of the property whose setter is running.
				RaisePropertyChanged();
			}
		}

		public string SerialNumberHeader
		{
			get { return _serialNumberHeader; }
			set
			{
				if (value == _serialNumberHeader)
				{
					return;
				}

				_serialNumberHeader = value;
				RaisePropertyChanged();
			}
		}

		public string OrderNumberHeader
		{
			get { return _orderNumberHeader; }
			set
			{
				if (value == _orderNumberHeader)
				{
					return;
				}

				_orderNumberHeader = value;
				RaisePropertyChanged();
			}
		}

		public string DeviceTAGHeader
		{
			get { return _deviceTAGHeader; }
			set
			{
				if (value == _deviceTAGHeader)
				{
					return;
				}

				_deviceTAGHeader = value;
				RaisePropertyChanged();
			}
		}

		public string TimeStampHeader
		{
			get { return _timeStampHeader; }
			set
			{
				if (value == _timeStampHeader)
				{
					return;
				}

				_timeStampHeader = value;
				RaisePropertyChanged();
			}
		}

		/// <summary>
		/// Filled by UpdateTexts from key T_KPIAnalysis_RecommendationService, while
		/// RecommendationCustomerHeader below uses T_KPIAnalysis_Recommendation. To change which
		/// text a column shows, change its key in UpdateTexts, not the property.
		/// </summary>
		public string RecommendationServiceHeader
		{
			get { return _recommendationServiceHeader; }
			set
			{
				if (value == _recommendationServiceHeader)
				{
					return;
				}

				_recommendationServiceHeader = value;
				RaisePropertyChanged();
			}
		}

        /// <summary>
        /// Indented differently from its neighbours but identical in behaviour: a setter that
        /// notifies only on change, under the name RecommendationCustomerHeader.
        /// </summary>
        public string RecommendationCustomerHeader
        {
            get { return _recommendationCustomerHeader; }
            set
            {
                if (value == _recommendationCustomerHeader)
                {
                    return;
                }

                _recommendationCustomerHeader = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// First of the 51 KPI header properties, declared in the same order as their keys and
        /// backing fields. It follows the same pattern as SnapshotFilenameHeader, so each property
        /// differs only in its field and name.
        /// </summary>
        public string AnalysisStartHeader
		{
			get { return _analysisStartHeader; }
			set
			{
				if (value == _analysisStartHeader)
				{
					return;
				}

				_analysisStartHeader = value;
				RaisePropertyChanged();
			}
		}

		public string AnalysisEndHeader
		{
			get { return _analysisEndHeader; }
			set
			{
				if (value == _analysisEndHeader)
				{
					return;
				}

				_analysisEndHeader = value;
				RaisePropertyChanged();
			}
		}

		public string UptimeHeader
		{
			get { return _uptimeHeader; }
			set
			{
				if (value == _uptimeHeader)
				{
					return;
				}

				_uptimeHeader = value;
				RaisePropertyChanged();
			}
		}

		/// <summary>
		/// Declared here, directly after UptimeHeader, though UpdateTexts assigns it later, at the
		/// end of the fault and tripping group.
		/// </summary>
		public string RotationDirectionIncorrectCountHeader
		{
			get { return _rotationDirectionIncorrectCountHeader; }
			set
			{
				if (value == _rotationDirectionIncorrectCountHeader)
				{
					return;
				}

				_rotationDirectionIncorrectCountHeader = value;
				RaisePropertyChanged();
			}
		}

		public string MostFrequentErrorHeader
		{
			get { return _mostFrequentErrorHeader; }
			set
			{
				if (value == _mostFrequentErrorHeader)
				{
					return;
				}

				_mostFrequentErrorHeader = value;
				RaisePropertyChanged();
			}
		}

		public string LastOccurredErrorHeader
		{
			get { return _lastOccurredErrorHeader; }
			set
			{
				if (value == _lastOccurredErrorHeader)
				{
					return;
				}

				_lastOccurredErrorHeader = value;
				RaisePropertyChanged();
			}
		}

		public string LongestPendingErrorHeader
		{
			get { return _longestPendingErrorHeader; }
			set
			{
				if (value == _longestPendingErrorHeader)
				{
					return;
				}

				_longestPendingErrorHeader = value;
				RaisePropertyChanged();
			}
		}

		public string MaxDetectedOperatingModeHeader
		{
			get { return _maxDetectedOperatingModeHeader; }
			set
			{
				if (value == _maxDetectedOperatingModeHeader)
				{
					return;
				}

				_maxDetectedOperatingModeHeader = value;
				RaisePropertyChanged();
			}
		}

		public string MedianDetectedOperatingModeHeader
		{
			get { return _medianDetectedOperatingModeHeader; }
			set
			{
				if (value == _medianDetectedOperatingModeHeader)
				{
					return;
				}

				_medianDetectedOperatingModeHeader = value;
				RaisePropertyChanged();
			}
		}

		public string MotorRunningTimeHeader
		{
			get { return _motorRunningTimeHeader; }
			set
			{
				if (value == _motorRunningTimeHeader)
				{
					return;
				}

				_motorRunningTimeHeader = value;
				RaisePropertyChanged();
			}
		}

		public string MaxMotorRunningTimePerHourHeader
		{
			get { return _maxMotorRunningTimePerHourHeader; }
			set
			{
				if (value == _maxMotorRunningTimePerHourHeader)
				{
					return;
				}

				_maxMotorRunningTimePerHourHeader = value;
				RaisePropertyChanged();
			}
		}

		public string OperatingHoursHeader
		{
			get { return _operatingHoursHeader; }
			set
			{
				if (value == _operatingHoursHeader)
				{
					return;
				}

				_operatingHoursHeader = value;
				RaisePropertyChanged();
			}
		}

		public string MotorStartsHeader
		{
			get { return _motorStartsHeader; }
			set
			{
				if (value == _motorStartsHeader)
				{
					return;
				}

				_motorStartsHeader = value;
				RaisePropertyChanged();
			}
		}

		public string MaxMotorStartsPerHourHeader
		{
			get { return _maxMotorStartsPerHourHeader; }
			set
			{
				if (value == _maxMotorStartsPerHourHeader)
				{
					return;
				}

				_maxMotorStartsPerHourHeader = value;
				RaisePropertyChanged();
			}
		}

		public string MeanTorqueValueHeader
		{
			get { return _meanTorqueValueHeader; }
			set
			{
				if (value == _meanTorqueValueHeader)
				{
					return;
				}

				_meanTorqueValueHeader = value;
				RaisePropertyChanged();
			}
		}

		public string ThermalFaultsCountHeader
		{
			get { return _thermalFaultsCountHeader; }
			set
			{
				if (value == _thermalFaultsCountHeader)
				{
					return;
				}

				_thermalFaultsCountHeader = value;
				RaisePropertyChanged();
			}
		}

		public string TorqueFaultsCloseHeader
		{
			get { return _torqueFaultsCloseHeader; }
			set
			{
				if (value == _torqueFaultsCloseHeader)
				{
					return;
				}

				_torqueFaultsCloseHeader = value;
				RaisePropertyChanged();
			}
		}

		public string TorqueFaultsOpenHeader
		{
			get { return _torqueFaultsOpenHeader; }
			set
			{
				if (value == _torqueFaultsOpenHeader)
				{
					return;
				}

				_torqueFaultsOpenHeader = value;
				RaisePropertyChanged();
			}
		}

		public string LimitSwitchTrippingsCloseHeader
		{
			get { return _limitSwitchTrippingsCloseHeader; }
			set
			{
				if (value == _limitSwitchTrippingsCloseHeader)
				{
					return;
				}

				_limitSwitchTrippingsCloseHeader = value;
				RaisePropertyChanged();
			}
		}

		public string LimitSwitchTrippingsOpenHeader
		{
			get { return _limitSwitchTrippingsOpenHeader; }
			set
			{
				if (value == _limitSwitchTrippingsOpenHeader)
				{
					return;
				}

				_limitSwitchTrippingsOpenHeader = value;
				RaisePropertyChanged();
			}
		}

		public string TorqueSwitchTrippingsCloseHeader
		{
			get { return _torqueSwitchTrippingsCloseHeader; }
			set
			{
				if (value == _torqueSwitchTrippingsCloseHeader)
				{
					return;
				}

				_torqueSwitchTrippingsCloseHeader = value;
				RaisePropertyChanged();
			}
		}

		public string TorqueSwitchTrippingsOpenHeader
		{
			get { return _torqueSwitchTrippingsOpenHeader; }
			set
			{
				if (value == _torqueSwitchTrippingsOpenHeader)
				{
					return;
				}

				_torqueSwitchTrippingsOpenHeader = value;
				RaisePropertyChanged();
			}
		}

		public string MaxTempControlsHeader
		{
			get { return _maxTempControlsHeader; }
			set
			{
				if (value == _maxTempControlsHeader)
				{
					return;
				}

				_maxTempControlsHeader = value;
				RaisePropertyChanged();
			}
		}

		public string MinTempControlsHeader
		{
			get { return _minTempControlsHeader; }
			set
			{
				if (value == _minTempControlsHeader)
				{
					return;
				}

				_minTempControlsHeader = value;
				RaisePropertyChanged();
			}
		}

		public string MaxTempMWGHeader
		{
			get { return _maxTempMWGHeader; }
			set
			{
				if (value == _maxTempMWGHeader)
				{
					return;
				}

				_maxTempMWGHeader = value;
				RaisePropertyChanged();
			}
		}

		public string MinTempMWGHeader
		{
			get { return _minTempMWGHeader; }
			set
			{
				if (value == _minTempMWGHeader)
				{
					return;
				}

				_minTempMWGHeader = value;
				RaisePropertyChanged();
			}
		}

		public string MaxVibrationHeader
		{
			get { return _maxVibrationHeader; }
			set
			{
				if (value == _maxVibrationHeader)
				{
					return;
				}

				_maxVibrationHeader = value;
				RaisePropertyChanged();
			}
		}

		public string MotorStrokeOperatingTimeOpenHeader
		{
			get { return _motorStrokeOperatingTimeOpenHeader; }
			set
			{
				if (value == _motorStrokeOperatingTimeOpenHeader)
				{
					return;
				}

				_motorStrokeOperatingTimeOpenHeader = value;
				RaisePropertyChanged();
			}
		}

		public string MotorStrokeOperatingTimeCloseHeader
		{
			get { return _motorStrokeOperatingTimeCloseHeader; }
			set
			{
				if (value == _motorStrokeOperatingTimeCloseHeader)
				{
					return;
				}

				_motorStrokeOperatingTimeCloseHeader = value;
				RaisePropertyChanged();
			}
		}

		public string FullStrokeEquivalentHeader
		{
			get { return _fullStrokeEquivalentHeader; }
			set
			{
				if (value == _fullStrokeEquivalentHeader)
				{
					return;
				}

				_fullStrokeEquivalentHeader = value;
				RaisePropertyChanged();
			}
		}

		/// <summary>
		/// Reads, compares and writes _valveCycleCountHeaderHeader. A rename of that field must
		/// cover all three uses here, or the getter and setter would touch different storage.
		/// </summary>
		public string ValveCycleCountHeader
		{
			get { return _valveCycleCountHeaderHeader; }
			set
			{
				if (value == _valveCycleCountHeaderHeader)
				{
					return;
				}

				_valveCycleCountHeaderHeader = value;
				RaisePropertyChanged();
			}
		}

		public string FirmwareVersionHeader
		{
			get { return _firmwareVersionHeader; }
			set
			{
				if (value == _firmwareVersionHeader)
				{
					return;
				}

				_firmwareVersionHeader = value;
				RaisePropertyChanged();
			}
		}

		public string TrippingTorqueCloseHeader
		{
			get { return _trippingTorqueCloseHeader; }
			set
			{
				if (value == _trippingTorqueCloseHeader)
				{
					return;
				}

				_trippingTorqueCloseHeader = value;
				RaisePropertyChanged();
			}
		}

		public string TrippingTorqueOpenHeader
		{
			get { return _trippingTorqueOpenHeader; }
			set
			{
				if (value == _trippingTorqueOpenHeader)
				{
					return;
				}

				_trippingTorqueOpenHeader = value;
				RaisePropertyChanged();
			}
		}

		public string TypeOfEndPositionClosedHeader
		{
			get { return _typeOfEndPositionClosedHeader; }
			set
			{
				if (value == _typeOfEndPositionClosedHeader)
				{
					return;
				}

				_typeOfEndPositionClosedHeader = value;
				RaisePropertyChanged();
			}
		}

		public string TypeOfEndPositionOpenedHeader
		{
			get { return _typeOfEndPositionOpenedHeader; }
			set
			{
				if (value == _typeOfEndPositionOpenedHeader)
				{
					return;
				}

				_typeOfEndPositionOpenedHeader = value;
				RaisePropertyChanged();
			}
		}

		public string ClosingRotationHeader
		{
			get { return _closingRotationHeader; }
			set
			{
				if (value == _closingRotationHeader)
				{
					return;
				}

				_closingRotationHeader = value;
				RaisePropertyChanged();
			}
		}

		public string AvailableBusHeader
		{
			get { return _availableBusHeader; }
			set
			{
				if (value == _availableBusHeader)
				{
					return;
				}

				_availableBusHeader = value;
				RaisePropertyChanged();
			}
		}

		public string ProfibusIdentNumberHeader
		{
			get { return _profibusIdentNumberHeader; }
			set
			{
				if (value == _profibusIdentNumberHeader)
				{
					return;
				}

				_profibusIdentNumberHeader = value;
				RaisePropertyChanged();
			}
		}

		public string DP1SlaveAddressHeader
		{
			get { return _DP1SlaveAddressHeader; }
			set
			{
				if (value == _DP1SlaveAddressHeader)
				{
					return;
				}

				_DP1SlaveAddressHeader = value;
				RaisePropertyChanged();
			}
		}

		public string DP2SlaveAddressHeader
		{
			get { return _DP2SlaveAddressHeader; }
			set
			{
				if (value == _DP2SlaveAddressHeader)
				{
					return;
				}

				_DP2SlaveAddressHeader = value;
				RaisePropertyChanged();
			}
		}

		public string MD1SlaveAddressHeader
		{
			get { return _MD1SlaveAddressHeader; }
			set
			{
				if (value == _MD1SlaveAddressHeader)
				{
					return;
				}

				_MD1SlaveAddressHeader = value;
				RaisePropertyChanged();
			}
		}
		public string MD2SlaveAddressHeader
		{
			get { return _MD2SlaveAddressHeader; }
			set
			{
				if (value == _MD2SlaveAddressHeader)
				{
					return;
				}

				_MD2SlaveAddressHeader = value;
				RaisePropertyChanged();
			}
		}

		public string ProfinetIpAddressHeader
		{
			get { return _profinetIpAddressHeader; }
			set
			{
				if (value == _profinetIpAddressHeader)
				{
					return;
				}

				_profinetIpAddressHeader = value;
				RaisePropertyChanged();
			}
		}

		public string ProfinetDeviceNameHeader
		{
			get { return _profinetDeviceNameHeader; }
			set
			{
				if (value == _profinetDeviceNameHeader)
				{
					return;
				}

				_profinetDeviceNameHeader = value;
				RaisePropertyChanged();
			}
		}

		public string IdleTimeHeader
		{
			get { return _idleTimeHeader; }
			set
			{
				if (value == _idleTimeHeader)
				{
					return;
				}

				_idleTimeHeader = value;
				RaisePropertyChanged();
			}
		}

		public string ReversingPreventionHeader
		{
			get { return _reversingPreventionHeader; }
			set
			{
				if (value == _reversingPreventionHeader)
				{
					return;
				}

				_reversingPreventionHeader = value;
				RaisePropertyChanged();
			}
		}

		public string SetpointToleranceOpenHeader
		{
			get { return _setpointToleranceOpenHeader; }
			set
			{
				if (value == _setpointToleranceOpenHeader)
				{
					return;
				}

				_setpointToleranceOpenHeader = value;
				RaisePropertyChanged();
			}
		}

		public string SetpointToleranceCloseHeader
		{
			get { return _setpointToleranceCloseHeader; }
			set
			{
				if (value == _setpointToleranceCloseHeader)
				{
					return;
				}

				_setpointToleranceCloseHeader = value;
				RaisePropertyChanged();
			}
		}

		public string ProductionDateHeader
		{
			get { return _productionDateHeader; }
			set
			{
				if (value == _productionDateHeader)
				{
					return;
				}

				_productionDateHeader = value;
				RaisePropertyChanged();
			}
		}

		/// <summary>
		/// Last header property. A new column needs a key, a backing field, a property like this
		/// one and an assignment in UpdateTexts. Without the assignment its header stays null.
		/// </summary>
		public string ProductNameHeader
		{
			get { return _productNameHeader; }
			set
			{
				if (value == _productNameHeader)
				{
					return;
				}

				_productNameHeader = value;
				RaisePropertyChanged();
			}
		}


		#endregion Kpi properties
		#endregion Properties

		/// <summary>
		/// Private, so Instance is the only way to get an object. It does no work, leaving every
		/// header null until UpdateTexts runs.
		/// </summary>
		private UiKPIDataSetFileFieldNames()
		{
		}

		/// <summary>
		/// Starts following the current language.
		/// </summary>
		public void EnableTextUpdate()
		{
			// Removing the handler before adding it keeps at most one subscription, because
			// removing a handler that is not attached does nothing. Calling this method twice
			// therefore still gives one UpdateTexts per language change.
			LocalizationService.Instance.LanguageChanged -= LanguageChanged;
			LocalizationService.Instance.LanguageChanged += LanguageChanged;
			// Fills the headers for the language already active, instead of waiting for the next
			// change.
			UpdateTexts();
		}

		/// <summary>
		/// Detaches from LanguageChanged. The headers keep the texts of the language active at that
		/// moment and are not cleared. A later EnableTextUpdate refreshes them.
		/// </summary>
		public void DisableTextUpdate()
		{
			LocalizationService.Instance.LanguageChanged -= LanguageChanged;
		}

		/// <summary>
		/// The event arguments are plain EventArgs with no data about what changed, and sender is
		/// unused, so every header is read again.
		/// </summary>
		private void LanguageChanged(object sender, EventArgs e)
		{
			UpdateTexts();
		}

		/// <summary>
		/// Assigns all 58 header properties from LocalizationService.Instance.GetText, going
		/// through the setters rather than the fields so PropertyChanged fires for each text that
		/// differs. For example, switching between two languages whose texts all differ raises 58
		/// events. Running again without a change raises none, as long as GetText returns equal
		/// strings.
		/// </summary>
		private void UpdateTexts()
		{
			// The arguments here are localization keys. They are unrelated to the static column
			// key values such as SnapshotFilename, and the property names play no part in the
			// lookup.
			SnapshotFilenameHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_Pathname");
			SerialNumberHeader = LocalizationService.Instance.GetText("T_Global_SerialNumber_3919");
			OrderNumberHeader = LocalizationService.Instance.GetText("T_DeviceCollectionControl_OrderNumber");
			DeviceTAGHeader = LocalizationService.Instance.GetText("T_SnapshotCollector_DeviceTag");
			TimeStampHeader = LocalizationService.Instance.GetText("T_Extras_TimeStamp_93");
			RecommendationServiceHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_RecommendationService");
			RecommendationCustomerHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_Recommendation");

            //Kpi
            AnalysisStartHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_AnalyzeStart");
			// KPI headers start at AnalysisStartHeader above. The key spellings do not follow the
			// property names: this pair uses AnalyzeStart and AnalyzeEnd, and UptimeHeader uses a
			// key with a WithDescription suffix.
			AnalysisEndHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_AnalyzeEnd");
			UptimeHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_UptimeWithDescription");

			MostFrequentErrorHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_MostFrequentError");
			LastOccurredErrorHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_LastOcurredError");
			LongestPendingErrorHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_LongestPendingError");

			MaxDetectedOperatingModeHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_MaxDetectedOperatingMode");
			MedianDetectedOperatingModeHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_MedianDetectedOperatingMode");

			// Several keys carry other screens' prefixes, such as T_ChartViewerNeu_ here and later
			// T_RemoteControlDialog_, T_ModbusMonitor_, T_LiveView_, T_Ribbon_ and T_AddDevice_.
			// Editing the text for one of these keys changes this header together with any other
			// place that reads the same key.
			MotorRunningTimeHeader = LocalizationService.Instance.GetText("T_ChartViewerNeu_MotorRunningTime_4419");
			MaxMotorRunningTimePerHourHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_MaxMotorRunningTimePerHour");
			OperatingHoursHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_OperatingHours");
			MotorStartsHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_MotorStarts");
			MaxMotorStartsPerHourHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_MaxMotorStartsPerHour");

			MeanTorqueValueHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_MeanTorqueValue");

			ThermalFaultsCountHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_ThermalFaultsCount");
			TorqueFaultsCloseHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_ThermalFaultsClose");
			TorqueFaultsOpenHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_ThermalFaultsOpen");
			LimitSwitchTrippingsCloseHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_LimitSwitchTrippingsClose");
			LimitSwitchTrippingsOpenHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_LimitSwitchTrippingsOpen");
			TorqueSwitchTrippingsCloseHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_TorqueSwitchTrippingsClose");
			TorqueSwitchTrippingsOpenHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_TorqueSwitchTrippingsOpen");
			// Assigned here rather than in declaration order. Each assignment is independent, so
			// moving it only changes where its PropertyChanged event falls within the batch.
			RotationDirectionIncorrectCountHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_RotationDirectionIncorrectCount");

			MaxTempControlsHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_MaxTempControls");
			MinTempControlsHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_MinTempControls");
			MaxTempMWGHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_MaxTempMWG");
			MinTempMWGHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_MinTempMWG");

			MaxVibrationHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_MaxVibration");

			// Both stroke operating time headers read keys from the T_RemoteControlDialog_ group,
			// not from T_KPIAnalysis_.
			MotorStrokeOperatingTimeOpenHeader = LocalizationService.Instance.GetText("T_RemoteControlDialog_OperatingTimeOpen");
			MotorStrokeOperatingTimeCloseHeader = LocalizationService.Instance.GetText("T_RemoteControlDialog_OperatingTimeClose");

			FullStrokeEquivalentHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_FullStrokeEquivalent");
			ValveCycleCountHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_ValveCycleCount");

			FirmwareVersionHeader = LocalizationService.Instance.GetText("T_ModbusMonitor_FirmwareVersion");

			TrippingTorqueCloseHeader = LocalizationService.Instance.GetText("T_LiveView_TrippingTorqueCLOSE_1153");
			TrippingTorqueOpenHeader = LocalizationService.Instance.GetText("T_LiveView_TrippingTorqueOPEN_1154");

			TypeOfEndPositionClosedHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_TypeOfEndPositionClosed");
			TypeOfEndPositionOpenedHeader =  LocalizationService.Instance.GetText("T_KPIAnalysis_TypeOfEndPositionOpened");
			ClosingRotationHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_ClosingRotation");

			// AvailableBusHeader takes the text stored under the ribbon's fieldbus key, not a
			// KPI-specific key.
			AvailableBusHeader = LocalizationService.Instance.GetText("T_Ribbon_Fieldbus");

			ProfibusIdentNumberHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_ProfibusIdentNumber");
			DP1SlaveAddressHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_DP1SlaveAddress");
			DP2SlaveAddressHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_DP2SlaveAddress");
			MD1SlaveAddressHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_MD1SlaveAddress");
			MD2SlaveAddressHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_MD2SlaveAddress");

			ProfinetIpAddressHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_ProfinetIpAddress");
			// The key ends in DeviceNames while the property is ProfinetDeviceNameHeader. Renaming
			// either side alone changes nothing about the other.
			ProfinetDeviceNameHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_ProfinetDeviceNames");

			IdleTimeHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_IdleTime");
			ReversingPreventionHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_ReversingPrevention");
			SetpointToleranceOpenHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_SetpointToleranceOpen");
			SetpointToleranceCloseHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_SetpointToleranceClose");
            ProductionDateHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_ProductionDate");
            // ProductNameHeader reads T_AddDevice_DeviceName_3967, so it shows exactly the text
            // stored under that shared key.
            ProductNameHeader = LocalizationService.Instance.GetText("T_AddDevice_DeviceName_3967");
        }

        /// <summary>
        /// CallerMemberName fills propertyName with the calling setter's property name. The
        /// null-conditional call does nothing when no handler is attached. Passing an explicit name
        /// would notify listeners about a different property than the one that changed.
        /// </summary>
        private void RaisePropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		#region Implementation of INotifyPropertyChanged
		/// <summary>
		/// Raised only from the header setters, once for each actual change. Because the single
		/// object lives in a static field that is never cleared, a subscriber stays attached until
		/// it removes its own handler.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion
	}
}
