/*
 * Turns a list of TpsMerkmal name/value entries plus one AC1OrderDetails object into a flat array
 * of TpsAC1ConfigurationParameter name/value pairs. BuildParameters stores its inputs in three
 * fields, then ReadConfigParam runs a fixed sequence of MeAc steps. Each step reads Merkmale by
 * exact name through Read, checks the code it finds against the codes it lists, and appends zero
 * or more parameters through Write. Read throws when a Merkmal is missing, and most steps throw on
 * a code they do not list, so one bad or absent entry aborts the whole build and no array is
 * returned. The output keeps the order in which the steps call Write.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Alrinia.Client.Modules.ERP.Common.Logic.Providers.V1.Obsolete
{
    /// <summary>
    /// Holds per-build state in the three fields of the data region. BuildParameters replaces all
    /// three at the start of every call, and every private step reads them, so Read, Write and the
    /// steps only work once BuildParameters has set the fields.
    /// </summary>
    public class AC1ParameterReader
    {
        #region METHODS

        /// <summary>
        /// Entry point. It stores the order details and a copy of the incoming Merkmal list, starts
        /// an empty output list, runs every step in ReadConfigParam, and only then converts the
        /// output to an array. If any step throws, the exception propagates out of this method and
        /// the parameters collected so far are dropped with the list.
        /// </summary>
        public TpsAC1ConfigurationParameter[] BuildParameters(string culture, List<TpsMerkmal> characterisistics,
                                                              AC1OrderDetails purchaseOrderDetails)
        {
            // Stored before any lookup runs, because GetMerkmalOrException puts its Position into
            // the missing-Merkmal message and several steps copy order fields into parameters.
            _purchaseOrderDetails = purchaseOrderDetails;
            // A new list on every call, so parameters from an earlier build never appear in this
            // result.
            _parameter = new List<TpsAC1ConfigurationParameter>();
            _merkmale = new List<TpsMerkmal>();
            // AddRange copies the element references into a list the caller does not hold, so
            // later changes to the caller's list do not affect lookups. A null list makes AddRange
            // throw ArgumentNullException. Duplicate names are kept, and because lookups use
            // List.Find, the first entry with a given name wins.
            _merkmale.AddRange(characterisistics);
            ReadConfigParam();
            // The array follows the order of the Write calls. Because ReadConfigParam calls the
            // steps in a fixed sequence, this order is the same on every build.
            return _parameter.ToArray();
        }

        /// <summary>
        /// Public lookup over the list stored by the most recent BuildParameters call. Before the
        /// first build _merkmale is still null, so the lookup cannot run. It returns the Value of
        /// the first entry whose Name matches exactly, using ordinal, case-sensitive comparison.
        /// When no entry matches, it throws an exception naming the Merkmal and the order Position.
        /// </summary>
        public string MerkmalOrException(string merkmalName)
        {
            return GetMerkmalOrException(merkmalName).Value;
        }

        /// <summary>
        /// Runs the steps in a fixed sequence, and that sequence is both the output order and the
        /// order of validation. Several Merkmale are read by more than one step, for example MPV,
        /// REGLER, E2IN, IPAR1 and the BUS entries. An earlier step that validates such a value
        /// strictly will throw before a later, more lenient step reads it. Any step that reads a
        /// missing Merkmal throws, so the input list must contain every Merkmal read along the
        /// paths taken.
        /// </summary>
        private void ReadConfigParam()
        {
            //--------------------------------------------------------------------------------
            // AC0/AC21/AC97/AC171: Zwischenkreisüberwachung
            MeAc0_21_97_171();

            //--------------------------------------------------------------------------------
            // AC3 : BusBetrieb reduzieren
            MeAc3 ();

            //--------------------------------------------------------------------------------
            // AC5: Schaltventile verriegeln
            MeAc5();

            //--------------------------------------------------------------------------------
            // AC7/AC8: ESV-Fahrt
            MeAc7_8();

            //--------------------------------------------------------------------------------
            // AC11: Anlage Startet in AUF-Laufrichtung
            MeAc11();

            //--------------------------------------------------------------------------------
            // AC12: Anlage Startet in ZU-Laufrichtung
            MeAc12();

            //--------------------------------------------------------------------------------
            // AC24: Meldungen in der Alarmliste speichern
            MeAc24();

            //--------------------------------------------------------------------------------
            // AC25/AC26/AC27/AC28/AC29: Drehmomentabschaltung AUF
            MeAc25();
            // MeAc26 to MeAc29 turn four numeric settings into tenths through Analogwert_Spezial.
            // Each checks its own range, and none reads the value that MeAc25 wrote.
            MeAc26();
            MeAc27();
            MeAc28();
            MeAc29();

            //--------------------------------------------------------------------------------
            // AC30/AC31/AC32/AC33/AC34: Drehmomentabschaltung ZU
            MeAc30();
            // MeAc31 to MeAc34 mirror MeAc26 to MeAc29, but MeAc33 and MeAc34 use the swapped
            // ranges 1..100 and 0..99.
            MeAc31();
            MeAc32();
            MeAc33();
            MeAc34();

            //--------------------------------------------------------------------------------
            // AC35: max. Schliesszeit
            MeAc35();

            //--------------------------------------------------------------------------------
            // AC36: max. Laufzeit
            MeAc36();

            //--------------------------------------------------------------------------------
            // AC37: max. Einschaltdauer
            MeAc37();

            //--------------------------------------------------------------------------------
            // AC39: Abschaltung bei Wegeingabe
            MeAc39();

            //--------------------------------------------------------------------------------
            // AC40: Helligkeit Lokalanzeige
            MeAc40();

            //--------------------------------------------------------------------------------
            // AC41: ES-Laufanzeige
            MeAc41();

            //--------------------------------------------------------------------------------
            // AC42: Überbrückung
            MeAc42();

            //--------------------------------------------------------------------------------
            // AC47: Fernschaltung
            MeAc47();

            //--------------------------------------------------------------------------------
            // AC48: Funktion Eingang 1
            MeAc48();

            //--------------------------------------------------------------------------------
            // AC49: Art der Überwachung Eingang 1
            MeAc49();

            //--------------------------------------------------------------------------------
            //AC51: Laufanzeige bei Fern-LOC
            MeAc51();

            //--------------------------------------------------------------------------------
            //AC60: Sprache
            MeAc60();

            //--------------------------------------------------------------------------------
            //AC61: Regler - Regelung
            MeAc61();

            //--------------------------------------------------------------------------------
            //AC68/AC69/AC70/AC71: Zwischenstellung 1
            MeAc68();
            // MeAc69 to MeAc71 follow MeAc68: when MPV is AC169.01 they write fixed values and
            // skip their own Merkmal, and otherwise they validate it through the MeAcZw helpers.
            MeAc69();
            MeAc70();
            MeAc71();

            //--------------------------------------------------------------------------------
            //AC72/AC73/AC74/AC75: Zwischenstellung 2
            MeAc72();
            // The Z2 block follows the same pattern as the Z1 block, with its own Merkmal names
            // FVER12, ZWENA2 and SVER12.
            MeAc73();
            MeAc74();
            MeAc75();

            //--------------------------------------------------------------------------------
            //AC76/AC77/AC78/AC79: Zwischenstellung 3
            MeAc76();
            // The Z3 block follows the same pattern, with the Merkmale FVER13, ZWENA3 and SVER13.
            MeAc77();
            MeAc78();
            MeAc79();

            //--------------------------------------------------------------------------------
            //AC80/AC81/AC82/AC83: Zwischenstellung 4
            MeAc80();
            // The Z4 block follows the same pattern, with the Merkmale FVER14, ZWENA4 and SVER14.
            MeAc81();
            MeAc82();
            MeAc83();

            //--------------------------------------------------------------------------------
            //AC84: Zwischenstellung tot
            MeAc84();

            //--------------------------------------------------------------------------------
            //AC85: Zwischenstellung Anfahren
            MeAc85();

            //--------------------------------------------------------------------------------
            //AC87: Stellungsrückmeldung
            MeAc87();

            //--------------------------------------------------------------------------------
            //AC88: Programmieren der optischen Anzeigen
            MeAc88();

            //--------------------------------------------------------------------------------
            //AC89: Analogausgang 1
            MeAc89();

            //--------------------------------------------------------------------------------
            //AC90: Analogausgang 1 Strombereich 0/4-20 mA
            MeAc90();

            //--------------------------------------------------------------------------------
            //AC91: Analogausgang 2
            MeAc91();

            //--------------------------------------------------------------------------------
            //AC92: Analogausgang 2 Strombereich 0/4-20 mA
            MeAc92();

            //--------------------------------------------------------------------------------
            //AC126: Auftragsnummer
            MeAc126();

            //--------------------------------------------------------------------------------
            //AC130: Typ
            MeAc130();

            //--------------------------------------------------------------------------------
            //AC132: Seriennummer
            MeAc132();

            //--------------------------------------------------------------------------------
            //AC134: Datum
            MeAc134();

            //--------------------------------------------------------------------------------
            //AC135: SPS-Schaltung
            MeAc135();

            //--------------------------------------------------------------------------------
            //AC136: Schaltplan
            MeAc136();

            //--------------------------------------------------------------------------------
            //AC137: Projektnummer
            MeAc137();

            //--------------------------------------------------------------------------------
            //AC138: Kundenreference - Kommission
            MeAc138();

            //--------------------------------------------------------------------------------
            //AC139: Kundenreference - Datum
            MeAc139();

            //--------------------------------------------------------------------------------
            //AC143: Dienstanschrift
            MeAc143();

            //--------------------------------------------------------------------------------
            //AC145: Melderelais STÖRUNG (MELD1)
            MeAc145();

            //--------------------------------------------------------------------------------
            //AC 146: Melderelais (MELD11)
            MeAc146();

            //--------------------------------------------------------------------------------
            //AC 147: Melderelais (MELD12)
            MeAc147();

            //--------------------------------------------------------------------------------
            //AC 148: Melderelais (MELD13)
            MeAc148();

            //--------------------------------------------------------------------------------
            //AC 149: Melderelais (MELD14)
            MeAc149();

            //--------------------------------------------------------------------------------
            //AC 150: Melderelais (MELD15)
            MeAc150();

            //--------------------------------------------------------------------------------
            //NOTFALLDETAILS
            // NOTAKT
            MeAc159_161();

            //--------------------------------------------------------------------------------
            //Notfall Reaktion
            MeAc160();

            //AC 163: Stellgröße
            MeAc163();

            //AC 164: Analogwert2
            MeAc164();

            //AC 165
            MeAc165();    

            //AC 166
            MeAc166();

            //AC 167: Type Lenkung
            MeAc167();

            //AC 168: Motorsystem
            MeAc168();

            //AC169

            MeAc169();

            //AC170


            MeAc170();

            //AC237
            MeAc237();

            //AC238
            MeAc238();

            //AC239
            MeAc239();

            //AC240
            MeAc240();

            //AC241
            MeAc241();

            //AC206
            MeAc206();

            //AC192
            MeAc192();

            //AC207
            MeAc207();

            //AC208
            MeAc208();

            //AC211
            MeAc211();

            //AC214
            MeAc214();

            //AC221

            MeAc221();

            //AC205
            MeAc205();

            //AC258
            MeAc258();

            //AC266
            MeAc266();

            //AC273
            MeAc273();

            //AC274/AC275/AC276/AC277
            MeAc274();
            // Unlike the Z1 to Z4 blocks, MeAc274 to MeAc277 read no per-position Merkmal. They
            // write their fixed Z5 values only when MPV is AC169.01 and write nothing otherwise.
            MeAc275();
            MeAc276();
            MeAc277();

            //AC278/AC279/AC280/AC281
            MeAc278();
            // Same MPV-only pattern for the Z6 values.
            MeAc279();
            MeAc280();
            MeAc281();

            //AC282/AC283/AC284/AC285
            MeAc282();
            // Same MPV-only pattern for the Z7 values.
            MeAc283();
            MeAc284();
            MeAc285();

            //AC286/AC287/AC288/AC289
            MeAc286();
            // Same MPV-only pattern for the Z8 values.
            MeAc287();
            MeAc288();
            MeAc289();

            //AC290
            MeAc290();

            //AC269
            MeAc269();

            //AC292/293
            MeAc292_293();

            //AC316
            MeAc316();

            //AC317
            MeAc317();

            //AC320
            MeAc320();

            //AC321
            MeAc321();

            //AC336
            MeAc336();

            //AC366
            MeAc366();

            //AC371
            MeAc371();

            //AC372
            MeAc372();

            //AC376
            MeAc376();

            //AC377
            MeAc377();

            //AC378
            MeAc378();
        }

        /// <summary>
        /// Maps the AC171 codes .01 to .04 to "0" to "3" and an empty value to "". Write skips an
        /// empty string, so an empty Merkmal produces no parameter. Any other code throws.
        /// </summary>
        private string MeAcZwReaktion (string merkmalName)
        {
            switch(Read(merkmalName))
            {
                case "AC171.01": return "0";
                case "AC171.02": return "1";
                case "AC171.03": return "2";
                case "AC171.04": return "3";
                case "":         return "";
            }
            // ExceptionInvalidValue always throws, so the return after it is never reached; it is
            // there only because every path of the method must return a string.
            ExceptionInvalidValue(merkmalName);
            return "";
        }

        /// <summary>
        /// Same shape as MeAcZwReaktion, but it accepts only the AC172 codes. A code from another
        /// family, such as AC171.01, throws here.
        /// </summary>
        private string MeAcZwAusfuehrung(string merkmalName)
        {
            switch (Read(merkmalName))
            {
                case "AC172.01": return "0";
                case "AC172.02": return "1";
                case "AC172.03": return "2";
                case "AC172.04": return "3";
                case "": return "";
            }
            ExceptionInvalidValue(merkmalName);
            return "";
        }

        /// <summary>
        /// Same shape again, accepting only the AC173 codes .01 to .04.
        /// </summary>
        private string MeAcZwSignal(string merkmalName)
        {
            switch (Read(merkmalName))
            {
                case "AC173.01": return "0";
                case "AC173.02": return "1";
                case "AC173.03": return "2";
                case "AC173.04": return "3";
                case "": return "";
            }
            ExceptionInvalidValue(merkmalName);
            return "";
        }

        /// <summary>
        /// Turns a setting that may carry a comma decimal into an integer count of tenths. With
        /// faktor 10, "12,5" takes the comma branch: it parses to 12.5, becomes 125, and is checked
        /// against 0..3000 with factor 1, giving "125". "12" takes the plain branch and gives 12*10
        /// = "120". Every caller in this file passes faktor 10, so both branches produce tenths.
        /// </summary>
        private string Analogwert_Spezial(string merkmalName, string merkmalWert, int minWert, int maxWert, int faktor)
        {
            string re;
            // Only a comma selects the decimal branch. A value such as "12.5" goes to Analogwert,
            // where int.TryParse fails and the method throws.
            if (merkmalWert.IndexOf(',') >= 0)
            {
                double value;
                // A NumberFormatInfo whose decimal separator is "," lets "12,5" parse the same way
                // regardless of the thread culture.
                if (!double.TryParse(merkmalWert, NumberStyles.Float, new NumberFormatInfo { NumberDecimalSeparator = "," }, out value))
                {
                    ExceptionInvalidValue(merkmalName);
                }
                // The cast truncates toward zero, so hundredths are dropped: "12,59" gives 125.9
                // and then 125.
                int valueB = (int) (value*10);
                // The value is already scaled here, so the bounds are scaled to match and the
                // factor passed on is 1. With 0..300 and faktor 10, the accepted range becomes
                // 0..3000.
                re = Analogwert(merkmalName, valueB.ToString(), minWert*faktor, maxWert*faktor, 1);
            }
            else
            {
                re = Analogwert(merkmalName, merkmalWert, minWert, maxWert, faktor);
            }

            return re;
        }

        /// <summary>
        /// Parses an integer, checks it against the inclusive range minWert..maxWert, and returns
        /// it multiplied by faktor as a string. Empty or whitespace-only input returns "", so Write
        /// adds nothing. A non-number or an out-of-range value throws. Example: ZW1 "50" with
        /// 0..100 and faktor 10 gives "500", and "101" throws.
        /// </summary>
        private string Analogwert(string merkmalName, string merkmalWert, int minWert, int maxWert, int faktor)
        {
            // Without this check an empty Merkmal would fail TryParse and throw. Returning "" is
            // what lets an unset numeric Merkmal pass silently.
            if (merkmalWert.Trim() == "") return "";

            int value;

            // The range is checked before multiplying, so the bounds are in the unscaled unit of
            // the Merkmal value.
            if (int.TryParse(merkmalWert, out value) && value >= minWert && value <= maxWert)
            {
                // With the bounds used in this file, the largest product is 36000*1 or 3000*1 from
                // the comma branch, well inside the int range.
                return (value * faktor).ToString();
            }
            ExceptionInvalidValue(merkmalName);
            return "";
        }

        //------------------------------------------------------
        private void MeldeRelais(string merkmalName)
        {
            // paramName is set by the first switch before the second switch reads it. Any name
            // outside MELD11..MELD15 throws in the default branch, so paramName is never null when
            // Write uses it.
            string paramName = null;
            switch (merkmalName)
            {
                case "MELD11": paramName = "P1DIG1"; break;
                case "MELD12": paramName = "P1DIG2"; break;
                case "MELD13": paramName = "P1DIG3"; break;
                case "MELD14": paramName = "P1DIG4"; break;
                case "MELD15": paramName = "P1DIG5"; break;

                // Throw raises an exception, so execution never reaches the second switch with an
                // unknown relay name.
                default: Throw("Melderelais: " + merkmalName);break;
            }

            // Shared by MeAc146 to MeAc150, which differ only in the Merkmal name and therefore in
            // the P1DIG target.
            switch (Read(merkmalName))
            {
                // Most codes write their own two-digit suffix as a number. The exceptions are .01
                // and .02, which are swapped, and .03 to .06, where the plain code and its "A"
                // variant write different numbers: "AC054.03" gives "12" while "AC054.03A" gives
                // "3".
                case "AC054.00":  Write(paramName, "0");  return;
                case "AC054.01":  Write(paramName, "2");  return;
                case "AC054.02":  Write(paramName, "1");  return;
                case "AC054.03":  Write(paramName, "12"); return;
                case "AC054.03A": Write(paramName, "3");  return;
                case "AC054.04":  Write(paramName, "11"); return;
                case "AC054.04A": Write(paramName, "4");  return;
                case "AC054.05":  Write(paramName, "21"); return;
                case "AC054.05A": Write(paramName, "5");  return;
                case "AC054.06":  Write(paramName, "20"); return;
                case "AC054.06A": Write(paramName, "6");  return;
                case "AC054.07":  Write(paramName, "7");  return;
                case "AC054.08":  Write(paramName, "8");  return;
                case "AC054.09":  Write(paramName, "9");  return;
                case "AC054.10":  Write(paramName, "10"); return;
                case "AC054.13":  Write(paramName, "13"); return;
                case "AC054.14":  Write(paramName, "14"); return;
                case "AC054.15":  Write(paramName, "15"); return;
                case "AC054.16":  Write(paramName, "16"); return;
                case "AC054.17":  Write(paramName, "17"); return;
                case "AC054.18":  Write(paramName, "18"); return;
                case "AC054.19":  Write(paramName, "19"); return;
                case "AC054.22":  Write(paramName, "22"); return;
                case "AC054.23":  Write(paramName, "23"); return;
                case "AC054.24":  Write(paramName, "24"); return;
                case "AC054.25":    Write(paramName, "25"); return;
                case "AC054.26":    Write(paramName, "26"); return;
                case "AC054.27":    Write(paramName, "27"); return;
                case "AC054.28":    Write(paramName, "28"); return;
                case "AC054.29":    Write(paramName, "29"); return;
                case "AC054.30":    Write(paramName, "30"); return;
                case "AC054.31":    Write(paramName, "31"); return;
                case "AC054.32":    Write(paramName, "32"); return;
                case "AC054.33":    Write(paramName, "33"); return;
                case "AC054.34":    Write(paramName, "34"); return;
                case "AC054.35":    Write(paramName, "35"); return;
                case "AC054.36":    Write(paramName, "36"); return;
                case "AC054.37":    Write(paramName, "37"); return;
                case "AC054.38":    Write(paramName, "38"); return;
                case "AC054.39":    Write(paramName, "39"); return;
                case "AC054.40":    Write(paramName, "40"); return;
                case "AC054.41":    Write(paramName, "41"); return;
                case "AC054.42":    Write(paramName, "42"); return;
                case "AC054.43":    Write(paramName, "43"); return;
                case "AC054.44":    Write(paramName, "44"); return;
                case "AC054.45":    Write(paramName, "45"); return;

                // An empty relay Merkmal writes nothing and returns before the throw below.
                case "": return;
            }
            // Reached only when no case returned, that is for any unlisted non-empty code.
            ExceptionInvalidValue(merkmalName);
        }
        /// <summary>
        /// Copies a numeric LED setting from an AC034 code into paramName. For "AC034.07",
        /// Substring(6) yields "07", which parses to 7 and is written as "7", so leading zeros are
        /// dropped. Numbers outside 0..45 are not written and raise no error. A non-AC034 value
        /// that is not empty throws.
        /// </summary>
        private void OSSLED (string merkmalName, string paramName)
        {
            string value = Read(merkmalName);
            // The prefix test lets any AC034 code reach the number parse; the actual accepted set
            // is decided by the range check below.
            if (value.StartsWith("AC034"))
            {
                int lValue;
                // Index 6 skips the five prefix characters plus the separator after them, leaving
                // only the digits.
                if (!int.TryParse(value.Substring(6), out lValue))
                {
                    ExceptionInvalidValue(merkmalName);
                }
                if (lValue >=0 && lValue <= 45)
                {
                    Write(paramName, lValue.ToString());
                }
            }
            else if (value != "")
            {
                // An empty value falls through both branches, so an unset LED writes nothing.
                ExceptionInvalidValue(merkmalName);
            }
        }

        //------------------------------------------------------
        private void MeAc0_21_97_171()
        {
            // Sets four related parameters together from one E2IN value, so they always stay
            // consistent for one input type. "RWG 4-20" and "EXT 4-20" produce identical output,
            // and "MWG" is the only case that sets E6_IN, MWGCFG and SIGIN to non-zero values.
            // MeAc163 and MeAc165 later read E2IN again by prefix.
            switch (Read("E2IN"))
            {
                // "OHNE" and "AC0" share one case, so both write all four parameters as "0".
                case "OHNE":
                case "AC0":
                {
                    Write("E2_IN",  "0");
                    Write("E6_IN",  "0");
                    Write("MWGCFG", "0");
                    Write("SIGIN",  "0");
                    break;
                }
                case "POT":
                {
                    Write("E2_IN",  "1");
                    Write("E6_IN",  "0");
                    Write("MWGCFG", "0");
                    Write("SIGIN",  "0");
                    break;
                }
                case "RWG 0-20":
                {
                    Write("E2_IN",  "2");
                    Write("E6_IN",  "0");
                    Write("MWGCFG", "0");
                    Write("SIGIN",  "0");
                    break;
                }
                case "RWG 4-20":
                {
                    Write("E2_IN",  "3");
                    Write("E6_IN",  "0");
                    Write("MWGCFG", "0");
                    Write("SIGIN",  "0");
                    break;
                }
                case "EXT 4-20":
                {
                    Write("E2_IN",  "3");
                    Write("E6_IN",  "0");
                    Write("MWGCFG", "0");
                    Write("SIGIN",  "0");
                    break;
                }
                case "MWG":
                {
                    Write("E2_IN",  "4");
                    Write("E6_IN",  "2");
                    Write("MWGCFG", "1");
                    Write("SIGIN",  "1");
                    break;
                }
                // An empty E2IN writes none of the four parameters, unlike "OHNE", which writes
                // explicit zeros.
                case "": break;
                default: ExceptionInvalidValue("E2IN"); break;
            }
        }

        /// <summary>
        /// Typical code-mapping step: each listed code writes one fixed value, an empty Merkmal
        /// writes nothing, and any other value throws through ExceptionInvalidValue. The Merkmal
        /// itself must exist, because Read throws when it is missing.
        /// </summary>
        private void MeAc3()
        {
            switch (Read("DPRED1"))
            {
                case "AC091.01": Write("BUSRED", "0"); return;
                case "AC091.02": Write("BUSRED", "1"); return;
                case "AC091.03": Write("BUSRED", "2"); return;
                case "":         return;
                default: ExceptionInvalidValue("DPRED1"); break;
            }
        }

        private void MeAc5()
        {
            switch (Read("SIVER"))
            {
                case "AC153.01":       Write("SIVERH", "0"); return;
                case "AC153.02":       Write("SIVERH", "1"); return;
                case "":               return;
                default: ExceptionInvalidValue("SIVER"); break;
            }
        }

        /// <summary>
        /// Accepts either one of three codes or a plain integer 0..100. The number is stored in
        /// tenths alongside the mode value "3": SIAK "45" writes SIFAHR "3" and SIFPOS "450". "101"
        /// and "abc" both throw.
        /// </summary>
        private void MeAc7_8()
        {
            string value = Read("SIAK");
            switch (value)
            {
                case "AC154.01": Write("SIFAHR", "0"); return;
                case "AC154.02": Write("SIFAHR", "1"); return;
                case "AC154.03": Write("SIFAHR", "2"); return;
                case "":         return;
            }
            // This point is reached only when no code case returned, so the value is neither a
            // listed code nor empty.
            int iValue;
            if (!int.TryParse(value, out iValue))
            {
                // The throw ends the method, so the range check below never runs with an unparsed
                // iValue.
                ExceptionInvalidValue("SIAK");
            }
            if (iValue >= 0 && iValue <= 100)
            {
                Write("SIFAHR", "3");
                Write("SIFPOS", (iValue*10).ToString());
            }
            else
            {
                ExceptionInvalidValue("SIAK");
            }
        }

        /// <summary>
        /// Writes ITOTAU only when MPV is AC169.01. Any other MPV value, including an unlisted one,
        /// writes nothing here; an unlisted MPV is only rejected later by MeAc290.
        /// </summary>
        private void MeAc11()
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("ITOTAU", "0");
            }
        }

        /// <summary>
        /// Same MPV condition as MeAc11, writing ITOTZU instead.
        /// </summary>
        private void MeAc12()
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("ITOTZU", "0");
            }
        }

        private void MeAc24()
        {
            switch (Read("SIBA"))
            {
                case "AC155.01": Write("SISRC", "0"); return;
                case "AC155.02": Write("SISRC", "1"); return;
                case "AC155.03": Write("SISRC", "2"); return;
                case "":         return;
                default: ExceptionInvalidValue("SIBA"); return;
            }
        }

        /// <summary>
        /// The TA code chosen here is read again by MeAc84, which runs later, so an invalid TA
        /// throws here first.
        /// </summary>
        private void MeAc25()
        {
            switch (Read("TA"))
            {
                case "AC180.01":         Write("TBA", "0"); return;
                case "AC180.02":         Write("TBA", "1"); return;
                case "AC180.03":         Write("TBA", "2"); return;
                case "AC180.04":         Write("TBA", "3"); return;
                case "":                 return;
                default: ExceptionInvalidValue("TA"); return;
            }
        }

        private void MeAc26()
        {
            string value = Read("TAON");
            // Example: TAON "30" gives TBAFZ "300", "12,5" gives "125", and "301" throws because
            // it is outside 0..300.
            Write("TBAFZ", Analogwert_Spezial("TAON", value, 0, 300, 10));
        }

        private void MeAc27()  //TAOFF
        {
            string value = Read("TAOFF");
            Write("TBAPZ", Analogwert_Spezial("TAOFF", value, 0, 300, 10));
        }

        private void MeAc28() //TAA
        {
            string merkmalWert = Read("TAA");
            // The start value is limited to 0..99, while the matching end value in MeAc29 uses
            // 1..100.
            Write("TBAANF", Analogwert_Spezial("TAA", merkmalWert, 0, 99, 10));
        }

        private void MeAc29() //TAE
        {
            string merkmalWert = Read("TAE");
            Write("TBAEND", Analogwert_Spezial("TAE", merkmalWert, 1, 100, 10));
        }

        private void MeAc30()  //TZ
        {
            switch (Read("TZ"))
            {
                // Unlike MeAc25, codes .02 and .03 map to "2" and "1" respectively. Changing this
                // order changes the written TBZ values.
                case "AC185.01": Write("TBZ", "0"); return;
                case "AC185.02": Write("TBZ", "2"); return;
                case "AC185.03": Write("TBZ", "1"); return;
                case "AC185.04": Write("TBZ", "3"); return;
                case "":         return;
                default: ExceptionInvalidValue("TZ"); return;
            }
        }

        private void MeAc31() //TZON
        {
            string value = Read("TZON");
            Write("TBZFZ", Analogwert_Spezial("TZON", value, 0, 300, 10));
        }

        private void MeAc32() //TZOFF
        {
            string value = Read("TZOFF");
            Write("TBZPZ", Analogwert_Spezial("TZOFF", value, 0, 300, 10));
        }

        private void MeAc33() //TZA
        {
            string merkmalWert = Read("TZA");
            Write("TBZANF", Analogwert_Spezial("TZA", merkmalWert, 1, 100, 10));
        }

        private void MeAc34() //TZE
        {
            string merkmalWert = Read("TZE");
            Write("TBZEND", Analogwert_Spezial("TZE", merkmalWert, 0, 99, 10));
        }


        /// <summary>
        /// Accepted values pass through unchanged. Only these three exact strings are allowed; "600
        /// " with a trailing space or "650" throws.
        /// </summary>
        private void MeAc35()  //CMAX
        {
            switch (Read("CMAX"))
            {
                case "600":        Write("MAXSCH", "600"); return;
                case "900":        Write("MAXSCH", "900"); return;
                case "1200":        Write("MAXSCH", "1200"); return;
                case "":        return;
                default: ExceptionInvalidValue("CMAX"); return;
            }
        }

        /// <summary>
        /// Maps the two accepted values to the indexes "0" and "1" rather than writing the numbers
        /// themselves.
        /// </summary>
        private void MeAc36()  //RTMAX
        {
            switch (Read("RTMAX"))
            {
                case "15":      Write("MAXLZ", "0"); break;
                case "30":      Write("MAXLZ", "1"); break;
                case "":        break;
                default: ExceptionInvalidValue("RTMAX"); break;
            }
        }

        /// <summary>
        /// Accepts 4..36000 with factor 1. "0" is treated as no setting and writes nothing, "3"
        /// throws, and "3600" writes "3600". An empty value also writes nothing, through
        /// Analogwert.
        /// </summary>
        private void MeAc37()
        {
            string value = Read("OTMAX");
            if (value == "0") return;
            Write("STZUEB", Analogwert("OTMAX", value, 4, 36000, 1));
        }

        private void MeAc39()
        {
            switch (Read("SELO"))
            {
                case "AC033.00": Write("SHORT", "0"); return;
                case "AC033.01": Write("SHORT", "1"); return;
                case "AC033.02": Write("SHORT", "2"); return;
                case "AC033.03": Write("SHORT", "3"); return;
                case "AC033.04": Write("SHORT", "4"); return;
                case "":         return;
                default: ExceptionInvalidValue("SELO"); return;
            }
        }

        /// <summary>
        /// Reads no Merkmal and always writes the same fixed value.
        /// </summary>
        private void MeAc40()  { Write("LCDKON", "30"); }

        private void MeAc41()
        {
            switch (Read("ABAUF"))
            {
                case "AC043.01": Write("ABSAUF", "0"); return;
                case "AC043.02": Write("ABSAUF", "1"); return;
                case "":         return;
                default: ExceptionInvalidValue("ABAUF"); return;
            }
        }

        private void MeAc42()
        {
            switch (Read("UEB"))
            {
                case "AC188.01": Write("SWUEBW", "0"); break;
                case "AC188.02": Write("SWUEBW", "1"); break;
                case "":                       break;
                default: ExceptionInvalidValue("UEB"); break;
            }
        }

        /// <summary>
        /// There is no default branch, so an empty or unlisted SELFE1 code writes nothing and
        /// raises no error.
        /// </summary>
        private void MeAc47()
        {
            switch (Read("SELFE1"))
            {
                case "AC052.00": Write("SHFERN", "0"); break;
                case "AC052.01": Write("SHFERN", "1"); break;
                case "AC052.02": Write("SHFERN", "2"); break;
                case "AC052.03": Write("SHFERN", "3"); break;
                case "AC052.04": Write("SHFERN", "4"); break;
            }
        }

        /// <summary>
        /// The first branch that matches wins. For "AC151.02", the BUS Merkmale are tried in the
        /// order DP1, MB1, DP2, MB2, DN1, DN2, FF1, and the first one with the expected prefix
        /// chooses E1_IN. If none matches, the last branch throws. For "" or "AC151.01", the
        /// &amp;&amp; short-circuits, so no BUS Merkmal is read and none needs to exist.
        /// </summary>
        private void MeAc48()
        {
            string value = Read("E1IN");
            if (value == "AC151.01")
            {
                Write("E1_IN", "3");
            }
            else if (value == "AC151.02" && Read("BUSDP1").StartsWith("AC090."))
            {
                // DP1 and DP2 both lead to "2", MB1 and MB2 to "7", and DN1 and DN2 to "10". Only
                // the order of the checks decides which bus is consulted first.
                Write("E1_IN", "2");
            }
            else if (value == "AC151.02" && Read("BUSMB1").StartsWith("AC120."))
            {
                Write("E1_IN", "7");
            }
            else if (value == "AC151.02" && Read("BUSDP2").StartsWith("AC100."))
            {
                Write("E1_IN", "2");
            }
            else if (value == "AC151.02" && Read("BUSMB2").StartsWith("AC130."))
            {
                Write("E1_IN", "7");
            }
            else if (value == "AC151.02" && Read("BUSDN1").StartsWith("AC110."))
            {
                Write("E1_IN", "10");
            }
            else if (value == "AC151.02" && Read("BUSDN2").StartsWith("AC135."))
            {
                Write("E1_IN", "10");
            }
            else if (value == "AC151.02" && Read("BUSFF1").StartsWith("AC115."))
            {
                Write("E1_IN", "13");
            }
            else if (value != "")
            {
                ExceptionInvalidValue("E1IN");
            }
        }

        /// <summary>
        /// Always writes INTTYP and never throws for an unknown IPAR1. An IPAR1 starting with AC050
        /// together with a matching bus prefix gives a bus-specific value. An empty IPAR1 with DP1,
        /// MB1, DN1 or FF1 present gives the same values. An IPAR1 starting with AC050 with BUSDP1
        /// empty gives "1", and anything else gives "0".
        /// </summary>
        private void MeAc49()
        {
            string value = Read("IPAR1");
            if (value.StartsWith("AC050") && Read("BUSDP1").StartsWith("AC090"))
            {
                Write("INTTYP", "2");
            }
            else if (value.StartsWith("AC050") && Read("BUSDP2").StartsWith("AC100"))
            {
                Write("INTTYP", "2");
            }
            else if (value.StartsWith("AC050") && Read("BUSMB1").StartsWith("AC120"))
            {
                Write("INTTYP", "3");
            }
            else if (value.StartsWith("AC050") && Read("BUSMB2").StartsWith("AC130"))
            {
                Write("INTTYP", "3");
            }
            else if (value.StartsWith("AC050") && Read("BUSDN1").StartsWith("AC110"))
            {
                Write("INTTYP", "4");
            }
            else if (value.StartsWith("AC050") && Read("BUSDN2").StartsWith("AC135"))
            {
                Write("INTTYP", "4");
            }
            else if (value.StartsWith("AC050") && Read("BUSFF1").StartsWith("AC115"))
            {
                Write("INTTYP", "5");
            }
            else if (value == "" && Read("BUSDP1").StartsWith("AC090"))
            {
                Write("INTTYP", "2");
            }
            else if (value == "" && Read("BUSMB1").StartsWith("AC120"))
            {
                Write("INTTYP", "3");
            }
            else if (value == "" && Read("BUSDN1").StartsWith("AC110"))
            {
                Write("INTTYP", "4");
            }
            else if (value == "" && Read("BUSFF1").StartsWith("AC115"))
            {
                Write("INTTYP", "5");
            }
            else if (value.StartsWith("AC050") && Read("BUSDP1") == "")
            {
                // Example: IPAR1 "AC050.01" with every BUS Merkmal empty fails all the prefix
                // checks, skips the empty-IPAR1 checks, and stops here with "1".
                Write("INTTYP", "1");
            }
            else if (value.StartsWith("AC050") && Read("BUSMB1") == "")
            {
                Write("INTTYP", "1");
            }
            else if (value.StartsWith("AC050") && Read("BUSDN1") == "")
            {
                Write("INTTYP", "1");
            }
            else if (value.StartsWith("AC050") && Read("BUSFF1") == "")
            {
                Write("INTTYP", "1");
            }
            else
            {
                Write("INTTYP", "0");
            }
        }

        private void MeAc51()
        {
            switch (Read("ABZU"))
            {
                case "AC042.01":  Write("ABSZU", "0"); break;
                case "AC042.02":  Write("ABSZU", "1"); break;
                case "":                               break;
                default: ExceptionInvalidValue("ABZU"); break;
            }
        }

        /// <summary>
        /// Pairs of codes share a value: "D" and "DE" both give "0", and "GB" and "EN" both give
        /// "1". Matching is exact and case-sensitive, so "de" throws.
        /// </summary>
        private void MeAc60()
        {
            switch (Read("SPRACH"))
            {
                case "D":  Write("LCDSPR", "0"); break;
                case "DE": Write("LCDSPR", "0"); break;
                case "GB": Write("LCDSPR", "1"); break;
                case "EN": Write("LCDSPR", "1"); break;
                case "FR": Write("LCDSPR", "2"); break;
                case "ES": Write("LCDSPR", "3"); break;
                case "IT": Write("LCDSPR", "4"); break;
                case "PB": Write("LCDSPR", "5"); break;
                case "TR": Write("LCDSPR", "6"); break;
                case "PL": Write("LCDSPR", "7"); break;
                case "UN": Write("LCDSPR", "8"); break;
                case "RU": Write("LCDSPR", "9"); break;
                case "":                         break;
                default: ExceptionInvalidValue("SPRACH"); break;
            }
        }

        /// <summary>
        /// Runs before MeAc269, MeAc371 and MeAc372, which read the same REGLER but fall back to
        /// "0" for any value. An unknown REGLER code therefore throws here before those steps see
        /// it.
        /// </summary>
        private void MeAc61()
        {
            switch (Read("REGLER"))
            {
                case "AC150.01": Write("REGTYP", "0"); break;
                case "AC150.02": Write("REGTYP", "1"); break;
                case "AC150.03": Write("REGTYP", "1"); break;
                case "AC150.04": Write("REGTYP", "1"); break;
                case "AC150.05": Write("REGTYP", "1"); break;
                case "":                         break;
                default: ExceptionInvalidValue("REGLER"); break;
            }
        }

        /// <summary>
        /// When MPV is AC169.01, a fixed position is written and ZW1 is not read, so ZW1 need not
        /// exist in that case. Otherwise ZW1 is an integer percentage 0..100 stored in tenths: "50"
        /// gives "500".
        /// </summary>
        private void MeAc68() //ZW1
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("Z1POS", "0");
                return;
            }
            Write ("Z1POS", Analogwert("ZW1", Read("ZW1"), 0, 100, 10));
        }

        /// <summary>
        /// With MPV AC169.01, FVER11 is never read; otherwise its AC171 code is mapped by
        /// MeAcZwReaktion.
        /// </summary>
        private void MeAc69() //FVER11
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("Z1FVER", "0");
                return;
            }
            Write("Z1FVER", MeAcZwReaktion("FVER11"));
        }

        /// <summary>
        /// The same MPV override, with ZWENA1 mapped through the AC172 table.
        /// </summary>
        private void MeAc70() //ZWENA1
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("Z1ENA", "3");
                return;
            }
            Write("Z1ENA", MeAcZwAusfuehrung("ZWENA1"));
        }

        private void MeAc71() //SVER11
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("Z1SVER", "3");
                return;
            }
            Write("Z1SVER", MeAcZwSignal("SVER11"));
        }

        private void MeAc72() //ZW2
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("Z2POS", "143");
                return;
            }
            Write("Z2POS", Analogwert("ZW2", Read("ZW2"), 0, 100, 10));
        }

        private void MeAc73() //FVER12
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("Z2FVER", "0");
                return;
            }
            Write("Z2FVER", MeAcZwReaktion("FVER12"));
        }

        private void MeAc74() //ZWENA2
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("Z2ENA", "3");
                return;
            }
            Write("Z2ENA", MeAcZwAusfuehrung("ZWENA2"));
        }

        private void MeAc75()
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("Z2SVER", "3");
                return;
            }
            Write("Z2SVER", MeAcZwSignal("SVER12"));
        }

        private void MeAc76() //ZW3
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("Z3POS", "286");
                return;
            }
            Write("Z3POS", Analogwert("ZW3", Read("ZW3"), 0, 100, 10));
        }

        private void MeAc77() //FVER13
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("Z3FVER", "0");
                return;
            }
            Write("Z3FVER", MeAcZwReaktion("FVER13"));
        }

        private void MeAc78() //ZWENA3
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("Z3ENA", "3");
                return;
            }
            Write("Z3ENA", MeAcZwAusfuehrung("ZWENA3"));
        }

        private void MeAc79() //SVER13
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("Z3SVER", "3");
                return;
            }
            Write("Z3SVER", MeAcZwSignal("SVER13"));   
        }

        private void MeAc80() //ZW4
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("Z4POS", "429");
                return;
            }
            Write("Z4POS", Analogwert("ZW4", Read("ZW4"), 0, 100, 10));
        }

        private void MeAc81() // FVER14
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("Z4FVER", "0");
                return;
            }
            Write("Z4FVER", MeAcZwReaktion("FVER14"));
        }

        private void MeAc82() // ZWENA4
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("Z4ENA", "3");
                return;
            }
            Write("Z4ENA", MeAcZwAusfuehrung("ZWENA4"));
        }

        private void MeAc83() // SVER14
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("Z4SVER", "3");
                return;
            }
            Write("Z4SVER", MeAcZwSignal("SVER14"));
        }

        /// <summary>
        /// Writes "0" only when both TA and TZ hold their .01 codes, and "1" in every other case,
        /// including when either is empty. Both Merkmale were already validated by MeAc25 and
        /// MeAc30, so any value reaching here is one of their listed codes or empty.
        /// </summary>
        private void MeAc84() //TZ
        {
            if (Read("TA") == "AC180.01" && Read("TZ") == "AC185.01")
            {
                Write("SWTKT", "0");
                return;
            }
            Write("SWTKT", "1");
        }

        /// <summary>
        /// The MPV check comes first, so ZW is neither read nor validated when MPV is AC169.01.
        /// </summary>
        private void MeAc85() // ZW
        {
            string merkmalWert = Read("MPV");
            if (merkmalWert == "AC169.01")
            {
                Write("SWZWI", "1");
                return;
            }

            switch (Read("ZW"))
            {
                case "AC170.01": Write("SWZWI", "0"); break;
                case "AC170.02": Write("SWZWI", "1"); break;
                case "": break;
                default: 
                    ExceptionInvalidValue("ZW");
                    break;
            }
        }

        /// <summary>
        /// Writes STRTYP only in the MPV case; for any other MPV this step adds nothing.
        /// </summary>
        private void MeAc87()
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("STRTYP", "0");
                return;
            }
        }

        /// <summary>
        /// Both "OHNE" and "AC0" give "0", matching how MeAc0_21_97_171 treats those two words.
        /// </summary>
        private void MeAc88()
        {
            switch (Read("AUSBLI"))
            {
                case "AC032.00":  Write("BLINK", "2"); break;
                case "AC032.01":  Write("BLINK", "1"); break;
                case "OHNE":  Write("BLINK", "0"); break;
                case "AC0":  Write("BLINK", "0"); break;
                case "":                                break;
                default: ExceptionInvalidValue("AUSBLI"); break;
            }
        }

        /// <summary>
        /// MeAc89 and MeAc90 read the same AEIN11 code and write its start and end values as two
        /// separate parameters. MeAc89 runs first and throws for any value outside its own case
        /// list.
        /// </summary>
        private void MeAc89() // AEIN11
        {
            switch (Read("AEIN11"))
            {
                case "AC055.01": Write("P1A1A", "9"); break;
                case "AC055.02": Write("P1A1A", "40"); break;
                case "AC055.03": Write("P1A1A", "200"); break;
                case "AC055.04": Write("P1A1A", "200"); break;
                case "": break;
                default: ExceptionInvalidValue("AEIN11"); break;
            } 
        }

        /// <summary>
        /// The end-value table for the same code. Codes .03 and .04 give the end values "0" and
        /// "40", while .01 and .02 give "200".
        /// </summary>
        private void MeAc90() // AEIN11
        {
            switch (Read("AEIN11"))
            {
                case "AC055.01": Write("P1A1E", "200"); break;
                case "AC055.02": Write("P1A1E", "200"); break;
                case "AC055.03": Write("P1A1E", "0"); break;
                case "AC055.04": Write("P1A1E", "40"); break;
                case "SCHALTPLAN": Write("P1A1E", "200"); break;
                case "": break;
                default: ExceptionInvalidValue("AEIN11"); break;
            } 
        }

        private void MeAc91() // AEIN12
        {
            switch (Read("AEIN12"))
            {
                case "AC056.01": Write("P1A2A", "0"); break;
                case "AC056.02": Write("P1A2A", "40"); break;
                case "": break;
                default: ExceptionInvalidValue("AEIN12"); break;
            } 
        }

        private void MeAc92() // AEIN12
        {
            switch (Read("AEIN12"))
            {
                case "AC056.01": Write("P1A2E", "200"); break;
                case "AC056.02": Write("P1A2E", "200"); break;
                case "": break;
                default: ExceptionInvalidValue("AEIN12"); break;
            }
        }

        /// <summary>
        /// Reads no Merkmal; OrderNumber is converted with ToString, so whatever type it has, its
        /// string form becomes ETKOMN.
        /// </summary>
        private void MeAc126()
        {
            Write("ETKOMN", _purchaseOrderDetails.OrderNumber.ToString());
        }

        /// <summary>
        /// A BUSDN1 code with the AC110. prefix overrides the article with a fixed type string;
        /// otherwise ARTIKEL is copied as it is.
        /// </summary>
        private void MeAc130()
        {
            if (Read("BUSDN1").StartsWith("AC110."))
            {
                Write("ETPRON", "RENLANIX AC01.1");
                return;
            }
            Write("ETPRON", Read("ARTIKEL"));
        }

        /// <summary>
        /// A null or empty SerialNumber leaves ETNRMA out, because Write skips null and "".
        /// </summary>
        private void MeAc132()
        {
            Write("ETNRMA", _purchaseOrderDetails.SerialNumber);
        }

        /// <summary>
        /// The "G" format uses the current thread culture and the local clock, so the text differs
        /// between machines and between runs.
        /// </summary>
        private void MeAc134()
        {
            Write("ETADAT", DateTime.Now.ToString("G"));
        }

        private void MeAc135()
        {
            Write("ETSCHA", Read("ACP"));
        }

        private void MeAc136()
        {
            Write("ETAPLN", Read("TP"));
        }

        private void MeAc137()
        {
            string s = _purchaseOrderDetails.Project;
            Write("ETPRJN", s);
        }

        private void MeAc138()
        {
            string s = _purchaseOrderDetails.PurchaseOrderNumber;
            Write("ETKUF1", s);
        }

        /// <summary>
        /// Converts the order date from yyyyMMdd to yyyy.MM.dd. The all-zero form means no date:
        /// Write receives "" and adds nothing. Any other string that is not a valid eight-digit
        /// date throws.
        /// </summary>
        private void MeAc139()
        {
            string s = _purchaseOrderDetails.PurchaseOrderDate;
            if (s == "00000000")
            {
                Write("ETKUF2", "");
            }
            else
            {
                DateTime lDt;
                // The invariant culture and the exact pattern make the parse independent of the
                // machine settings; extra characters or separators make it fail.
                if (!DateTime.TryParseExact(s, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out lDt))
                {
                    // The error names "BESTELL_DATUM", and ThrowInvalidValue looks up a Merkmal of
                    // that name to fill in the value part of the message, using "" when no such
                    // Merkmal exists.
                    ThrowInvalidValue("BESTELL_DATUM");
                }
                Write("ETKUF2", lDt.ToString("yyyy.MM.dd"));
            }
        }

        /// <summary>
        /// Always writes ETSRV2: OSS codes .04 and .05 choose one fixed text, and every other OSS
        /// value, including empty, chooses the padded placeholder text. Write keeps the surrounding
        /// spaces.
        /// </summary>
        private void MeAc143()
        {
            string val = Read("OSS");
            if (val == "AC030.04" || val == "AC030.05")
            {
                Write("ETSRV2", "ALRINIA1964");
            }
            else
            {
                Write("ETSRV2", "   _servicetext2_   ");
            }
        }

        /// <summary>
        /// There is no default branch, so an unlisted STOER1 code writes nothing and raises no
        /// error.
        /// </summary>
        private void MeAc145()
        {
            switch (Read("STOER1"))
            {
                case "AC053.00": Write("P1STOE", "0"); break;
                case "AC053.01": Write("P1STOE", "2"); break;
                case "AC053.02": Write("P1STOE", "3"); break;
                case "AC053.03": Write("P1STOE", "7"); break;
                case "AC053.04": Write("P1STOE", "8"); break;
                case "AC053.05": Write("P1STOE", "1"); break;
                case "AC053.06": Write("P1STOE", "4"); break;
                case "": break;
            }
        }

        /// <summary>
        /// MeAc146 to MeAc150 each pass one relay name; MeldeRelais derives the target parameter
        /// from that name.
        /// </summary>
        private void MeAc146()
        {
            MeldeRelais ("MELD11");
        }

        private void MeAc147()
        {
            MeldeRelais("MELD12");
        }

        private void MeAc148()
        {
            MeldeRelais("MELD13");
        }

        private void MeAc149()
        {
            MeldeRelais("MELD14");
        }

        private void MeAc150()
        {
            MeldeRelais("MELD15");
        }

        //Notfall
        //------------------------------------------------------
        private void MeAc159_161()
        {
            // Like MeAc7_8, this accepts three codes or an integer 0..100 stored in tenths. NOTAKT
            // "60" writes NOFAHR "3" and NOFPOS "600", while "-1" or "x" throws. Here the numeric
            // check is written inside the default branch.
            string value = Read("NOTAKT");
            switch (value)
            {
                case "AC141.01":
                    {
                        Write("NOFAHR", "0");
                        break;
                    }
                case "AC141.02":
                    {
                        Write("NOFAHR", "1");
                        break;
                    }
                case "AC141.03":
                    {
                        Write("NOFAHR", "2");
                        break;
                    }
                case "": break;
                default:
                    int ival;
                    // The parse and both bounds sit in one condition, so a failed parse never
                    // reaches the multiplication.
                    if (int.TryParse(value, out ival) && ival >= 0 && ival <= 100)
                    {
                        Write("NOFAHR", "3");
                        Write("NOFPOS", (ival * 10).ToString());
                    }
                    else
                    {
                        ExceptionInvalidValue("NOTAKT");
                    }
                    break;
            }
        }

        /// <summary>
        /// There is no default branch, so empty and unlisted NOTTYP values write nothing and raise
        /// no error.
        /// </summary>
        private void MeAc160()
        {
            switch (Read("NOTTYP"))
            {
                case "AC142.00":
                    {
                        Write("NOIGSE", "0");
                        break;
                    }
                case "AC142.01":
                    {
                        Write("NOIGSE", "1");
                        break;
                    }
                case "AC142.02":
                    {
                        Write("NOIGSE", "2");
                        break;
                    }
                case "AC142.03":
                    {
                        Write("NOIGSE", "3");
                        break;
                    }
            }
        }

        //AC163
        //------------------------------------------------------
        private void MeAc163()
        {
            // Uses prefix tests on E2IN after MeAc0_21_97_171 has already rejected unknown values.
            // "OHNE" and "AC0" give "0". "POT", "RWG …" and "MWG" give "1" only when IPAR1 starts
            // with AC050. "EXT 4-20", an empty E2IN, or those inputs without AC050 write nothing.
            string value = Read("E2IN");
            if (value.StartsWith("OHNE"))
            {
                Write("P1A1ZU", "0");
            }
            else if (value.StartsWith("AC0"))
            {
                Write("P1A1ZU", "0");
            }
            else if (value.StartsWith("POT") || value.StartsWith("RWG") || value.StartsWith("MWG"))
            {
                if (Read("IPAR1").StartsWith("AC050"))
                {
                    Write("P1A1ZU", "1");
                }
            }
        }

        private void MeAc164()
        {
            switch (Read("AOUT11"))
            {
                case "AC057.01": Write("P1A1BE", "0"); break;
                case "AC057.02": Write("P1A1BE", "1"); break;
                case "AC057.03": Write("P1A1BE", "2"); break;
                case "AC057.04": Write("P1A1BE", "3"); break;
                case "SCHALTPLAN": Write("P1A1BE", "0"); break;
                case "":              break;
                default: ExceptionInvalidValue("AOUT11"); break;
            }
        }

        /// <summary>
        /// Always writes P1A2ZU: "2" only when E2IN starts with MWG and IPAR1 starts with AC050,
        /// and "0" in every other case.
        /// </summary>
        private void MeAc165()
        {
            string value = Read("E2IN");
            if (value.StartsWith("MWG") && Read("IPAR1").StartsWith("AC050"))
            {
                Write("P1A2ZU", "2");
            }
            else
            {
                Write("P1A2ZU", "0");
            }
        }

        private void MeAc166()
        {
            switch (Read("AOUT12"))
            {
                case "AC058.01": Write("P1A2BE", "0"); break;
                case "AC058.02": Write("P1A2BE", "1"); break;
                case "AC058.03": Write("P1A2BE", "2"); break;
                case "AC058.04": Write("P1A2BE", "3"); break;
                case "SCHALTPLAN": Write("P1A2BE", "0"); break;
                case "":         break;
                default: ExceptionInvalidValue("AOUT12"); break;
            }
        }

        /// <summary>
        /// Decides LETYP from the first character of NETZ and the MOLEIS code. The first two checks
        /// need NETZ to start with "1" or "3", while the AC015. and AC012. prefixes apply whatever
        /// NETZ is. When nothing matches, no parameter is written and nothing is thrown.
        /// </summary>
        private void MeAc167()
        {
            string nt = Read("NETZ");
            // Taking only the first character lets a longer NETZ value such as "3…" match "3". An
            // empty NETZ becomes "", which then matches only the prefix checks further down.
            nt = nt.Length > 0 ? nt.Substring(0, 1) : "";
            string ms = Read("MOLEIS");
            if (nt == "1" && (ms == "AC010.01-W" || ms == "AC011.01-W" || ms == "AC011.01-W-L" || ms == "AC011.01-W-P"))
            {
                Write("LETYP", "2");
                return;
            }

            // Example: NETZ starting with "1" and MOLEIS "AC010.02-W" fails here because NETZ is
            // not "3". It fails the first check because that code is not in its list, and it has
            // neither prefix below, so LETYP is not written.
            if (nt == "3" && (ms == "AC010.01-W" || ms == "AC010.02-W" || ms == "AC011.01-W" || ms.StartsWith("AC014.")))
            {
                Write("LETYP", "0");
                return;
            }
            if (ms.StartsWith("AC015."))
            {
                Write("LETYP", "2");
                return;
            }
            if (ms.StartsWith("AC012."))
            {
                Write("LETYP", "1");
            }
        }

        /// <summary>
        /// Exact codes are matched first, then any code with the AC017., AC018. or AC019. prefix
        /// gives "1". Any other non-empty value throws.
        /// </summary>
        private void MeAc168()
        {
            string value = Read("MOTORS");
            switch (value)
            {
                case "AC015.01": Write("MSTYP", "0"); break;
                case "AC015.02": Write("MSTYP", "1"); break;
                case "AC016.01": Write("MSTYP", "3"); break;
                case "AC016.02": Write("MSTYP", "2"); break;
                case "AC016.03": Write("MSTYP", "2"); break;
                case "AC016.04": Write("MSTYP", "2"); break;
                case "":         break;
                default:
                    if (value.StartsWith("AC017."))
                    {
                        Write("MSTYP", "1");
                    }
                    else if (value.StartsWith("AC018."))
                    {
                        Write("MSTYP", "1");
                    }
                    else if (value.StartsWith("AC019."))
                    {
                        Write("MSTYP", "1");
                    }
                    else
                    {
                        ExceptionInvalidValue("MOTORS");
                    }
                    break;
            }
        }

        /// <summary>
        /// NOTVER code .02 maps to "2", not "1".
        /// </summary>
        private void MeAc169()
        {
            switch (Read("NOTVER"))
            {
                case "AC140.01": Write("NOVERH", "0"); break;
                case "AC140.02": Write("NOVERH", "2"); break;
                case "":         break;
                default: ExceptionInvalidValue("NOTVER"); break;
            }
        }

        private void MeAc170()
        {
            switch (Read("NOTBA"))
            {
                case "AC143.00": Write("NOWSOR", "0"); break;
                case "AC143.01": Write("NOWSOR", "1"); break;
                case "":         break;
                default: ExceptionInvalidValue("NOTBA"); break;
            }
        }


        //AC 192
        //------------------------------------------------------
        private void MeAc192()
        {
            // The first three checks need IPAR1 to be empty, and the next seven need it to start
            // with AC050. A second-bus code with an empty IPAR1 gives a bus-specific value, AC050
            // with any recognised bus gives "1", and everything else gives "0". This step always
            // writes INTTY2 and never throws for unknown codes.
            if (Read("BUSDP2").StartsWith("AC100") && Read("IPAR1") == "")
            {
                Write("INTTY2", "2");
            }
            else if (Read("BUSMB2").StartsWith("AC130") && Read("IPAR1") == "")
            {
                Write("INTTY2", "3");
            }
            else if (Read("BUSDN2").StartsWith("AC135") && Read("IPAR1") == "")
            {
                Write("INTTY2", "4");
            }
            else if (Read("IPAR1").StartsWith("AC050") && Read("BUSDP1").StartsWith("AC090"))
            {
                Write("INTTY2", "1");
            }
            else if (Read("IPAR1").StartsWith("AC050") && Read("BUSMB1").StartsWith("AC120"))
            {
                Write("INTTY2", "1");
            }
            else if (Read("IPAR1").StartsWith("AC050") && Read("BUSDN1").StartsWith("AC110"))
            {
                Write("INTTY2", "1");
            }
            else if (Read("IPAR1").StartsWith("AC050") && Read("BUSFF1").StartsWith("AC115"))
            {
                Write("INTTY2", "1");
            }
            else if (Read("IPAR1").StartsWith("AC050") && Read("BUSDP2").StartsWith("AC100"))
            {
                Write("INTTY2", "1");
            }
            else if (Read("IPAR1").StartsWith("AC050") && Read("BUSMB2").StartsWith("AC130"))
            {
                Write("INTTY2", "1");
            }
            else if (Read("IPAR1").StartsWith("AC050") && Read("BUSDN2").StartsWith("AC135"))
            {
                Write("INTTY2", "1");
            }
            else
            {
                Write("INTTY2", "0");
            }
        }


        //AC 205
        //------------------------------------------------------
        private void MeAc205()
        {
            // Unlike most steps, an empty UEBREA still writes an explicit "0". Only the single
            // listed code gives "1", and anything else throws.
            switch (Read("UEBREA"))
            {
                case "AC186.01":
                    {
                        Write("RKTUBW", "1");
                        break;
                    }
                case "":
                    {
                        Write("RKTUBW", "0");
                        break;
                    }
                default: ExceptionInvalidValue("UEBREA"); break;
            }
        }


        //AC 206
        //------------------------------------------------------
        private void MeAc206()
        {
            // Accepts an integer 1..15 stored in tenths: "5" gives RKZUEB "50". "0", "16" and
            // non-numbers throw, and an empty value writes nothing.
            string value = Read("TREAK");
            if (value == "") return;
            int ival;
            if (int.TryParse(value, out ival) && ival >= 1 && ival <= 15)
            {
                Write("RKZUEB", (ival*10).ToString());
            }
            else
            {
                ExceptionInvalidValue("TREAK");
            }
        }


        //AC 207
        //------------------------------------------------------
        private void MeAc207()
        {
            // Only OSS code .03 gives "1", and every other listed code gives "0". MeAc143 reads
            // the same OSS Merkmal earlier but never rejects a value, so unknown OSS codes throw
            // here.
            switch (Read("OSS"))
            {
                case "AC030.01":  Write("WSSEL", "0"); break;
                case "AC030.01C": Write("WSSEL", "0"); break;
                case "AC030.02":  Write("WSSEL", "0"); break;
                case "AC030.03":  Write("WSSEL", "1"); break;
                case "AC030.04":  Write("WSSEL", "0"); break;
                case "AC030.05":  Write("WSSEL", "0"); break;
                case "":                               break;
                default: ExceptionInvalidValue("OSS"); break;
            }
        }


        //AC 208
        //------------------------------------------------------
        private void MeAc208()
        {
            switch (Read("FREIGA"))
            {
                case "AC035.00":
                    {
                        Write("WSRELE", "0");
                        break;
                    }
                case "AC035.01":
                    {
                        Write("WSRELE", "1");
                        break;
                    }
                case "AC035.02":
                    {
                        Write("WSRELE", "2");
                        break;
                    }
                case "AC035.03":
                    {
                        Write("WSRELE", "3");
                        break;
                    }
                case "AC035.04":
                    {
                        Write("WSRELE", "4");
                        break;
                    }
                case "AC035.05":
                    {
                        Write("WSRELE", "5");
                        break;
                    }
                case "AC035.06":
                    {
                        Write("WSRELE", "6");
                        break;
                    }
                case "AC035.07":
                    {
                        Write("WSRELE", "7");
                        break;
                    }
                case "":
                {
                    break;
                }
                default: ExceptionInvalidValue("FREIGA"); break;
            }
        }


        //AC 211
        //------------------------------------------------------
        private void MeAc211()
        {
            // Only validates BUSMB1: an empty value writes nothing, any AC120. code writes the
            // fixed value, and any other value throws.
            string value = Read("BUSMB1");
            if (value == "")
            {
                //Nichts
            }
            else if (value.StartsWith("AC120."))
            {
                Write("MB1USA", "0");
            }
            else
            {
                ExceptionInvalidValue("BUSMB1");
            }
        }


        //AC 214
        //------------------------------------------------------
        private void MeAc214()
        {
            switch (Read("MBRED1"))
            {
                case "AC121.01":
                    {
                        Write("MB1RED", "0");
                        break;
                    }
                case "AC121.02":
                    {
                        Write("MB1RED", "1");
                        break;
                    }
                case "AC121.03":
                    {
                        Write("MB1RED", "2");
                        break;
                    }
                case "":
                {
                    break;
                }
                default: ExceptionInvalidValue("MBRED1"); break;
            }
        }

        //AC 221
        //------------------------------------------------------
        private void MeAc221()
        {
            string value = Read("BUSMB2");
            if (value == "")
            {
                //Nichts
            }
            else if (value.StartsWith("AC130."))
            {
                Write("MB2USA", "0");
            }
            else
            {
                ExceptionInvalidValue("BUSMB2");
            }
        }


        //AC 237, AC 238, AC 239, AC 240, AC 241
        //------------------------------------------------------
        private void MeAc237()
        {
            // MeAc237 to MeAc241 map the five LED Merkmale to their five parameters through
            // OSSLED, one call each.
            OSSLED("LED1",  "OSSLD1");
        }
        private void MeAc238()
        {
            OSSLED("LED2",  "OSSLD2");
        }
        private void MeAc239()
        {
            OSSLED("LED3",  "OSSLD3");
        }
        private void MeAc240()
        {
            OSSLED("LED4",  "OSSLD4");
        }
        private void MeAc241()
        {
            OSSLED("LED5",  "OSSLD5");
        }


        //AC 258
        //------------------------------------------------------
        private void MeAc258()
        {
            // Both listed V1 codes give "1"; an empty V1 writes "0" instead of being skipped.
            switch (Read("V1"))
            {
                case "AC089.01":
                    {
                        Write("V1ACT", "1");
                        break;
                    }
                case "AC089.02":
                    {
                        Write("V1ACT", "1");
                        break;
                    }
                case "":
                    {
                        Write("V1ACT", "0");
                        break;
                    }
                default: ExceptionInvalidValue("V1"); break;
            }
        }


        //AC 266
        //------------------------------------------------------
        private void MeAc266()
        {
            // An empty E4IN writes "0". Only the three even-numbered codes are accepted, and each
            // writes its own suffix digit.
            switch (Read("E4IN"))
            {
                case "AC152.02":
                    {
                        Write("E4SRC", "2");
                        break;
                    }
                case "AC152.04":
                    {
                        Write("E4SRC", "4");
                        break;
                    }
                case "AC152.06":
                    {
                        Write("E4SRC", "6");
                        break;
                    }
                case "":
                    {
                        Write("E4SRC", "0");
                        break;
                    }
                default: ExceptionInvalidValue("E4IN"); break;
            }
        }


        //AC 269
        //------------------------------------------------------
        private void MeAc269()
        {
            // Has no error branch: any REGLER value other than .04 and .05, including empty,
            // writes "0". MeAc371 and MeAc372 repeat the same decision for their own parameters.
            switch (Read("REGLER"))
            {
                case "AC150.04": Write("PIDE1A", "1"); break;
                case "AC150.05": Write("PIDE1A", "1"); break;
                default:         Write("PIDE1A", "0"); break;
            }
        }


        //AC 273
        //------------------------------------------------------
        private void MeAc273()
        {
            // An empty AUXBUS writes "0", the same as code .00.
            switch (Read("AUXBUS"))
            {
                case "AC139.00":
                    {
                        Write("ADDTYP", "0");
                        break;
                    }
                case "AC139.01":
                    {
                        Write("ADDTYP", "1");
                        break;
                    }
                case "AC139.02":
                    {
                        Write("ADDTYP", "2");
                        break;
                    }
                case "AC139.03":
                    {
                        Write("ADDTYP", "3");
                        break;
                    }
                case "AC139.04":
                    {
                        Write("ADDTYP", "4");
                        break;
                    }
                case "":
                    {
                        Write("ADDTYP", "0");
                        break;
                    }
                default: ExceptionInvalidValue("AUXBUS"); break;
            }
        }


        //AC 274, AC 275, AC 276, AC 277
        //------------------------------------------------------
        private void MeAc274()
        {
            // Unlike MeAc68, there is no else branch, so this step adds nothing when MPV is not
            // AC169.01.
            if (Read("MPV") == "AC169.01")
            {
                Write("Z5POS",  "571");
            }
        }
        private void MeAc275()
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("Z5FVER", "0");
            }
        }
        private void MeAc276()
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("Z5ENA",  "3");
            }
        }
        private void MeAc277()
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("Z5SVER", "3");
            }
        }


        //AC 278, AC 279, AC 280, AC 281
        //------------------------------------------------------
        private void MeAc278()
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("Z6POS",  "714");
            }
        }
        private void MeAc279()
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("Z6FVER", "0");
            }
        }
        private void MeAc280()
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("Z6ENA",  "3");
            }
        }
        private void MeAc281()
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("Z6SVER", "3");
            }
        }


        //AC 282, AC 283, AC 284, AC 285
        //------------------------------------------------------
        private void MeAc282()
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("Z7POS",  "857");
            }
        }
        private void MeAc283()
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("Z7FVER", "0");
            }
        }
        private void MeAc284()
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("Z7ENA",  "3");
            }
        }
        private void MeAc285()
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("Z7SVER", "3");
            }
        }


        //AC 286, AC 287, AC 288, AC 289
        //------------------------------------------------------
        private void MeAc286()
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("Z8POS",  "1000");
            }
        }
        private void MeAc287()
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("Z8FVER", "0");
            }
        }
        private void MeAc288()
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("Z8ENA",  "3");
            }
        }
        private void MeAc289()
        {
            if (Read("MPV") == "AC169.01")
            {
                Write("Z8SVER", "3");
            }
        }


        //AC 290
        //------------------------------------------------------
        private void MeAc290()
        {
            // The only step that rejects MPV values: anything other than AC169.01 or empty throws
            // here. This happens after many earlier MPV-dependent steps have already written their
            // parameters, but the throw still discards the whole build.
            switch (Read("MPV"))
            {
                case "AC169.01":
                    {
                        Write("ZPOSDF", "1");
                        break;
                    }
                case "":
                    {
                        Write("ZPOSDF", "0");
                        break;
                    }
                default: ExceptionInvalidValue("MPV"); break;
            }
        }

        /// <summary>
        /// The checks run in order and the first match wins. ANSCH starting with KES-LR, or ANSCHB
        /// equal to "P/LR", gives LINSEL and LINPOL "1". Otherwise SKA "2118" gives LINPOL "0".
        /// When nothing matches, neither parameter is written.
        /// </summary>
        private void MeAc292_293()
        {
            if (Read("ANSCH").StartsWith("KES-LR"))
            {
                Write("LINSEL", "1");
                Write("LINPOL", "1");
            }
            else if (Read("ANSCHB") == "P/LR")
            {
                Write("LINSEL", "1");
                Write("LINPOL", "1");
            }
            else if (ReadNoException("SKA") == "2118")
            {
                // SKA is read with ReadNoException, so a missing SKA reads as "" and fails this
                // test instead of throwing, unlike ANSCH and ANSCHB, which must exist. ANSCHB is
                // only read when the ANSCH test fails.
                Write("LINSEL", "1");
                Write("LINPOL", "0");
            }
            //sonst: undefiniert
        }


        //AC 316
        //------------------------------------------------------
        private void MeAc316()
        {
            // MeAc316 and MeAc317 validate the same BUSDN1 code and write two different parameters
            // from it. The bracketed suffix in each error name shows which of the two steps raised
            // the error.
            switch (Read("BUSDN1"))
            {
                case "AC110.01":
                {
                    Write("DN1PAT", "3");
                    break;
                }
                case "AC110.02":
                {
                    Write("DN1PAT", "3");
                    break;
                }
                case "AC110.03":
                {
                    Write("DN1PAT", "1");
                    break;
                }
                case "AC110.04":
                {
                    Write("DN1PAT", "1");
                    break;
                }
                case "":
                    break;
                default: ExceptionInvalidValue("BUSDN1[316]"); break;
            }
        }


        //AC 317
        //------------------------------------------------------
        private void MeAc317()
        {
            switch (Read("BUSDN1"))
            {
                case "AC110.01":
                    {
                        Write("DN1PET", "6");
                        break;
                    }
                case "AC110.02":
                    {
                        Write("DN1PET", "7");
                        break;
                    }
                case "AC110.03":
                    {
                        Write("DN1PET", "1");
                        break;
                    }
                case "AC110.04":
                    {
                        Write("DN1PET", "3");
                        break;
                    }
                case "":
                    {
                        break;
                    }
                default: ExceptionInvalidValue("BUSDN1[317]"); break;
            }
        }


        //AC 320
        //------------------------------------------------------
        private void MeAc320()
        {
            // A prefix test, so any BUSDN2 value beginning with AC135.01 matches. Other values,
            // including unknown ones, write nothing.
            if (Read("BUSDN2").StartsWith("AC135.01"))
            {
                Write("DN2PAT", "3");
            }
        }


        //AC 321
        //------------------------------------------------------
        private void MeAc321()
        {
            if (Read("BUSDN2").StartsWith("AC135.01"))
            {
                Write("DN2PET", "6");
            }
        }


        //AC 336
        //------------------------------------------------------
        private void MeAc336()
        {
            // The Merkmal and the parameter share the name TRQIND, but the output is a separate
            // list, so writing it does not change what Read returns. An empty value writes "0".
            switch (Read("TRQIND"))
            {
                case "AC034.00":
                    {
                        Write("TRQIND", "0");
                        break;
                    }
                case "AC034.01":
                    {
                        Write("TRQIND", "1");
                        break;
                    }
                case "AC034.02":
                    {
                        Write("TRQIND", "2");
                        break;
                    }
                case "":
                    {
                        Write("TRQIND", "0");
                        break;
                    }
                default: ExceptionInvalidValue("TRQIND"); break;
            }
        }


        //AC 366
        //------------------------------------------------------
        private void MeAc366()
        {
            // Accepts only the two listed BYPASS codes; an empty value writes nothing, and any
            // other value throws.
            switch (Read("BYPASS"))
            {
                case "AC189.00":
                    {
                        Write("BYPFUN", "0");
                        break;
                    }
                case "AC189.01":
                    {
                        Write("BYPFUN", "1");
                        break;
                    }
                case "":
                    break;
                default: ExceptionInvalidValue("BYPASS"); break;
            }
        }

        //AC 371
        //------------------------------------------------------
        private void MeAc371()
        {
            // Same decision as MeAc269 and MeAc372, written to PIDENA.
            switch (Read("REGLER"))
            {
                case "AC150.04": Write("PIDENA", "1"); break;
                case "AC150.05": Write("PIDENA", "1"); break;
                default:         Write("PIDENA", "0"); break;
            }
        }


        //AC 372
        //------------------------------------------------------
        private void MeAc372()
        {
            switch (Read("REGLER"))
            {
                case "AC150.04": Write("PIDE1", "1"); break;
                case "AC150.05": Write("PIDE1", "1"); break;
                default:         Write("PIDE1", "0"); break;
            }
        }

        /// <summary>
        /// Always writes PVSTFU: "1" only for the exact string "1", and "0" for everything else,
        /// including empty.
        /// </summary>
        private void MeAc376()
        {
            if (Read("PVST") == "1")
            {
                Write("PVSTFU", "1");
            }
            else
            {
                Write("PVSTFU", "0");
            }
        }

        /// <summary>
        /// An integer 30..970 is stored in tenths: "500" gives "5000". An integer outside that
        /// range writes nothing and does not throw, a non-number throws, and an empty value returns
        /// early.
        /// </summary>
        private void MeAc377()
        {
            string value = Read("PVSTWE");
            if (value == "") return;
            int ival;
            if (int.TryParse(value, out ival))
            {
                if (ival >= 30 && ival <= 970)
                {
                    Write("PVSTDI", (ival*10).ToString());
                }
            }
            else
            {
                ExceptionInvalidValue("PVSTWE");
            }
        }


        //AC 378
        //------------------------------------------------------
        private void MeAc378()
        {
            // Always writes SELBUS: "1" only for the single listed DIN1 code, and "0" otherwise.
            if (Read("DIN1") == "AC051.09")
            {
                Write("SELBUS", "1");
            }
            else
            {
                Write("SELBUS", "0");
            }
        }


        //---------------------------------
        private void ExceptionInvalidValue(string merkmalName)
        {
            // All validation failures go through this method, so they share one exception type and
            // one message format.
            ThrowInvalidValue(merkmalName);
        }

        //---------------------------------
        private string ReadNoException(string merkmalName)
        {
            // A missing Merkmal and an empty one both come back as "", so callers cannot tell them
            // apart.
            string value = MerkmalOrNull(merkmalName);
            if (value == null) value = "";
            return value;
        }

        //---------------------------------
        private string Read(string merkmalName)
        {
            // Read fails with the missing-Merkmal exception, while ReadNoException returns ""
            // instead; most steps use Read, so absent Merkmale are treated as errors.
            return MerkmalOrException(merkmalName);
        }

        //---------------------------------
        private void Throw(string detailMsg)
        {
            // Every error is a plain System.Exception, so callers can only tell errors apart by
            // their message.
            throw new Exception(detailMsg);
        }

        //---------------------------------
        private void ThrowInvalidValue(string name)
        {
            // Reads the current value without throwing, so even when the named Merkmal does not
            // exist the message is built with an empty value part instead of being replaced by the
            // missing-Merkmal exception.
            string wert = ReadNoException(name);
            Throw(string.Format("das Merkmal '{0}' hat den ungültigen Wert '{1}'", name, wert));
        }

        //---------------------------------
        private void Write(string name, string value)
        {
            // This filter is why helpers return "" to mean "write nothing". A string of spaces is
            // not empty and is written.
            if (value == null || value == "") return;

            WriteAlways(name, value);
        }

        //---------------------------------
        private void WriteAlways(string name, string value)
        {
            // A value starting with "%E*" is treated as an error marker rather than a parameter:
            // everything after the three-character prefix goes into the exception message together
            // with the parameter name, and the build stops.
            if (value.StartsWith("%E*"))
            {
                throw new Exception( string.Format("Ifax-Transform-Error '{0}' im Konfigurationsparameter '{1}'", value.Substring(3), name));
            }

            // A new parameter object per write; parameters are appended, never replaced, so a name
            // written twice would appear twice in the result.
            TpsAC1ConfigurationParameter param = new TpsAC1ConfigurationParameter();
            param.Name = name;
            param.Value = value;
            _parameter.Add(param);
        }

        private TpsMerkmal GetMerkmalOrException(string merkmalName)
        {
            TpsMerkmal result = GetMerkmalOrNull(merkmalName);
            if (result == null)
            {
                // The order Position is part of the message, so the error identifies which order
                // item lacks the named Merkmal.
                throw new Exception(string.Format("Pos. {1}: das Merkmal '{0}' fehlt", merkmalName, _purchaseOrderDetails.Position));
            }
            return result;
        }

        /// <summary>
        /// Returns null for a missing Merkmal; ReadNoException turns that null into "".
        /// </summary>
        private string MerkmalOrNull(string merkmalName)
        {
            TpsMerkmal merkmal = GetMerkmalOrNull(merkmalName);
            if (merkmal == null) return null;
            return merkmal.Value;
        }

        private TpsMerkmal GetMerkmalOrNull(string merkmalName)
        {
            return FindeMerkmal(merkmalName);
        }

        private TpsMerkmal FindeMerkmal(string name)
        {
            // A linear, exact, case-sensitive search that returns the first match or null. Each
            // Read repeats the search, so MPV is searched again in every step that reads it.
            return _merkmale.Find(x => x.Name == name);
        }


        #endregion

        #region data

        /// <summary>
        /// Output of the current build, in write order; replaced at the start of each
        /// BuildParameters call.
        /// </summary>
        private List<TpsAC1ConfigurationParameter> _parameter;
        /// <summary>
        /// A private copy of the Merkmal list for the current build; it is null until the first
        /// BuildParameters call.
        /// </summary>
        private List<TpsMerkmal> _merkmale;
        /// <summary>
        /// The order details of the current build, used for the parameters taken from order fields
        /// and for the Position shown in missing-Merkmal errors.
        /// </summary>
        private AC1OrderDetails _purchaseOrderDetails;

        #endregion
    }
}
