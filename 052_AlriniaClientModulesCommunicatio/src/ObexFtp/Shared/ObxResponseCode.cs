/*
 * Byte OBEX response codes grouped like HTTP status classes: 0x10 Continue, 0x2x success, 0x3x
 * redirection, 0x4x client errors, 0x5x server errors, and 0x60 and 0x61 for database states;
 * every value is given without the 0x80 high bit.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses
{
    public enum ObxResponseCode : byte
    {
        /// <summary>
        /// Invalid 0x00 is the default and belongs to none of the response classes.
        /// </summary>
        Invalid = 0x00,
        
        Continue = 0x10,
        Success = 0x20,
        Created = 0x21,
        Accepted = 0x22,
        NonAuthoritativeInformation = 0x23,
        NoContent = 0x24,
        ResetContent = 0x25,
        PartialContent = 0x26,
        MultipleChoices = 0x30,
        MovedPermanently = 0x31,
        MovedTemporarily = 0x32,
        SeeOther = 0x33,
        NotModified = 0x34,
        UseProxy = 0x35,
        BadRequest = 0x40,
        Unauthorized = 0x41,
        PaymentRequired = 0x42,
        Forbidden = 0x43,
        NotFound = 0x44,
        MethodNotAllowed = 0x45,
        NotAcceptable = 0x46,
        ProxyAuthenticationRequired = 0x47,
        RequestTimeOut = 0x48,
        Conflict = 0x49,
        Gone = 0x4A,
        LengthRequired = 0x4B,
        PreconditionFailed = 0x4C,
        RequestedEntityTooLarge = 0x4D,
        RequestUrlTooLarge = 0x4E,
        UnsupportedMediaType = 0x4F,
        InternalServerError = 0x50,
        NotImplemented = 0x51,
        BadGateway = 0x52 ,
        ServiceUnavailable = 0x53, 
        GatewayTimeout = 0x54,
        HttpVersionNotSupported = 0x55,
        DatabaseFull = 0x60, 
        DatabaseLocked = 0x61, 
        /// <summary>
        /// 0x7D lies outside all of the HTTP-like ranges above.
        /// </summary>
        Ac2InsufficientLevel = 0x7D 
    }
}
