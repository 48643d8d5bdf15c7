/*
 * Exposes a block of localized strings as static read-only properties, each a thin wrapper that
 * passes one fixed key and the shared resourceCulture to ResourceManager.GetString and returns
 * what comes back. ResourceManager and resourceCulture are declared in the other part of this
 * partial class, so this part relies on that part to supply them. Nothing here stores a value, and
 * every read is a fresh lookup. Keys have the form PARAM_, then a GUID-shaped group, then one or
 * two numeric suffixes, and members are ordered by the text of their keys rather than by the
 * numbers in them.
 */
namespace Alrinia.Client.Modules.Portable.Service.Resources.Imatic {
    public partial class PridatraSoftwareTexts {

        /// <summary>
        /// A C# identifier cannot contain hyphens, so the property name uses underscores while the
        /// string literal keeps the hyphenated form. The literal, not the name, decides which entry
        /// is read, and it must match the resource file's key character for character. Renaming the
        /// property leaves the lookup unchanged, but editing the literal points the property at a
        /// different entry.
        /// </summary>
        public static string PARAM_F69642C6_FDAC_4C7E_92DC_5C7924E5B1D9_21_1 {
            get {
                // If neither the requested culture nor any fallback culture has an entry under
                // this key, GetString returns null rather than text, so callers must cope with a
                // null result.
                return ResourceManager.GetString("PARAM_F69642C6-FDAC-4C7E-92DC-5C7924E5B1D9_21_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// resourceCulture is passed on every call. When it is null, ResourceManager uses the
        /// calling thread's current UI culture, so the same property can return different text on
        /// threads whose cultures differ.
        /// </summary>
        public static string PARAM_F69642C6_FDAC_4C7E_92DC_5C7924E5B1D9_22_1 {
            get {
                // The culture field is read when the getter runs, not when the class loads.
                // Changing resourceCulture affects later reads only; strings already handed out
                // keep the culture they were fetched with.
                return ResourceManager.GetString("PARAM_F69642C6-FDAC-4C7E-92DC-5C7924E5B1D9_22_1", resourceCulture);
            }
        }

        /// <summary>
        /// There is only a getter, so callers cannot assign to the property. Changing the text
        /// means editing the resource entry, not this code.
        /// </summary>
        public static string PARAM_F69642C6_FDAC_4C7E_92DC_5C7924E5B1D9_23_1 {
            get {
                // Besides returning null for an absent key, GetString can throw
                // MissingManifestResourceException when no resource set can be found at all, and
                // InvalidOperationException when the entry holds a non-string value. This getter
                // catches neither.
                return ResourceManager.GetString("PARAM_F69642C6-FDAC-4C7E-92DC-5C7924E5B1D9_23_1", resourceCulture);
            }
        }

        /// <summary>
        /// Worked mapping: the name ends in _24_1 and so does the key. Only the four separators
        /// inside the GUID-shaped group change from underscore to hyphen; the underscores before
        /// PARAM's group and before the numeric suffixes stay underscores in both forms.
        /// </summary>
        public static string PARAM_F69642C6_FDAC_4C7E_92DC_5C7924E5B1D9_24_1 {
            get {
                return ResourceManager.GetString("PARAM_F69642C6-FDAC-4C7E-92DC-5C7924E5B1D9_24_1", resourceCulture);
            }
        }

        /// <summary>
        /// The GUID-shaped group is written as five hex runs of 8, 4, 4, 4 and 12 characters. That
        /// is why exactly four underscores in the name become hyphens in the key, never more.
        /// </summary>
        public static string PARAM_F69642C6_FDAC_4C7E_92DC_5C7924E5B1D9_25_1 {
            get {
                return ResourceManager.GetString("PARAM_F69642C6-FDAC-4C7E-92DC-5C7924E5B1D9_25_1", resourceCulture);
            }
        }

        /// <summary>
        /// Being static, the property is read through the class name with no instance. Its result
        /// depends only on the key literal, the resource data and the culture in effect at that
        /// moment.
        /// </summary>
        public static string PARAM_F69642C6_FDAC_4C7E_92DC_5C7924E5B1D9_26_1 {
            get {
                return ResourceManager.GetString("PARAM_F69642C6-FDAC-4C7E-92DC-5C7924E5B1D9_26_1", resourceCulture);
            }
        }

        /// <summary>
        /// To add an entry, copy this shape and change the name and the literal together. If the
        /// two drift apart, the compiler cannot notice, and the property silently reads whatever
        /// the literal names.
        /// </summary>
        public static string PARAM_F69642C6_FDAC_4C7E_92DC_5C7924E5B1D9_27_1 {
            get {
                return ResourceManager.GetString("PARAM_F69642C6-FDAC-4C7E-92DC-5C7924E5B1D9_27_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each read repeats the resource lookup. A caller that needs the same text many times in a
        /// loop can hold the returned string in a local instead of reading the property again.
        /// </summary>
        public static string PARAM_F69642C6_FDAC_4C7E_92DC_5C7924E5B1D9_28_1 {
            get {
                return ResourceManager.GetString("PARAM_F69642C6-FDAC-4C7E-92DC-5C7924E5B1D9_28_1", resourceCulture);
            }
        }

        /// <summary>
        /// _29_1 ends the run of two-digit suffixes starting with 2 in this group. The next member
        /// is _3_1, not _30_1, because the keys are ordered as text.
        /// </summary>
        public static string PARAM_F69642C6_FDAC_4C7E_92DC_5C7924E5B1D9_29_1 {
            get {
                return ResourceManager.GetString("PARAM_F69642C6-FDAC-4C7E-92DC-5C7924E5B1D9_29_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Worked order: comparing the keys as text puts _29_1, then _3_1, then _30_1. A
        /// single-digit suffix therefore sits just before the two-digit suffixes that begin with
        /// the same digit. Keep that placement when inserting members so a key can be found by
        /// scanning.
        /// </summary>
        public static string PARAM_F69642C6_FDAC_4C7E_92DC_5C7924E5B1D9_3_1 {
            get {
                return ResourceManager.GetString("PARAM_F69642C6-FDAC-4C7E-92DC-5C7924E5B1D9_3_1", resourceCulture);
            }
        }

        /// <summary>
        /// The two-digit run for 3 resumes here and continues to _34_1 before the single-digit _4_1
        /// follows.
        /// </summary>
        public static string PARAM_F69642C6_FDAC_4C7E_92DC_5C7924E5B1D9_30_1 {
            get {
                return ResourceManager.GetString("PARAM_F69642C6-FDAC-4C7E-92DC-5C7924E5B1D9_30_1", resourceCulture);
            }
        }
        
        public static string PARAM_F69642C6_FDAC_4C7E_92DC_5C7924E5B1D9_31_1 {
            get {
                return ResourceManager.GetString("PARAM_F69642C6-FDAC-4C7E-92DC-5C7924E5B1D9_31_1", resourceCulture);
            }
        }

        /// <summary>
        /// Members in this stretch differ only in their suffix digit. Copying a neighbour and
        /// forgetting to change both the name and the literal would leave two properties reading
        /// one entry.
        /// </summary>
        public static string PARAM_F69642C6_FDAC_4C7E_92DC_5C7924E5B1D9_32_1 {
            get {
                return ResourceManager.GetString("PARAM_F69642C6-FDAC-4C7E-92DC-5C7924E5B1D9_32_1", resourceCulture);
            }
        }

        public static string PARAM_F69642C6_FDAC_4C7E_92DC_5C7924E5B1D9_33_1 {
            get {
                return ResourceManager.GetString("PARAM_F69642C6-FDAC-4C7E-92DC-5C7924E5B1D9_33_1", resourceCulture);
            }
        }

        /// <summary>
        /// _34_1 is the highest suffix for this GUID group in this block; the group then continues
        /// with single digits 4 through 9.
        /// </summary>
        public static string PARAM_F69642C6_FDAC_4C7E_92DC_5C7924E5B1D9_34_1 {
            get {
                return ResourceManager.GetString("PARAM_F69642C6-FDAC-4C7E-92DC-5C7924E5B1D9_34_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// After _4_1 the suffixes run 4 to 9 with no two-digit keys between them, since none start
        /// with those digits here.
        /// </summary>
        public static string PARAM_F69642C6_FDAC_4C7E_92DC_5C7924E5B1D9_4_1 {
            get {
                return ResourceManager.GetString("PARAM_F69642C6-FDAC-4C7E-92DC-5C7924E5B1D9_4_1", resourceCulture);
            }
        }
        
        public static string PARAM_F69642C6_FDAC_4C7E_92DC_5C7924E5B1D9_5_1 {
            get {
                return ResourceManager.GetString("PARAM_F69642C6-FDAC-4C7E-92DC-5C7924E5B1D9_5_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// The same pattern holds: the fixed literal and resourceCulture go to GetString, and its
        /// result, string or null, is returned unchanged.
        /// </summary>
        public static string PARAM_F69642C6_FDAC_4C7E_92DC_5C7924E5B1D9_6_1 {
            get {
                return ResourceManager.GetString("PARAM_F69642C6-FDAC-4C7E-92DC-5C7924E5B1D9_6_1", resourceCulture);
            }
        }
        
        public static string PARAM_F69642C6_FDAC_4C7E_92DC_5C7924E5B1D9_7_1 {
            get {
                return ResourceManager.GetString("PARAM_F69642C6-FDAC-4C7E-92DC-5C7924E5B1D9_7_1", resourceCulture);
            }
        }
        
        public static string PARAM_F69642C6_FDAC_4C7E_92DC_5C7924E5B1D9_8_1 {
            get {
                return ResourceManager.GetString("PARAM_F69642C6-FDAC-4C7E-92DC-5C7924E5B1D9_8_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// _9_1 is the last member whose key starts with PARAM_F69642C6; the next key begins a
        /// different GUID-shaped group.
        /// </summary>
        public static string PARAM_F69642C6_FDAC_4C7E_92DC_5C7924E5B1D9_9_1 {
            get {
                return ResourceManager.GetString("PARAM_F69642C6-FDAC-4C7E-92DC-5C7924E5B1D9_9_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// A new GUID-shaped group starts here, sorted after the previous one by its hex text. Its
        /// keys carry a single suffix, _1 and _2, with no trailing _1.
        /// </summary>
        public static string PARAM_F6CB8005_7028_4CA3_9AB6_8A411063CAB8_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CB8005-7028-4CA3-9AB6-8A411063CAB8_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second of the two single-suffix keys in this group; it is read the same way as every
        /// other member.
        /// </summary>
        public static string PARAM_F6CB8005_7028_4CA3_9AB6_8A411063CAB8_2 {
            get {
                return ResourceManager.GetString("PARAM_F6CB8005-7028-4CA3-9AB6-8A411063CAB8_2", resourceCulture);
            }
        }

        /// <summary>
        /// This group is the largest in the block. Its two-part suffixes run from _0_1 to _71_1,
        /// and single-suffix keys _1 and _2 sit among them in text order.
        /// </summary>
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_0_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// _1 and _1_1 are distinct keys and name separate entries. Dropping or adding the trailing
        /// _1 in the literal reads a different string, or null if that key does not exist.
        /// </summary>
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Order example: _1, then _1_1, then _10_1. A shorter key that is a prefix of the next
        /// sorts first, and the underscore form comes before the two-digit number.
        /// </summary>
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_1_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_1_1", resourceCulture);
            }
        }

        /// <summary>
        /// The two-digit suffixes 10 through 19 follow here, before the keys that start with 2.
        /// </summary>
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_10_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_10_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_11_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_11_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_12_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_12_1", resourceCulture);
            }
        }

        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_13_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_13_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_14_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_14_1", resourceCulture);
            }
        }

        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_15_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_15_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_16_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_16_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_17_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_17_1", resourceCulture);
            }
        }

        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_18_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_18_1", resourceCulture);
            }
        }

        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_19_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_19_1", resourceCulture);
            }
        }

        /// <summary>
        /// The single-suffix _2 precedes _2_1 in the same way _1 precedes _1_1; both are kept as
        /// separate properties.
        /// </summary>
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_2 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_2", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_2_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_2_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Two-digit suffixes beginning with 2 run from here to _29_1.
        /// </summary>
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_20_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_20_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_21_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_21_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_22_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_22_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_23_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_23_1", resourceCulture);
            }
        }

        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_24_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_24_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_25_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_25_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_26_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_26_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_27_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_27_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_28_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_28_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_29_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_29_1", resourceCulture);
            }
        }

        /// <summary>
        /// As in the earlier group, _3_1 falls between _29_1 and _30_1 because of text ordering.
        /// </summary>
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_3_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_30_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_30_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_31_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_31_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_32_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_32_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_33_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_33_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_34_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_34_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_35_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_35_1", resourceCulture);
            }
        }

        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_36_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_36_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_37_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_37_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_38_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_38_1", resourceCulture);
            }
        }

        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_39_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_39_1", resourceCulture);
            }
        }

        /// <summary>
        /// _4_1 leads the 40s run. Any new key with suffix 4x belongs after it and before _5_1 to
        /// keep the order.
        /// </summary>
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_4_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_4_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_40_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_40_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_41_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_41_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_42_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_42_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_43_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_43_1", resourceCulture);
            }
        }

        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_44_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_44_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_45_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_45_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_46_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_46_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_47_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_47_1", resourceCulture);
            }
        }

        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_48_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_48_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_49_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_49_1", resourceCulture);
            }
        }

        /// <summary>
        /// _5_1 precedes _50_1 through _59_1 under the same text order.
        /// </summary>
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_5_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_5_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_50_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_50_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_51_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_51_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_52_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_52_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_53_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_53_1", resourceCulture);
            }
        }

        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_54_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_54_1", resourceCulture);
            }
        }

        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_55_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_55_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_56_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_56_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_57_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_57_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_58_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_58_1", resourceCulture);
            }
        }

        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_59_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_59_1", resourceCulture);
            }
        }

        /// <summary>
        /// _6_1 is followed by the 60s, which continue up to _69_1.
        /// </summary>
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_6_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_6_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_60_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_60_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_61_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_61_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_62_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_62_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_63_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_63_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_64_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_64_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_65_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_65_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_66_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_66_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_67_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_67_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_68_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_68_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_69_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_69_1", resourceCulture);
            }
        }

        /// <summary>
        /// _7_1 comes before _70_1 and _71_1. _71_1 is the highest suffix in this group.
        /// </summary>
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_7_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_7_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_70_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_70_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_71_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_71_1", resourceCulture);
            }
        }

        /// <summary>
        /// _8_1 and _9_1 close the group. No two-digit keys start with 8 or 9 here, so they follow
        /// _71_1 directly.
        /// </summary>
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_8_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_8_1", resourceCulture);
            }
        }
        
        public static string PARAM_F6CCC3B8_B19B_42E0_BC36_C9F792239230_9_1 {
            get {
                return ResourceManager.GetString("PARAM_F6CCC3B8-B19B-42E0-BC36-C9F792239230_9_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// A group with two single-suffix keys, _1 and _2, placed after the previous group by the
        /// text of its hex part.
        /// </summary>
        public static string PARAM_F73DCC2C_0D5B_4C57_BF32_583E02F71C95_1 {
            get {
                return ResourceManager.GetString("PARAM_F73DCC2C-0D5B-4C57-BF32-583E02F71C95_1", resourceCulture);
            }
        }
        
        public static string PARAM_F73DCC2C_0D5B_4C57_BF32_583E02F71C95_2 {
            get {
                return ResourceManager.GetString("PARAM_F73DCC2C-0D5B-4C57-BF32-583E02F71C95_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Another two-key group of the same shape; each property is independent of its neighbour.
        /// </summary>
        public static string PARAM_F74429F6_4FF6_4525_8D69_A21C439964A7_1 {
            get {
                return ResourceManager.GetString("PARAM_F74429F6-4FF6-4525-8D69-A21C439964A7_1", resourceCulture);
            }
        }

        public static string PARAM_F74429F6_4FF6_4525_8D69_A21C439964A7_2 {
            get {
                return ResourceManager.GetString("PARAM_F74429F6-4FF6-4525-8D69-A21C439964A7_2", resourceCulture);
            }
        }

        /// <summary>
        /// This group mixes both suffix forms: _0_1, then _1, _1_1 and _2. Each is a separate
        /// entry, so all four literals must stay distinct.
        /// </summary>
        public static string PARAM_F7665DA1_B73C_48E6_ABC5_C5F793BD5D93_0_1 {
            get {
                return ResourceManager.GetString("PARAM_F7665DA1-B73C-48E6-ABC5-C5F793BD5D93_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Single-suffix _1, ordered between _0_1 and _1_1.
        /// </summary>
        public static string PARAM_F7665DA1_B73C_48E6_ABC5_C5F793BD5D93_1 {
            get {
                return ResourceManager.GetString("PARAM_F7665DA1-B73C-48E6-ABC5-C5F793BD5D93_1", resourceCulture);
            }
        }
        
        public static string PARAM_F7665DA1_B73C_48E6_ABC5_C5F793BD5D93_1_1 {
            get {
                return ResourceManager.GetString("PARAM_F7665DA1-B73C-48E6-ABC5-C5F793BD5D93_1_1", resourceCulture);
            }
        }

        public static string PARAM_F7665DA1_B73C_48E6_ABC5_C5F793BD5D93_2 {
            get {
                return ResourceManager.GetString("PARAM_F7665DA1-B73C-48E6-ABC5-C5F793BD5D93_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Five keys belong to this group: _0_1, _1, _1_1, _2 and _2_1. The single and two-part
        /// forms alternate as text order dictates.
        /// </summary>
        public static string PARAM_F790F8C2_B33D_4B2A_AC97_ADE266949336_0_1 {
            get {
                return ResourceManager.GetString("PARAM_F790F8C2-B33D-4B2A-AC97-ADE266949336_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_F790F8C2_B33D_4B2A_AC97_ADE266949336_1 {
            get {
                return ResourceManager.GetString("PARAM_F790F8C2-B33D-4B2A-AC97-ADE266949336_1", resourceCulture);
            }
        }
        
        public static string PARAM_F790F8C2_B33D_4B2A_AC97_ADE266949336_1_1 {
            get {
                return ResourceManager.GetString("PARAM_F790F8C2-B33D-4B2A-AC97-ADE266949336_1_1", resourceCulture);
            }
        }

        public static string PARAM_F790F8C2_B33D_4B2A_AC97_ADE266949336_2 {
            get {
                return ResourceManager.GetString("PARAM_F790F8C2-B33D-4B2A-AC97-ADE266949336_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// _2_1 closes this group; it is a different key from _2 just above.
        /// </summary>
        public static string PARAM_F790F8C2_B33D_4B2A_AC97_ADE266949336_2_1 {
            get {
                return ResourceManager.GetString("PARAM_F790F8C2-B33D-4B2A-AC97-ADE266949336_2_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// A two-key group with suffixes _1 and _2 only.
        /// </summary>
        public static string PARAM_F81514C3_BEB5_4411_9029_DDE9836ED1DD_1 {
            get {
                return ResourceManager.GetString("PARAM_F81514C3-BEB5-4411-9029-DDE9836ED1DD_1", resourceCulture);
            }
        }

        public static string PARAM_F81514C3_BEB5_4411_9029_DDE9836ED1DD_2 {
            get {
                return ResourceManager.GetString("PARAM_F81514C3-BEB5-4411-9029-DDE9836ED1DD_2", resourceCulture);
            }
        }

        /// <summary>
        /// Another _1 and _2 pair, sorted after the previous group by its leading hex digits.
        /// </summary>
        public static string PARAM_F8DFF9FC_FB0E_4430_9142_8645CAECFC6E_1 {
            get {
                return ResourceManager.GetString("PARAM_F8DFF9FC-FB0E-4430-9142-8645CAECFC6E_1", resourceCulture);
            }
        }
        
        public static string PARAM_F8DFF9FC_FB0E_4430_9142_8645CAECFC6E_2 {
            get {
                return ResourceManager.GetString("PARAM_F8DFF9FC-FB0E-4430-9142-8645CAECFC6E_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The final GUID-shaped group in this block begins here, with _0_1 ahead of _1 and _1_1.
        /// </summary>
        public static string PARAM_F8F0607A_7A45_4868_AEDC_5E076519630D_0_1 {
            get {
                return ResourceManager.GetString("PARAM_F8F0607A-7A45-4868-AEDC-5E076519630D_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_F8F0607A_7A45_4868_AEDC_5E076519630D_1 {
            get {
                return ResourceManager.GetString("PARAM_F8F0607A-7A45-4868-AEDC-5E076519630D_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Last member of the block. A key sorting after this one belongs beyond it, keeping the
        /// members in key order.
        /// </summary>
        public static string PARAM_F8F0607A_7A45_4868_AEDC_5E076519630D_1_1 {
            get {
                return ResourceManager.GetString("PARAM_F8F0607A-7A45-4868-AEDC-5E076519630D_1_1", resourceCulture);
            }
        }
    }
}
