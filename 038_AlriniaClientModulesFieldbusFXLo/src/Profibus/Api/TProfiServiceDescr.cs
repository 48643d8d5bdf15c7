using System.Runtime.InteropServices;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api
{
    /// <summary>
    /// invoke_id is a C# char, which is 2 bytes in managed code; how it marshals depends on the
    /// struct's CharSet, which is not set here, so its size in the native block follows that
    /// default.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TProfiServiceDescr
    {
        public ushort comm_ref;

        /* Kommunikationsreferenznummer            */
        public byte layer;
        /* LSAP-Selektor                           */
        public byte service;
        /* FDL-Funktionscode (z.B. FDL_DATA)       */
        public byte primitive;		           /* Primitiv (u.a. Request,Confirm,Error...) */
        public char invoke_id;		           /* zus. Unterscheidungsmoeglichk. Request-Auftraege */
        public short result;		           /* Returncodes aus den Quittungen           */
    }
}
