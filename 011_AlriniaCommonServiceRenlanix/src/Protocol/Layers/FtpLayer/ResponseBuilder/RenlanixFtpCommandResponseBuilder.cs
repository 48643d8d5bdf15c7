/*
 * Selects and runs the ResponseBuilder registered for a command's runtime type. It packs the
 * command's path, id, flags and received bytes into a ResponseBuilderContext and returns the
 * message that builder creates. For a command type with no registered builder, it returns null.
 */
using System;
using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.ResponseBuilder
	{
	class RenlanixFtpCommandResponseBuilder
		{
		private static readonly ILogger Logger = LoggerManager.GetLogger("RenlanixFtpCommandResponseBuilder");

		/// <summary>
		/// The table is keyed by exact runtime type, and each Lazy creates its builder on first use
		/// and reuses it afterwards.
		/// </summary>
		private static readonly IDictionary<Type ,Lazy<ResponseBuilder>> CommandType2ResponseType = new Dictionary<Type ,Lazy<ResponseBuilder>>();

		/// <summary>
		/// The static constructor registers seven command types; any other type gets no response.
		/// </summary>
		static RenlanixFtpCommandResponseBuilder()
			{
			CommandType2ResponseType.Add(typeof(AppCommandReadFile), new Lazy<ResponseBuilder>(() => new ReadFileResponseBuilder()));
			CommandType2ResponseType.Add(typeof(AppFtpCommandGetFolderListing), new Lazy<ResponseBuilder>(() => new FolderListingResponseBuilder()));
			CommandType2ResponseType.Add(typeof(AppFtpCommandChangeDirectory), new Lazy<ResponseBuilder>(() => new ChangeDirectoryRespoonseBuilder()));
			CommandType2ResponseType.Add(typeof(AppCommandWriteFile), new Lazy<ResponseBuilder>(() => new WriteFileResponseBuilder()));
			CommandType2ResponseType.Add(typeof(AppCommandDeleteFile), new Lazy<ResponseBuilder>(() => new DeleteFileResponseBuilder()));
			CommandType2ResponseType.Add(typeof(AppCommandDeleteDirectory), new Lazy<ResponseBuilder>(() => new DeleteDirectoryResponseBuilder()));
			CommandType2ResponseType.Add(typeof(AppCommandCreateDirectory), new Lazy<ResponseBuilder>(() => new CreateDirectoryResponseBuilder()));
			}

		/// <summary>
		/// The builder lookup runs before GetPath, so GetPath's null check is only reached for a
		/// non-null command.
		/// </summary>
		public static ProtocolMessage CreateResponse(IAppFtpCommand commando ,bool error=false ,bool isCanceled=false, List<byte> inputBuffer =null)
			{
			ResponseBuilder builder =GetResponseBuilder(commando);
			string path =GetPath(commando);
			Logger.LogDebug($"OnCreatResponse error:{error} isCancelled:{isCanceled} path:{path}");

			ResponseBuilderContext context =new ResponseBuilderContext {InputBuffer = inputBuffer,IsCancelled = isCanceled ,IsError = error
				,Path = path , CommandId = commando.CommandId };
			ProtocolMessage result =builder?.Create(context);
			Logger.LogDebug($"copy ftp command id {commando.CommandId}");
			return result;
			}

		/// <summary>
		/// Only commands deriving from AppFtpPathCommand supply a path; every other command yields
		/// an empty string, not null.
		/// </summary>
		private static string GetPath(IAppFtpCommand commando)
			{
			if (commando == null)
				{
				throw new ArgumentNullException(nameof(commando));
				}

			string path = "";
			if (commando is AppFtpPathCommand pathCommand)
				{
				path =pathCommand.Path;
				}
			return path;
			}

		/// <summary>
		/// The lookup compares exact types with no inheritance, so a subclass of a registered
		/// command type finds no builder and the method returns null.
		/// </summary>
		private static ResponseBuilder GetResponseBuilder(IAppFtpCommand commando)
			{
			Type commandoType =commando.GetType();
			CommandType2ResponseType.TryGetValue(commandoType, out var result);
			return result?.Value;
			}
		}
	}
