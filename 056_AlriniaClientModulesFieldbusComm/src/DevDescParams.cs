/*
 * Bundles the inputs DeviceDescription.ReadXml needs: image file path, resource assembly, channel
 * and intermediate position count. Setting ImageFilepath also derives SettingsFilepath from it.
 */
using System.Reflection;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription
{
    public class DevDescParams
    {
        private string _imageFilePath;

        public DevDescParams(Assembly assembly = null, string filepath = null, string channel = "1", int intermediatePositions = 8)
        {
            ImageFilepath = filepath;
            LoadedAssembly = assembly;
            Channel = channel;
            IntermediatePositions = intermediatePositions;
        }

        public string ImageFilepath { get => _imageFilePath; set => SetFilePath(value); }

        public string SettingsFilepath { get; private set; }

        public Assembly LoadedAssembly { get; set; }

        public string Channel { get; set; }

        public object Variant { get; set; }

        public int IntermediatePositions { get; set; }

        /// <summary>
        /// Keeps the first two underscore-separated parts and appends ".xml", so "a_b_c.xml" gives
        /// "a_b.xml". With fewer than three parts, or an empty path, SettingsFilepath stays null.
        /// </summary>
        private void SetFilePath(string filePath)
        {
            _imageFilePath = filePath;
            SettingsFilepath = null;

            if (!string.IsNullOrEmpty(filePath))
            {
                string[] segments = filePath.Split('_');

                if (segments.Length > 2)
                {
                    SettingsFilepath = string.Join("_", segments[0], segments[1]) + ".xml";
                }
            }
        }
    }
}
