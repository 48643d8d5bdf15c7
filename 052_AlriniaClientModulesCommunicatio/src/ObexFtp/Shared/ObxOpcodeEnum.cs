namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands
{
    public enum ObxOpcodeEnum : byte
    {
        /// <summary>
        /// The 0x80 bit marks the final packet: Put 0x02 becomes PutFinal 0x82 and Get 0x03 becomes
        /// GetFinal 0x83. Connect, Disconnect and SetPath always carry that bit.
        /// </summary>
        Invalid = 0x00, 

        Abort = 0xFF, // Request from client to the server to terminate a multi-packet Request. The final Request message is still sent from the client.
        Connect = 0x80, // Used by the client to establish an Observex connection to another device.
        Disconnect = 0x81, // Used to disconnect an Observex connection.


        Put = 0x02, // Request from client to server to send an object.
        PutFinal = 0x82, // Request from client to server to send the object encapsulated within the packet. This request contains the final packet of the object.

        Get = 0x03, // Client issues a get request to the server.
        GetFinal = 0x83, // The get request is the final packet from the client.

        SetPath = 0x85
    }
}
