/*
 * Shows eight intermediate positions, each backed by two device parameters: one holding a position
 * value and one holding a notification state. The view model creates one IntermediatePosition per
 * pair of identifiers. It supplies its base class with a dictionary that maps each identifier to a
 * handler taking a raw response string. The value handlers scale the parsed number into Value. The
 * state handlers turn the parsed enum into ShowPosition, which the view can bind to.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using GalaSoft.MvvmLight;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Helper;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.IntermediatePositions
{
    public class IntermediatePositionsViewModel : RemoteControlBaseViewModel
    {
        /// <summary>
        /// Cache for DataObjectsWithAction, built on first read.
        /// </summary>
        private Dictionary<string, Action<string>> _dataObjectsWithAction;

        public ObservableCollection<IntermediatePosition> IntermediatePositions { get; }

        /// <summary>
        /// These identifiers are recomputed through GetIdentifier on every read; the constructor
        /// reads each one once.
        /// </summary>
        private string PrmIntermediatePosition1StateIdentifier => DataObjectHelper.GetIdentifier(ParameterId.PRM_28_IntermediatePosition1State);
        private string PrmIntermediatePosition1Identifier => DataObjectHelper.GetIdentifier(ParameterId.PRM_20_IntermediatePosition1);

        private string PrmIntermediatePosition2StateIdentifier => DataObjectHelper.GetIdentifier(ParameterId.PRM_468_IntermediatePosition2State);
        private string PrmIntermediatePosition2Identifier => DataObjectHelper.GetIdentifier(ParameterId.PRM_466_IntermediatePosition2);

        private string PrmIntermediatePosition3StateIdentifier => DataObjectHelper.GetIdentifier(ParameterId.PRM_472_IntermediatePosition3State);
        private string PrmIntermediatePosition3Identifier => DataObjectHelper.GetIdentifier(ParameterId.PRM_470_IntermediatePosition3);

        private string PrmIntermediatePosition4StateIdentifier => DataObjectHelper.GetIdentifier(ParameterId.PRM_476_IntermediatePosition4State);
        private string PrmIntermediatePosition4Identifier => DataObjectHelper.GetIdentifier(ParameterId.PRM_474_IntermediatePosition4);

        private string PrmIntermediatePosition5StateIdentifier => DataObjectHelper.GetIdentifier(ParameterId.PRM_480_IntermediatePosition5State);
        private string PrmIntermediatePosition5Identifier => DataObjectHelper.GetIdentifier(ParameterId.PRM_478_IntermediatePosition5);

        private string PrmIntermediatePosition6StateIdentifier => DataObjectHelper.GetIdentifier(ParameterId.PRM_484_IntermediatePosition6State);
        private string PrmIntermediatePosition6Identifier => DataObjectHelper.GetIdentifier(ParameterId.PRM_482_IntermediatePosition6);

        private string PrmIntermediatePosition7StateIdentifier => DataObjectHelper.GetIdentifier(ParameterId.PRM_488_IntermediatePosition7State);
        private string PrmIntermediatePosition7Identifier => DataObjectHelper.GetIdentifier(ParameterId.PRM_486_IntermediatePosition7);

        private string PrmIntermediatePosition8StateIdentifier => DataObjectHelper.GetIdentifier(ParameterId.PRM_492_IntermediatePosition8State);
        private string PrmIntermediatePosition8Identifier => DataObjectHelper.GetIdentifier(ParameterId.PRM_490_IntermediatePosition8);

        public IntermediatePositionsViewModel(PhysicalDeviceViewModel physicalDeviceViewModel)
            : base(physicalDeviceViewModel)
        {
            // Positions 1 to 8 are added in order, so the collection index is the position number
            // minus one.
            IntermediatePositions = new ObservableCollection<IntermediatePosition>
            {
                new IntermediatePosition(PrmIntermediatePosition1StateIdentifier, PrmIntermediatePosition1Identifier),
                new IntermediatePosition(PrmIntermediatePosition2StateIdentifier, PrmIntermediatePosition2Identifier),
                new IntermediatePosition(PrmIntermediatePosition3StateIdentifier, PrmIntermediatePosition3Identifier),
                new IntermediatePosition(PrmIntermediatePosition4StateIdentifier, PrmIntermediatePosition4Identifier),
                new IntermediatePosition(PrmIntermediatePosition5StateIdentifier, PrmIntermediatePosition5Identifier),
                new IntermediatePosition(PrmIntermediatePosition6StateIdentifier, PrmIntermediatePosition6Identifier),
                new IntermediatePosition(PrmIntermediatePosition7StateIdentifier, PrmIntermediatePosition7Identifier),
                new IntermediatePosition(PrmIntermediatePosition8StateIdentifier, PrmIntermediatePosition8Identifier)
            };
        }

        protected override Dictionary<string, System.Action<string>> DataObjectsWithAction
        {
            get
            {
                // The map is built once from the positions present at first access; changes to
                // IntermediatePositions after that are not reflected.
                if (_dataObjectsWithAction is null)
                {
                    _dataObjectsWithAction = new Dictionary<string, Action<string>>();
                    foreach (var intermediatePosition in IntermediatePositions)
                    {
                        // Each loop iteration captures its own intermediatePosition, so every
                        // handler updates the correct entry. Dictionary.Add throws
                        // ArgumentException if two positions share an identifier, which would stop
                        // the map from being built.
                        _dataObjectsWithAction.Add(intermediatePosition.ValuePrm, (o) => UpdateIntermediatePositionValue(o, intermediatePosition));
                        _dataObjectsWithAction.Add(intermediatePosition.StatePrm, (o) => UpdateIntermediatePositionState(o, intermediatePosition));
                    }
                }
                
                return _dataObjectsWithAction;
            }
        }
        
        private void UpdateIntermediatePositionValue(string responseValue, IntermediatePosition intermediatePosition)
        {
            // A response the parser cannot turn into a number yields null instead of throwing.
            var doubleValue = DataObjectRawValueParser.ConvertUshortStringToNullableDouble(responseValue);
            if (doubleValue.HasValue)
            {
                // The raw number is in tenths: a parsed 125 becomes a Value of 12.5.
                intermediatePosition.Value = doubleValue.Value / 10;
            }
            else
            {
                // Clearing Value makes an unparseable response blank the position rather than keep
                // its previous number.
                intermediatePosition.Value = null;
            }
        }

        private void UpdateIntermediatePositionState(string responseValue, IntermediatePosition intermediatePosition)
        {
            // The raw response is parsed as an integer and mapped to an
            // IntermediatePositionNotificationBehavior value.
            var value = DataObjectRawValueParser<IntermediatePositionNotificationBehavior>.ConvertIntStringToEnum(responseValue);
            // Every behavior other than Off shows the position, so ShowPosition becomes false only
            // for Off.
            intermediatePosition.ShowPosition = value != IntermediatePositionNotificationBehavior.Off;
        }
    }

    public class IntermediatePosition : ViewModelBase
    {
        /// <summary>
        /// Null until the first state response arrives, which lets the view tell "unknown" apart
        /// from "hidden".
        /// </summary>
        private bool? _showPosition;
        private double? _value;

        [System.ComponentModel.Localizable(false)]
        public IntermediatePosition(string statePrm, string valuePrm)
        {
            StatePrm = statePrm;
            ValuePrm = valuePrm;
        }

        public bool? ShowPosition 
        { 
            get => _showPosition; 
            // MvvmLight's Set raises PropertyChanged only when the new value differs from the
            // stored one.
            set => Set(nameof(ShowPosition), ref _showPosition, value); 
        }

        /// <summary>
        /// The identifiers are fixed at construction and serve as the keys in the view model's
        /// handler map.
        /// </summary>
        public string StatePrm { get; }
        public string ValuePrm { get; }

        public double? Value
        {
            get => _value;
            // Holds the scaled value in tenths-converted units, or null when the last response
            // could not be parsed.
            set => Set(nameof(Value), ref _value, value); 
        }
    }
}
