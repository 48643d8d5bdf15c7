/*
 * Static helpers that load Dataset objects from a provider stream, from protobuf files (plain or
 * zipped) and from XML files or zipped XML streams, and that convert XML files to protobuf files;
 * all of them delegate to the XML and protobuf serializer instances. The helpers also find a
 * stored data definition file for a product type under a root folder that callers set through
 * LocalDataDefRootPath. That path is static state shared by every caller, and until it names an
 * existing directory, the local lookup returns null.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Serializer;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition;
using ProtoBuf;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper
{
	public static class DataDefinitionHelper
	{
		private static string _localDataDefRootPath;

		public static string LocalDataDefRootPath
		{
			get => _localDataDefRootPath;
			set => _localDataDefRootPath = value;
		}

		/// <summary>
		/// version null or "" => use "default"
		/// </summary>
		public static async Task<Dataset> LoadAsync(IDataDefinitionStreamProvider provider, string version = null)
		{
			// Trimming before the empty check makes a whitespace-only version such as "  " fall
			// back to "default" as well.
			version = version?.Trim();
			version = string.IsNullOrEmpty(version) ? "default" : version;
			
			// The provider stream is disposed as soon as protobuf-net has deserialized the Dataset
			// from it.
			using (var s = await provider.GetStreamAsync(version))
			{
				return Serializer.Deserialize<Dataset>(s);
			}
		}

		public static string TryGetFileFromLocalFolder(ProductType productType, int? variant, uint? crc)
		{
			// since xmls returned from SI are not correctly checked and can contain a wrong crc, we do not support local dd loading
			if (!crc.HasValue)
			{
				return null;
			}

			// Returns the first file name that matches both the crc and the variant; every path
			// that finds no match returns null instead of throwing.
			var checkPath = GetLocalPath(productType);

			if (checkPath == null)
			{
				return null;
			}

			if (!Directory.Exists(checkPath))
			{
				return null;
			}

			// Directory.GetFiles does not guarantee any order, so if several files match,
			// whichever is listed first wins.
			var files = Directory.GetFiles(checkPath);

			foreach (var fileNameAbs in files)
			{
				// File names are read as underscore-separated parts: part 0 is the crc and part 2
				// is the variant, and part 1 is never checked; for example, "12345_x_2.bin" yields
				// crc 12345 and variant 2.
				var split = Path.GetFileNameWithoutExtension(fileNameAbs).Split('_');

				
				uint? crcFile = null;
				int? variantFile = null;

				// A name with no underscore, such as "12345.bin", can never match.
				if (split.Length < 2)
				{
					continue;
				}
				

				if (split.Length >= 2 && uint.TryParse(split[0], out var crcFileInternal))
				{
					crcFile = crcFileInternal;
				}

				// If a name has no third part, or that part is not numeric, variantFile stays
				// null, so the file matches only when the variant argument is also null.
				if (split.Length >= 3 && int.TryParse(split[2], out var variantFileInternal))
				{
					variantFile = variantFileInternal;
				}

				// This is a lifted nullable comparison: since crc is non-null here, the file's
				// first part must parse and equal it, and a null variant matches only a file
				// without a variant.
				if (variant != variantFile || crc != crcFile)
				{
					continue;
				}

				return fileNameAbs;
			}

			return null;
		}

		public static void WriteToProtobufFile(string xmlFilename, string protobufFileName)
		{
			// Round-trips the data through Dataset: it loads with the XML serializer, then saves
			// through the extension overload below.
			WriteToProtobufFile(DataDefinititionSerializerXml.MakeInstance().Load(xmlFilename), protobufFileName);
		}

		public static void WriteToProtobufFile(this Dataset dataset, string filename)
		{
			DataDefinititionSerializerProtobuf.MakeInstance().Save(dataset, filename);
		}

		public static Dataset LoadProtobufFile(string fileName)
		{
			if (fileName == null)
			{
				throw new ArgumentNullException(nameof(fileName));
			}

			return DataDefinititionSerializerProtobuf.MakeInstance().Load(fileName);
		}

		public static async Task<Dataset> LoadZippedProtobufFile(string fileName)
		{
			if (fileName == null)
			{
				throw new ArgumentNullException(nameof(fileName));
			}
			

			return await DataDefinititionSerializerProtobuf.MakeInstance().LoadFromZippedFileAsync(fileName);
		}

		public static Dataset LoadXmlFile(string fileName)
		{
			if (fileName == null)
			{
				throw new ArgumentNullException(nameof(fileName));
			}

			return DataDefinititionSerializerXml.MakeInstance().Load(fileName);
		}

		public static async Task<Dataset> LoadXmlZipStream(Stream zipStream)
		{
			return await DataDefinititionSerializerXml.MakeInstance().LoadFromZippedStreamAsync(zipStream);
		}

		/// <summary>
		/// Yields null when the root is unset, blank or missing, so TryGetFileFromLocalFolder
		/// treats that as "no local file". The product subfolder itself is checked by the caller.
		/// </summary>
		private static string GetLocalPath(ProductType productType)
		{
			if (string.IsNullOrWhiteSpace(LocalDataDefRootPath))
			{
				return null;
			}

			if (!Directory.Exists(LocalDataDefRootPath))
			{
				return null;
			}

			// The subfolder name comes from the product type's GetFolderName.
			return Path.Combine(LocalDataDefRootPath, productType.GetFolderName());
		}
	}
}
