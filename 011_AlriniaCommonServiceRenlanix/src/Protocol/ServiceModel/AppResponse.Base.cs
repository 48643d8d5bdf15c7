/*
 * Holds the error and warning outcome of a service call and keeps it in step with an attached
 * IServiceProtocol. Attaching a protocol, through the property or UpdateProtocol, registers this
 * response as the protocol's ResponseObject and pulls in the protocol's error state. UpdateFrom
 * merges another response's failure into this one, and ClearError resets both this object and its
 * protocol.
 */
using Alrinia.Common.Service.Renlanix.Services.Device;

namespace Alrinia.Common.Service.Renlanix.Protocol.ServiceModel
{
    public class AppResponse
    {
        public uint ResponseId { get; set; }
        public bool Error { get; set; }
        public bool Warning { get; set; }
        public string ErrorMessage { get; set; }

        // ReSharper disable once InconsistentNaming
        public string ErrorMessageId => ErrorMessage;

        private IServiceProtocol _serviceProtocol;

        public IServiceProtocol ServiceProtocol
        {
            get { return _serviceProtocol; }
            set
            {
                _serviceProtocol = value;
                // Assigning the property, even to null, runs UpdateProtocol, so a new protocol's
                // error or warning is copied in at once.
                UpdateProtocol();
            }
        }

        public void UpdateProtocol(IServiceProtocol protocol = null)
        {
            if (protocol != null)
            {
                _serviceProtocol = protocol;
            }

            if (_serviceProtocol != null)
            {
                // Flags are copied only when the protocol reports a problem, so an error already
                // set here is not cleared by a protocol without one.
                ServiceProtocol.ResponseObject = this;
                if (ServiceProtocol.HasError || ServiceProtocol.HasWarning)
                {
                    Error = ServiceProtocol.HasError;
                    Warning = ServiceProtocol.HasWarning;
                    ErrorMessage = ServiceProtocol.ErrorMessage;
                }
            }
        }

        public virtual void UpdateFrom(AppResponse response)
        {
            if (response == null)
                return;

            if (response.Error || response.Warning)
            {
                // Only the first failure is kept: if this response already has an error or
                // warning, the incoming one is ignored.
                if (!Error && !Warning)
                {
                    Error = response.Error;
                    Warning = response.Warning;
                    ErrorMessage = response.ErrorMessageId;

                    if (ServiceProtocol == null)
                    {
                        // This setter runs UpdateProtocol, which points the shared protocol's
                        // ResponseObject at this response and may overwrite the values just copied
                        // with the protocol's own. After it the two protocol references are equal,
                        // so the first branch below is skipped.
                        ServiceProtocol = response.ServiceProtocol;

                    }

                    if (ServiceProtocol != null && response.ServiceProtocol != null &&
                        ServiceProtocol != response.ServiceProtocol)
                    {
                        ServiceProtocol.Error = response.ServiceProtocol.Error;
                        ServiceProtocol.ErrorMessage = response.ServiceProtocol.ErrorMessage;
                    }
                    else if (ServiceProtocol != null && response.ServiceProtocol == null)
                    {
                        ServiceProtocol.ErrorMessage = response.ErrorMessageId;

                    }
                }
            }
        }

        public void ClearError()
        {
            Error = Warning = false;
            ErrorMessage = null;

            if (ServiceProtocol != null)
            {
                ServiceProtocol.Error = ServiceError.NoError;
                ServiceProtocol.ErrorMessage = null;
            }
        }
    }
}
