/*
 * View model for one special motor. It shows the motor's description and number, marks whether it
 * is the current motor, and gives named access to specific data objects kept in a shared list. The
 * list is filled from outside. Each PRM_ property finds its object in that list by ID at the
 * moment it is read.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;

using GalaSoft.MvvmLight;

using System.Collections.Generic;
using System.Linq;



namespace Alrinia.FX.App.CDT2.Ui.SpecialMotors.ViewModel
{
    public class SpecialMotorViewModel : ViewModelBase
    {
        public SpecialMotorViewModel()
        {
            // The list is created once here and the property has no setter, so callers add objects
            // to this same instance.
            SpecialMotorsDataObjectsList = new List<DataObjectRenlanix>();
        }
        
        /// <summary>
        /// Every PRM_ getter scans the list on each read. It returns null when no object has that
        /// ID, and SingleOrDefault throws InvalidOperationException if two objects share the ID.
        /// </summary>
        public DataObjectRenlanix PRM_5402 => SpecialMotorsDataObjectsList.SingleOrDefault(x => x.ID == "PRM_5402");

        public DataObjectRenlanix PRM_5123 => SpecialMotorsDataObjectsList.SingleOrDefault(x => x.ID == "PRM_5123");

        public DataObjectRenlanix PRM_5246 => SpecialMotorsDataObjectsList.SingleOrDefault(x => x.ID == "PRM_5246");

        public DataObjectRenlanix PRM_5124 => SpecialMotorsDataObjectsList.SingleOrDefault(x => x.ID == "PRM_5124");

        public DataObjectRenlanix PRM_5145 => SpecialMotorsDataObjectsList.SingleOrDefault(x => x.ID == "PRM_5145");

        public DataObjectRenlanix PRM_5146 => SpecialMotorsDataObjectsList.SingleOrDefault(x => x.ID == "PRM_5146");

        public DataObjectRenlanix PRM_5148 => SpecialMotorsDataObjectsList.SingleOrDefault(x => x.ID == "PRM_5148");

        public DataObjectRenlanix PRM_1336 => SpecialMotorsDataObjectsList.SingleOrDefault(x => x.ID == "PRM_1336");

        public DataObjectRenlanix PRM_5147 => SpecialMotorsDataObjectsList.SingleOrDefault(x => x.ID == "PRM_5147");

        public DataObjectRenlanix PRM_5149 => SpecialMotorsDataObjectsList.SingleOrDefault(x => x.ID == "PRM_5149");

        public DataObjectRenlanix PRM_5247 => SpecialMotorsDataObjectsList.SingleOrDefault(x => x.ID == "PRM_5247");

        public DataObjectRenlanix PRM_5325 => SpecialMotorsDataObjectsList.SingleOrDefault(x => x.ID == "PRM_5325");
        
        /// <summary>
        /// Adding to or removing from this list raises no property change, so bindings to the PRM_
        /// properties will not refresh by themselves.
        /// </summary>
        public List<DataObjectRenlanix> SpecialMotorsDataObjectsList { get; }

        private bool _isCurrentMotor;

        private string? _description;
        
        private string? _mNumber;

        public bool IsCurrentMotor
        {
            get => _isCurrentMotor;
            // MvvmLight's Set updates the field and raises PropertyChanged only when the value
            // actually changes.
            set => Set(nameof(IsCurrentMotor), ref _isCurrentMotor, value);
        }

        public string? Description
        {
            get => _description;

            set => Set(nameof(Description), ref _description, value);
        }

        public string? MNumber
        {
            get => _mNumber;

            set => Set(nameof(MNumber), ref _mNumber, value);
        }
    }
}
