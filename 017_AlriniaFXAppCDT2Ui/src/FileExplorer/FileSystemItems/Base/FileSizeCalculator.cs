/*
 * Formats byte counts as readable size strings, rounded by magnitude. GetDetailedFileSizeString
 * picks a unit, either from size thresholds under Auto or from a forced unit. It divides through
 * CalcRoundedFileSize and appends the unit label. CalcRoundedUpKilobytes gives a whole-kilobyte
 * count.
 */
using System;

namespace Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Base
{
 public static class FileSizeCalculator
 {
  public const int KByte = 1024;
  public const int MByte = 1024 * 1024;
  public const int GByte = 1024 * 1024 * 1024;
  /// <summary>
  /// The cast to long comes first so the product is computed in 64 bits, because four int factors
  /// of 1024 would overflow.
  /// </summary>
  public const long TByte = (long)1024 * 1024 * 1024 * 1024;

  /// <summary>
  /// A forced unit wins whatever the size, so Byte with 5000 gives "5000 Bytes". Under Auto, 1536
  /// bytes fails the byte check and yields "1.5 KB".
  /// </summary>
  public static string GetDetailedFileSizeString(long bytes, FileSizeUnit fileSizeUnit = FileSizeUnit.Auto)
  {
   // Byte size
   if ((bytes < KByte && fileSizeUnit == FileSizeUnit.Auto) || fileSizeUnit == FileSizeUnit.Byte)
   {
    return string.Format("{0} Bytes", bytes);
   }

   // Kilobyte size
   if ((bytes < MByte && fileSizeUnit == FileSizeUnit.Auto) || fileSizeUnit == FileSizeUnit.Kilobyte)
   {
    double kilobytes = CalcRoundedFileSize(bytes, KByte);
    return string.Format("{0} KB", kilobytes);
   }

   // Megabyte size
   if ((bytes < GByte && fileSizeUnit == FileSizeUnit.Auto) || fileSizeUnit == FileSizeUnit.Megabyte)
   {
    double megabytes = CalcRoundedFileSize(bytes, MByte);
    return string.Format("{0} MB", megabytes);
   }

   // Gigabyte size
   if ((bytes < TByte && fileSizeUnit == FileSizeUnit.Auto) || fileSizeUnit == FileSizeUnit.Gigabyte)
   {
    double gigabytes = CalcRoundedFileSize(bytes, GByte);
    return string.Format("{0} GB", gigabytes);
   }

   // Terrabyte size
   double terrabytes = CalcRoundedFileSize(bytes, TByte);
   return string.Format("{0} TB", terrabytes);
  }

  /// <summary>
  /// Larger values keep fewer decimals: 123456789 over MByte is about 117.74, above 100, so it
  /// becomes 118.
  /// </summary>
  public static double CalcRoundedFileSize(long bytes, long divisor)
  {
   double result = bytes / (double) divisor;

   if (result > 100)
   {
    result = Math.Round(result, 0);
   }
   else if (result > 10)
   {
    result = Math.Round(result, 1);
   }
   else
   {
    result = Math.Round(result, 2);
   }

   return result;
  }

  /// <summary>
  /// Rounds up, so 1025 bytes gives 2 and 0 gives 0.
  /// </summary>
  public static long CalcRoundedUpKilobytes(long bytes)
  {
   return (long)Math.Ceiling(bytes / (double) KByte);
  }
 }
}
