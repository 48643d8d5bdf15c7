namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    public partial class DataObjectTexts {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gear rotation. ähnelt.
        /// </summary>
        public static string TYP_3052_1 {
            get {
                return ResourceManager.GetString("TYP_3052_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Duty class ähnelt.
        /// </summary>
        public static string TYP_3053_1 {
            get {
                return ResourceManager.GetString("TYP_3053_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gear ratio principal drive shaft ähnelt.
        /// </summary>
        public static string TYP_3054_1 {
            get {
                return ResourceManager.GetString("TYP_3054_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die maximum kN ähnelt.
        /// </summary>
        public static string TYP_3055_1 {
            get {
                return ResourceManager.GetString("TYP_3055_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mounting suitable for (output drive type) ähnelt.
        /// </summary>
        public static string TYP_3056_1 {
            get {
                return ResourceManager.GetString("TYP_3056_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Weight (approx.) ähnelt.
        /// </summary>
        public static string TYP_3057_1 {
            get {
                return ResourceManager.GetString("TYP_3057_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Selection and type of position sensing ähnelt.
        /// </summary>
        public static string TYP_3058_1 {
            get {
                return ResourceManager.GetString("TYP_3058_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gear rotation. ähnelt.
        /// </summary>
        public static string TYP_3059_1 {
            get {
                return ResourceManager.GetString("TYP_3059_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Casing ähnelt.
        /// </summary>
        public static string TYP_306_1 {
            get {
                return ResourceManager.GetString("TYP_306_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Duty and performance ähnelt.
        /// </summary>
        public static string TYP_306_2 {
            get {
                return ResourceManager.GetString("TYP_306_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Duty class ähnelt.
        /// </summary>
        public static string TYP_3060_1 {
            get {
                return ResourceManager.GetString("TYP_3060_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gear ratio (output speed: 30 min-1) ähnelt.
        /// </summary>
        public static string TYP_3061_1 {
            get {
                return ResourceManager.GetString("TYP_3061_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maximum torgue kNm ähnelt.
        /// </summary>
        public static string TYP_3062_1 {
            get {
                return ResourceManager.GetString("TYP_3062_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mounting suitable for (output drive type) ähnelt.
        /// </summary>
        public static string TYP_3063_1 {
            get {
                return ResourceManager.GetString("TYP_3063_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Weight (approx) ähnelt.
        /// </summary>
        public static string TYP_3064_1 {
            get {
                return ResourceManager.GetString("TYP_3064_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  ähnelt.
        /// </summary>
        public static string TYP_3065_1 {
            get {
                return ResourceManager.GetString("TYP_3065_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gear ratio principal drive shaft ähnelt.
        /// </summary>
        public static string TYP_3066_1 {
            get {
                return ResourceManager.GetString("TYP_3066_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maximum thrust kN ähnelt.
        /// </summary>
        public static string TYP_3067_1 {
            get {
                return ResourceManager.GetString("TYP_3067_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mounting suitable for (output drive type) ähnelt.
        /// </summary>
        public static string TYP_3068_1 {
            get {
                return ResourceManager.GetString("TYP_3068_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Weight (approx.) ähnelt.
        /// </summary>
        public static string TYP_3069_1 {
            get {
                return ResourceManager.GetString("TYP_3069_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reversing screw (torque seating S1, S2, S3, S4) ähnelt.
        /// </summary>
        public static string TYP_307_1 {
            get {
                return ResourceManager.GetString("TYP_307_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Output ähnelt.
        /// </summary>
        public static string TYP_307_2 {
            get {
                return ResourceManager.GetString("TYP_307_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Selection and type of position sensing ähnelt.
        /// </summary>
        public static string TYP_3070_1 {
            get {
                return ResourceManager.GetString("TYP_3070_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Device Net address ähnelt.
        /// </summary>
        public static string TYP_3071_1 {
            get {
                return ResourceManager.GetString("TYP_3071_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Motor data ähnelt.
        /// </summary>
        public static string TYP_308_1 {
            get {
                return ResourceManager.GetString("TYP_308_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Motor data ähnelt.
        /// </summary>
        public static string TYP_308_2 {
            get {
                return ResourceManager.GetString("TYP_308_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Efficiency ähnelt.
        /// </summary>
        public static string TYP_309_1 {
            get {
                return ResourceManager.GetString("TYP_309_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ex-motor ähnelt.
        /// </summary>
        public static string TYP_310_1 {
            get {
                return ResourceManager.GetString("TYP_310_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Protection tube ähnelt.
        /// </summary>
        public static string TYP_311_1 {
            get {
                return ResourceManager.GetString("TYP_311_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Motor type ähnelt.
        /// </summary>
        public static string TYP_312_1 {
            get {
                return ResourceManager.GetString("TYP_312_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die hood ähnelt.
        /// </summary>
        public static string TYP_313_1 {
            get {
                return ResourceManager.GetString("TYP_313_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die capacitor motor ähnelt.
        /// </summary>
        public static string TYP_314_1 {
            get {
                return ResourceManager.GetString("TYP_314_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die speed selcetion ähnelt.
        /// </summary>
        public static string TYP_315_1 {
            get {
                return ResourceManager.GetString("TYP_315_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die semi-catgrid connector ähnelt.
        /// </summary>
        public static string TYP_316_1 {
            get {
                return ResourceManager.GetString("TYP_316_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Support module ähnelt.
        /// </summary>
        public static string TYP_317_1 {
            get {
                return ResourceManager.GetString("TYP_317_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Casing ähnelt.
        /// </summary>
        public static string TYP_3170_1 {
            get {
                return ResourceManager.GetString("TYP_3170_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Casing ähnelt.
        /// </summary>
        public static string TYP_3171_1 {
            get {
                return ResourceManager.GetString("TYP_3171_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mechanical position indicator ähnelt.
        /// </summary>
        public static string TYP_3172_1 {
            get {
                return ResourceManager.GetString("TYP_3172_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OUT100 - Pakettyp 1 ähnelt.
        /// </summary>
        public static string TYP_3173_1 {
            get {
                return ResourceManager.GetString("TYP_3173_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OUT101 - Pakettyp 2 ähnelt.
        /// </summary>
        public static string TYP_3174_1 {
            get {
                return ResourceManager.GetString("TYP_3174_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OUT102 - Pakettyp 5 ähnelt.
        /// </summary>
        public static string TYP_3175_1 {
            get {
                return ResourceManager.GetString("TYP_3175_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IN100 - Pakettyp 1 ähnelt.
        /// </summary>
        public static string TYP_3176_1 {
            get {
                return ResourceManager.GetString("TYP_3176_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IN101 - Pakettyp 2 ähnelt.
        /// </summary>
        public static string TYP_3177_1 {
            get {
                return ResourceManager.GetString("TYP_3177_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Available/Events ähnelt.
        /// </summary>
        public static string TYP_3179_1 {
            get {
                return ResourceManager.GetString("TYP_3179_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die throttle controller ähnelt.
        /// </summary>
        public static string TYP_318_1 {
            get {
                return ResourceManager.GetString("TYP_318_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Round connector ähnelt.
        /// </summary>
        public static string TYP_3180_1 {
            get {
                return ResourceManager.GetString("TYP_3180_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Connector 2 ähnelt.
        /// </summary>
        public static string TYP_3181_1 {
            get {
                return ResourceManager.GetString("TYP_3181_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Connector 1 ähnelt.
        /// </summary>
        public static string TYP_3182_1 {
            get {
                return ResourceManager.GetString("TYP_3182_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Connector 3 ähnelt.
        /// </summary>
        public static string TYP_3183_1 {
            get {
                return ResourceManager.GetString("TYP_3183_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Connector 4 ähnelt.
        /// </summary>
        public static string TYP_3184_1 {
            get {
                return ResourceManager.GetString("TYP_3184_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die air entry ähnelt.
        /// </summary>
        public static string TYP_3185_1 {
            get {
                return ResourceManager.GetString("TYP_3185_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die display ähnelt.
        /// </summary>
        public static string TYP_3186_1 {
            get {
                return ResourceManager.GetString("TYP_3186_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die position sensing ähnelt.
        /// </summary>
        public static string TYP_3187_1 {
            get {
                return ResourceManager.GetString("TYP_3187_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque positioning ähnelt.
        /// </summary>
        public static string TYP_319_1 {
            get {
                return ResourceManager.GetString("TYP_319_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Encoder high precision potentiometer ähnelt.
        /// </summary>
        public static string TYP_3190_1 {
            get {
                return ResourceManager.GetString("TYP_3190_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Encoder high precision potentiometer ähnelt.
        /// </summary>
        public static string TYP_3190_2 {
            get {
                return ResourceManager.GetString("TYP_3190_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Encoder high precision potentiometer ähnelt.
        /// </summary>
        public static string TYP_3191_1 {
            get {
                return ResourceManager.GetString("TYP_3191_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Contactor Mixed ähnelt.
        /// </summary>
        public static string TYP_3191_2 {
            get {
                return ResourceManager.GetString("TYP_3191_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Encoder single turn measuring principle ähnelt.
        /// </summary>
        public static string TYP_3192_1 {
            get {
                return ResourceManager.GetString("TYP_3192_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Encoder single turn measuring principle ähnelt.
        /// </summary>
        public static string TYP_3192_2 {
            get {
                return ResourceManager.GetString("TYP_3192_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Encoder multiple turn measuring principle ähnelt.
        /// </summary>
        public static string TYP_3193_1 {
            get {
                return ResourceManager.GetString("TYP_3193_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Encoder multiple turn measuring principle ähnelt.
        /// </summary>
        public static string TYP_3193_2 {
            get {
                return ResourceManager.GetString("TYP_3193_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Encoder multiple turn max number of turns ähnelt.
        /// </summary>
        public static string TYP_3194_1 {
            get {
                return ResourceManager.GetString("TYP_3194_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Encoder multiple turn max number of turns ähnelt.
        /// </summary>
        public static string TYP_3194_2 {
            get {
                return ResourceManager.GetString("TYP_3194_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque switching device ähnelt.
        /// </summary>
        public static string TYP_3195_1 {
            get {
                return ResourceManager.GetString("TYP_3195_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque switching device ähnelt.
        /// </summary>
        public static string TYP_3195_2 {
            get {
                return ResourceManager.GetString("TYP_3195_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T5N ähnelt.
        /// </summary>
        public static string TYP_3196_1 {
            get {
                return ResourceManager.GetString("TYP_3196_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T5N ähnelt.
        /// </summary>
        public static string TYP_3196_2 {
            get {
                return ResourceManager.GetString("TYP_3196_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T7N ähnelt.
        /// </summary>
        public static string TYP_3197_1 {
            get {
                return ResourceManager.GetString("TYP_3197_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T7N ähnelt.
        /// </summary>
        public static string TYP_3197_2 {
            get {
                return ResourceManager.GetString("TYP_3197_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T8N ähnelt.
        /// </summary>
        public static string TYP_3198_1 {
            get {
                return ResourceManager.GetString("TYP_3198_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T8N ähnelt.
        /// </summary>
        public static string TYP_3198_2 {
            get {
                return ResourceManager.GetString("TYP_3198_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T9N ähnelt.
        /// </summary>
        public static string TYP_3199_1 {
            get {
                return ResourceManager.GetString("TYP_3199_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T9N ähnelt.
        /// </summary>
        public static string TYP_3199_2 {
            get {
                return ResourceManager.GetString("TYP_3199_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Slip clutch ähnelt.
        /// </summary>
        public static string TYP_320_1 {
            get {
                return ResourceManager.GetString("TYP_320_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T10N ähnelt.
        /// </summary>
        public static string TYP_3200_1 {
            get {
                return ResourceManager.GetString("TYP_3200_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T10N ähnelt.
        /// </summary>
        public static string TYP_3200_2 {
            get {
                return ResourceManager.GetString("TYP_3200_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T5G ähnelt.
        /// </summary>
        public static string TYP_3201_1 {
            get {
                return ResourceManager.GetString("TYP_3201_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T5G ähnelt.
        /// </summary>
        public static string TYP_3201_2 {
            get {
                return ResourceManager.GetString("TYP_3201_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T6G ähnelt.
        /// </summary>
        public static string TYP_3202_1 {
            get {
                return ResourceManager.GetString("TYP_3202_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T6G ähnelt.
        /// </summary>
        public static string TYP_3202_2 {
            get {
                return ResourceManager.GetString("TYP_3202_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T8G ähnelt.
        /// </summary>
        public static string TYP_3203_1 {
            get {
                return ResourceManager.GetString("TYP_3203_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T8G ähnelt.
        /// </summary>
        public static string TYP_3203_2 {
            get {
                return ResourceManager.GetString("TYP_3203_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T9G ähnelt.
        /// </summary>
        public static string TYP_3204_1 {
            get {
                return ResourceManager.GetString("TYP_3204_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T9G ähnelt.
        /// </summary>
        public static string TYP_3204_2 {
            get {
                return ResourceManager.GetString("TYP_3204_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T10G ähnelt.
        /// </summary>
        public static string TYP_3205_1 {
            get {
                return ResourceManager.GetString("TYP_3205_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T10G ähnelt.
        /// </summary>
        public static string TYP_3205_2 {
            get {
                return ResourceManager.GetString("TYP_3205_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T12G ähnelt.
        /// </summary>
        public static string TYP_3206_1 {
            get {
                return ResourceManager.GetString("TYP_3206_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T12G ähnelt.
        /// </summary>
        public static string TYP_3206_2 {
            get {
                return ResourceManager.GetString("TYP_3206_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T14G ähnelt.
        /// </summary>
        public static string TYP_3207_1 {
            get {
                return ResourceManager.GetString("TYP_3207_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T14G ähnelt.
        /// </summary>
        public static string TYP_3207_2 {
            get {
                return ResourceManager.GetString("TYP_3207_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T16G ähnelt.
        /// </summary>
        public static string TYP_3208_1 {
            get {
                return ResourceManager.GetString("TYP_3208_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T16G ähnelt.
        /// </summary>
        public static string TYP_3208_2 {
            get {
                return ResourceManager.GetString("TYP_3208_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T17G ähnelt.
        /// </summary>
        public static string TYP_3209_1 {
            get {
                return ResourceManager.GetString("TYP_3209_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T17G ähnelt.
        /// </summary>
        public static string TYP_3209_2 {
            get {
                return ResourceManager.GetString("TYP_3209_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T18G ähnelt.
        /// </summary>
        public static string TYP_3210_1 {
            get {
                return ResourceManager.GetString("TYP_3210_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T18G ähnelt.
        /// </summary>
        public static string TYP_3210_2 {
            get {
                return ResourceManager.GetString("TYP_3210_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T20G ähnelt.
        /// </summary>
        public static string TYP_3211_1 {
            get {
                return ResourceManager.GetString("TYP_3211_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T20G ähnelt.
        /// </summary>
        public static string TYP_3211_2 {
            get {
                return ResourceManager.GetString("TYP_3211_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T25G ähnelt.
        /// </summary>
        public static string TYP_3212_1 {
            get {
                return ResourceManager.GetString("TYP_3212_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T25G ähnelt.
        /// </summary>
        public static string TYP_3212_2 {
            get {
                return ResourceManager.GetString("TYP_3212_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T30G ähnelt.
        /// </summary>
        public static string TYP_3213_1 {
            get {
                return ResourceManager.GetString("TYP_3213_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T30G ähnelt.
        /// </summary>
        public static string TYP_3213_2 {
            get {
                return ResourceManager.GetString("TYP_3213_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T35G ähnelt.
        /// </summary>
        public static string TYP_3214_1 {
            get {
                return ResourceManager.GetString("TYP_3214_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T35G ähnelt.
        /// </summary>
        public static string TYP_3214_2 {
            get {
                return ResourceManager.GetString("TYP_3214_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T40G ähnelt.
        /// </summary>
        public static string TYP_3215_1 {
            get {
                return ResourceManager.GetString("TYP_3215_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T40G ähnelt.
        /// </summary>
        public static string TYP_3215_2 {
            get {
                return ResourceManager.GetString("TYP_3215_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T10G-15G ähnelt.
        /// </summary>
        public static string TYP_3216_1 {
            get {
                return ResourceManager.GetString("TYP_3216_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque/thrust range T10G-15G ähnelt.
        /// </summary>
        public static string TYP_3216_2 {
            get {
                return ResourceManager.GetString("TYP_3216_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reduction gear ähnelt.
        /// </summary>
        public static string TYP_3217_1 {
            get {
                return ResourceManager.GetString("TYP_3217_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pakettyp 1 ähnelt.
        /// </summary>
        public static string TYP_3218_1 {
            get {
                return ResourceManager.GetString("TYP_3218_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pakettyp 2 ähnelt.
        /// </summary>
        public static string TYP_3219_1 {
            get {
                return ResourceManager.GetString("TYP_3219_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pakettyp 5 ähnelt.
        /// </summary>
        public static string TYP_3220_1 {
            get {
                return ResourceManager.GetString("TYP_3220_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Conduit entry M20x1,5 ähnelt.
        /// </summary>
        public static string TYP_3221_1 {
            get {
                return ResourceManager.GetString("TYP_3221_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die conduit entry M25x1.5 ähnelt.
        /// </summary>
        public static string TYP_3223_1 {
            get {
                return ResourceManager.GetString("TYP_3223_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die handwheel ähnelt.
        /// </summary>
        public static string TYP_3224_1 {
            get {
                return ResourceManager.GetString("TYP_3224_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die reversing screw (torque seating in CLOSED direction) ähnelt.
        /// </summary>
        public static string TYP_3225_1 {
            get {
                return ResourceManager.GetString("TYP_3225_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque seating in CLOSED direction ähnelt.
        /// </summary>
        public static string TYP_3226_1 {
            get {
                return ResourceManager.GetString("TYP_3226_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die cover ähnelt.
        /// </summary>
        public static string TYP_3227_1 {
            get {
                return ResourceManager.GetString("TYP_3227_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die rotor ähnelt.
        /// </summary>
        public static string TYP_3228_1 {
            get {
                return ResourceManager.GetString("TYP_3228_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Profibus DP-V0 ähnelt.
        /// </summary>
        public static string TYP_3229_1 {
            get {
                return ResourceManager.GetString("TYP_3229_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gear oil filling ähnelt.
        /// </summary>
        public static string TYP_323_1 {
            get {
                return ResourceManager.GetString("TYP_323_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gear oil filling ähnelt.
        /// </summary>
        public static string TYP_323_2 {
            get {
                return ResourceManager.GetString("TYP_323_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Profibus DP-V1 ähnelt.
        /// </summary>
        public static string TYP_3230_1 {
            get {
                return ResourceManager.GetString("TYP_3230_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Profibus DP-V1 C1 ähnelt.
        /// </summary>
        public static string TYP_3231_1 {
            get {
                return ResourceManager.GetString("TYP_3231_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Profibus DP-V1 C2 ähnelt.
        /// </summary>
        public static string TYP_3232_1 {
            get {
                return ResourceManager.GetString("TYP_3232_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Profibus DP-V2 ähnelt.
        /// </summary>
        public static string TYP_3233_1 {
            get {
                return ResourceManager.GetString("TYP_3233_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Profibus DP-V2 C1 ähnelt.
        /// </summary>
        public static string TYP_3234_1 {
            get {
                return ResourceManager.GetString("TYP_3234_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Profibus DP-V2 C2 ähnelt.
        /// </summary>
        public static string TYP_3235_1 {
            get {
                return ResourceManager.GetString("TYP_3235_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Profitnet ähnelt.
        /// </summary>
        public static string TYP_3236_1 {
            get {
                return ResourceManager.GetString("TYP_3236_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Modbus RTU ähnelt.
        /// </summary>
        public static string TYP_3237_1 {
            get {
                return ResourceManager.GetString("TYP_3237_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die fieldbus ähnelt.
        /// </summary>
        public static string TYP_3238_1 {
            get {
                return ResourceManager.GetString("TYP_3238_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fieldbus ähnelt.
        /// </summary>
        public static string TYP_3239_1 {
            get {
                return ResourceManager.GetString("TYP_3239_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Open loop ähnelt.
        /// </summary>
        public static string TYP_3240_1 {
            get {
                return ResourceManager.GetString("TYP_3240_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OUT101-102-106-107 - Ausgangsbaugruppen Standard (AMES) ähnelt.
        /// </summary>
        public static string TYP_3241_1 {
            get {
                return ResourceManager.GetString("TYP_3241_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OUT101-102-106-107 - Ausgangsbaugruppe Standard (AMES) ähnelt.
        /// </summary>
        public static string TYP_3242_1 {
            get {
                return ResourceManager.GetString("TYP_3242_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OUT106-107 - Open-Loop (Grundfunktionen aktiv!) ähnelt.
        /// </summary>
        public static string TYP_3243_1 {
            get {
                return ResourceManager.GetString("TYP_3243_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OUT102 - Device Net ähnelt.
        /// </summary>
        public static string TYP_3244_1 {
            get {
                return ResourceManager.GetString("TYP_3244_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OUT102 - Device Profibus ähnelt.
        /// </summary>
        public static string TYP_3245_1 {
            get {
                return ResourceManager.GetString("TYP_3245_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 101-102-106-107 - Eingangsbaugruppe Standard (AMES) + ext.Analog ähnelt.
        /// </summary>
        public static string TYP_3246_1 {
            get {
                return ResourceManager.GetString("TYP_3246_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 101-102-106-107 - Eingangsbaugruppe Standard (AMES) ähnelt.
        /// </summary>
        public static string TYP_3247_1 {
            get {
                return ResourceManager.GetString("TYP_3247_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Position sensing ähnelt.
        /// </summary>
        public static string TYP_3248_1 {
            get {
                return ResourceManager.GetString("TYP_3248_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IN101 ändk - extend.Analog ähnelt.
        /// </summary>
        public static string TYP_3249_1 {
            get {
                return ResourceManager.GetString("TYP_3249_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Profibus ähnelt.
        /// </summary>
        public static string TYP_325_1 {
            get {
                return ResourceManager.GetString("TYP_325_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Profibus ähnelt.
        /// </summary>
        public static string TYP_325_2 {
            get {
                return ResourceManager.GetString("TYP_325_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 101-102-106-107 - Input Profibus ähnelt.
        /// </summary>
        public static string TYP_3250_1 {
            get {
                return ResourceManager.GetString("TYP_3250_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Relay 2 ähnelt.
        /// </summary>
        public static string TYP_3251_1 {
            get {
                return ResourceManager.GetString("TYP_3251_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Relay 1 ähnelt.
        /// </summary>
        public static string TYP_3252_1 {
            get {
                return ResourceManager.GetString("TYP_3252_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pakettyp 3 ähnelt.
        /// </summary>
        public static string TYP_3253_1 {
            get {
                return ResourceManager.GetString("TYP_3253_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pakettyp 4 ähnelt.
        /// </summary>
        public static string TYP_3254_1 {
            get {
                return ResourceManager.GetString("TYP_3254_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pakettyp 6 ähnelt.
        /// </summary>
        public static string TYP_3256_1 {
            get {
                return ResourceManager.GetString("TYP_3256_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Connector 2 CLOSED-CLOSED ähnelt.
        /// </summary>
        public static string TYP_3257_1 {
            get {
                return ResourceManager.GetString("TYP_3257_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die interface adapter ähnelt.
        /// </summary>
        public static string TYP_3258_1 {
            get {
                return ResourceManager.GetString("TYP_3258_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Relay 3 ähnelt.
        /// </summary>
        public static string TYP_3259_1 {
            get {
                return ResourceManager.GetString("TYP_3259_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Electrical connection ähnelt.
        /// </summary>
        public static string TYP_326_1 {
            get {
                return ResourceManager.GetString("TYP_326_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Local control ähnelt.
        /// </summary>
        public static string TYP_326_2 {
            get {
                return ResourceManager.GetString("TYP_326_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Relay 4 ähnelt.
        /// </summary>
        public static string TYP_3260_1 {
            get {
                return ResourceManager.GetString("TYP_3260_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die End switch contact PS2 ähnelt.
        /// </summary>
        public static string TYP_3261_1 {
            get {
                return ResourceManager.GetString("TYP_3261_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Connector 1 CLOSED-CLOSED ähnelt.
        /// </summary>
        public static string TYP_3262_1 {
            get {
                return ResourceManager.GetString("TYP_3262_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Encoder time-contolled Polycoder ähnelt.
        /// </summary>
        public static string TYP_3263_1 {
            get {
                return ResourceManager.GetString("TYP_3263_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Encoder absoloute multi-turn essi ähnelt.
        /// </summary>
        public static string TYP_3264_1 {
            get {
                return ResourceManager.GetString("TYP_3264_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Switch pack ähnelt.
        /// </summary>
        public static string TYP_3265_1 {
            get {
                return ResourceManager.GetString("TYP_3265_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Relay 6 ähnelt.
        /// </summary>
        public static string TYP_3266_1 {
            get {
                return ResourceManager.GetString("TYP_3266_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Relay 5 ähnelt.
        /// </summary>
        public static string TYP_3267_1 {
            get {
                return ResourceManager.GetString("TYP_3267_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Encoder absoloute multiturn essi mit 24 Drehungen ähnelt.
        /// </summary>
        public static string TYP_3268_1 {
            get {
                return ResourceManager.GetString("TYP_3268_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Encoder absoloute multiturn essi mit max 512 Drehungen ähnelt.
        /// </summary>
        public static string TYP_3269_1 {
            get {
                return ResourceManager.GetString("TYP_3269_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Electrical connection ähnelt.
        /// </summary>
        public static string TYP_327_1 {
            get {
                return ResourceManager.GetString("TYP_327_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Remote control ähnelt.
        /// </summary>
        public static string TYP_327_2 {
            get {
                return ResourceManager.GetString("TYP_327_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die End switch contact PS1 ähnelt.
        /// </summary>
        public static string TYP_3270_1 {
            get {
                return ResourceManager.GetString("TYP_3270_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Relay 7 ähnelt.
        /// </summary>
        public static string TYP_3271_1 {
            get {
                return ResourceManager.GetString("TYP_3271_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Connector 1 ähnelt.
        /// </summary>
        public static string TYP_3272_1 {
            get {
                return ResourceManager.GetString("TYP_3272_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Deactive ähnelt.
        /// </summary>
        public static string TYP_3273_1 {
            get {
                return ResourceManager.GetString("TYP_3273_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die star-delta ähnelt.
        /// </summary>
        public static string TYP_3274_1 {
            get {
                return ResourceManager.GetString("TYP_3274_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die motor direct ähnelt.
        /// </summary>
        public static string TYP_3275_1 {
            get {
                return ResourceManager.GetString("TYP_3275_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Forward and reverse ähnelt.
        /// </summary>
        public static string TYP_3276_1 {
            get {
                return ResourceManager.GetString("TYP_3276_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Forward and reverse with PWM converter ähnelt.
        /// </summary>
        public static string TYP_3277_1 {
            get {
                return ResourceManager.GetString("TYP_3277_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Forward and reverse with analog converter ähnelt.
        /// </summary>
        public static string TYP_3278_1 {
            get {
                return ResourceManager.GetString("TYP_3278_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Connector 2 ähnelt.
        /// </summary>
        public static string TYP_3279_1 {
            get {
                return ResourceManager.GetString("TYP_3279_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Connector 3 ähnelt.
        /// </summary>
        public static string TYP_3280_1 {
            get {
                return ResourceManager.GetString("TYP_3280_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Connector 4 ähnelt.
        /// </summary>
        public static string TYP_3281_1 {
            get {
                return ResourceManager.GetString("TYP_3281_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Connector 5 ähnelt.
        /// </summary>
        public static string TYP_3282_1 {
            get {
                return ResourceManager.GetString("TYP_3282_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Connector 6 ähnelt.
        /// </summary>
        public static string TYP_3283_1 {
            get {
                return ResourceManager.GetString("TYP_3283_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die motor protection ähnelt.
        /// </summary>
        public static string TYP_3284_1 {
            get {
                return ResourceManager.GetString("TYP_3284_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Proximity Switch without contact  24 VDC, PNP ähnelt.
        /// </summary>
        public static string TYP_3285_1 {
            get {
                return ResourceManager.GetString("TYP_3285_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die operation term ähnelt.
        /// </summary>
        public static string TYP_3286_1 {
            get {
                return ResourceManager.GetString("TYP_3286_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die handwheel direction ähnelt.
        /// </summary>
        public static string TYP_3287_1 {
            get {
                return ResourceManager.GetString("TYP_3287_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Run time, valve mast (approx. 90° ± 30°) ähnelt.
        /// </summary>
        public static string TYP_3289_1 {
            get {
                return ResourceManager.GetString("TYP_3289_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mounting suitable for (Option) ähnelt.
        /// </summary>
        public static string TYP_3290_1 {
            get {
                return ResourceManager.GetString("TYP_3290_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Weight (approx.) ähnelt.
        /// </summary>
        public static string TYP_3291_1 {
            get {
                return ResourceManager.GetString("TYP_3291_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maximum ratio ähnelt.
        /// </summary>
        public static string TYP_3292_1 {
            get {
                return ResourceManager.GetString("TYP_3292_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Input speed of principal input shaft ähnelt.
        /// </summary>
        public static string TYP_3293_1 {
            get {
                return ResourceManager.GetString("TYP_3293_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque spring package by switching path ähnelt.
        /// </summary>
        public static string TYP_3294_1 {
            get {
                return ResourceManager.GetString("TYP_3294_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Torque spring package by switching torque ähnelt.
        /// </summary>
        public static string TYP_3295_1 {
            get {
                return ResourceManager.GetString("TYP_3295_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Input drive speed max ähnelt.
        /// </summary>
        public static string TYP_3296_1 {
            get {
                return ResourceManager.GetString("TYP_3296_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Number of turns of actuator output drive to OPEN-CLOSE-OPEN ähnelt.
        /// </summary>
        public static string TYP_3297_1 {
            get {
                return ResourceManager.GetString("TYP_3297_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gear ratio (output speed: 6.3...100.8 min-1) ähnelt.
        /// </summary>
        public static string TYP_3298_1 {
            get {
                return ResourceManager.GetString("TYP_3298_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Acoustic emission ähnelt.
        /// </summary>
        public static string TYP_3299_1 {
            get {
                return ResourceManager.GetString("TYP_3299_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die cover IP 68-10 m water, 72 h ähnelt.
        /// </summary>
        public static string TYP_3300_1 {
            get {
                return ResourceManager.GetString("TYP_3300_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Basic version (-/-) ähnelt.
        /// </summary>
        public static string TYP_3301_1 {
            get {
                return ResourceManager.GetString("TYP_3301_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Motor interlock persent ähnelt.
        /// </summary>
        public static string TYP_3302_1 {
            get {
                return ResourceManager.GetString("TYP_3302_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MPI protocol ähnelt.
        /// </summary>
        public static string TYP_3303_1 {
            get {
                return ResourceManager.GetString("TYP_3303_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Profibus DP-V0 (AMES) ähnelt.
        /// </summary>
        public static string TYP_3304_1 {
            get {
                return ResourceManager.GetString("TYP_3304_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Profibus DP-V1 class 1 ähnelt.
        /// </summary>
        public static string TYP_3305_1 {
            get {
                return ResourceManager.GetString("TYP_3305_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Profibus DP-V1 class 2 ähnelt.
        /// </summary>
        public static string TYP_3306_1 {
            get {
                return ResourceManager.GetString("TYP_3306_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Profibus DP-V2 class 1 ähnelt.
        /// </summary>
        public static string TYP_3307_1 {
            get {
                return ResourceManager.GetString("TYP_3307_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Profibus DP-V2 class 2 ähnelt.
        /// </summary>
        public static string TYP_3308_1 {
            get {
                return ResourceManager.GetString("TYP_3308_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die stainless steel, (semi) catgrid well ähnelt.
        /// </summary>
        public static string TYP_3309_1 {
            get {
                return ResourceManager.GetString("TYP_3309_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die soldered plug 20 pole 7,5 A ähnelt.
        /// </summary>
        public static string TYP_3310_1 {
            get {
                return ResourceManager.GetString("TYP_3310_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die plug-in connector 20 pole ähnelt.
        /// </summary>
        public static string TYP_3311_1 {
            get {
                return ResourceManager.GetString("TYP_3311_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die soldered Ethernet (RJ45) ähnelt.
        /// </summary>
        public static string TYP_3312_1 {
            get {
                return ResourceManager.GetString("TYP_3312_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die soldered Ethernet (M12) ähnelt.
        /// </summary>
        public static string TYP_3313_1 {
            get {
                return ResourceManager.GetString("TYP_3313_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ethernet pigtail (M12) ähnelt.
        /// </summary>
        public static string TYP_3314_1 {
            get {
                return ResourceManager.GetString("TYP_3314_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die soldered ethernet (PG M20x1.5) ähnelt.
        /// </summary>
        public static string TYP_3315_1 {
            get {
                return ResourceManager.GetString("TYP_3315_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die nickel plated ähnelt.
        /// </summary>
        public static string TYP_3316_1 {
            get {
                return ResourceManager.GetString("TYP_3316_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die nickel plated ähnelt.
        /// </summary>
        public static string TYP_3317_1 {
            get {
                return ResourceManager.GetString("TYP_3317_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die severe anti-corrosive paint ähnelt.
        /// </summary>
        public static string TYP_3318_1 {
            get {
                return ResourceManager.GetString("TYP_3318_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IN102 spezial (Canopen) ähnelt.
        /// </summary>
        public static string TYP_3319_1 {
            get {
                return ResourceManager.GetString("TYP_3319_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Output speed: 6.3 min-1 ähnelt.
        /// </summary>
        public static string TYP_332_1 {
            get {
                return ResourceManager.GetString("TYP_332_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PF ähnelt.
        /// </summary>
        public static string TYP_332_1_PF {
            get {
                return ResourceManager.GetString("TYP_332_1_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die TR ähnelt.
        /// </summary>
        public static string TYP_332_1_TR {
            get {
                return ResourceManager.GetString("TYP_332_1_TR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Liste order executions ähnelt.
        /// </summary>
        public static string TYP_332_2 {
            get {
                return ResourceManager.GetString("TYP_332_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PF ähnelt.
        /// </summary>
        public static string TYP_332_2_PF {
            get {
                return ResourceManager.GetString("TYP_332_2_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die TR ähnelt.
        /// </summary>
        public static string TYP_332_2_TR {
            get {
                return ResourceManager.GetString("TYP_332_2_TR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OUT102 - Canopen ähnelt.
        /// </summary>
        public static string TYP_3320_1 {
            get {
                return ResourceManager.GetString("TYP_3320_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Special type ähnelt.
        /// </summary>
        public static string TYP_3322_1 {
            get {
                return ResourceManager.GetString("TYP_3322_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CANOpen ähnelt.
        /// </summary>
        public static string TYP_3323_1 {
            get {
                return ResourceManager.GetString("TYP_3323_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 101-102-106-107 - Ausgangsbaugruppen Standard (AMES) + ext.Analog ähnelt.
        /// </summary>
        public static string TYP_3324_1 {
            get {
                return ResourceManager.GetString("TYP_3324_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 101-102-106-107 - Ausgangsbaugruppe Standard (AMES) + ext.Analog ähnelt.
        /// </summary>
        public static string TYP_3325_1 {
            get {
                return ResourceManager.GetString("TYP_3325_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IN102 ändk - extend.Analog ähnelt.
        /// </summary>
        public static string TYP_3326_1 {
            get {
                return ResourceManager.GetString("TYP_3326_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ethernet Powerlink EPL V2 ähnelt.
        /// </summary>
        public static string TYP_3327_1 {
            get {
                return ResourceManager.GetString("TYP_3327_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Input Ethernet Powerlink ähnelt.
        /// </summary>
        public static string TYP_3328_1 {
            get {
                return ResourceManager.GetString("TYP_3328_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die soldered M12, 8 pole, A-Codiert ähnelt.
        /// </summary>
        public static string TYP_3329_1 {
            get {
                return ResourceManager.GetString("TYP_3329_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gear ratio (output speed: 8.8 min-1) ähnelt.
        /// </summary>
        public static string TYP_333_1 {
            get {
                return ResourceManager.GetString("TYP_333_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PF ähnelt.
        /// </summary>
        public static string TYP_333_1_PF {
            get {
                return ResourceManager.GetString("TYP_333_1_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die TR ähnelt.
        /// </summary>
        public static string TYP_333_1_TR {
            get {
                return ResourceManager.GetString("TYP_333_1_TR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mounting position ähnelt.
        /// </summary>
        public static string TYP_333_2 {
            get {
                return ResourceManager.GetString("TYP_333_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PF ähnelt.
        /// </summary>
        public static string TYP_333_2_PF {
            get {
                return ResourceManager.GetString("TYP_333_2_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die TR ähnelt.
        /// </summary>
        public static string TYP_333_2_TR {
            get {
                return ResourceManager.GetString("TYP_333_2_TR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die T10G-T15G, B2-B3 ähnelt.
        /// </summary>
        public static string TYP_3330_1 {
            get {
                return ResourceManager.GetString("TYP_3330_1", resourceCulture);
            }
        }
    }
}
