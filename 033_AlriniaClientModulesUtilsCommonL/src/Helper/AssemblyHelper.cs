using System;
using System.IO;
using System.Reflection;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Helper
{
    public class AssemblyHelper
    {
        public static System.DateTime GetBuildDate(Assembly assembly)
        {
            var filePath = assembly.Location;

            // The PE header offset and link timestamp have to lie within these first 2048 bytes,
            // or BitConverter throws.
            var buffer = new byte[2048];

            Stream stream = null;

            try
            {
                stream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                stream.Read(buffer, 0, 2048);
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }

            //The location of the date stamp is located in the file header
            //Offset 60 (0x0000003C) holds the PE file header address
            var i = BitConverter.ToInt32(buffer, 60);

            // Calculate the location of the link date
            var secondsSince1970 = BitConverter.ToInt32(buffer, i + 8);

            // Set the build time
            var dt = new System.DateTime(1970, 1, 1, 0, 0, 0);

            // The PE link timestamp is seconds since 1970-01-01 UTC.
            dt = dt.AddSeconds(secondsSince1970);

            // Shifts the UTC link time to local time using the whole-hour part of the current
            // local offset.
            dt = dt.AddHours(TimeZoneInfo.Local.GetUtcOffset(dt).Hours);

            return dt;
        }
    }
}
