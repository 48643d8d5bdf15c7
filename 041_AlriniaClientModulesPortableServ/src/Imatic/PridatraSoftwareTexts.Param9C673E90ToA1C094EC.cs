/*
 * Exposes 120 read-only static string properties, each of which fetches one localized text by
 * passing a fixed key and the shared resourceCulture value to ResourceManager.GetString. Those two
 * shared members hold all the state: ResourceManager decides where the texts come from, and
 * resourceCulture decides which language variant is asked for. No getter stores its result, so
 * every read performs a fresh lookup and reflects whatever culture value is current at that
 * moment. Keys are grouped by a GUID-shaped segment and told apart by numeric suffixes, and the
 * members are laid out in text order of their names.
 */
namespace Alrinia.Client.Modules.Portable.Service.Resources.Imatic {
    
    
    public partial class PridatraSoftwareTexts {
        
        /// <summary>
        /// Opens a run of sixteen properties whose keys share one GUID-shaped segment except for
        /// its last two hex characters, which step from C5 to CC, each with a _1 and a _2 entry.
        /// Neighbouring keys differ by a single character, so a mistyped literal in this run can
        /// still hit an existing entry and return another property's text instead of nothing.
        /// </summary>
        public static string PARAM_9C673E90_F53D_4712_9BE3_79E4594786C5_1 {
            get {
                // The literal keeps hyphens where the identifier has underscores, because C#
                // identifiers cannot contain hyphens. For example, the property
                // PARAM_9C673E90_F53D_4712_9BE3_79E4594786C5_1 reads key
                // "PARAM_9C673E90-F53D-4712-9BE3-79E4594786C5_1". Only the four separators inside
                // the GUID-shaped part change; the PARAM_ prefix and the trailing _1 keep their
                // underscores.
                return ResourceManager.GetString("PARAM_9C673E90-F53D-4712-9BE3-79E4594786C5_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the _2 partner of the entry above. When one getter is copied to make another,
        /// the identifier and the literal must change together: editing only the identifier keeps
        /// the old key, and the new property then returns its sibling's text.
        /// </summary>
        public static string PARAM_9C673E90_F53D_4712_9BE3_79E4594786C5_2 {
            get {
                return ResourceManager.GetString("PARAM_9C673E90-F53D-4712-9BE3-79E4594786C5_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// No field caches this value, because each access runs GetString again. A caller that
        /// saves the string once keeps that language even if resourceCulture is later changed,
        /// while a caller that reads the property every time follows the change.
        /// </summary>
        public static string PARAM_9C673E90_F53D_4712_9BE3_79E4594786C6_1 {
            get {
                return ResourceManager.GetString("PARAM_9C673E90-F53D-4712-9BE3-79E4594786C6_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// There is no setter, so this text can be changed only by editing the resource data behind
        /// the key, not from code that uses this class.
        /// </summary>
        public static string PARAM_9C673E90_F53D_4712_9BE3_79E4594786C6_2 {
            get {
                return ResourceManager.GetString("PARAM_9C673E90-F53D-4712-9BE3-79E4594786C6_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// resourceCulture is passed to GetString as the lookup culture on every read. When
        /// ResourceManager is the framework's System.Resources.ResourceManager, a null culture
        /// makes GetString use the current thread's CurrentUICulture. A key absent for the chosen
        /// culture is then sought in its parent cultures and finally in the neutral resources.
        /// </summary>
        public static string PARAM_9C673E90_F53D_4712_9BE3_79E4594786C7_1 {
            get {
                return ResourceManager.GetString("PARAM_9C673E90-F53D-4712-9BE3-79E4594786C7_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// With System.Resources.ResourceManager, a key found in no resource set makes GetString
        /// return null rather than throw. This property can therefore yield null, and callers that
        /// concatenate, format or measure the text need to allow for it.
        /// </summary>
        public static string PARAM_9C673E90_F53D_4712_9BE3_79E4594786C7_2 {
            get {
                return ResourceManager.GetString("PARAM_9C673E90-F53D-4712-9BE3-79E4594786C7_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// GetString receives the culture as an argument on each call, so two reads of this
        /// property can return different texts if resourceCulture is replaced between them. Nothing
        /// here takes a snapshot of that value.
        /// </summary>
        public static string PARAM_9C673E90_F53D_4712_9BE3_79E4594786C8_1 {
            get {
                return ResourceManager.GetString("PARAM_9C673E90-F53D-4712-9BE3-79E4594786C8_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is matched exactly as written, with no pattern matching. "C8_2" and "C8_02", for
        /// example, would be separate keys, and only the exact text in this literal is looked up.
        /// </summary>
        public static string PARAM_9C673E90_F53D_4712_9BE3_79E4594786C8_2 {
            get {
                return ResourceManager.GetString("PARAM_9C673E90-F53D-4712-9BE3-79E4594786C8_2", resourceCulture);
            }
        }
        
        public static string PARAM_9C673E90_F53D_4712_9BE3_79E4594786C9_1 {
            get {
                return ResourceManager.GetString("PARAM_9C673E90-F53D-4712-9BE3-79E4594786C9_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each getter is its own lookup path, and the properties share no code beyond the
        /// GetString call. Changing how one text is fetched means editing that getter alone, which
        /// leaves the other 119 untouched.
        /// </summary>
        public static string PARAM_9C673E90_F53D_4712_9BE3_79E4594786C9_2 {
            get {
                return ResourceManager.GetString("PARAM_9C673E90-F53D-4712-9BE3-79E4594786C9_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Hex letters in the key are upper case, as in CA. With System.Resources.ResourceManager's
        /// default IgnoreCase of false, matching is case-sensitive, so a literal spelled with a
        /// lower-case ca would miss this entry.
        /// </summary>
        public static string PARAM_9C673E90_F53D_4712_9BE3_79E4594786CA_1 {
            get {
                return ResourceManager.GetString("PARAM_9C673E90-F53D-4712-9BE3-79E4594786CA_1", resourceCulture);
            }
        }
        
        public static string PARAM_9C673E90_F53D_4712_9BE3_79E4594786CA_2 {
            get {
                return ResourceManager.GetString("PARAM_9C673E90-F53D-4712-9BE3-79E4594786CA_2", resourceCulture);
            }
        }
        
        public static string PARAM_9C673E90_F53D_4712_9BE3_79E4594786CB_1 {
            get {
                return ResourceManager.GetString("PARAM_9C673E90-F53D-4712-9BE3-79E4594786CB_1", resourceCulture);
            }
        }
        
        public static string PARAM_9C673E90_F53D_4712_9BE3_79E4594786CB_2 {
            get {
                return ResourceManager.GetString("PARAM_9C673E90-F53D-4712-9BE3-79E4594786CB_2", resourceCulture);
            }
        }
        
        public static string PARAM_9C673E90_F53D_4712_9BE3_79E4594786CC_1 {
            get {
                return ResourceManager.GetString("PARAM_9C673E90-F53D-4712-9BE3-79E4594786CC_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CC pair closes the sixteen-member run. The next property switches to a different
        /// GUID-shaped segment and a different set of suffixes.
        /// </summary>
        public static string PARAM_9C673E90_F53D_4712_9BE3_79E4594786CC_2 {
            get {
                return ResourceManager.GetString("PARAM_9C673E90-F53D-4712-9BE3-79E4594786CC_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts a four-member group with the suffixes _0_1, _1, _1_1 and _2. The same four
        /// suffixes recur for the 9F0FBC0F and 9F239A9F segments further down, so those groups
        /// share this shape.
        /// </summary>
        public static string PARAM_9C7A5542_F06F_470B_96E8_8591A616672F_0_1 {
            get {
                return ResourceManager.GetString("PARAM_9C7A5542-F06F-470B-96E8-8591A616672F_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sits between _0_1 and _1_1 in the layout. A name sorts right after any shorter name it
        /// begins with, so _1 precedes _1_1, and _0_1 comes first because 0 ranks below 1.
        /// </summary>
        public static string PARAM_9C7A5542_F06F_470B_96E8_8591A616672F_1 {
            get {
                return ResourceManager.GetString("PARAM_9C7A5542-F06F-470B-96E8-8591A616672F_1", resourceCulture);
            }
        }
        
        public static string PARAM_9C7A5542_F06F_470B_96E8_8591A616672F_1_1 {
            get {
                return ResourceManager.GetString("PARAM_9C7A5542-F06F-470B-96E8-8591A616672F_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// _2 follows _1_1 because the first differing character after the shared underscore is 2
        /// against 1, and later characters are never compared.
        /// </summary>
        public static string PARAM_9C7A5542_F06F_470B_96E8_8591A616672F_2 {
            get {
                return ResourceManager.GetString("PARAM_9C7A5542-F06F-470B-96E8-8591A616672F_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins a thirty-member group: _N_1 entries for N from 0 to 27, plus the plain _1 and _2.
        /// Only N = 1 and N = 2 have a bare form here as well as the _N_1 form.
        /// </summary>
        public static string PARAM_9CBEF51A_AC27_4B8C_9EEF_DB81CE70E588_0_1 {
            get {
                return ResourceManager.GetString("PARAM_9CBEF51A-AC27-4B8C-9EEF-DB81CE70E588_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_9CBEF51A_AC27_4B8C_9EEF_DB81CE70E588_1 {
            get {
                return ResourceManager.GetString("PARAM_9CBEF51A-AC27-4B8C-9EEF-DB81CE70E588_1", resourceCulture);
            }
        }
        
        public static string PARAM_9CBEF51A_AC27_4B8C_9EEF_DB81CE70E588_1_1 {
            get {
                return ResourceManager.GetString("PARAM_9CBEF51A-AC27-4B8C-9EEF-DB81CE70E588_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// _10_1 follows _1_1 rather than preceding it: after the shared _1, the order used here
        /// ranks the underscore of _1_1 ahead of the 0 of _10_1. Placement has no effect on
        /// behaviour, because each property is found by its name and each text by its key.
        /// </summary>
        public static string PARAM_9CBEF51A_AC27_4B8C_9EEF_DB81CE70E588_10_1 {
            get {
                return ResourceManager.GetString("PARAM_9CBEF51A-AC27-4B8C-9EEF-DB81CE70E588_10_1", resourceCulture);
            }
        }
        
        public static string PARAM_9CBEF51A_AC27_4B8C_9EEF_DB81CE70E588_11_1 {
            get {
                return ResourceManager.GetString("PARAM_9CBEF51A-AC27-4B8C-9EEF-DB81CE70E588_11_1", resourceCulture);
            }
        }
        
        public static string PARAM_9CBEF51A_AC27_4B8C_9EEF_DB81CE70E588_12_1 {
            get {
                return ResourceManager.GetString("PARAM_9CBEF51A-AC27-4B8C-9EEF-DB81CE70E588_12_1", resourceCulture);
            }
        }
        
        public static string PARAM_9CBEF51A_AC27_4B8C_9EEF_DB81CE70E588_13_1 {
            get {
                return ResourceManager.GetString("PARAM_9CBEF51A-AC27-4B8C-9EEF-DB81CE70E588_13_1", resourceCulture);
            }
        }
        
        public static string PARAM_9CBEF51A_AC27_4B8C_9EEF_DB81CE70E588_14_1 {
            get {
                return ResourceManager.GetString("PARAM_9CBEF51A-AC27-4B8C-9EEF-DB81CE70E588_14_1", resourceCulture);
            }
        }
        
        public static string PARAM_9CBEF51A_AC27_4B8C_9EEF_DB81CE70E588_15_1 {
            get {
                return ResourceManager.GetString("PARAM_9CBEF51A-AC27-4B8C-9EEF-DB81CE70E588_15_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like its neighbours in the teens, this entry exists only in the _N_1 form. A caller that
        /// needs a bare _16 variant has no property to read for it.
        /// </summary>
        public static string PARAM_9CBEF51A_AC27_4B8C_9EEF_DB81CE70E588_16_1 {
            get {
                return ResourceManager.GetString("PARAM_9CBEF51A-AC27-4B8C-9EEF-DB81CE70E588_16_1", resourceCulture);
            }
        }
        
        public static string PARAM_9CBEF51A_AC27_4B8C_9EEF_DB81CE70E588_17_1 {
            get {
                return ResourceManager.GetString("PARAM_9CBEF51A-AC27-4B8C-9EEF-DB81CE70E588_17_1", resourceCulture);
            }
        }
        
        public static string PARAM_9CBEF51A_AC27_4B8C_9EEF_DB81CE70E588_18_1 {
            get {
                return ResourceManager.GetString("PARAM_9CBEF51A-AC27-4B8C-9EEF-DB81CE70E588_18_1", resourceCulture);
            }
        }
        
        public static string PARAM_9CBEF51A_AC27_4B8C_9EEF_DB81CE70E588_19_1 {
            get {
                return ResourceManager.GetString("PARAM_9CBEF51A-AC27-4B8C-9EEF-DB81CE70E588_19_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// _2 comes after _19_1 because text order compares 2 against 1 at the first digit and
        /// never weighs how many digits follow. Every name whose number starts with 1 therefore
        /// sorts before this one.
        /// </summary>
        public static string PARAM_9CBEF51A_AC27_4B8C_9EEF_DB81CE70E588_2 {
            get {
                return ResourceManager.GetString("PARAM_9CBEF51A-AC27-4B8C-9EEF-DB81CE70E588_2", resourceCulture);
            }
        }
        
        public static string PARAM_9CBEF51A_AC27_4B8C_9EEF_DB81CE70E588_2_1 {
            get {
                return ResourceManager.GetString("PARAM_9CBEF51A-AC27-4B8C-9EEF-DB81CE70E588_2_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// _20_1 follows _2_1 by the same underscore-before-digit rule that placed _10_1 after
        /// _1_1.
        /// </summary>
        public static string PARAM_9CBEF51A_AC27_4B8C_9EEF_DB81CE70E588_20_1 {
            get {
                return ResourceManager.GetString("PARAM_9CBEF51A-AC27-4B8C-9EEF-DB81CE70E588_20_1", resourceCulture);
            }
        }
        
        public static string PARAM_9CBEF51A_AC27_4B8C_9EEF_DB81CE70E588_21_1 {
            get {
                return ResourceManager.GetString("PARAM_9CBEF51A-AC27-4B8C-9EEF-DB81CE70E588_21_1", resourceCulture);
            }
        }
        
        public static string PARAM_9CBEF51A_AC27_4B8C_9EEF_DB81CE70E588_22_1 {
            get {
                return ResourceManager.GetString("PARAM_9CBEF51A-AC27-4B8C-9EEF-DB81CE70E588_22_1", resourceCulture);
            }
        }
        
        public static string PARAM_9CBEF51A_AC27_4B8C_9EEF_DB81CE70E588_23_1 {
            get {
                return ResourceManager.GetString("PARAM_9CBEF51A-AC27-4B8C-9EEF-DB81CE70E588_23_1", resourceCulture);
            }
        }
        
        public static string PARAM_9CBEF51A_AC27_4B8C_9EEF_DB81CE70E588_24_1 {
            get {
                return ResourceManager.GetString("PARAM_9CBEF51A-AC27-4B8C-9EEF-DB81CE70E588_24_1", resourceCulture);
            }
        }
        
        public static string PARAM_9CBEF51A_AC27_4B8C_9EEF_DB81CE70E588_25_1 {
            get {
                return ResourceManager.GetString("PARAM_9CBEF51A-AC27-4B8C-9EEF-DB81CE70E588_25_1", resourceCulture);
            }
        }
        
        public static string PARAM_9CBEF51A_AC27_4B8C_9EEF_DB81CE70E588_26_1 {
            get {
                return ResourceManager.GetString("PARAM_9CBEF51A-AC27-4B8C-9EEF-DB81CE70E588_26_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// _27_1 is the highest-numbered _N_1 entry in this group. Counting _0_1 through _27_1
        /// gives twenty-eight such members, which together with _1 and _2 makes thirty.
        /// </summary>
        public static string PARAM_9CBEF51A_AC27_4B8C_9EEF_DB81CE70E588_27_1 {
            get {
                return ResourceManager.GetString("PARAM_9CBEF51A-AC27-4B8C-9EEF-DB81CE70E588_27_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// _3_1 resumes the single-digit run after the twenties, and _3_1 through _9_1 close the
        /// group.
        /// </summary>
        public static string PARAM_9CBEF51A_AC27_4B8C_9EEF_DB81CE70E588_3_1 {
            get {
                return ResourceManager.GetString("PARAM_9CBEF51A-AC27-4B8C-9EEF-DB81CE70E588_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_9CBEF51A_AC27_4B8C_9EEF_DB81CE70E588_4_1 {
            get {
                return ResourceManager.GetString("PARAM_9CBEF51A-AC27-4B8C-9EEF-DB81CE70E588_4_1", resourceCulture);
            }
        }
        
        public static string PARAM_9CBEF51A_AC27_4B8C_9EEF_DB81CE70E588_5_1 {
            get {
                return ResourceManager.GetString("PARAM_9CBEF51A-AC27-4B8C-9EEF-DB81CE70E588_5_1", resourceCulture);
            }
        }
        
        public static string PARAM_9CBEF51A_AC27_4B8C_9EEF_DB81CE70E588_6_1 {
            get {
                return ResourceManager.GetString("PARAM_9CBEF51A-AC27-4B8C-9EEF-DB81CE70E588_6_1", resourceCulture);
            }
        }
        
        public static string PARAM_9CBEF51A_AC27_4B8C_9EEF_DB81CE70E588_7_1 {
            get {
                return ResourceManager.GetString("PARAM_9CBEF51A-AC27-4B8C-9EEF-DB81CE70E588_7_1", resourceCulture);
            }
        }
        
        public static string PARAM_9CBEF51A_AC27_4B8C_9EEF_DB81CE70E588_8_1 {
            get {
                return ResourceManager.GetString("PARAM_9CBEF51A-AC27-4B8C-9EEF-DB81CE70E588_8_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// _9_1 ends this group. Every member from _0_1 to here resolves independently, so removing
        /// one entry from the resource data affects only the property that names it.
        /// </summary>
        public static string PARAM_9CBEF51A_AC27_4B8C_9EEF_DB81CE70E588_9_1 {
            get {
                return ResourceManager.GetString("PARAM_9CBEF51A-AC27-4B8C-9EEF-DB81CE70E588_9_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// A two-member group with just _1 and _2. The 9E4CFD5A, 9F557C5D and A19C4215 groups below
        /// have the same shape.
        /// </summary>
        public static string PARAM_9D331667_E514_4641_8C53_3D78903E37C5_1 {
            get {
                return ResourceManager.GetString("PARAM_9D331667-E514-4641-8C53-3D78903E37C5_1", resourceCulture);
            }
        }
        
        public static string PARAM_9D331667_E514_4641_8C53_3D78903E37C5_2 {
            get {
                return ResourceManager.GetString("PARAM_9D331667-E514-4641-8C53-3D78903E37C5_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// This group has six members: _1, _1_1, _2, _2_1, _3_1 and _4_1. It has no _0_1 and no
        /// plain _3 or _4, so its suffix set cannot be inferred from any other group.
        /// </summary>
        public static string PARAM_9DBB3765_6A05_4D20_88E8_B85B5A6E89CE_1 {
            get {
                return ResourceManager.GetString("PARAM_9DBB3765-6A05-4D20-88E8-B85B5A6E89CE_1", resourceCulture);
            }
        }
        
        public static string PARAM_9DBB3765_6A05_4D20_88E8_B85B5A6E89CE_1_1 {
            get {
                return ResourceManager.GetString("PARAM_9DBB3765-6A05-4D20-88E8-B85B5A6E89CE_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_9DBB3765_6A05_4D20_88E8_B85B5A6E89CE_2 {
            get {
                return ResourceManager.GetString("PARAM_9DBB3765-6A05-4D20-88E8-B85B5A6E89CE_2", resourceCulture);
            }
        }
        
        public static string PARAM_9DBB3765_6A05_4D20_88E8_B85B5A6E89CE_2_1 {
            get {
                return ResourceManager.GetString("PARAM_9DBB3765-6A05-4D20-88E8-B85B5A6E89CE_2_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// _3_1 and _4_1 exist only in the _N_1 form here, unlike _1 and _2, which appear both bare
        /// and with the extra _1.
        /// </summary>
        public static string PARAM_9DBB3765_6A05_4D20_88E8_B85B5A6E89CE_3_1 {
            get {
                return ResourceManager.GetString("PARAM_9DBB3765-6A05-4D20-88E8-B85B5A6E89CE_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_9DBB3765_6A05_4D20_88E8_B85B5A6E89CE_4_1 {
            get {
                return ResourceManager.GetString("PARAM_9DBB3765-6A05-4D20-88E8-B85B5A6E89CE_4_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is a _1/_2 pair. The literal must keep its hyphens in the same four places as
        /// 9E4CFD5A-D720-4A7D-A906-FC5010C01509; otherwise the lookup finds a different key or
        /// none.
        /// </summary>
        public static string PARAM_9E4CFD5A_D720_4A7D_A906_FC5010C01509_1 {
            get {
                return ResourceManager.GetString("PARAM_9E4CFD5A-D720-4A7D-A906-FC5010C01509_1", resourceCulture);
            }
        }
        
        public static string PARAM_9E4CFD5A_D720_4A7D_A906_FC5010C01509_2 {
            get {
                return ResourceManager.GetString("PARAM_9E4CFD5A-D720-4A7D-A906-FC5010C01509_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// This group has the same four-suffix shape as the 9C7A5542 group: _0_1, _1, _1_1, _2.
        /// </summary>
        public static string PARAM_9F0FBC0F_A81D_4A71_AA7C_C0FA3CD25688_0_1 {
            get {
                return ResourceManager.GetString("PARAM_9F0FBC0F-A81D-4A71-AA7C-C0FA3CD25688_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_9F0FBC0F_A81D_4A71_AA7C_C0FA3CD25688_1 {
            get {
                return ResourceManager.GetString("PARAM_9F0FBC0F-A81D-4A71-AA7C-C0FA3CD25688_1", resourceCulture);
            }
        }
        
        public static string PARAM_9F0FBC0F_A81D_4A71_AA7C_C0FA3CD25688_1_1 {
            get {
                return ResourceManager.GetString("PARAM_9F0FBC0F-A81D-4A71-AA7C-C0FA3CD25688_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_9F0FBC0F_A81D_4A71_AA7C_C0FA3CD25688_2 {
            get {
                return ResourceManager.GetString("PARAM_9F0FBC0F-A81D-4A71-AA7C-C0FA3CD25688_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// A third group with the _0_1, _1, _1_1, _2 shape, differing only in its GUID-shaped
        /// segment. Deriving it from another group's four getters needs the segment replaced in
        /// eight places: the identifier and the literal of each getter.
        /// </summary>
        public static string PARAM_9F239A9F_F779_48AD_9249_A41D731AFBD5_0_1 {
            get {
                return ResourceManager.GetString("PARAM_9F239A9F-F779-48AD-9249-A41D731AFBD5_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_9F239A9F_F779_48AD_9249_A41D731AFBD5_1 {
            get {
                return ResourceManager.GetString("PARAM_9F239A9F-F779-48AD-9249-A41D731AFBD5_1", resourceCulture);
            }
        }
        
        public static string PARAM_9F239A9F_F779_48AD_9249_A41D731AFBD5_1_1 {
            get {
                return ResourceManager.GetString("PARAM_9F239A9F-F779-48AD-9249-A41D731AFBD5_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_9F239A9F_F779_48AD_9249_A41D731AFBD5_2 {
            get {
                return ResourceManager.GetString("PARAM_9F239A9F-F779-48AD-9249-A41D731AFBD5_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// A two-member group. As everywhere in this class, the _1 and _2 getters differ only in
        /// their final digit, both in the identifier and in the literal.
        /// </summary>
        public static string PARAM_9F557C5D_C3E5_4433_8B62_EC923006ED52_1 {
            get {
                return ResourceManager.GetString("PARAM_9F557C5D-C3E5-4433-8B62-EC923006ED52_1", resourceCulture);
            }
        }
        
        public static string PARAM_9F557C5D_C3E5_4433_8B62_EC923006ED52_2 {
            get {
                return ResourceManager.GetString("PARAM_9F557C5D-C3E5-4433-8B62-EC923006ED52_2", resourceCulture);
            }
        }
        
        public static string PARAM_A19C4215_B4A7_4264_8223_26668FD7A074_1 {
            get {
                return ResourceManager.GetString("PARAM_A19C4215-B4A7-4264-8223-26668FD7A074_1", resourceCulture);
            }
        }
        
        public static string PARAM_A19C4215_B4A7_4264_8223_26668FD7A074_2 {
            get {
                return ResourceManager.GetString("PARAM_A19C4215-B4A7-4264-8223-26668FD7A074_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Opens the largest group, with forty-eight members. It has _N_1 entries for N from 0 to 5
        /// and from 10 to 49, plus the plain _1 and _2.
        /// </summary>
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_0_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_1_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// _10_1 appears right after _1_1 here too, because the same underscore-before-digit rule
        /// decides the layout in this group as in the 9CBEF51A one.
        /// </summary>
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_10_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_10_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_11_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_11_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_12_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_12_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_13_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_13_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_14_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_14_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_15_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_15_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_16_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_16_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_17_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_17_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_18_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_18_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_19_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_19_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// _2 and then _2_1 fall between _19_1 and _20_1. A name sorts directly after its own
        /// prefix, and the underscore ranks ahead of the 0 in _20_1.
        /// </summary>
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_2 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_2", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_2_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_20_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_20_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_21_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_21_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_22_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_22_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_23_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_23_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_24_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_24_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_25_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_25_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_26_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_26_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_27_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_27_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_28_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_28_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_29_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_29_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// _3_1 appears between _29_1 and _30_1. As text it sorts after every name starting with
        /// _2, and before _30_1 because the underscore after 3 ranks ahead of the 0.
        /// </summary>
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_3_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_30_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_30_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_31_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_31_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_32_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_32_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_33_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_33_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_34_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_34_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_35_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_35_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_36_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_36_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_37_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_37_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_38_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_38_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_39_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_39_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// _4_1 sits between _39_1 and _40_1 for the same reason that _3_1 sits between _29_1 and
        /// _30_1.
        /// </summary>
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_4_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_4_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_40_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_40_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_41_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_41_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_42_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_42_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_43_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_43_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_44_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_44_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_45_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_45_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_46_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_46_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_47_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_47_1", resourceCulture);
            }
        }
        
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_48_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_48_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// _49_1 is the highest N in this group. After it, the order returns to a single digit with
        /// _5_1.
        /// </summary>
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_49_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_49_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every other getter, this one returns whatever GetString yields for its key under
        /// resourceCulture, with no fallback text of its own. A key with no entry therefore reaches
        /// the caller as that GetString result, unchanged.
        /// </summary>
        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_5_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_5_1", resourceCulture);
            }
        }
    }
}
