/*
 * Orders strings naturally through the Windows StrCmpLogicalW call, so digit runs compare as
 * numbers, e.g. "file2" before "file10"; null sorts first.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Base
{
 internal sealed class NaturalStringComparer : IComparer<string>
 {
  public static NaturalStringComparer Instance { get; } = new NaturalStringComparer();

  [DllImport("shlwapi.dll", CharSet = CharSet.Unicode)]
  private static extern int StrCmpLogicalW(string psz1, string psz2);

  public int Compare(string x, string y)
  {
   if (ReferenceEquals(x, y))
   {
    return 0;
   }
   
   if (x == null) return -1;
   if (y == null) return 1;

   return StrCmpLogicalW(x, y);
	 }
 }
}
