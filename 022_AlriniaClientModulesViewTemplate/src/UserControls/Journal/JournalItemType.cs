 /*
  * Journal entry severities, with None as the zero default value.
  */
 namespace Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.Journal;

public enum JournalItemType
{
    None, Info, Warning, Error
}
