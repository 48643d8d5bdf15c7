/*
 * Holds one row pairing a HART command's response value with an optional request value, plus name,
 * type and unit copied from the response value. The constructor takes both values by index from
 * the commands' output and input lists. Every setter goes through one helper that raises
 * PropertyChanged only on a real change.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Hart.Main
{
    public class HartReqRespValue : INotifyPropertyChanged
    {
        #region Private variables

        private string _name;
        private CommandValue _requestValue;
        private CommandValue _responseValue;
        private string _type;
        private string _unit;
        private bool _hasRequestValue;

        #endregion Private variables

        #region Public Properties

        public string Name
        {
            get { return _name; }
            set { OnPropertyChanged(ref _name, value); }
        }

        public CommandValue RequestValue
        {
            get { return _requestValue; }
            set
            {
                OnPropertyChanged(ref _requestValue, value);
                // Runs after the assignment so HasRequestValue follows the new value and raises
                // its own notification; assigning null turns it false.
                HasRequestValue = value != null;
            }
        }

        public CommandValue ResponseValue
        {
            get { return _responseValue; }
            set { OnPropertyChanged(ref _responseValue, value); }
        }

        public string Type
        {
            get { return _type; }
            set { OnPropertyChanged(ref _type, value); }
        }

        public string Unit
        {
            get { return _unit; }
            set { OnPropertyChanged(ref _unit, value); }
        }

        public bool HasRequestValue
        {
            get { return _hasRequestValue; }
            set { OnPropertyChanged(ref _hasRequestValue, value); }
        }

        #endregion Public Properties

        #region Constructor

        /// <summary>
        /// An index of -1, the default, skips that side; for example (cmd, 2, null, 0) takes
        /// CommandValuesOut[2] as response and CommandValuesIn[0] of the same command as request.
        /// </summary>
        public HartReqRespValue(ICommand cmdResponse, int indexResponseValue = -1, ICommand cmdRequest = null, int indexRequestValue = -1)
        {
            if (indexResponseValue >= 0)
            {
                ResponseValue = cmdResponse.CommandValuesOut[indexResponseValue];
                // Name, Type and Unit come only from the response value, so a row built with only
                // a request index leaves them null.
                Name = ResponseValue.Name;
                Type = ResponseValue.Type;
                Unit = ResponseValue.Unit;
            }

            if (indexRequestValue >= 0)
            {
                if (cmdRequest == null)
                {
                    // Without a separate request command, the request value is read from the
                    // response command's input list.
                    cmdRequest = cmdResponse;
                }

                RequestValue = cmdRequest.CommandValuesIn[indexRequestValue];
            }
        }

        #endregion Constructor

        #region Interface Implementations

        // PropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // Default equality decides whether anything changed; an equal value neither overwrites
            // the field nor raises the event, and the caller's member name becomes the property
            // name.
            if (!EqualityComparer<T>.Default.Equals(field, value))
            {
                field = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion Interface Implementations
    }
}
