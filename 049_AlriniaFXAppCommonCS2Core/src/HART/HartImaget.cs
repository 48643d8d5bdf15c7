/*
 * Turns rows of string fields into a list of display items for a HART process data image. Each
 * item is either an 8-bit field with one text per bit, or a single scaled value with limits. The
 * HartImage constructor parses the rows and then resolves every text through the
 * LocalizationService singleton, so that service must be ready before an image is built. Rows
 * whose type is neither "bit8" nor "byte1" are dropped.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;

namespace Alrinia.FX.App.Common.CS2.Core.HART
{
    /// <summary>
    /// Hilfsklasse zur Aufnahme der Felddaten (PzD)
    /// </summary>
    public class HartImageItem
    {
        public int Tag { get; set; }
        /// <summary>
        /// Number of decimal places, from field 6 of a "byte1" row; the two limits below are
        /// already divided by 10 to this power.
        /// </summary>
        public int Digits { get; set; }
        public decimal DecimalMinimum { get; set; }
        public decimal DecimalMaximum { get; set; }
        public string Header { get; set; } = string.Empty;
        public string TitleId { get; set; } = string.Empty;
        /// <summary>
        /// Holds exactly eight bits for a "bit8" row and none for a "byte1" row, which is how
        /// HasBits tells the two kinds apart.
        /// </summary>
        public IList<HartImageItemBit> Bits { get; set; } = new List<HartImageItemBit>();
        public bool HasBits { get { return Bits.Count > 0; } }
    }

    public class HartImage
    {
        public HartImage(IList<string[]> parameters)
        {
            InitImage(parameters);
        }

        public IList<HartImageItem> Image { get; set; } = new List<HartImageItem>();

        /// <summary>
        /// Initialisierung des Bitfeldes
        /// </summary>
        /// <param name="parameters">array of string[] { "typ", "header", "tag", "text", "min", "max", "dec" }</param>
        private void InitImage(IList<string[]> parameters)
        {
            Image.Clear();

            for (var index = 0; index < parameters.Count; index++)
            {
                var p = parameters[index];
                var item = new HartImageItem();
                // A "bit8" row needs at least 11 fields, because fields 3 to 10 become the text
                // IDs of bits 0 to 7 in order; a shorter row throws IndexOutOfRangeException out
                // of the constructor.
                if (p[0].Equals("bit8"))
                {
                    item.Bits.Clear();
                    for (int i = 0; i < 8; i++)
                        item.Bits.Add(new HartImageItemBit() { Position = i, TextId = p[i + 3] });
                    item.Header = p[1];
                    item.Tag = int.Parse(p[2]);
                    Image.Add(item);
                }
                else if (p[0].Equals("byte1"))
                {
                    var dec = int.Parse(p[6]);
                    // For the title ID "PZD_545" no limits are parsed, so both stay 0.
                    if (!p[3].Equals("PZD_545"))
                    {
                        item.DecimalMinimum = decimal.Parse(p[4] ?? "0");
                        item.DecimalMaximum = decimal.Parse(p[5] ?? "0");
                        if (dec > 0)
                        {
                            // Example: the row with min "0", max "1000" and dec "1" gives 0 and
                            // 1000 / 10 = 100. A non-numeric field makes int.Parse or
                            // decimal.Parse throw out of the constructor.
                            item.DecimalMinimum /= (int)Math.Pow(10, dec);
                            item.DecimalMaximum /= (int)Math.Pow(10, dec);
                        }
                    }
                    // For value items this header is later replaced by the localized TitleId text
                    // in UpdateProcDataText; only bit items keep the header given in the row.
                    item.Header = p[1];
                    item.Tag = int.Parse(p[2]);
                    item.TitleId = p[3];
                    item.Digits = dec;
                    Image.Add(item);
                }
            }

            UpdateProcDataText();
        }

        /// <summary>
        /// Setzt die Consts der Task-Output Felder Benutzersprache
        /// </summary>
        private void UpdateProcDataText()
        {
            foreach (var hartBitField in Image)
            {
                if (hartBitField.HasBits)
                {
                    foreach (var bitText in hartBitField.Bits)
                    {
                        var bitText1 = bitText.TextId;
                        if (!string.IsNullOrEmpty(bitText1))
                        {
                            // IDs starting with "T_HART" are looked up as software texts; any
                            // other ID is looked up as a data object and its description is used.
                            // Bits with an empty ID keep an empty Text.
                            var text = bitText1.StartsWith("T_HART")
                                ? LocalizationService.Instance.GetText(bitText1)
                                : LocalizationService.Instance.GetDataObjectText(bitText.TextId,
                                    TextType.Description, AlternativeTextType.None);
                            bitText.Text = text;
                        }
                    }
                }
                else
                {
                    hartBitField.Header = LocalizationService.Instance.GetText(hartBitField.TitleId);
                }
            }
        }
    }

    public class HartImageItemBit
    {
        public int Position { get; set; }
        public string TextId { get; set; } = string.Empty;
        public string Text { get; set; } = string.Empty;
    }
}
