/*
 * Exposes resources embedded in this class's assembly as default torque calibrations, listing
 * their names and opening one by name as a stream.
 */
using System.IO;
using System.Linq;
using System.Reflection;

namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Imatic.TorqueDefaultCalibrations
{
    public class TorqueDefaultCalibrationManager
    {
        private static TorqueDefaultCalibrationManager _instance;
        public static TorqueDefaultCalibrationManager Instance => _instance ?? (_instance = new TorqueDefaultCalibrationManager());

        public string[] GetAvailableCalibrations()
        {
            // Keeps only resource names that contain this class's namespace string.
            return Assembly.GetAssembly(typeof(TorqueDefaultCalibrationManager)).GetManifestResourceNames().Where(x=> x.Contains(typeof(TorqueDefaultCalibrationManager).Namespace)).ToArray();
        }

        public Stream GetCalibrationFile(string filename)
        {
            // filename must be a full resource name, such as one returned above.
            return Assembly.GetAssembly(typeof(TorqueDefaultCalibrationManager)).GetManifestResourceStream(filename);
        }
    }
}
