/*
 * Carries an optional text, Info, with connection events. The parameterless constructor leaves
 * Info null, and Info can only be set when the object is built.
 */
using System;
using Alrinia.Common.Service.Renlanix.IO;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers
{
    public class ConnectionEventArgs : EventArgs
    {
        public ConnectionEventArgs(string info)
        {
            Info = info;
        }

        public ConnectionEventArgs()
        {
        }

        public string Info { get; private set; }
    }
}
