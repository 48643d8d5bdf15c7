/*
 * Holds the folder attribute of an absolute-path element and exposes it with certain leading
 * characters removed.
 */
using System.Xml.Serialization;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses
	{
	public class AbsolutePath
		{
		[XmlAttribute("folder")]
		public string RawFolder { get; set; }

		public string Folder
			{
			get
				{
				char[] prefixChars =new char[] {'n' ,'a' ,'n' ,'d' ,':'};
				if (string.IsNullOrEmpty(RawFolder))
					{
					return RawFolder;
					}
				// TrimStart removes any leading run of the listed characters rather than one exact
				// prefix, so both "nand:/x" and "an/x" become "/x".
				return RawFolder.TrimStart(prefixChars);
				}
			}
		}
	}
