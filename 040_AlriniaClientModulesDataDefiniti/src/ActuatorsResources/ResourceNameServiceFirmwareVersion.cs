using System;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;

namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Services
{
    /// <summary>
    /// Reads the name of a shipped firmware version: "&lt;version&gt;[_&lt;data definition version&gt;][_Gen2]",
    /// for example "1.2.3_45_Gen2". A name without the Gen2 part is of generation 1.
    /// </summary>
    public class ResourceNameServiceFirmwareVersion
    {
        public void ParseFirmwareVersionResourceString(string resourceString, out Version version, out int? dataDefVersion, out EGeneration generation)
        {
            var parts = resourceString.Split('_');
            version = Version.Parse(parts[0]);
            dataDefVersion = null;
            generation = EGeneration.Gen1;

            for (var i = 1; i < parts.Length; i++)
            {
                if (string.Equals(parts[i], EGeneration.Gen2.ToString(), StringComparison.OrdinalIgnoreCase))
                    generation = EGeneration.Gen2;
                else if (int.TryParse(parts[i], out var dataDef))
                    dataDefVersion = dataDef;
                else
                    throw new FormatException($"Unknown part '{parts[i]}' in firmware version name '{resourceString}'.");
            }
        }
    }
}
