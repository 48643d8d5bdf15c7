using Alrinia.Common.General.Actuator;
using Alrinia.Common.General.Firmware;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Provider;
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Services;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.Firmware;
using Alrinia.Client.Modules.Logger.Common.Logic;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Services
{
	public static class FirmwareVersionsResourceService
	{
		/// <summary>
		/// Per-product-type cache, filled on first use and never cleared; the dictionary has no
		/// locking.
		/// </summary>
		private static readonly Dictionary<ProductType, IReadOnlyList<GenerationVersion>> _prodTypeVersionsDict =
			new Dictionary<ProductType, IReadOnlyList<GenerationVersion>>();

		/// <summary>
		/// Lädt die Liste der vorhandenen Firmware-Versionen und ermittelt die zugehörigen Generationen.
		/// Die Liste ist aufsteigend nach Firmware-Version sortiert.
		/// </summary>
		public static IReadOnlyList<GenerationVersion> LoadVersions(ProductType productType)
		{
			if (_prodTypeVersionsDict.TryGetValue(productType, out var versions))
			{
				return versions;
			}

			var versionsResult = new List<GenerationVersion>();
			var versionStringProvider = new ResourceStreamProviderFirmwareVersion();
			var versionStringService = new ResourceNameServiceFirmwareVersion();
			// Each firmware version in the resources needs a parseable VERSINFO stream to appear
			// in the list.
			foreach (var resourceVersion in versionStringProvider.GetAllFirmwareVersions(productType.GetFolderName()))
			{
				using (var versInfoStream = versionStringProvider.GetVersionInfoStream(resourceVersion, productType.GetFolderName()))
					using (var versInfoReader = new StreamReader(versInfoStream))
					{
						FirmwareFilesVersInfoParser versInfo;
						try
						{
							versInfo = FirmwareFilesVersInfoParser.Parse(versInfoReader);
						}
						catch (Exception e)
						{
							Log.Warning("VERSINFO {0} has wrong format: {1}", resourceVersion, e.Message);
							// An unparseable VERSINFO is logged and skipped, so one bad resource
							// does not block the rest.
							continue;
						}

						EGeneration gen;
						Version version;
						int? dataDefVersion;
						// Only the generation is used from the resource name; the version numbers
						// come from VERSINFO.
						versionStringService.ParseFirmwareVersionResourceString(resourceVersion, out version, out dataDefVersion, out gen);
						versionsResult.Add(new GenerationVersion(gen, new EmbeddedVersion(versInfo.VariantNumber, versInfo.OverallVersion, versInfo.DataDefVersion)));
					}
			}

			// Sorting by firmware version and then by generation gives a stable ascending order,
			// as the summary promises.
			versionsResult = versionsResult
				.OrderBy(x => x.EmbeddedVersion.FirmwareVersion)
				.ThenBy(x => x.Generation)
				.ToList();

			// Add, not indexer assignment: a second concurrent load of the same product type would
			// throw here.
			_prodTypeVersionsDict.Add(productType, versionsResult);
			return versionsResult;
		}

		/// <summary>
		/// Liefert Version und Generation zur Firmware-Version.
		/// </summary>
		/// <param name="productType">Produkttyp, von dem die Informationen abgerufen werden sollen</param>
		/// <param name="firmwareVersion">Firmware-Version</param>
		/// <param name="generation">Generation</param>
		/// <returns>Version, falls ein Datensatz für die angegeben Parameter existiert; null, durchaus auch bei unbekannten Firmware-Versionen.</returns>
		public static GenerationVersion TryGetVersion(ProductType productType, Version firmwareVersion, EGeneration generation)
		{
			// Exact match on the whole version and the generation; null when nothing matches.
			return LoadVersions(productType)
				.FirstOrDefault(x => x.EmbeddedVersion.FirmwareVersion == firmwareVersion && x.Generation == generation);
		}

		/// <summary>
		/// Liefert Version und Generation zur Firmware-Version.
		/// </summary>
		/// <param name="productType">Produkttyp, von dem die Informationen abgerufen werden sollen</param>
		/// <param name="firmwareMajor">Firmware-Version, Major-Teil</param>
		/// <param name="firmwareMinor">Firmware-Version, Minor-Teil</param>
		/// <param name="generation">Generation</param>
		/// <returns>Version mit der höchsten Buildnummer, falls ein Datensatz für die angegeben Parameter existiert; null, durchaus auch bei unbekannten Firmware-Versionen.</returns>
		public static GenerationVersion TryGetVersion(ProductType productType, int firmwareMajor, int firmwareMinor, EGeneration generation)
		{
			// Several builds can share a major and minor; the highest version is returned.
			return LoadVersions(productType)
				.Where(x => x.EmbeddedVersion.FirmwareVersion.Major == firmwareMajor
					&& x.EmbeddedVersion.FirmwareVersion.Minor == firmwareMinor
					&& x.Generation == generation)
				.OrderBy(x => x.EmbeddedVersion.FirmwareVersion)
				.LastOrDefault();
		}

        /// <summary>
        /// Liefert Version und Generation zur Firmware-Version.
        /// </summary>
        /// <param name="productType">Produkttyp, von dem die Informationen abgerufen werden sollen</param>
        /// <param name="firmwareMajor">Firmware-Version, Major-Teil</param>
        /// <param name="firmwareMinor">Firmware-Version, Minor-Teil</param>
        /// <param name="patch">Firmware-Version, Patch-Teil</param>
        /// <param name="generation">Generation</param>
        /// <returns>Version mit der höchsten Buildnummer, falls ein Datensatz für die angegeben Parameter existiert; null, durchaus auch bei unbekannten Firmware-Versionen.</returns>
        public static GenerationVersion TryGetVersion(ProductType productType, int firmwareMajor, int firmwareMinor, int patch, EGeneration generation)
        {
            return LoadVersions(productType)
                .Where(x => x.EmbeddedVersion.FirmwareVersion.Major == firmwareMajor
                     && x.EmbeddedVersion.FirmwareVersion.Minor == firmwareMinor
                     && x.EmbeddedVersion.FirmwareVersion.Build == patch
                     && x.Generation == generation)
                .OrderBy(x => x.EmbeddedVersion.FirmwareVersion)
                .LastOrDefault();
        }
    }
}
