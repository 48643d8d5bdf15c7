namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    public partial class DataObjectTexts {
        
        /// <summary>
        ///   Looks up a localized string similar to Torque for the open direction [%].
        /// </summary>
        public static string PRM_6267_1 {
            // Every getter in this class follows the same pattern. It asks the shared
            // ResourceManager for the key written in the string literal and passes resourceCulture
            // as the culture. When that culture is null, ResourceManager uses the current UI
            // culture of the calling thread. Otherwise it uses the culture that was set, falling
            // back toward the neutral resources when a culture-specific file lacks the key. The
            // literal is not tied to the property name by the compiler. If the property is
            // renamed, the key must stay as it is. If a key is mistyped, the code still builds,
            // and the lookup returns null at run time instead of text.
            get {
                return ResourceManager.GetString("PRM_6267_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Torque for the open direction [%]-.
        /// </summary>
        public static string PRM_6267_2 {
            // Keys come in pairs. The "_1" entry holds the plain description, and the "_2" entry
            // holds the variant marked as the parameter form. Callers pick the entry by suffix, so
            // the two members of a pair must keep their separate keys even when the texts look
            // alike.
            get {
                return ResourceManager.GetString("PRM_6267_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Torque for the closed direction [%].
        /// </summary>
        public static string PRM_6268_1 {
            // A key that exists in no resource file makes GetString return null rather than throw.
            // Screens binding to these properties should therefore expect null if a culture's
            // resources are incomplete.
            get {
                return ResourceManager.GetString("PRM_6268_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Torque for the closed direction [%]-.
        /// </summary>
        public static string PRM_6268_2 {
            get {
                return ResourceManager.GetString("PRM_6268_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearing temperature motor shaft device side.
        /// </summary>
        public static string PRM_6269_1 {
            get {
                return ResourceManager.GetString("PRM_6269_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearing temperature motor shaft device side - PARAMETER.
        /// </summary>
        public static string PRM_6269_2 {
            get {
                return ResourceManager.GetString("PRM_6269_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact rating valve transfer point.
        /// </summary>
        public static string PRM_627_1 {
            // Members are ordered by comparing their names as text, not as numbers. That is why
            // the three-digit group 627 sits between 6269 and 6270. A new entry belongs wherever
            // text order puts it, or it will be hard to find among the others.
            get {
                return ResourceManager.GetString("PRM_627_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact rating valve transfer point - PARAMETER.
        /// </summary>
        public static string PRM_627_2 {
            get {
                return ResourceManager.GetString("PRM_627_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sensor gear motor temperature value.
        /// </summary>
        public static string PRM_6270_1 {
            get {
                return ResourceManager.GetString("PRM_6270_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sensor gear motor temperature value - PARAMETER.
        /// </summary>
        public static string PRM_6270_2 {
            get {
                return ResourceManager.GetString("PRM_6270_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Belt pre-tensioning value.
        /// </summary>
        public static string PRM_6271_1 {
            get {
                return ResourceManager.GetString("PRM_6271_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Belt pre-tensioning value - PARAMETER.
        /// </summary>
        public static string PRM_6271_2 {
            get {
                return ResourceManager.GetString("PRM_6271_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Belt pre-tensioning ontop limit - PARAMETER.
        /// </summary>
        public static string PRM_6272_1 {
            // In this pair the "_1" key carries the text with the parameter suffix and the "_2"
            // key carries the plain text, which is the reverse of most neighbouring pairs. Callers
            // that choose by suffix get exactly what the resource files hold under each key.
            get {
                return ResourceManager.GetString("PRM_6272_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Belt pre-tensioning ontop limit.
        /// </summary>
        public static string PRM_6272_2 {
            get {
                return ResourceManager.GetString("PRM_6272_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Belt pre-tensioning upper max limit.
        /// </summary>
        public static string PRM_6273_1 {
            get {
                return ResourceManager.GetString("PRM_6273_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Belt pre-tensioning upper max limit - PARAMETER.
        /// </summary>
        public static string PRM_6273_2 {
            get {
                return ResourceManager.GetString("PRM_6273_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Belt pre-tensioning lower max limit.
        /// </summary>
        public static string PRM_6274_1 {
            get {
                return ResourceManager.GetString("PRM_6274_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Belt pre-tensioning lower max limit - PARAMETER.
        /// </summary>
        public static string PRM_6274_2 {
            get {
                return ResourceManager.GetString("PRM_6274_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearing temperature sensitive actuator.
        /// </summary>
        public static string PRM_6275_1 {
            get {
                return ResourceManager.GetString("PRM_6275_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearing temperature sensitive actuator - PARAMETER.
        /// </summary>
        public static string PRM_6275_2 {
            get {
                return ResourceManager.GetString("PRM_6275_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearing temperature sensitive non-drive end.
        /// </summary>
        public static string PRM_6276_1 {
            get {
                return ResourceManager.GetString("PRM_6276_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearing temperature sensitive non-drive end - PARAMETER.
        /// </summary>
        public static string PRM_6276_2 {
            get {
                return ResourceManager.GetString("PRM_6276_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearing temperature worm gear output shaft.
        /// </summary>
        public static string PRM_6277_1 {
            get {
                return ResourceManager.GetString("PRM_6277_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearing temperature worm gear output shaft - PARAMETER.
        /// </summary>
        public static string PRM_6277_2 {
            get {
                return ResourceManager.GetString("PRM_6277_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearing temperature worm gear input shaft.
        /// </summary>
        public static string PRM_6278_1 {
            get {
                return ResourceManager.GetString("PRM_6278_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearing temperature worm gear input shaft - PARAMETER.
        /// </summary>
        public static string PRM_6278_2 {
            get {
                return ResourceManager.GetString("PRM_6278_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperature gear motor windings.
        /// </summary>
        public static string PRM_6279_1 {
            get {
                return ResourceManager.GetString("PRM_6279_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperature gear motor windings - PARAMETER.
        /// </summary>
        public static string PRM_6279_2 {
            get {
                return ResourceManager.GetString("PRM_6279_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The contact rating travel open.
        /// </summary>
        public static string PRM_628_1 {
            // The group 628 falls after 6279 for the same text ordering of names, since "628_"
            // sorts after "6279_".
            get {
                return ResourceManager.GetString("PRM_628_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The contact rating travel open - PARAMETER.
        /// </summary>
        public static string PRM_628_2 {
            get {
                return ResourceManager.GetString("PRM_628_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperature of the non-drive end actuator bearing.
        /// </summary>
        public static string PRM_6280_1 {
            get {
                return ResourceManager.GetString("PRM_6280_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperature of the non-drive end actuator bearing - PARAMETER.
        /// </summary>
        public static string PRM_6280_2 {
            get {
                return ResourceManager.GetString("PRM_6280_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearing temperature sensitive actuator - 2.
        /// </summary>
        public static string PRM_6281_1 {
            get {
                return ResourceManager.GetString("PRM_6281_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearing temperature sensitive actuator - PARAMETER - 2 .
        /// </summary>
        public static string PRM_6281_2 {
            get {
                return ResourceManager.GetString("PRM_6281_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearing temperature sensitive non-drive end - 2.
        /// </summary>
        public static string PRM_6282_1 {
            get {
                return ResourceManager.GetString("PRM_6282_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearing temperature sensitive non-drive end - PARAMETER - 2 .
        /// </summary>
        public static string PRM_6282_2 {
            get {
                return ResourceManager.GetString("PRM_6282_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearing temperature worm gear output shaft - 2.
        /// </summary>
        public static string PRM_6283_1 {
            get {
                return ResourceManager.GetString("PRM_6283_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearing temperature worm gear output shaft - PARAMETER - 2 .
        /// </summary>
        public static string PRM_6283_2 {
            get {
                return ResourceManager.GetString("PRM_6283_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum torque for the open OPEN direction [%].
        /// </summary>
        public static string PRM_6284_1 {
            get {
                return ResourceManager.GetString("PRM_6284_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum torque for the open OPEN direction [%] - PARAMETER.
        /// </summary>
        public static string PRM_6284_2 {
            get {
                return ResourceManager.GetString("PRM_6284_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum torque for the open CLOSED direction [%].
        /// </summary>
        public static string PRM_6285_1 {
            get {
                return ResourceManager.GetString("PRM_6285_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum torque for the open CLOSED track direction [%] - PARAMETER.
        /// </summary>
        public static string PRM_6285_2 {
            get {
                return ResourceManager.GetString("PRM_6285_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yoke nut bearing temperature - 1.
        /// </summary>
        public static string PRM_6286_1 {
            get {
                return ResourceManager.GetString("PRM_6286_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yoke nut bearing temperature - PARAMETER - 1.
        /// </summary>
        public static string PRM_6286_2 {
            get {
                return ResourceManager.GetString("PRM_6286_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drive bushing bearing temperature - 1.
        /// </summary>
        public static string PRM_6287_1 {
            get {
                return ResourceManager.GetString("PRM_6287_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drive bushing bearing temperature - PARAMETER - 1.
        /// </summary>
        public static string PRM_6287_2 {
            get {
                return ResourceManager.GetString("PRM_6287_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yoke nut bearing temperature - 2.
        /// </summary>
        public static string PRM_6288_1 {
            get {
                return ResourceManager.GetString("PRM_6288_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yoke nut bearing temperature - PARAMETER - 2.
        /// </summary>
        public static string PRM_6288_2 {
            get {
                return ResourceManager.GetString("PRM_6288_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drive bushing bearing temperature - 2.
        /// </summary>
        public static string PRM_6289_1 {
            get {
                return ResourceManager.GetString("PRM_6289_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drive bushing bearing temperature - PARAMETER - 2.
        /// </summary>
        public static string PRM_6289_2 {
            get {
                return ResourceManager.GetString("PRM_6289_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The contact rating travel closed.
        /// </summary>
        public static string PRM_629_1 {
            // The group 629 sorts after 6289 because names are compared character by character.
            get {
                return ResourceManager.GetString("PRM_629_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The contact rating travel closed - PARAMETER.
        /// </summary>
        public static string PRM_629_2 {
            get {
                return ResourceManager.GetString("PRM_629_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum torque for the open OPEN direction [%] - 1.
        /// </summary>
        public static string PRM_6290_1 {
            get {
                return ResourceManager.GetString("PRM_6290_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum torque for the open OPEN direction [%] - PARAMETER - 1.
        /// </summary>
        public static string PRM_6290_2 {
            get {
                return ResourceManager.GetString("PRM_6290_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum torque for the open CLOSED direction [%] - 1.
        /// </summary>
        public static string PRM_6291_1 {
            get {
                return ResourceManager.GetString("PRM_6291_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum torque for the open CLOSED direction [%] - PARAMETER - 1.
        /// </summary>
        public static string PRM_6291_2 {
            get {
                return ResourceManager.GetString("PRM_6291_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum torque for the open OPEN direction [%] - 2.
        /// </summary>
        public static string PRM_6292_1 {
            get {
                return ResourceManager.GetString("PRM_6292_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum torque for the open OPEN direction [%] - PARAMETER - 2.
        /// </summary>
        public static string PRM_6292_2 {
            get {
                return ResourceManager.GetString("PRM_6292_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum torque for the open CLOSED direction [%] - 2.
        /// </summary>
        public static string PRM_6293_1 {
            get {
                return ResourceManager.GetString("PRM_6293_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum torque for the open CLOSED track direction [%] - PARAMETER - 2.
        /// </summary>
        public static string PRM_6293_2 {
            get {
                return ResourceManager.GetString("PRM_6293_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to   Unit for the courses are used in pulses.
        /// </summary>
        public static string PRM_6294_1 {
            get {
                return ResourceManager.GetString("PRM_6294_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to   Unit for the courses are used in pulses - PARAMETER.
        /// </summary>
        public static string PRM_6294_2 {
            get {
                return ResourceManager.GetString("PRM_6294_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overload on shaft device coupling engaged.
        /// </summary>
        public static string PRM_6295_1 {
            get {
                return ResourceManager.GetString("PRM_6295_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overload on shaft device coupling engaged - PARAMETER.
        /// </summary>
        public static string PRM_6295_2 {
            get {
                return ResourceManager.GetString("PRM_6295_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setpoint of the mechanical Force limiter.
        /// </summary>
        public static string PRM_6296_1 {
            get {
                return ResourceManager.GetString("PRM_6296_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setpoint of the mechanical Force limiter - PARAMETER.
        /// </summary>
        public static string PRM_6296_2 {
            get {
                return ResourceManager.GetString("PRM_6296_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Triple current measurement error at the ActuatorsResources commissioning.
        /// </summary>
        public static string PRM_6297_1 {
            get {
                return ResourceManager.GetString("PRM_6297_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Triple current measurement error at the ActuatorsResources commissioning - PARAMETER.
        /// </summary>
        public static string PRM_6297_2 {
            get {
                return ResourceManager.GetString("PRM_6297_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wrong direction of rotation at commissioning.
        /// </summary>
        public static string PRM_6298_1 {
            get {
                return ResourceManager.GetString("PRM_6298_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wrong direction of rotation at commissioning - PARAMETER.
        /// </summary>
        public static string PRM_6298_2 {
            get {
                return ResourceManager.GetString("PRM_6298_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error of manual approach detected.
        /// </summary>
        public static string PRM_6299_1 {
            get {
                return ResourceManager.GetString("PRM_6299_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error of manual approach detected - PARAMETER.
        /// </summary>
        public static string PRM_6299_2 {
            get {
                return ResourceManager.GetString("PRM_6299_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// This member has no summary text. It still reads the "PRM_630_1" key, and the result
        /// follows the same null rule when the key is absent for every culture.
        /// </summary>
        public static string PRM_630_1 {
            get {
                return ResourceManager.GetString("PRM_630_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the second member of the 630 pair. It also has no summary text and looks up its
        /// own key independently of the first.
        /// </summary>
        public static string PRM_630_2 {
            get {
                return ResourceManager.GetString("PRM_630_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Range overshoot travel since last configuration.
        /// </summary>
        public static string PRM_6300_1 {
            get {
                return ResourceManager.GetString("PRM_6300_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Range overshoot travel since last configuration - PARAMETER.
        /// </summary>
        public static string PRM_6300_2 {
            get {
                return ResourceManager.GetString("PRM_6300_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enabled drive signal without movement.
        /// </summary>
        public static string PRM_6301_1 {
            get {
                return ResourceManager.GetString("PRM_6301_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enabled drive signal without movement - PARAMETER.
        /// </summary>
        public static string PRM_6301_2 {
            get {
                return ResourceManager.GetString("PRM_6301_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fork position limit switch still activated after release.
        /// </summary>
        public static string PRM_6302_1 {
            get {
                return ResourceManager.GetString("PRM_6302_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fork position limit switch still activated after release - PARAMETER.
        /// </summary>
        public static string PRM_6302_2 {
            get {
                return ResourceManager.GetString("PRM_6302_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Motor temperature windings upper limit.
        /// </summary>
        public static string PRM_6303_1 {
            get {
                return ResourceManager.GetString("PRM_6303_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Motor temperature windings upper limit - PARAMETER.
        /// </summary>
        public static string PRM_6303_2 {
            get {
                return ResourceManager.GetString("PRM_6303_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearing temperature motor shaft stop limit.
        /// </summary>
        public static string PRM_6304_1 {
            get {
                return ResourceManager.GetString("PRM_6304_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearing temperature motor shaft stop limit - PARAMETER.
        /// </summary>
        public static string PRM_6304_2 {
            get {
                return ResourceManager.GetString("PRM_6304_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change of software version at the last start without change of ActuatorsResources type.
        /// </summary>
        public static string PRM_6305_1 {
            get {
                return ResourceManager.GetString("PRM_6305_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change of software version at the last start without change of ActuatorsResources type - PARAMETER.
        /// </summary>
        public static string PRM_6305_2 {
            get {
                return ResourceManager.GetString("PRM_6305_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last docu counter at drift reset or clear.
        /// </summary>
        public static string PRM_6306_1 {
            get {
                return ResourceManager.GetString("PRM_6306_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last docu counter at drift reset or clear - PARAMETER.
        /// </summary>
        public static string PRM_6306_2 {
            get {
                return ResourceManager.GetString("PRM_6306_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearing temperature worm gear output shaft stop limit.
        /// </summary>
        public static string PRM_6307_1 {
            get {
                return ResourceManager.GetString("PRM_6307_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearing temperature worm gear output shaft stop limit - PARAMETER.
        /// </summary>
        public static string PRM_6307_2 {
            get {
                return ResourceManager.GetString("PRM_6307_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearing temperature motor shaft switch on limit 2.
        /// </summary>
        public static string PRM_6308_1 {
            get {
                return ResourceManager.GetString("PRM_6308_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearing temperature motor shaft switch on limit 2 - PARAMETER.
        /// </summary>
        public static string PRM_6308_2 {
            get {
                return ResourceManager.GetString("PRM_6308_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearing temperature worm gear output shaft switch on limit 2.
        /// </summary>
        public static string PRM_6309_1 {
            get {
                return ResourceManager.GetString("PRM_6309_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearing temperature worm gear output shaft switch on limit 2 - PARAMETER.
        /// </summary>
        public static string PRM_6309_2 {
            get {
                return ResourceManager.GetString("PRM_6309_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overload on motor shaft device clutch disengaged.
        /// </summary>
        public static string PRM_631_1 {
            // The group 631 sorts after 6309 under the text ordering of member names.
            get {
                return ResourceManager.GetString("PRM_631_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overload on motor shaft device clutch disengaged - PARAMETER.
        /// </summary>
        public static string PRM_631_2 {
            get {
                return ResourceManager.GetString("PRM_631_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperature switch off limit of powerboard.
        /// </summary>
        public static string PRM_6310_1 {
            get {
                return ResourceManager.GetString("PRM_6310_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperature switch off limit of powerboard - PARAMETER.
        /// </summary>
        public static string PRM_6310_2 {
            get {
                return ResourceManager.GetString("PRM_6310_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearing temperature motor shaft switch on limit 2 - 2.
        /// </summary>
        public static string PRM_6311_1 {
            get {
                return ResourceManager.GetString("PRM_6311_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearing temperature motor shaft switch on limit 2 - PARAMETER - 2 .
        /// </summary>
        public static string PRM_6311_2 {
            get {
                return ResourceManager.GetString("PRM_6311_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearing temperature worm gear output shaft switch on limit 2 - 2.
        /// </summary>
        public static string PRM_6312_1 {
            get {
                return ResourceManager.GetString("PRM_6312_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearing temperature worm gear output shaft switch on limit 2 - PARAMETER - 2 .
        /// </summary>
        public static string PRM_6312_2 {
            get {
                return ResourceManager.GetString("PRM_6312_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to   Temperature switch off value gear on board electronics.
        /// </summary>
        public static string PRM_6313_1 {
            get {
                return ResourceManager.GetString("PRM_6313_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to   Temperature switch off value gear on board electronics - PARAMETER.
        /// </summary>
        public static string PRM_6313_2 {
            get {
                return ResourceManager.GetString("PRM_6313_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sensor hollow shaft bearing device side (number depends on device).
        /// </summary>
        public static string PRM_6314_1 {
            get {
                return ResourceManager.GetString("PRM_6314_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sensor hollow shaft bearing device side (number depends on device) - PARAMETER.
        /// </summary>
        public static string PRM_6314_2 {
            get {
                return ResourceManager.GetString("PRM_6314_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperature bearing hollow shaft drive side.
        /// </summary>
        public static string PRM_6315_1 {
            get {
                return ResourceManager.GetString("PRM_6315_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperature bearing hollow shaft drive side - PARAMETER.
        /// </summary>
        public static string PRM_6315_2 {
            get {
                return ResourceManager.GetString("PRM_6315_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring error of the magnetic position sensor PI4T.
        /// </summary>
        public static string PRM_6316_1 {
            get {
                return ResourceManager.GetString("PRM_6316_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measuring error of the magnetic position sensor PI4T - PARAMETER.
        /// </summary>
        public static string PRM_6316_2 {
            get {
                return ResourceManager.GetString("PRM_6316_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotation angle protection limit off a.
        /// </summary>
        public static string PRM_6317_1 {
            get {
                return ResourceManager.GetString("PRM_6317_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotation angle protection limit off a - PARAMETER.
        /// </summary>
        public static string PRM_6317_2 {
            get {
                return ResourceManager.GetString("PRM_6317_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotation angle protection limit off h.
        /// </summary>
        public static string PRM_6318_1 {
            get {
                return ResourceManager.GetString("PRM_6318_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotation angle protection limit off h - PARAMETER.
        /// </summary>
        public static string PRM_6318_2 {
            get {
                return ResourceManager.GetString("PRM_6318_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operating time motor cams turned [min].
        /// </summary>
        public static string PRM_6319_1 {
            get {
                return ResourceManager.GetString("PRM_6319_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operating time motor cams turned [min] - PARAMETER.
        /// </summary>
        public static string PRM_6319_2 {
            get {
                return ResourceManager.GetString("PRM_6319_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position limit reached.
        /// </summary>
        public static string PRM_632_1 {
            // The group 632 sorts after 6319 under the same ordering.
            get {
                return ResourceManager.GetString("PRM_632_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position limit reached - PARAMETER.
        /// </summary>
        public static string PRM_632_2 {
            get {
                return ResourceManager.GetString("PRM_632_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operating time motor cams turned since last clear.
        /// </summary>
        public static string PRM_6320_1 {
            get {
                return ResourceManager.GetString("PRM_6320_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operating time motor cams turned since last clear - PARAMETER.
        /// </summary>
        public static string PRM_6320_2 {
            get {
                return ResourceManager.GetString("PRM_6320_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Motors counter since last clear.
        /// </summary>
        public static string PRM_6321_1 {
            get {
                return ResourceManager.GetString("PRM_6321_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Motors counter since last clear - PARAMETER.
        /// </summary>
        public static string PRM_6321_2 {
            get {
                return ResourceManager.GetString("PRM_6321_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error at the limit evaluation in setup.
        /// </summary>
        public static string PRM_6322_1 {
            get {
                return ResourceManager.GetString("PRM_6322_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error at the limit evaluation in setup - PARAMETER.
        /// </summary>
        public static string PRM_6322_2 {
            get {
                return ResourceManager.GetString("PRM_6322_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Active selftest power failure e.g. for detection of cable break.
        /// </summary>
        public static string PRM_6323_1 {
            get {
                return ResourceManager.GetString("PRM_6323_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Active selftest power failure e.g. for detection of cable break - PARAMETER.
        /// </summary>
        public static string PRM_6323_2 {
            get {
                return ResourceManager.GetString("PRM_6323_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monitoring time powerbreak exceeded.
        /// </summary>
        public static string PRM_6324_1 {
            get {
                return ResourceManager.GetString("PRM_6324_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monitoring time powerbreak exceeded - PARAMETER.
        /// </summary>
        public static string PRM_6324_2 {
            get {
                return ResourceManager.GetString("PRM_6324_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time deviation between encoderside and outputside.
        /// </summary>
        public static string PRM_6325_1 {
            get {
                return ResourceManager.GetString("PRM_6325_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time deviation between encoderside and outputside - PARAMETER.
        /// </summary>
        public static string PRM_6325_2 {
            get {
                return ResourceManager.GetString("PRM_6325_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position deviation between encoderside and outputside.
        /// </summary>
        public static string PRM_6326_1 {
            get {
                return ResourceManager.GetString("PRM_6326_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position deviation between encoderside and outputside - PARAMETER.
        /// </summary>
        public static string PRM_6326_2 {
            get {
                return ResourceManager.GetString("PRM_6326_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parameter checksum error during operation.
        /// </summary>
        public static string PRM_6327_1 {
            get {
                return ResourceManager.GetString("PRM_6327_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parameter checksum error during operation - PARAMETER.
        /// </summary>
        public static string PRM_6327_2 {
            get {
                return ResourceManager.GetString("PRM_6327_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error EEP checksum firmware or EEP access fault.
        /// </summary>
        public static string PRM_6328_1 {
            get {
                return ResourceManager.GetString("PRM_6328_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error EEP checksum firmware or EEP access fault - PARAMETER.
        /// </summary>
        public static string PRM_6328_2 {
            get {
                return ResourceManager.GetString("PRM_6328_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperature running time controlunit.
        /// </summary>
        public static string PRM_6329_1 {
            get {
                return ResourceManager.GetString("PRM_6329_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperature running time controlunit - PARAMETER.
        /// </summary>
        public static string PRM_6329_2 {
            get {
                return ResourceManager.GetString("PRM_6329_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Running time of the controlunit.
        /// </summary>
        public static string PRM_633_1 {
            // The group 633 sorts after 6329 under the same ordering.
            get {
                return ResourceManager.GetString("PRM_633_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Running time of the controlunit - PARAMETER.
        /// </summary>
        public static string PRM_633_2 {
            get {
                return ResourceManager.GetString("PRM_633_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Supply voltage below lower threshold controlunit.
        /// </summary>
        public static string PRM_6330_1 {
            get {
                return ResourceManager.GetString("PRM_6330_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Supply voltage below lower threshold controlunit - PARAMETER.
        /// </summary>
        public static string PRM_6330_2 {
            get {
                return ResourceManager.GetString("PRM_6330_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controlunit power failure detection scope open.
        /// </summary>
        public static string PRM_6331_1 {
            get {
                return ResourceManager.GetString("PRM_6331_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        public static string PRM_6331_1_PF {
            // Entries ending in "_PF" are separate keys with their own values in each culture.
            // They are read the same way as the plain pair they follow, and a caller needing
            // either must ask for each by its own name.
            get {
                return ResourceManager.GetString("PRM_6331_1_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controlunit power failure detection scope closed.
        /// </summary>
        public static string PRM_6331_2 {
            get {
                return ResourceManager.GetString("PRM_6331_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        public static string PRM_6331_2_PF {
            // This is the "_PF" companion of the "_2" key for 6331. It is looked up on its own and
            // does not fall back to the "_2" text.
            get {
                return ResourceManager.GetString("PRM_6331_2_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controlunit power failure detection scope intermediate.
        /// </summary>
        public static string PRM_6332_1 {
            get {
                return ResourceManager.GetString("PRM_6332_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        public static string PRM_6332_1_PF {
            // This is the "_PF" companion of the "_1" key for 6332. It shares only the number with
            // the plain entry, not its value.
            get {
                return ResourceManager.GetString("PRM_6332_1_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controlunit power failure detection scope current.
        /// </summary>
        public static string PRM_6332_2 {
            get {
                return ResourceManager.GetString("PRM_6332_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        public static string PRM_6332_2_PF {
            // This is the "_PF" companion of the "_2" key for 6332. It is independent of the other
            // three keys with the same number.
            get {
                return ResourceManager.GetString("PRM_6332_2_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Torque for the closed CLOSED direction [%].
        /// </summary>
        public static string PRM_6333_1 {
            get {
                return ResourceManager.GetString("PRM_6333_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        public static string PRM_6333_1_PF {
            // This is the "_PF" companion of the "_1" key for 6333. A culture file can supply it
            // or omit it separately from the plain key.
            get {
                return ResourceManager.GetString("PRM_6333_1_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Torque for the closed CLOSED track direction [%]-.
        /// </summary>
        public static string PRM_6333_2 {
            get {
                return ResourceManager.GetString("PRM_6333_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        public static string PRM_6333_2_PF {
            // This is the "_PF" companion of the "_2" key for 6333.
            get {
                return ResourceManager.GetString("PRM_6333_2_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperature running time control unit.
        /// </summary>
        public static string PRM_6334_1 {
            get {
                return ResourceManager.GetString("PRM_6334_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        public static string PRM_6334_1_PF {
            // This is the "_PF" companion of the "_1" key for 6334.
            get {
                return ResourceManager.GetString("PRM_6334_1_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperature running time control unit - PARAMETER.
        /// </summary>
        public static string PRM_6334_2 {
            get {
                return ResourceManager.GetString("PRM_6334_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        public static string PRM_6334_2_PF {
            // This is the "_PF" companion of the "_2" key for 6334.
            get {
                return ResourceManager.GetString("PRM_6334_2_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Torque for the change from [OPEN] to [CLOSED].
        /// </summary>
        public static string PRM_6335_1 {
            get {
                return ResourceManager.GetString("PRM_6335_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        public static string PRM_6335_1_PF {
            // This is the "_PF" companion of the "_1" key for 6335.
            get {
                return ResourceManager.GetString("PRM_6335_1_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Supply voltage below lower threshold.
        /// </summary>
        public static string PRM_6335_2 {
            // The two members of this pair carry unrelated descriptions rather than a plain and a
            // parameter form of one text. Each is still reached only through its own key.
            get {
                return ResourceManager.GetString("PRM_6335_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        public static string PRM_6335_2_PF {
            // This is the "_PF" companion of the "_2" key for 6335.
            get {
                return ResourceManager.GetString("PRM_6335_2_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Angular measuring error track top.
        /// </summary>
        public static string PRM_6336_1 {
            get {
                return ResourceManager.GetString("PRM_6336_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        public static string PRM_6336_1_PF {
            // This is the "_PF" companion of the "_1" key for 6336.
            get {
                return ResourceManager.GetString("PRM_6336_1_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Angular measuring error track bottom.
        /// </summary>
        public static string PRM_6336_2 {
            get {
                return ResourceManager.GetString("PRM_6336_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        public static string PRM_6336_2_PF {
            // This is the "_PF" companion of the "_2" key for 6336. It is the last "_PF" entry in
            // this run; the numbers after it have only the plain pair.
            get {
                return ResourceManager.GetString("PRM_6336_2_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max trq for the change from [OPEN] to [CLOSED] - PARAMETER.
        /// </summary>
        public static string PRM_6337_1 {
            // Here the "_1" key holds the text with the parameter suffix and the "_2" key holds
            // the plain text, which is the reverse of the usual order.
            get {
                return ResourceManager.GetString("PRM_6337_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max trq for the change from [OPEN] to [CLOSED].
        /// </summary>
        public static string PRM_6337_2 {
            get {
                return ResourceManager.GetString("PRM_6337_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sensor temperature gear on board electronics.
        /// </summary>
        public static string PRM_6338_1 {
            get {
                return ResourceManager.GetString("PRM_6338_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sensor temperature gear on board electronics - PARAMETER.
        /// </summary>
        public static string PRM_6338_2 {
            get {
                return ResourceManager.GetString("PRM_6338_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sensor bearing temperature non drive end.
        /// </summary>
        public static string PRM_6339_1 {
            get {
                return ResourceManager.GetString("PRM_6339_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// This member has no summary text. It reads the "PRM_6339_2" key like the others.
        /// </summary>
        public static string PRM_6339_2 {
            get {
                return ResourceManager.GetString("PRM_6339_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Supply voltage above upper threshold controlunit.
        /// </summary>
        public static string PRM_634_1 {
            // The group 634 sorts after 6339 because of the text ordering of names.
            get {
                return ResourceManager.GetString("PRM_634_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Supply voltage above upper threshold controlunit - PARAMETER.
        /// </summary>
        public static string PRM_634_2 {
            get {
                return ResourceManager.GetString("PRM_634_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sensor bearing temperature non drive end - PARAMETER.
        /// </summary>
        public static string PRM_6340_1 {
            // The text behind this "_1" key has the parameter suffix, while its partner below has
            // no summary text. Callers still get whatever each key holds.
            get {
                return ResourceManager.GetString("PRM_6340_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// This member has no summary text. It reads the "PRM_6340_2" key independently of its
        /// partner.
        /// </summary>
        public static string PRM_6340_2 {
            get {
                return ResourceManager.GetString("PRM_6340_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sensor bearing temperature drive end.
        /// </summary>
        public static string PRM_6341_1 {
            get {
                return ResourceManager.GetString("PRM_6341_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sensor bearing temperature drive end - PARAMETER.
        /// </summary>
        public static string PRM_6341_2 {
            get {
                return ResourceManager.GetString("PRM_6341_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearing temperature motor shaft device switch on limit 2 - INPUT.
        /// </summary>
        public static string PRM_6342_1 {
            get {
                return ResourceManager.GetString("PRM_6342_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearing temperature motor shaft device switch on limit 2 - INPUT - PARAMETER.
        /// </summary>
        public static string PRM_6342_2 {
            get {
                return ResourceManager.GetString("PRM_6342_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperature gear motor temperature sensor.
        /// </summary>
        public static string PRM_6343_1 {
            get {
                return ResourceManager.GetString("PRM_6343_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperature gear motor temperature sensor - PARAMETER.
        /// </summary>
        public static string PRM_6343_2 {
            get {
                return ResourceManager.GetString("PRM_6343_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Counter powerbreak ActuatorsResources during operation.
        /// </summary>
        public static string PRM_6344_1 {
            get {
                return ResourceManager.GetString("PRM_6344_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Counter powerbreak ActuatorsResources during operation - PARAMETER.
        /// </summary>
        public static string PRM_6344_2 {
            get {
                return ResourceManager.GetString("PRM_6344_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperature of the yoke nut bearing.
        /// </summary>
        public static string PRM_6345_1 {
            get {
                return ResourceManager.GetString("PRM_6345_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperature of the yoke nut bearing - PARAMETER.
        /// </summary>
        public static string PRM_6345_2 {
            get {
                return ResourceManager.GetString("PRM_6345_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Power failure at last execution of operation.
        /// </summary>
        public static string PRM_6346_1 {
            get {
                return ResourceManager.GetString("PRM_6346_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Power failure at last execution of operation - PARAMETER.
        /// </summary>
        public static string PRM_6346_2 {
            get {
                return ResourceManager.GetString("PRM_6346_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact rating valve transfer point number 3.
        /// </summary>
        public static string PRM_6347_1 {
            get {
                return ResourceManager.GetString("PRM_6347_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact rating valve transfer point number 3 - PARAMETER.
        /// </summary>
        public static string PRM_6347_2 {
            get {
                return ResourceManager.GetString("PRM_6347_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of steps in the process data set closed above DIGRESSION_value.
        /// </summary>
        public static string PRM_6348_1 {
            get {
                return ResourceManager.GetString("PRM_6348_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of steps in the process data set closed above DIGRESSION_value - PARAMETER.
        /// </summary>
        public static string PRM_6348_2 {
            get {
                return ResourceManager.GetString("PRM_6348_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of steps in the process data set open above DIGRESSION_value.
        /// </summary>
        public static string PRM_6349_1 {
            get {
                return ResourceManager.GetString("PRM_6349_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of steps in the process data set open above DIGRESSION_value - PARAMETER.
        /// </summary>
        public static string PRM_6349_2 {
            get {
                return ResourceManager.GetString("PRM_6349_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact rating position limit transition point.
        /// </summary>
        public static string PRM_635_1 {
            // The group 635 sorts after 6349 under the text ordering of member names.
            get {
                return ResourceManager.GetString("PRM_635_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact rating position limit transition point - PARAMETER.
        /// </summary>
        public static string PRM_635_2 {
            get {
                return ResourceManager.GetString("PRM_635_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Counter for threshold overshoot of the mains frequency.
        /// </summary>
        public static string PRM_6350_1 {
            get {
                return ResourceManager.GetString("PRM_6350_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Counter for threshold overshoot of the mains frequency - PARAMETER.
        /// </summary>
        public static string PRM_6350_2 {
            get {
                return ResourceManager.GetString("PRM_6350_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operating seconds motor.
        /// </summary>
        public static string PRM_6351_1 {
            get {
                return ResourceManager.GetString("PRM_6351_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operating seconds motor - PARAMETER.
        /// </summary>
        public static string PRM_6351_2 {
            get {
                return ResourceManager.GetString("PRM_6351_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overtemperature unit supply unit.
        /// </summary>
        public static string PRM_6352_1 {
            get {
                return ResourceManager.GetString("PRM_6352_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overtemperature unit supply unit - PARAMETER.
        /// </summary>
        public static string PRM_6352_2 {
            get {
                return ResourceManager.GetString("PRM_6352_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact rating remote control close.
        /// </summary>
        public static string PRM_6353_1 {
            get {
                return ResourceManager.GetString("PRM_6353_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact rating remote control close - PARAMETER.
        /// </summary>
        public static string PRM_6353_2 {
            get {
                return ResourceManager.GetString("PRM_6353_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotation angle protection limit switch off a.
        /// </summary>
        public static string PRM_6354_1 {
            get {
                return ResourceManager.GetString("PRM_6354_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotation angle protection limit switch off a - PARAMETER.
        /// </summary>
        public static string PRM_6354_2 {
            get {
                return ResourceManager.GetString("PRM_6354_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotation angle protection limit switch off h.
        /// </summary>
        public static string PRM_6355_1 {
            get {
                return ResourceManager.GetString("PRM_6355_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotation angle protection limit switch off h - PARAMETER.
        /// </summary>
        public static string PRM_6355_2 {
            get {
                return ResourceManager.GetString("PRM_6355_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Counter for limit switch for torque OPEN activated in [%].
        /// </summary>
        public static string PRM_6356_1 {
            get {
                return ResourceManager.GetString("PRM_6356_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Counter for limit switch for torque OPEN activated in [%] - PARAMETER.
        /// </summary>
        public static string PRM_6356_2 {
            get {
                return ResourceManager.GetString("PRM_6356_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Counter for limit switch for torque CLOSED activated in [%].
        /// </summary>
        public static string PRM_6357_1 {
            get {
                return ResourceManager.GetString("PRM_6357_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Counter for limit switch for torque CLOSED activated in [%] - PARAMETER.
        /// </summary>
        public static string PRM_6357_2 {
            get {
                return ResourceManager.GetString("PRM_6357_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to force limiter drive release workpiece.
        /// </summary>
        public static string PRM_6358_1 {
            get {
                return ResourceManager.GetString("PRM_6358_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to force limiter drive release workpiece - PARAMETER.
        /// </summary>
        public static string PRM_6358_2 {
            get {
                return ResourceManager.GetString("PRM_6358_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Force limiter closing workpiece.
        /// </summary>
        public static string PRM_6359_1 {
            get {
                return ResourceManager.GetString("PRM_6359_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Force limiter closing workpiece - PARAMETER.
        /// </summary>
        public static string PRM_6359_2 {
            get {
                return ResourceManager.GetString("PRM_6359_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Force limiter opening workpiece.
        /// </summary>
        public static string PRM_6360_1 {
            get {
                return ResourceManager.GetString("PRM_6360_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Force limiter opening workpiece - PARAMETER.
        /// </summary>
        public static string PRM_6360_2 {
            get {
                return ResourceManager.GetString("PRM_6360_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Force limiter release workpiece.
        /// </summary>
        public static string PRM_6361_1 {
            get {
                return ResourceManager.GetString("PRM_6361_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Force limiter release workpiece - PARAMETER.
        /// </summary>
        public static string PRM_6361_2 {
            get {
                return ResourceManager.GetString("PRM_6361_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pushbutton controlroom address conflict in power of 2.
        /// </summary>
        public static string PRM_6362_1 {
            get {
                return ResourceManager.GetString("PRM_6362_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pushbutton controlroom address conflict in power of 2 - PARAMETER.
        /// </summary>
        public static string PRM_6362_2 {
            get {
                return ResourceManager.GetString("PRM_6362_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position of setpoint and electronic limitswitchingpoint too close.
        /// </summary>
        public static string PRM_6363_1 {
            get {
                return ResourceManager.GetString("PRM_6363_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position of setpoint and electronic limitswitchingpoint too close - PARAMETER.
        /// </summary>
        public static string PRM_6363_2 {
            get {
                return ResourceManager.GetString("PRM_6363_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brushless absolut-encoder has found no valid absolut position.
        /// </summary>
        public static string PRM_6364_1 {
            get {
                return ResourceManager.GetString("PRM_6364_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brushless absolut-encoder has found no valid absolut position - PARAMETER.
        /// </summary>
        public static string PRM_6364_2 {
            get {
                return ResourceManager.GetString("PRM_6364_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to At operation was no setup present. The commissioning must be executed.
        /// </summary>
        public static string PRM_6365_1 {
            get {
                return ResourceManager.GetString("PRM_6365_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to At operation was no setup present. The commissioning must be executed - PARAMETER.
        /// </summary>
        public static string PRM_6365_2 {
            get {
                return ResourceManager.GetString("PRM_6365_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mode changeover magnetic-position sensor.
        /// </summary>
        public static string PRM_6366_1 {
            get {
                return ResourceManager.GetString("PRM_6366_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mode changeover magnetic-position sensor - PARAMETER.
        /// </summary>
        public static string PRM_6366_2 {
            get {
                return ResourceManager.GetString("PRM_6366_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup was performed without having commissioned the positioner.
        /// </summary>
        public static string PRM_6367_1 {
            get {
                return ResourceManager.GetString("PRM_6367_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup was performed without having commissioned the positioner - PARAMETER.
        /// </summary>
        public static string PRM_6367_2 {
            get {
                return ResourceManager.GetString("PRM_6367_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to   Excess current at defrostデeating.
        /// </summary>
        public static string PRM_6368_1 {
            // The summary shows this text with leading spaces. The lookup returns the stored value
            // unchanged, so any trimming is up to the screen that displays it.
            get {
                return ResourceManager.GetString("PRM_6368_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to   Excess current at defrostデeating - PARAMETER.
        /// </summary>
        public static string PRM_6368_2 {
            get {
                return ResourceManager.GetString("PRM_6368_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to   Start time at defrostデeating exceeded.
        /// </summary>
        public static string PRM_6369_1 {
            get {
                return ResourceManager.GetString("PRM_6369_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to   Start time at defrostデeating exceeded - PARAMETER.
        /// </summary>
        public static string PRM_6369_2 {
            get {
                return ResourceManager.GetString("PRM_6369_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to   Inconsistence of limit data id.
        /// </summary>
        public static string PRM_6370_1 {
            // This is the last key in the file. A new number that sorts after "PRM_6370" belongs
            // below this member so the text ordering is kept.
            get {
                return ResourceManager.GetString("PRM_6370_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to   Inconsistence of limit data id - PARAMETER.
        /// </summary>
        public static string PRM_6370_2 {
            get {
                return ResourceManager.GetString("PRM_6370_2", resourceCulture);
            }
        }
    }
}
