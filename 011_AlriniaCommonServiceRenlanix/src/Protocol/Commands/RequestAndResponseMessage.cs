/*
 * Plain carriers pairing a request with its response by message id; a response carries an error
 * flag, and the read-parameter response adds the value as text.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Commands
{
  public class RequestMessage
  {
    public uint MessageId { get; set; }

    public RequestType MessageType { get; set; }
  }

  public class ResponseMessage
  {
    public ResponseMessage(uint messageId, bool error)
    {
      MessageId = messageId;
      Error = error;
    }

    public uint MessageId { get; }

    public bool Error { get; }
  }

  public class ResponseMessageReadParameter : ResponseMessage
  {
    public ResponseMessageReadParameter(string value, uint id, bool error)
      : base(id, error)
    {
      Value = value;
    }

    public string Value { get; }
  }
}
