namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition
{
    /// <summary>
    /// How the name of a saved parameter file is built (see
    /// <see cref="ImaticDataDefinitionService.GetParameterFileName"/>). The numbers are the values
    /// of the application setting; the other names are the same schemes under the names the
    /// settings pages use.
    /// </summary>
    public enum ParameterFilenameScheme
    {
        /// <summary>"default", plus the extra text.</summary>
        Disabled = 0,

        /// <summary>[TAGKKS]_[SERIAL]_[COMM]_[yyyy]-[MM]-[dd]_[HH]-[mm]</summary>
        Standard = 1,

        /// <summary>The user's own template.</summary>
        Own = 2,

        /// <summary>[SERIAL]_[TRAVELCOMM]_[yyyy]-[MM]-[dd]_[HH]-[mm]</summary>
        Service = 3,

        TagKksSerNoCommDateTime = Standard,
        SerNoTravelCommDateTime = Service,
        OwnSchemeFile = Own,
        User = Own,
        TemplateSerialnumber = Own,
        Serialnumber = Disabled
    }
}
