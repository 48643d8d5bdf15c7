/*
 * A folder entry that reuses every FileInfo attribute; its constructors set the name and creation
 * time but leave the size unset, so Size reads 0.
 */
using System;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Objects
	{
	public class FolderInfo : FileInfo
		{
		public FolderInfo()
			{
			}

		public FolderInfo(string name ,DateTime created)
			{
			Name = name;
			Created = created;
			}

		public FolderInfo(string name ,string created)
			{
			Name = name;
			XmlCreated = created;
			}
		}
	}
