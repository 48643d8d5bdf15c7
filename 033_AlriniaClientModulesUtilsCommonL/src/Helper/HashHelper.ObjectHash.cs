/*
 * Fingerprints an object by XML-serializing it to UTF-8 in memory, hashing those bytes with MD5,
 * and folding the 16-byte hash into a 32-bit number; GetExportHash builds on GetObjectHash.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Helper
{
    public static class HashHelper<TObj>
    {
        public static uint GetExportHash(TObj obj)
        {
            var hash = GetObjectHash(obj);

            if (hash != null)
            {
                var temp = new byte[4];

                for (var i = 0; i < 4; i++)
                {
                    // XOR folds each run of four bytes into one: temp[0] comes from bytes 0–3 and
                    // temp[3] from bytes 12–15.
                    temp[i] = (byte)(hash[i * 4] ^ hash[1 + i * 4] ^ hash[2 + i * 4] ^ hash[3 + i * 4]);
                }

                // Byte order follows BitConverter, which uses the machine's endianness.
                return BitConverter.ToUInt32(temp, 0);
            }

            // A failed hash gives 0, a number a real hash can also produce.
            return 0;
        }

        public static byte[] GetObjectHash(TObj obj)
        {
            using (var ms = new MemoryStream())
            {
                // The serializer is built outside the try, so errors in building it propagate
                // instead of returning null.
                var xsSubmit = new XmlSerializer(typeof(TObj));
                var encoding = Encoding.GetEncoding("UTF-8");

                using (var sw = new StreamWriter(ms, encoding))
                {
                    try
                    {
                        xsSubmit.Serialize(sw, obj);

                        // Rewinds so that ComputeHash reads the serialized bytes from the start.
                        ms.Seek(0, SeekOrigin.Begin);

                        var md5 = new MD5CryptoServiceProvider();

                        return md5.ComputeHash(ms);
                    }
                    catch (System.Exception ex)
                    {
                        return null;
                    }
                }
            }
        }
    }
}
