namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values
{
    /// <summary>
    /// Can be used to update the minimum and maximum values of a numeric value that is depending
    /// on another EWC object.
    /// </summary>
    public interface INumericMinMaxUpdater
    {
        /// <summary>
        /// Updates min and max scaled value based
        /// on read min and max raw values.
        /// </summary>
        void SetMinAndMax(string valueMinRaw, string valueMaxRaw);
    }
}
