/*
 * Event data that carries a folder listing response from the device service.
 */
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using System;

namespace Alrinia.Common.Compilation.Service.Device
{
    public class ReadDirectoryInfoEventArgs : EventArgs
    {
        public AppResponseGetFolderListining DirInfo { get; set; }
    }
}
