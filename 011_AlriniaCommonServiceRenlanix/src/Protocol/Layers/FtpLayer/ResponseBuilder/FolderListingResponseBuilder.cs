/*
 * Turns a folder-listing reply into an FTP data ProtocolMessage. The received bytes go through
 * ObxFolderListingFactory.Convert into an ObxFolderListing, which is then flattened into a
 * DirectoryInfo. Its DirectoryObjects list holds every file entry first, then every folder entry,
 * each tagged with its kind. The resulting AppResponseGetFolderListining goes in the message Tag
 * together with the path, the error flag and the command id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.Utils.Common.Logic.Directories;
using Alrinia.Common.Service.Renlanix.Ftp.Objects;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.ResponseBuilder
	{
	class FolderListingResponseBuilder : ResponseBuilder
		{
		public override ProtocolMessage Create(ResponseBuilderContext context)
			{
			var message =new ProtocolMessage()
				{
				MessageType = ProtocolMessageType.Data
				,MessageSubType = ProtocolMessageSubType.Ftp,
				IsError = context.IsError
				};
			var response =new AppResponseGetFolderListining()
				{
				Path = context.Path
				};
			// With no input buffer, DirectoryInfo is left unset, while the path, the error flag
			// and the response id are still filled in.
			if (context.InputBuffer != null)
				{
				response.DirectoryInfo = CreateDirectoryInfo(context.InputBuffer);
				}

			response.Error = context.IsError;
			response.ResponseId = context.CommandId;
			message.Tag =response;
			return message;
			}

		private static DirectoryInfo CreateDirectoryInfo(IList<byte> inputBuffer)
			{
			if (inputBuffer == null)
				{
				throw new ArgumentNullException(nameof(inputBuffer));
				}

			// A null listing from the factory yields a null DirectoryInfo instead of an exception.
			ObxFolderListing folderListing = ObxFolderListingFactory.Convert(inputBuffer.ToArray());
			if (folderListing == null)
				{
				return null;
				}
			return new DirectoryInfo
				{
				AbsolutePath = folderListing.AbsolutePath?.Folder
				,ParentFolder = folderListing.ParentFolder
				,Version = folderListing.Version
				,DirectoryObjects = CreateDirectoryObjects(folderListing)
				};
			}

		/// <summary>
		/// The FileInfos and Folders arrays are each null-checked, so a missing array simply
		/// contributes no entries.
		/// </summary>
		private static IList<DirectoryObjectInfo> CreateDirectoryObjects(ObxFolderListing folderListing)
			{
			List<DirectoryObjectInfo> directories =new List<DirectoryObjectInfo>();
			if (folderListing.FileInfos!= null)
				{
				foreach (FileInfo fi in folderListing.FileInfos)
					{
					// The object's Modified value comes from the entry's Created attribute.
					// Reading Size throws if the size attribute holds text that is not a number.
					DirectoryObjectInfo obj =new DirectoryObjectInfo()
						{
						Name = fi.Name
						,Accessed = fi.Accessed
						,Modified = fi.Created
						,Group = fi.Group
						,GroupPerm = fi.GroupPerm
						,OtherPerm = fi.OtherPerm
						,Owner = fi.Owner
						,Size = fi.Size
						,UserPerm = fi.UserPerm
						,Type = DirectoryObjectInfoType.File
						};
					directories.Add(obj);
					}
				}
			if (folderListing.Folders != null)
				{
				foreach (FolderInfo fi in folderListing.Folders)
					{
					// Folders built by FolderInfo's constructors have no size attribute, so their
					// Size reads 0.
					DirectoryObjectInfo obj =new DirectoryObjectInfo()
						{
						Name = fi.Name,
						Accessed = fi.Accessed,
						Modified = fi.Created,
						Group = fi.Group,
						GroupPerm = fi.GroupPerm,
						OtherPerm = fi.OtherPerm,
						Owner = fi.Owner,
						Size = fi.Size,
						UserPerm = fi.UserPerm,
						Type = DirectoryObjectInfoType.Directory
						};
					directories.Add(obj);
					}
				}
			return directories;
			}
		}
	}
