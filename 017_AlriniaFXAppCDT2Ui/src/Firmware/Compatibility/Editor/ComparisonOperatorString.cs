namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor
{
    /// <summary>
    /// Invalid is the default value; the last two members transform the string before it is
    /// compared instead of comparing it directly.
    /// </summary>
    public enum ComparisonOperatorString
    {
        Invalid,
        Equal,
		StartsWith,
        EndsWith,
        Contains,
		ConvertToInt,	//eg. convert fwVersion string to int for integer comparison io string comparison
        Substring		//eg. take first N characters out of string for better comparison
    }
}
