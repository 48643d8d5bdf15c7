namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    using System;
    
    
    public partial class DataObjectTexts {
        
        /// <summary>
        ///   Looks up a localized string similar to Wartungstechniker.
        /// </summary>
        public static string PRM_5537_2 {
            get {
                return ResourceManager.GetString("PRM_5537_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID Einstellung.
        /// </summary>
        public static string PRM_5538_1 {
            get {
                return ResourceManager.GetString("PRM_5538_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Id setting.
        /// </summary>
        public static string PRM_5538_2 {
            get {
                return ResourceManager.GetString("PRM_5538_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GSD-Datei 1.
        /// </summary>
        public static string PRM_5539_1 {
            get {
                return ResourceManager.GetString("PRM_5539_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GSD-File 1.
        /// </summary>
        public static string PRM_5539_2 {
            get {
                return ResourceManager.GetString("PRM_5539_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GSD-Datei 2.
        /// </summary>
        public static string PRM_5540_1 {
            get {
                return ResourceManager.GetString("PRM_5540_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GSD-File 2.
        /// </summary>
        public static string PRM_5540_2 {
            get {
                return ResourceManager.GetString("PRM_5540_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kommunikations-INI-Datei für AnyBUS-M.
        /// </summary>
        public static string PRM_5541_1 {
            get {
                return ResourceManager.GetString("PRM_5541_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Communication INI file for AnyBUS-M.
        /// </summary>
        public static string PRM_5541_2 {
            get {
                return ResourceManager.GetString("PRM_5541_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erster Wert.
        /// </summary>
        public static string PRM_5542_1 {
            get {
                return ResourceManager.GetString("PRM_5542_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erster Wert.
        /// </summary>
        public static string PRM_5542_1_PF {
            get {
                return ResourceManager.GetString("PRM_5542_1_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First value.
        /// </summary>
        public static string PRM_5542_2 {
            get {
                return ResourceManager.GetString("PRM_5542_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First value.
        /// </summary>
        public static string PRM_5542_2_PF {
            get {
                return ResourceManager.GetString("PRM_5542_2_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zweiter Wert.
        /// </summary>
        public static string PRM_5543_1 {
            get {
                return ResourceManager.GetString("PRM_5543_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zweiter Wert.
        /// </summary>
        public static string PRM_5543_1_PF {
            get {
                return ResourceManager.GetString("PRM_5543_1_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Second value.
        /// </summary>
        public static string PRM_5543_2 {
            get {
                return ResourceManager.GetString("PRM_5543_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Second value.
        /// </summary>
        public static string PRM_5543_2_PF {
            get {
                return ResourceManager.GetString("PRM_5543_2_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dritter Wert.
        /// </summary>
        public static string PRM_5544_1 {
            get {
                return ResourceManager.GetString("PRM_5544_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dritter Wert.
        /// </summary>
        public static string PRM_5544_1_PF {
            get {
                return ResourceManager.GetString("PRM_5544_1_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Third value.
        /// </summary>
        public static string PRM_5544_2 {
            get {
                return ResourceManager.GetString("PRM_5544_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Third value.
        /// </summary>
        public static string PRM_5544_2_PF {
            get {
                return ResourceManager.GetString("PRM_5544_2_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vierter Wert.
        /// </summary>
        public static string PRM_5545_1 {
            get {
                return ResourceManager.GetString("PRM_5545_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vierter Wert.
        /// </summary>
        public static string PRM_5545_1_PF {
            get {
                return ResourceManager.GetString("PRM_5545_1_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fourth value.
        /// </summary>
        public static string PRM_5545_2 {
            get {
                return ResourceManager.GetString("PRM_5545_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fourth value.
        /// </summary>
        public static string PRM_5545_2_PF {
            get {
                return ResourceManager.GetString("PRM_5545_2_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fünfter Wert.
        /// </summary>
        public static string PRM_5546_1 {
            get {
                return ResourceManager.GetString("PRM_5546_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fünfter Wert.
        /// </summary>
        public static string PRM_5546_1_PF {
            get {
                return ResourceManager.GetString("PRM_5546_1_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fifth value.
        /// </summary>
        public static string PRM_5546_2 {
            get {
                return ResourceManager.GetString("PRM_5546_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fifth value.
        /// </summary>
        public static string PRM_5546_2_PF {
            get {
                return ResourceManager.GetString("PRM_5546_2_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sechster Wert.
        /// </summary>
        public static string PRM_5547_1 {
            get {
                return ResourceManager.GetString("PRM_5547_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sechster Wert.
        /// </summary>
        public static string PRM_5547_1_PF {
            get {
                return ResourceManager.GetString("PRM_5547_1_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sixth value.
        /// </summary>
        public static string PRM_5547_2 {
            get {
                return ResourceManager.GetString("PRM_5547_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sixth value.
        /// </summary>
        public static string PRM_5547_2_PF {
            get {
                return ResourceManager.GetString("PRM_5547_2_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Siebter Wert.
        /// </summary>
        public static string PRM_5548_1 {
            get {
                return ResourceManager.GetString("PRM_5548_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Siebter Wert.
        /// </summary>
        public static string PRM_5548_1_PF {
            get {
                return ResourceManager.GetString("PRM_5548_1_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seventh value.
        /// </summary>
        public static string PRM_5548_2 {
            get {
                return ResourceManager.GetString("PRM_5548_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seventh value.
        /// </summary>
        public static string PRM_5548_2_PF {
            get {
                return ResourceManager.GetString("PRM_5548_2_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Achter Wert.
        /// </summary>
        public static string PRM_5549_1 {
            get {
                return ResourceManager.GetString("PRM_5549_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Achter Wert.
        /// </summary>
        public static string PRM_5549_1_PF {
            get {
                return ResourceManager.GetString("PRM_5549_1_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eighth value.
        /// </summary>
        public static string PRM_5549_2 {
            get {
                return ResourceManager.GetString("PRM_5549_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eighth value.
        /// </summary>
        public static string PRM_5549_2_PF {
            get {
                return ResourceManager.GetString("PRM_5549_2_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Neunter Wert.
        /// </summary>
        public static string PRM_5550_1 {
            get {
                return ResourceManager.GetString("PRM_5550_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Neunter Wert.
        /// </summary>
        public static string PRM_5550_1_PF {
            get {
                return ResourceManager.GetString("PRM_5550_1_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ninth value.
        /// </summary>
        public static string PRM_5550_2 {
            get {
                return ResourceManager.GetString("PRM_5550_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ninth value.
        /// </summary>
        public static string PRM_5550_2_PF {
            get {
                return ResourceManager.GetString("PRM_5550_2_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zehnter Wert.
        /// </summary>
        public static string PRM_5551_1 {
            get {
                return ResourceManager.GetString("PRM_5551_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zehnter Wert.
        /// </summary>
        public static string PRM_5551_1_PF {
            get {
                return ResourceManager.GetString("PRM_5551_1_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tenth value.
        /// </summary>
        public static string PRM_5551_2 {
            get {
                return ResourceManager.GetString("PRM_5551_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tenth value.
        /// </summary>
        public static string PRM_5551_2_PF {
            get {
                return ResourceManager.GetString("PRM_5551_2_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Elfter Wert.
        /// </summary>
        public static string PRM_5552_1 {
            get {
                return ResourceManager.GetString("PRM_5552_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Elfter Wert.
        /// </summary>
        public static string PRM_5552_1_PF {
            get {
                return ResourceManager.GetString("PRM_5552_1_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eleventh value.
        /// </summary>
        public static string PRM_5552_2 {
            get {
                return ResourceManager.GetString("PRM_5552_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eleventh value.
        /// </summary>
        public static string PRM_5552_2_PF {
            get {
                return ResourceManager.GetString("PRM_5552_2_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zwölfter Wert.
        /// </summary>
        public static string PRM_5553_1 {
            get {
                return ResourceManager.GetString("PRM_5553_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zwölfter Wert.
        /// </summary>
        public static string PRM_5553_1_PF {
            get {
                return ResourceManager.GetString("PRM_5553_1_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Twelfth value.
        /// </summary>
        public static string PRM_5553_2 {
            get {
                return ResourceManager.GetString("PRM_5553_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Twelfth value.
        /// </summary>
        public static string PRM_5553_2_PF {
            get {
                return ResourceManager.GetString("PRM_5553_2_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dreizehnter Wert.
        /// </summary>
        public static string PRM_5554_1 {
            get {
                return ResourceManager.GetString("PRM_5554_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dreizehnter Wert.
        /// </summary>
        public static string PRM_5554_1_PF {
            get {
                return ResourceManager.GetString("PRM_5554_1_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thirteenth value.
        /// </summary>
        public static string PRM_5554_2 {
            get {
                return ResourceManager.GetString("PRM_5554_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thirteenth value.
        /// </summary>
        public static string PRM_5554_2_PF {
            get {
                return ResourceManager.GetString("PRM_5554_2_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vierzehnter Wert.
        /// </summary>
        public static string PRM_5555_1 {
            get {
                return ResourceManager.GetString("PRM_5555_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vierzehnter Wert.
        /// </summary>
        public static string PRM_5555_1_PF {
            get {
                return ResourceManager.GetString("PRM_5555_1_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fourteenth value.
        /// </summary>
        public static string PRM_5555_2 {
            get {
                return ResourceManager.GetString("PRM_5555_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fourteenth value.
        /// </summary>
        public static string PRM_5555_2_PF {
            get {
                return ResourceManager.GetString("PRM_5555_2_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fünfzehnter Wert.
        /// </summary>
        public static string PRM_5556_1 {
            get {
                return ResourceManager.GetString("PRM_5556_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fünfzehnter Wert.
        /// </summary>
        public static string PRM_5556_1_PF {
            get {
                return ResourceManager.GetString("PRM_5556_1_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fifteenth value.
        /// </summary>
        public static string PRM_5556_2 {
            get {
                return ResourceManager.GetString("PRM_5556_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fifteenth value.
        /// </summary>
        public static string PRM_5556_2_PF {
            get {
                return ResourceManager.GetString("PRM_5556_2_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sechzehnter Wert.
        /// </summary>
        public static string PRM_5557_1 {
            get {
                return ResourceManager.GetString("PRM_5557_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sechzehnter Wert.
        /// </summary>
        public static string PRM_5557_1_PF {
            get {
                return ResourceManager.GetString("PRM_5557_1_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sixteenth value.
        /// </summary>
        public static string PRM_5557_2 {
            get {
                return ResourceManager.GetString("PRM_5557_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sixteenth value.
        /// </summary>
        public static string PRM_5557_2_PF {
            get {
                return ResourceManager.GetString("PRM_5557_2_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Siebzehnter Wert.
        /// </summary>
        public static string PRM_5558_1 {
            get {
                return ResourceManager.GetString("PRM_5558_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Siebzehnter Wert.
        /// </summary>
        public static string PRM_5558_1_PF {
            get {
                return ResourceManager.GetString("PRM_5558_1_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seventeenth value.
        /// </summary>
        public static string PRM_5558_2 {
            get {
                return ResourceManager.GetString("PRM_5558_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seventeenth value.
        /// </summary>
        public static string PRM_5558_2_PF {
            get {
                return ResourceManager.GetString("PRM_5558_2_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hardwareanalyse.
        /// </summary>
        public static string PRM_5559_1 {
            get {
                return ResourceManager.GetString("PRM_5559_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hardware analysis.
        /// </summary>
        public static string PRM_5559_2 {
            get {
                return ResourceManager.GetString("PRM_5559_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codierschalter.
        /// </summary>
        public static string PRM_556_1 {
            get {
                return ResourceManager.GetString("PRM_556_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Encoding switch.
        /// </summary>
        public static string PRM_556_2 {
            get {
                return ResourceManager.GetString("PRM_556_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scannen nach Geräten.
        /// </summary>
        public static string PRM_5560_1 {
            get {
                return ResourceManager.GetString("PRM_5560_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scannen nach Geräten .
        /// </summary>
        public static string PRM_5560_2 {
            get {
                return ResourceManager.GetString("PRM_5560_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initialisieren von Geräten.
        /// </summary>
        public static string PRM_5561_1 {
            get {
                return ResourceManager.GetString("PRM_5561_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initialisieren von Geräten .
        /// </summary>
        public static string PRM_5561_2 {
            get {
                return ResourceManager.GetString("PRM_5561_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controller-Typ.
        /// </summary>
        public static string PRM_5562_1 {
            get {
                return ResourceManager.GetString("PRM_5562_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controller Type.
        /// </summary>
        public static string PRM_5562_2 {
            get {
                return ResourceManager.GetString("PRM_5562_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Firmware Version.
        /// </summary>
        public static string PRM_5563_1 {
            get {
                return ResourceManager.GetString("PRM_5563_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Firmware version.
        /// </summary>
        public static string PRM_5563_2 {
            get {
                return ResourceManager.GetString("PRM_5563_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controller-Programmdatum.
        /// </summary>
        public static string PRM_5564_1 {
            get {
                return ResourceManager.GetString("PRM_5564_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controller program date.
        /// </summary>
        public static string PRM_5564_2 {
            get {
                return ResourceManager.GetString("PRM_5564_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controller OS-Version.
        /// </summary>
        public static string PRM_5565_1 {
            get {
                return ResourceManager.GetString("PRM_5565_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controller OS version.
        /// </summary>
        public static string PRM_5565_2 {
            get {
                return ResourceManager.GetString("PRM_5565_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controller-Seriennummer.
        /// </summary>
        public static string PRM_5566_1 {
            get {
                return ResourceManager.GetString("PRM_5566_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controller serial number.
        /// </summary>
        public static string PRM_5566_2 {
            get {
                return ResourceManager.GetString("PRM_5566_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controller-Artikelnummer.
        /// </summary>
        public static string PRM_5567_1 {
            get {
                return ResourceManager.GetString("PRM_5567_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controller item number.
        /// </summary>
        public static string PRM_5567_2 {
            get {
                return ResourceManager.GetString("PRM_5567_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controller-Bustyp.
        /// </summary>
        public static string PRM_5568_1 {
            get {
                return ResourceManager.GetString("PRM_5568_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controller bus type.
        /// </summary>
        public static string PRM_5568_2 {
            get {
                return ResourceManager.GetString("PRM_5568_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gerätetyp.
        /// </summary>
        public static string PRM_5569_1 {
            get {
                return ResourceManager.GetString("PRM_5569_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device type.
        /// </summary>
        public static string PRM_5569_2 {
            get {
                return ResourceManager.GetString("PRM_5569_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Istwert Amperemeter.
        /// </summary>
        public static string PRM_557_1 {
            get {
                return ResourceManager.GetString("PRM_557_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Istwert Amperemeter .
        /// </summary>
        public static string PRM_557_1_TR {
            get {
                return ResourceManager.GetString("PRM_557_1_TR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device amperemeter.
        /// </summary>
        public static string PRM_557_2 {
            get {
                return ResourceManager.GetString("PRM_557_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device amperemeter .
        /// </summary>
        public static string PRM_557_2_TR {
            get {
                return ResourceManager.GetString("PRM_557_2_TR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Konfiguriertes Gerät.
        /// </summary>
        public static string PRM_5570_1 {
            get {
                return ResourceManager.GetString("PRM_5570_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configured device.
        /// </summary>
        public static string PRM_5570_2 {
            get {
                return ResourceManager.GetString("PRM_5570_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aktueller WAGO Übertragerpuffer-Identifikator eingestellt.
        /// </summary>
        public static string PRM_5571_1 {
            get {
                return ResourceManager.GetString("PRM_5571_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current WAGO traders buffer identifier set.
        /// </summary>
        public static string PRM_5571_2 {
            get {
                return ResourceManager.GetString("PRM_5571_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erster Prozesswert.
        /// </summary>
        public static string PRM_5572_1 {
            get {
                return ResourceManager.GetString("PRM_5572_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erster Prozesswert.
        /// </summary>
        public static string PRM_5572_1_PF {
            get {
                return ResourceManager.GetString("PRM_5572_1_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First process value.
        /// </summary>
        public static string PRM_5572_2 {
            get {
                return ResourceManager.GetString("PRM_5572_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First process value.
        /// </summary>
        public static string PRM_5572_2_PF {
            get {
                return ResourceManager.GetString("PRM_5572_2_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zweiter Prozesswert.
        /// </summary>
        public static string PRM_5573_1 {
            get {
                return ResourceManager.GetString("PRM_5573_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zweiter Prozesswert.
        /// </summary>
        public static string PRM_5573_1_PF {
            get {
                return ResourceManager.GetString("PRM_5573_1_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Second process value.
        /// </summary>
        public static string PRM_5573_2 {
            get {
                return ResourceManager.GetString("PRM_5573_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Second process value.
        /// </summary>
        public static string PRM_5573_2_PF {
            get {
                return ResourceManager.GetString("PRM_5573_2_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dritter Prozesswert.
        /// </summary>
        public static string PRM_5574_1 {
            get {
                return ResourceManager.GetString("PRM_5574_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Third process value.
        /// </summary>
        public static string PRM_5574_2 {
            get {
                return ResourceManager.GetString("PRM_5574_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vierter Prozesswert.
        /// </summary>
        public static string PRM_5575_1 {
            get {
                return ResourceManager.GetString("PRM_5575_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fourth process value.
        /// </summary>
        public static string PRM_5575_2 {
            get {
                return ResourceManager.GetString("PRM_5575_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fünfter Prozesswert.
        /// </summary>
        public static string PRM_5576_1 {
            get {
                return ResourceManager.GetString("PRM_5576_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fifth process value.
        /// </summary>
        public static string PRM_5576_2 {
            get {
                return ResourceManager.GetString("PRM_5576_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sechster Prozesswert.
        /// </summary>
        public static string PRM_5577_1 {
            get {
                return ResourceManager.GetString("PRM_5577_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sixth process value.
        /// </summary>
        public static string PRM_5577_2 {
            get {
                return ResourceManager.GetString("PRM_5577_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Siebter Prozesswert.
        /// </summary>
        public static string PRM_5578_1 {
            get {
                return ResourceManager.GetString("PRM_5578_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seventh process value.
        /// </summary>
        public static string PRM_5578_2 {
            get {
                return ResourceManager.GetString("PRM_5578_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Achter Prozesswert.
        /// </summary>
        public static string PRM_5579_1 {
            get {
                return ResourceManager.GetString("PRM_5579_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eighth process value.
        /// </summary>
        public static string PRM_5579_2 {
            get {
                return ResourceManager.GetString("PRM_5579_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Schalter 4.
        /// </summary>
        public static string PRM_558_1 {
            get {
                return ResourceManager.GetString("PRM_558_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Switch 4.
        /// </summary>
        public static string PRM_558_2 {
            get {
                return ResourceManager.GetString("PRM_558_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Neunter Prozesswert.
        /// </summary>
        public static string PRM_5580_1 {
            get {
                return ResourceManager.GetString("PRM_5580_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ninth process value.
        /// </summary>
        public static string PRM_5580_2 {
            get {
                return ResourceManager.GetString("PRM_5580_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zehnter Prozesswert.
        /// </summary>
        public static string PRM_5581_1 {
            get {
                return ResourceManager.GetString("PRM_5581_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tenth process value.
        /// </summary>
        public static string PRM_5581_2 {
            get {
                return ResourceManager.GetString("PRM_5581_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Elfter Prozesswert.
        /// </summary>
        public static string PRM_5582_1 {
            get {
                return ResourceManager.GetString("PRM_5582_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eleventh process value.
        /// </summary>
        public static string PRM_5582_2 {
            get {
                return ResourceManager.GetString("PRM_5582_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zwölfter Prozesswert.
        /// </summary>
        public static string PRM_5583_1 {
            get {
                return ResourceManager.GetString("PRM_5583_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Twelfth process value.
        /// </summary>
        public static string PRM_5583_2 {
            get {
                return ResourceManager.GetString("PRM_5583_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dreizehnter Prozesswert.
        /// </summary>
        public static string PRM_5584_1 {
            get {
                return ResourceManager.GetString("PRM_5584_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thirteenth process value.
        /// </summary>
        public static string PRM_5584_2 {
            get {
                return ResourceManager.GetString("PRM_5584_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vierzehnter Prozesswert.
        /// </summary>
        public static string PRM_5585_1 {
            get {
                return ResourceManager.GetString("PRM_5585_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fourteenth process value.
        /// </summary>
        public static string PRM_5585_2 {
            get {
                return ResourceManager.GetString("PRM_5585_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fünfzehnter Prozesswert.
        /// </summary>
        public static string PRM_5586_1 {
            get {
                return ResourceManager.GetString("PRM_5586_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fifteenth process value.
        /// </summary>
        public static string PRM_5586_2 {
            get {
                return ResourceManager.GetString("PRM_5586_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sechzehnter Prozesswert.
        /// </summary>
        public static string PRM_5587_1 {
            get {
                return ResourceManager.GetString("PRM_5587_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sixteenth process value.
        /// </summary>
        public static string PRM_5587_2 {
            get {
                return ResourceManager.GetString("PRM_5587_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Siebzehnter Prozesswert.
        /// </summary>
        public static string PRM_5588_1 {
            get {
                return ResourceManager.GetString("PRM_5588_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seventeenth process value.
        /// </summary>
        public static string PRM_5588_2 {
            get {
                return ResourceManager.GetString("PRM_5588_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Achtzehnter Prozesswert.
        /// </summary>
        public static string PRM_5589_1 {
            get {
                return ResourceManager.GetString("PRM_5589_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eighteenth process value.
        /// </summary>
        public static string PRM_5589_2 {
            get {
                return ResourceManager.GetString("PRM_5589_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Schalter 5.
        /// </summary>
        public static string PRM_559_1 {
            get {
                return ResourceManager.GetString("PRM_559_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Switch 5.
        /// </summary>
        public static string PRM_559_2 {
            get {
                return ResourceManager.GetString("PRM_559_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Neunzehnter Prozesswert.
        /// </summary>
        public static string PRM_5590_1 {
            get {
                return ResourceManager.GetString("PRM_5590_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nineteenth process value.
        /// </summary>
        public static string PRM_5590_2 {
            get {
                return ResourceManager.GetString("PRM_5590_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zwanzigster Prozesswert.
        /// </summary>
        public static string PRM_5591_1 {
            get {
                return ResourceManager.GetString("PRM_5591_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Twentieth process value.
        /// </summary>
        public static string PRM_5591_2 {
            get {
                return ResourceManager.GetString("PRM_5591_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Einundzwanzigster Prozesswert.
        /// </summary>
        public static string PRM_5592_1 {
            get {
                return ResourceManager.GetString("PRM_5592_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Twenty-first process value.
        /// </summary>
        public static string PRM_5592_2 {
            get {
                return ResourceManager.GetString("PRM_5592_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zweiundzwanzigster Prozesswert.
        /// </summary>
        public static string PRM_5593_1 {
            get {
                return ResourceManager.GetString("PRM_5593_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Twenty-second process value.
        /// </summary>
        public static string PRM_5593_2 {
            get {
                return ResourceManager.GetString("PRM_5593_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dreiundzwanzigster Prozesswert.
        /// </summary>
        public static string PRM_5594_1 {
            get {
                return ResourceManager.GetString("PRM_5594_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Twenty-third process value.
        /// </summary>
        public static string PRM_5594_2 {
            get {
                return ResourceManager.GetString("PRM_5594_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vierundzwanzigster Prozesswert.
        /// </summary>
        public static string PRM_5595_1 {
            get {
                return ResourceManager.GetString("PRM_5595_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Twenty-fourth process value.
        /// </summary>
        public static string PRM_5595_2 {
            get {
                return ResourceManager.GetString("PRM_5595_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fünfundzwanzigster Prozesswert.
        /// </summary>
        public static string PRM_5596_1 {
            get {
                return ResourceManager.GetString("PRM_5596_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Twenty-fifth process value.
        /// </summary>
        public static string PRM_5596_2 {
            get {
                return ResourceManager.GetString("PRM_5596_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sechsundzwanzigster Prozesswert.
        /// </summary>
        public static string PRM_5597_1 {
            get {
                return ResourceManager.GetString("PRM_5597_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Twenty-sixth process value.
        /// </summary>
        public static string PRM_5597_2 {
            get {
                return ResourceManager.GetString("PRM_5597_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Siebenundzwanzigster Prozesswert.
        /// </summary>
        public static string PRM_5598_1 {
            get {
                return ResourceManager.GetString("PRM_5598_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Twenty-seventh process value.
        /// </summary>
        public static string PRM_5598_2 {
            get {
                return ResourceManager.GetString("PRM_5598_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Achtundzwanzigster Prozesswert.
        /// </summary>
        public static string PRM_5599_1 {
            get {
                return ResourceManager.GetString("PRM_5599_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Twenty-eighth process value.
        /// </summary>
        public static string PRM_5599_2 {
            get {
                return ResourceManager.GetString("PRM_5599_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analog Eingang 1.
        /// </summary>
        public static string PRM_560_1 {
            get {
                return ResourceManager.GetString("PRM_560_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analogue input 1.
        /// </summary>
        public static string PRM_560_2 {
            get {
                return ResourceManager.GetString("PRM_560_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Neunundzwanzigster Prozesswert.
        /// </summary>
        public static string PRM_5600_1 {
            get {
                return ResourceManager.GetString("PRM_5600_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Twenty-ninth process value.
        /// </summary>
        public static string PRM_5600_2 {
            get {
                return ResourceManager.GetString("PRM_5600_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text 1.
        /// </summary>
        public static string PRM_5601_1 {
            get {
                return ResourceManager.GetString("PRM_5601_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text 1.
        /// </summary>
        public static string PRM_5601_2 {
            get {
                return ResourceManager.GetString("PRM_5601_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagnose 1.
        /// </summary>
        public static string PRM_5602_1 {
            get {
                return ResourceManager.GetString("PRM_5602_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagnosis 1.
        /// </summary>
        public static string PRM_5602_2 {
            get {
                return ResourceManager.GetString("PRM_5602_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text 2.
        /// </summary>
        public static string PRM_5603_1 {
            get {
                return ResourceManager.GetString("PRM_5603_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text 2.
        /// </summary>
        public static string PRM_5603_2 {
            get {
                return ResourceManager.GetString("PRM_5603_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagnose 2.
        /// </summary>
        public static string PRM_5604_1 {
            get {
                return ResourceManager.GetString("PRM_5604_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagnosis 2.
        /// </summary>
        public static string PRM_5604_2 {
            get {
                return ResourceManager.GetString("PRM_5604_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text 3.
        /// </summary>
        public static string PRM_5605_1 {
            get {
                return ResourceManager.GetString("PRM_5605_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text 3.
        /// </summary>
        public static string PRM_5605_2 {
            get {
                return ResourceManager.GetString("PRM_5605_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagnose 3.
        /// </summary>
        public static string PRM_5606_1 {
            get {
                return ResourceManager.GetString("PRM_5606_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagnosis 3.
        /// </summary>
        public static string PRM_5606_2 {
            get {
                return ResourceManager.GetString("PRM_5606_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text 4.
        /// </summary>
        public static string PRM_5607_1 {
            get {
                return ResourceManager.GetString("PRM_5607_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text 4.
        /// </summary>
        public static string PRM_5607_2 {
            get {
                return ResourceManager.GetString("PRM_5607_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagnose 4.
        /// </summary>
        public static string PRM_5608_1 {
            get {
                return ResourceManager.GetString("PRM_5608_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagnosis 4.
        /// </summary>
        public static string PRM_5608_2 {
            get {
                return ResourceManager.GetString("PRM_5608_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text 5.
        /// </summary>
        public static string PRM_5609_1 {
            get {
                return ResourceManager.GetString("PRM_5609_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text 5.
        /// </summary>
        public static string PRM_5609_2 {
            get {
                return ResourceManager.GetString("PRM_5609_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analog Eingang 2.
        /// </summary>
        public static string PRM_561_1 {
            get {
                return ResourceManager.GetString("PRM_561_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analogue input 2.
        /// </summary>
        public static string PRM_561_2 {
            get {
                return ResourceManager.GetString("PRM_561_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagnose 5.
        /// </summary>
        public static string PRM_5610_1 {
            get {
                return ResourceManager.GetString("PRM_5610_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagnosis 5.
        /// </summary>
        public static string PRM_5610_2 {
            get {
                return ResourceManager.GetString("PRM_5610_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text 6.
        /// </summary>
        public static string PRM_5611_1 {
            get {
                return ResourceManager.GetString("PRM_5611_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text 6.
        /// </summary>
        public static string PRM_5611_2 {
            get {
                return ResourceManager.GetString("PRM_5611_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagnose 6.
        /// </summary>
        public static string PRM_5612_1 {
            get {
                return ResourceManager.GetString("PRM_5612_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagnosis 6.
        /// </summary>
        public static string PRM_5612_2 {
            get {
                return ResourceManager.GetString("PRM_5612_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text 7.
        /// </summary>
        public static string PRM_5613_1 {
            get {
                return ResourceManager.GetString("PRM_5613_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text 7.
        /// </summary>
        public static string PRM_5613_2 {
            get {
                return ResourceManager.GetString("PRM_5613_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagnose 7.
        /// </summary>
        public static string PRM_5614_1 {
            get {
                return ResourceManager.GetString("PRM_5614_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagnosis 7.
        /// </summary>
        public static string PRM_5614_2 {
            get {
                return ResourceManager.GetString("PRM_5614_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text 8.
        /// </summary>
        public static string PRM_5615_1 {
            get {
                return ResourceManager.GetString("PRM_5615_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text 8.
        /// </summary>
        public static string PRM_5615_2 {
            get {
                return ResourceManager.GetString("PRM_5615_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagnose 8.
        /// </summary>
        public static string PRM_5616_1 {
            get {
                return ResourceManager.GetString("PRM_5616_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagnosis 8.
        /// </summary>
        public static string PRM_5616_2 {
            get {
                return ResourceManager.GetString("PRM_5616_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text 9.
        /// </summary>
        public static string PRM_5617_1 {
            get {
                return ResourceManager.GetString("PRM_5617_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text 9.
        /// </summary>
        public static string PRM_5617_2 {
            get {
                return ResourceManager.GetString("PRM_5617_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagnose 9.
        /// </summary>
        public static string PRM_5618_1 {
            get {
                return ResourceManager.GetString("PRM_5618_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagnosis 9.
        /// </summary>
        public static string PRM_5618_2 {
            get {
                return ResourceManager.GetString("PRM_5618_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text 10.
        /// </summary>
        public static string PRM_5619_1 {
            get {
                return ResourceManager.GetString("PRM_5619_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text 10.
        /// </summary>
        public static string PRM_5619_2 {
            get {
                return ResourceManager.GetString("PRM_5619_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagnose 10.
        /// </summary>
        public static string PRM_562_1 {
            get {
                return ResourceManager.GetString("PRM_562_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagnosis 10.
        /// </summary>
        public static string PRM_562_2 {
            get {
                return ResourceManager.GetString("PRM_562_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagnose 10.
        /// </summary>
        public static string PRM_5620_1 {
            get {
                return ResourceManager.GetString("PRM_5620_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagnosis 10.
        /// </summary>
        public static string PRM_5620_2 {
            get {
                return ResourceManager.GetString("PRM_5620_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Verfügbare Externmodule.
        /// </summary>
        public static string PRM_5621_1 {
            get {
                return ResourceManager.GetString("PRM_5621_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Verfügbare Extern-Modules.
        /// </summary>
        public static string PRM_5621_1_PF {
            get {
                return ResourceManager.GetString("PRM_5621_1_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Available external modules.
        /// </summary>
        public static string PRM_5621_2 {
            get {
                return ResourceManager.GetString("PRM_5621_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Available external modules.
        /// </summary>
        public static string PRM_5621_2_PF {
            get {
                return ResourceManager.GetString("PRM_5621_2_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analog Ausgang 1.
        /// </summary>
        public static string PRM_5622_1 {
            get {
                return ResourceManager.GetString("PRM_5622_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analog Ausgang 1.
        /// </summary>
        public static string PRM_5622_1_PF {
            get {
                return ResourceManager.GetString("PRM_5622_1_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analogue output 1.
        /// </summary>
        public static string PRM_5622_2 {
            get {
                return ResourceManager.GetString("PRM_5622_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analogue output 1.
        /// </summary>
        public static string PRM_5622_2_PF {
            get {
                return ResourceManager.GetString("PRM_5622_2_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analog Ausgang 2.
        /// </summary>
        public static string PRM_5623_1 {
            get {
                return ResourceManager.GetString("PRM_5623_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analogue output 2.
        /// </summary>
        public static string PRM_5623_2 {
            get {
                return ResourceManager.GetString("PRM_5623_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fehlerhistorie Parameterdaten.
        /// </summary>
        public static string PRM_5624_1 {
            get {
                return ResourceManager.GetString("PRM_5624_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fault History Configuration data.
        /// </summary>
        public static string PRM_5624_2 {
            get {
                return ResourceManager.GetString("PRM_5624_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Verfügbare Datenobjektbibliotheken.
        /// </summary>
        public static string PRM_5625_1 {
            get {
                return ResourceManager.GetString("PRM_5625_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Verfügbare Data object libraries.
        /// </summary>
        public static string PRM_5625_2 {
            get {
                return ResourceManager.GetString("PRM_5625_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Datensätze und Service-Modus-werden zurückgesetzt.
        /// </summary>
        public static string PRM_5626_1 {
            get {
                return ResourceManager.GetString("PRM_5626_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Datasets and service mode-will be reset .
        /// </summary>
        public static string PRM_5626_2 {
            get {
                return ResourceManager.GetString("PRM_5626_2", resourceCulture);
            }
        }
    }
}
