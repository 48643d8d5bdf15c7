/*
 * Holds the folder attribute. Folder removes any leading run of the characters n, a, d and ':' (so
 * "nand:/x" gives "/x") and returns null or empty unchanged.
 */
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Objects
{
    public class AbsolutePath
    {
        [XmlAttribute("folder")]
        public string RawFolder { get; set; }

        public string Folder
        {
            get
            {
                var trimChars = new[] {'n', 'a', 'n', 'd', ':'};
                if (string.IsNullOrEmpty(RawFolder))
                {
                    return RawFolder;
                }
                return RawFolder.TrimStart(trimChars);
            }
        }
    }
}
