namespace Alrinia.Common.DeviceWebData.Provider.V1.Exceptions
{
    using System;
    using System.Net;

    /// <summary>
    /// The alrinia webservice authorization exception.
    /// </summary>
    public class AlriniaWebserviceAuthorizationException : AlriniaWebserviceException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AlriniaWebserviceAuthorizationException"/> class.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <param name="message">The message.</param>
        /// <param name="ex">The exception.</param>
        public AlriniaWebserviceAuthorizationException(HttpStatusCode code, string message, Exception ex)
            : base(code, message, ex)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AlriniaWebserviceAuthorizationException"/> class.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <param name="message">The message.</param>
        public AlriniaWebserviceAuthorizationException(HttpStatusCode code, string message)
            : base(code, message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AlriniaWebserviceAuthorizationException"/> class.
        /// </summary>
        /// <param name="code">
        /// The code.
        /// </param>
        public AlriniaWebserviceAuthorizationException(HttpStatusCode code)
            : base(code)
        {
        }
    }

    /// <summary>
    ///  The alrinia webservice email exception.
    /// </summary>
    public class AlriniaWebserviceEmailException : AlriniaWebserviceException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AlriniaWebserviceEmailException"/> class.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <param name="message">The message.</param>
        /// <param name="ex">The exception.</param>
        public AlriniaWebserviceEmailException(HttpStatusCode code, string message, Exception ex)
            : base(code, message, ex)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AlriniaWebserviceEmailException"/> class.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <param name="message">The message.</param>
        public AlriniaWebserviceEmailException(HttpStatusCode code, string message)
            : base(code, message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AlriniaWebserviceEmailException"/> class.
        /// </summary>
        /// <param name="code">
        /// The code.
        /// </param>
        public AlriniaWebserviceEmailException(HttpStatusCode code)
            : base(code)
        {
        }
    }

    /// <summary>
    /// The alrinia webservice exception.
    /// </summary>
    public class AlriniaWebserviceException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AlriniaWebserviceException"/> class.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <param name="message">The message.</param>
        /// <param name="ex">The exception.</param>
        public AlriniaWebserviceException(HttpStatusCode code, string message, Exception ex)
            : base(message, ex)
        {
            // Every webservice exception carries the HTTP status the client decided on, whether it
            // is the server's real code or the 500 used when no response arrived. The message and
            // inner exception go to the base Exception. Subclasses such as the authorization,
            // email, invalid number, password not acceptable and user info exceptions add no state
            // of their own; each passes its three arguments straight here. Because they all derive
            // from this type, one catch on AlriniaWebserviceException handles every one of them
            // and can still read HttpStatusCode. This three-argument shape is also the one the
            // generic status handler in the task extensions builds through Activator, so any new
            // subclass meant for that handler must keep a public constructor with exactly these
            // parameter types in this order.
            this.HttpStatusCode = code;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AlriniaWebserviceException"/> class.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <param name="message">The message.</param>
        public AlriniaWebserviceException(HttpStatusCode code, string message)
            : base(message)
        {
            // This overload has no inner exception, so the failure that caused it is not kept.
            // Only the status code and message are carried. Subclasses forward to it unchanged,
            // which keeps HttpStatusCode set the same way on every type in the hierarchy.
            this.HttpStatusCode = code;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AlriniaWebserviceException"/> class.
        /// </summary>
        /// <param name="code">
        /// The code.
        /// </param>
        public AlriniaWebserviceException(HttpStatusCode code)
        {
            // The message is left at the default text of Exception, so callers should rely on
            // HttpStatusCode rather than Message to tell failures apart. The status is set only in
            // constructors and has a private setter, so it cannot change after the exception is
            // thrown. Each subclass keeps the same three constructor shapes, so code can pick
            // whichever form fits without losing the status.
            this.HttpStatusCode = code;
        }

        /// <summary>
        /// Gets the http status code.
        /// </summary>
        public HttpStatusCode HttpStatusCode { get; private set; }
    }

    /// <summary>
    /// The alrinia webservice invalid number exception.
    /// </summary>
    public class AlriniaWebserviceInvalidNumberException : AlriniaWebserviceException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AlriniaWebserviceInvalidNumberException"/> class.
        /// </summary>
        /// <param name="code">
        /// The code.
        /// </param>
        /// <param name="message">
        /// The message.
        /// </param>
        /// <param name="ex">
        /// The exception.
        /// </param>
        public AlriniaWebserviceInvalidNumberException(HttpStatusCode code, string message, Exception ex)
            : base(code, message, ex)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AlriniaWebserviceInvalidNumberException"/> class.
        /// </summary>
        /// <param name="code">
        /// The code.
        /// </param>
        /// <param name="message">
        /// The message.
        /// </param>
        public AlriniaWebserviceInvalidNumberException(HttpStatusCode code, string message)
            : base(code, message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AlriniaWebserviceInvalidNumberException"/> class.
        /// </summary>
        /// <param name="code">
        /// The code.
        /// </param>
        public AlriniaWebserviceInvalidNumberException(HttpStatusCode code)
            : base(code)
        {
        }
    }

    /// <summary>
    /// The alrinia webservice password not acceptable exception.
    /// </summary>
    public class AlriniaWebservicePasswordNotAcceptableException : AlriniaWebserviceException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AlriniaWebservicePasswordNotAcceptableException"/> class.
        /// </summary>
        /// <param name="code">
        /// The code.
        /// </param>
        /// <param name="message">
        /// The message.
        /// </param>
        /// <param name="ex">
        /// The exception.
        /// </param>
        public AlriniaWebservicePasswordNotAcceptableException(HttpStatusCode code, string message, Exception ex)
            : base(code, message, ex)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AlriniaWebservicePasswordNotAcceptableException"/> class.
        /// </summary>
        /// <param name="code">
        /// The code.
        /// </param>
        /// <param name="message">
        /// The message.
        /// </param>
        public AlriniaWebservicePasswordNotAcceptableException(HttpStatusCode code, string message)
            : base(code, message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AlriniaWebservicePasswordNotAcceptableException"/> class.
        /// </summary>
        /// <param name="code">
        /// The code.
        /// </param>
        public AlriniaWebservicePasswordNotAcceptableException(HttpStatusCode code)
            : base(code)
        {
        }
    }

    /// <summary>
    /// The alrinia webservice user info exception.
    /// </summary>
    public class AlriniaWebserviceUserInfoException : AlriniaWebserviceException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AlriniaWebserviceUserInfoException"/> class.
        /// </summary>
        /// <param name="code">
        /// The code.
        /// </param>
        /// <param name="message">
        /// The message.
        /// </param>
        /// <param name="ex">
        /// The exception.
        /// </param>
        public AlriniaWebserviceUserInfoException(HttpStatusCode code, string message, Exception ex)
            : base(code, message, ex)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AlriniaWebserviceUserInfoException"/> class.
        /// </summary>
        /// <param name="code">
        /// The code.
        /// </param>
        /// <param name="message">
        /// The message.
        /// </param>
        public AlriniaWebserviceUserInfoException(HttpStatusCode code, string message)
            : base(code, message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AlriniaWebserviceUserInfoException"/> class.
        /// </summary>
        /// <param name="code">
        /// The code.
        /// </param>
        public AlriniaWebserviceUserInfoException(HttpStatusCode code)
            : base(code)
        {
        }
    }
}
