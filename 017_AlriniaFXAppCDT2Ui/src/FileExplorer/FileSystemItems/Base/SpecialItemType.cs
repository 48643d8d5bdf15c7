/*
 * Kinds of special locations in the file browser, such as drives, user folders and actuators.
 * Undefined is the default value 0.
 */
namespace Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Base
{
    public enum SpecialItemType
    {
        Undefined,
        Computer,
        Drive,
        NetworkDrive,
        RemovableDrive,
        Desktop,
        Documents,
        Pictures,
        Downloads,
        Actuator
    }
}
