/*
 * Converts a serial number list to and from semicolon-separated text with seven columns, and also
 * into an indented plain-text listing. ToCsv builds a header row and then one row per item, and
 * SaveAsCsv writes that text to disk. FromCsv reads such a file back in the same column order,
 * skipping the first line. All members are static and share no state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Alrinia.Client.Modules.DeviceWebData.Common.Logic.Service.Models;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;

namespace Alrinia.Client.Modules.DeviceWebData.Common.Logic.Service
{
    public static class SerialNumberListService
    {
        public static void SaveAsCsv(SerialNumberList list, string path, string fileName)
        {
            // Remove(index + 1) keeps the path up to and including its last '/', so
            // "data/export/old.csv" with fileName "new" becomes "data/export/new.csv"; with no '/'
            // the index is -1, the prefix is empty and the file lands in the working directory.
            var index = path.LastIndexOf('/');
            File.WriteAllText(Path.Combine(path.Remove(index + 1), fileName + ".csv"),
                ToCsv(list));
        }
        
        /// <summary>
        /// With translate set to false, the header uses fixed German labels instead of localized
        /// texts.
        /// </summary>
        public static string ToCsv(SerialNumberList serialNumbers, bool translate=true)
        {
            var tagKks = translate? SoftwareTexts.EditSerialNumberListTagKks : "TAG / KKS";
            var serialNo = translate ? SoftwareTexts.AppSerialNoShort : "Seriennummer";
            var name = translate ? SoftwareTexts.AppLabelName : "Name";
            var orderNumber = translate ? SoftwareTexts.AppODOrderNo : "Auftragsnummer";
            var notes = translate ? SoftwareTexts.AppLabelNotes : "Notizen";
            var latitude = translate ? SoftwareTexts.AppLatitude : "Breite";
            var longitude = translate ? SoftwareTexts.AppLongitude : "Länge";
            
            var headerLine = $@"{tagKks};{serialNo};{name};{orderNumber};{notes};{latitude};{longitude}";
            var serialNumberList = new StringBuilder();
            serialNumberList.AppendLine(headerLine);
            
            foreach (var number in serialNumbers.SerialNumberListItems)
            {
                string lat = "";
                string lon = "";
                // A missing geolocation or a null coordinate both leave that column empty, which
                // FromCsv reads back as null.
                if (number.Geolocation != null)
                {
                    lat = number.Geolocation.Latitude != null ? number.Geolocation.Latitude.ToString() : string.Empty;
                    lon = number.Geolocation.Longitude != null ? number.Geolocation.Longitude.ToString() : string.Empty;
                }
                else
                {
                    lat = "";
                    lon = "";
                }
                
                // Fields are written unquoted in the same order FromCsv reads them, so the column
                // positions must stay in sync between the two methods.
                serialNumberList.AppendLine(
                    $"{number.KksNumber };{number.SerialNumber.Number};{number.Name};{number.OrderNumber };{number.Comment };{lat};{lon}");
            }
            return serialNumberList.ToString();
        }
        
        public static string ToListAsString(SerialNumberList serialNumbersList)
        {
            // Items whose number is null or empty are dropped; each remaining number becomes a
            // line like "\t- 1234", and an empty list yields an empty string.
            var numberList = serialNumbersList.SerialNumberListItems
                .Where(x => !string.IsNullOrEmpty(x.SerialNumber.Number))
                .Select(x => x.SerialNumber.Number).ToList();
            
            var snListString = string.Empty;

            foreach (var number in numberList)
            {
                snListString += "\t- " + number + Environment.NewLine;
            }
            return snListString;
        }
        
        public static SerialNumberList FromCsv(string csvFilePath)
        {
            var csvText = File.ReadAllLines(csvFilePath);
            var snl = new SerialNumberList();
            
            // The first line is assumed to be the header and is skipped whatever it contains.
            foreach (var line in csvText.Skip(1))
            {
                var fields = line.Split(new char[] { ';' });
                // Lines with fewer than seven fields are ignored, and any fields beyond the
                // seventh are discarded.
                if (fields.Length >= 7) 
                {
                    // A Geolocation object is always created here, even when both coordinates fail
                    // to parse and are stored as null.
                    SerialNumberListItem item = new SerialNumberListItem
                    {
                        KksNumber = fields[0],
                        SerialNumber = new SerialNumber { Number = fields[1] },
                        Name = fields[2],
                        OrderNumber = fields[3],
                        Comment = fields[4],
                        Geolocation = new Utils.Common.Logic.Location.Geolocation
                        {
                            Latitude = double.TryParse(fields[5], out var lat) ? lat : null,
                            Longitude = double.TryParse(fields[6], out var lon) ? lon : null
                        }
                    };
                    snl.SerialNumberListItems.Add(item);
                }
            }
            return snl;
        }
    }
}
