/*
 * Reads a byte array into device identity fields: the first two bytes are the ident code and
 * status, and five fixed-width text fields follow, decoded by GetString. An array of 70 bytes or
 * fewer is marked invalid and leaves every field at its default.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Data
{
  public class ReportServerId
  {
    #region Properties
    public byte SlaveAddress { get; set; }
    public byte IdentCode { get; set; }
    public byte Status { get; set; }
    public string Vendor { get; set; }
    public string OrderNumber { get; set; }
    public string FirmwareVersion { get; set; }
    public string DeviceTag { get; set; }
    public string SerialNumber { get; set; }
    public bool IsValid { get; set; }
    #endregion

    #region Init
    public ReportServerId(byte[] data)
    {
      // Only 71 bytes are required, yet the serial number runs from offset 71 to 83; GetString
      // stops at the array end, so a 75-byte array gives a serial built from bytes 71 to 74.
      IsValid = data != null && data.Length > 70;
      if (!IsValid) return;

      IdentCode = data[0];
      Status = data[1];
      Vendor = GetString(data, 2, 18);
      OrderNumber = GetString(data, 20, 18);
      FirmwareVersion = GetString(data, 38, 13);
      DeviceTag = GetString(data, 51, 20);
      SerialNumber = GetString(data, 71, 13);
    }
    #endregion

    #region private methods
    /// <summary>
    /// Bytes outside printable ASCII (32 to 126) are skipped, not treated as an end marker, so
    /// padding anywhere in the field disappears.
    /// </summary>
    private string GetString(byte[] data, int offset, int length)
    {
      var lst = new List<byte>();
      if (data != null)
        for (int i = offset; i < data.Length && i < offset + length; i++)
          if (data[i] >= 32 && data[i] <= 126)
            lst.Add(data[i]);

      if (lst.Count == 0)
        return String.Empty;

      return Encoding.ASCII.GetString(lst.ToArray());
    }
    #endregion
  }
}
