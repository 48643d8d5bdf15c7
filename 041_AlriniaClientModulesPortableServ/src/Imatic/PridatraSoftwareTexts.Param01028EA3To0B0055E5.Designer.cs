namespace Alrinia.Client.Modules.Portable.Service.Resources.Imatic
{
    using System;
    
    public partial class PridatraSoftwareTexts {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ethernet ähnelt.
        /// </summary>
        public static string PARAM_01028EA3_37D3_4E1D_A774_0E7A93AFBFE9_2 {
            get {
                return ResourceManager.GetString("PARAM_01028EA3-37D3-4E1D-A774-0E7A93AFBFE9_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Minuten bis Wechsel ähnelt.
        /// </summary>
        public static string PARAM_016047FC_1F3C_4746_85D2_EFB5B39FE679_0_1 {
            get {
                return ResourceManager.GetString("PARAM_016047FC-1F3C-4746-85D2-EFB5B39FE679_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mindest-NOCO-Zeit ähnelt.
        /// </summary>
        public static string PARAM_016047FC_1F3C_4746_85D2_EFB5B39FE679_1 {
            get {
                return ResourceManager.GetString("PARAM_016047FC-1F3C-4746-85D2-EFB5B39FE679_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die min. NOCO-Zeit ähnelt.
        /// </summary>
        public static string PARAM_016047FC_1F3C_4746_85D2_EFB5B39FE679_1_1 {
            get {
                return ResourceManager.GetString("PARAM_016047FC-1F3C-4746-85D2-EFB5B39FE679_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 0000000s ähnelt.
        /// </summary>
        public static string PARAM_016047FC_1F3C_4746_85D2_EFB5B39FE679_2 {
            get {
                return ResourceManager.GetString("PARAM_016047FC-1F3C-4746-85D2-EFB5B39FE679_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firmware-Version der Endstufe ähnelt.
        /// </summary>
        public static string PARAM_020F2B02_0158_4A0D_9740_973A2F8C7739_1 {
            get {
                return ResourceManager.GetString("PARAM_020F2B02-0158-4A0D-9740-973A2F8C7739_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die xx / yy / zzzzähnelt.
        /// </summary>
        public static string PARAM_020F2B02_0158_4A0D_9740_973A2F8C7739_2 {
            get {
                return ResourceManager.GetString("PARAM_020F2B02-0158-4A0D-9740-973A2F8C7739_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die A ähnelt.
        /// </summary>
        public static string PARAM_02F6B323_D1CA_4806_A838_AC0A6EA2A6EA_1 {
            get {
                return ResourceManager.GetString("PARAM_02F6B323-D1CA-4806-A838-AC0A6EA2A6EA_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Y1I5790181F6B3C20 ähnelt.
        /// </summary>
        public static string PARAM_02F6B323_D1CA_4806_A838_AC0A6EA2A6EA_2 {
            get {
                return ResourceManager.GetString("PARAM_02F6B323-D1CA-4806-A838-AC0A6EA2A6EA_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DE-4DI-4DO ähnelt.
        /// </summary>
        public static string PARAM_03AA23E9_03A4_42BD_A25C_9BFC18C29B7F_1 {
            get {
                return ResourceManager.GetString("PARAM_03AA23E9-03A4-42BD-A25C-9BFC18C29B7F_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine ähnelt.
        /// </summary>
        public static string PARAM_03AA23E9_03A4_42BD_A25C_9BFC18C29B7F_2 {
            get {
                return ResourceManager.GetString("PARAM_03AA23E9-03A4-42BD-A25C-9BFC18C29B7F_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Landis &amp; Stäfa ähnelt.
        /// </summary>
        public static string PARAM_0417D191_B448_4642_B72A_5484FEAE8DC5_1 {
            get {
                return ResourceManager.GetString("PARAM_0417D191-B448-4642-B72A-5484FEAE8DC5_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Not implemented! ähnelt.
        /// </summary>
        public static string PARAM_0417D191_B448_4642_B72A_5484FEAE8DC5_2 {
            get {
                return ResourceManager.GetString("PARAM_0417D191-B448-4642-B72A-5484FEAE8DC5_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Minuten bis Wechsel ähnelt.
        /// </summary>
        public static string PARAM_048E940B_FA0F_4181_A774_B386EA8607DA_0_1 {
            get {
                return ResourceManager.GetString("PARAM_048E940B-FA0F-4181-A774-B386EA8607DA_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Min. Öffnungszeit ähnelt.
        /// </summary>
        public static string PARAM_048E940B_FA0F_4181_A774_B386EA8607DA_1 {
            get {
                return ResourceManager.GetString("PARAM_048E940B-FA0F-4181-A774-B386EA8607DA_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Minimale Öffnungszeit ähnelt.
        /// </summary>
        public static string PARAM_048E940B_FA0F_4181_A774_B386EA8607DA_1_1 {
            get {
                return ResourceManager.GetString("PARAM_048E940B-FA0F-4181-A774-B386EA8607DA_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 0000000s ähnelt.
        /// </summary>
        public static string PARAM_048E940B_FA0F_4181_A774_B386EA8607DA_2 {
            get {
                return ResourceManager.GetString("PARAM_048E940B-FA0F-4181-A774-B386EA8607DA_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Minuten bis Wechsel ähnelt.
        /// </summary>
        public static string PARAM_05ABC897_FB05_4BF3_8912_5FCEE2134BD1_0_1 {
            get {
                return ResourceManager.GetString("PARAM_05ABC897-FB05-4BF3-8912-5FCEE2134BD1_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verriegeln der Hauptparameter ähnelt.
        /// </summary>
        public static string PARAM_05ABC897_FB05_4BF3_8912_5FCEE2134BD1_1 {
            get {
                return ResourceManager.GetString("PARAM_05ABC897-FB05-4BF3-8912-5FCEE2134BD1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verriegeln der Hauptparameter ähnelt.
        /// </summary>
        public static string PARAM_05ABC897_FB05_4BF3_8912_5FCEE2134BD1_1_1 {
            get {
                return ResourceManager.GetString("PARAM_05ABC897-FB05-4BF3-8912-5FCEE2134BD1_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nein ähnelt.
        /// </summary>
        public static string PARAM_05ABC897_FB05_4BF3_8912_5FCEE2134BD1_2 {
            get {
                return ResourceManager.GetString("PARAM_05ABC897-FB05-4BF3-8912-5FCEE2134BD1_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Automatisch ähnelt.
        /// </summary>
        public static string PARAM_071070FF_BCCE_4644_91EB_09F4FD82B329_1 {
            get {
                return ResourceManager.GetString("PARAM_071070FF-BCCE-4644-91EB-09F4FD82B329_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 2000 bit/s (X5S,CJ, SQ,SQR), 3000 bit/s(CG) ähnelt.
        /// </summary>
        public static string PARAM_071070FF_BCCE_4644_91EB_09F4FD82B329_2 {
            get {
                return ResourceManager.GetString("PARAM_071070FF-BCCE-4644-91EB-09F4FD82B329_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_0_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Magnetischer Endschalter Auf ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Magnetischer Endschalter Auf ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_1_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung F1 ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_10_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_10_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung F2 ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_11_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_11_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung A ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_12_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_12_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung B ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_13_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_13_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung C ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_14_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_14_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung D ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_15_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_15_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung E ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_16_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_16_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung F ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_17_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_17_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung H ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_18_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_18_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung UG ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_19_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_19_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_2 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Magnetischer Endschalter Zu ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_2_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung OG ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_20_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_20_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BCAL ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_21_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_21_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BBLK ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_22_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_22_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BCAL ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_23_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_23_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BBLK ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_24_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_24_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BCAL ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_25_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_25_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BBLK ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_26_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_26_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BCAL ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_27_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_27_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BBLK ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_28_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_28_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BCAL ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_29_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_29_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung - ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_3_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_3_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BBLK ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_30_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_30_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BCAL ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_31_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_31_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BBLK ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_32_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_32_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BCAL ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_33_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_33_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BBLK ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_34_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_34_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BCAL ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_35_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_35_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BBLK ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_36_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_36_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BCAL ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_37_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_37_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BBLK ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_38_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_38_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BCAL ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_39_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_39_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung HO ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_4_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_4_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BBLK ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_40_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_40_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BCAL ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_41_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_41_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BBLK ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_42_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_42_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BCAL ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_43_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_43_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BBLK ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_44_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_44_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BCAL ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_45_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_45_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BBLK ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_46_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_46_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BCAL ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_47_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_47_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BBLK ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_48_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_48_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BCAL ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_49_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_49_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung NODEM ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_5_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_5_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BBLK ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_50_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_50_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BCAL ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_51_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_51_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BBLK ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_52_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_52_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BCAL ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_53_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_53_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BBLK ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_54_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_54_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BCAL ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_55_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_55_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BBLK ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_56_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_56_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BCAL ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_57_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_57_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BBLK ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_58_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_58_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BCAL ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_59_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_59_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung OJ ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_6_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_6_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BBLK ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_60_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_60_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BCAL ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_61_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_61_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BBLK ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_62_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_62_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BCALL ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_63_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_63_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BBLKL ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_64_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_64_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BCALL ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_65_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_65_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BBLKL ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_66_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_66_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BCALL ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_67_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_67_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BBLKL ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_68_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_68_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BCALL ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_69_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_69_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung MBRAKE ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_7_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_7_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BBLKL ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_70_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_70_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung BCALL ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_71_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_71_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung AJ ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_8_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_8_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung KEYAC ähnelt.
        /// </summary>
        public static string PARAM_08523F33_B064_474F_9653_55A945C26D02_9_1 {
            get {
                return ResourceManager.GetString("PARAM_08523F33-B064-474F-9653-55A945C26D02_9_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Minuten bis Wechsel ähnelt.
        /// </summary>
        public static string PARAM_0921E105_5DDA_45A1_B516_F9BDF818E389_0_1 {
            get {
                return ResourceManager.GetString("PARAM_0921E105-5DDA-45A1-B516-F9BDF818E389_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Min. Endstellung Kanal Zu ähnelt.
        /// </summary>
        public static string PARAM_0921E105_5DDA_45A1_B516_F9BDF818E389_1 {
            get {
                return ResourceManager.GetString("PARAM_0921E105-5DDA-45A1-B516-F9BDF818E389_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Min. Endstellung Kanal Zu ähnelt.
        /// </summary>
        public static string PARAM_0921E105_5DDA_45A1_B516_F9BDF818E389_1_1 {
            get {
                return ResourceManager.GetString("PARAM_0921E105-5DDA-45A1-B516-F9BDF818E389_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 0000000s ähnelt.
        /// </summary>
        public static string PARAM_0921E105_5DDA_45A1_B516_F9BDF818E389_2 {
            get {
                return ResourceManager.GetString("PARAM_0921E105-5DDA-45A1-B516-F9BDF818E389_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Automatisches Umschalten von Fern auf Nah ähnelt.
        /// </summary>
        public static string PARAM_09254EDC_CAC5_4A09_B5B8_D798DE783216_1 {
            get {
                return ResourceManager.GetString("PARAM_09254EDC-CAC5-4A09-B5B8-D798DE783216_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ja ähnelt.
        /// </summary>
        public static string PARAM_09254EDC_CAC5_4A09_B5B8_D798DE783216_2 {
            get {
                return ResourceManager.GetString("PARAM_09254EDC-CAC5-4A09-B5B8-D798DE783216_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Minuten bis Wechsel ähnelt.
        /// </summary>
        public static string PARAM_09D6B7CD_E8D6_4AD4_9018_AF5A65533454_0_1 {
            get {
                return ResourceManager.GetString("PARAM_09D6B7CD-E8D6-4AD4-9018-AF5A65533454_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Min. Endstellung Kanal Auf ähnelt.
        /// </summary>
        public static string PARAM_09D6B7CD_E8D6_4AD4_9018_AF5A65533454_1 {
            get {
                return ResourceManager.GetString("PARAM_09D6B7CD-E8D6-4AD4-9018-AF5A65533454_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Min. Endstellung Kanal Auf ähnelt.
        /// </summary>
        public static string PARAM_09D6B7CD_E8D6_4AD4_9018_AF5A65533454_1_1 {
            get {
                return ResourceManager.GetString("PARAM_09D6B7CD-E8D6-4AD4-9018-AF5A65533454_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 0000000s ähnelt.
        /// </summary>
        public static string PARAM_09D6B7CD_E8D6_4AD4_9018_AF5A65533454_2 {
            get {
                return ResourceManager.GetString("PARAM_09D6B7CD-E8D6-4AD4-9018-AF5A65533454_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Endstellung zeitlich ausschalten ähnelt.
        /// </summary>
        public static string PARAM_09D6B7CD_E8D6_4AD4_9018_AF5A65533454_2_1 {
            get {
                return ResourceManager.GetString("PARAM_09D6B7CD-E8D6-4AD4-9018-AF5A65533454_2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Endstellung zeitlich ausschalten ähnelt.
        /// </summary>
        public static string PARAM_09D6B7CD_E8D6_4AD4_9018_AF5A65533454_3_1 {
            get {
                return ResourceManager.GetString("PARAM_09D6B7CD-E8D6-4AD4-9018-AF5A65533454_3_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wurden zwei Einstellungen an den Sollwertkanälen vorgenommen ähnelt.
        /// </summary>
        public static string PARAM_0ADD90DC_CA67_4A7F_A3DA_5A129E7198F0_1 {
            get {
                return ResourceManager.GetString("PARAM_0ADD90DC-CA67-4A7F-A3DA-5A129E7198F0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ein ähnelt.
        /// </summary>
        public static string PARAM_0ADD90DC_CA67_4A7F_A3DA_5A129E7198F0_2 {
            get {
                return ResourceManager.GetString("PARAM_0ADD90DC-CA67-4A7F-A3DA-5A129E7198F0_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Minuten bis Wechsel ähnelt.
        /// </summary>
        public static string PARAM_0B0055E5_216A_4D13_B838_47B5BAAF73DF_0_1 {
            get {
                return ResourceManager.GetString("PARAM_0B0055E5-216A-4D13-B838-47B5BAAF73DF_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Option Wegfall der Ventilendstellungen ähnelt.
        /// </summary>
        public static string PARAM_0B0055E5_216A_4D13_B838_47B5BAAF73DF_1 {
            get {
                return ResourceManager.GetString("PARAM_0B0055E5-216A-4D13-B838-47B5BAAF73DF_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Option Wegfall der Ventilendstellungen ähnelt.
        /// </summary>
        public static string PARAM_0B0055E5_216A_4D13_B838_47B5BAAF73DF_1_1 {
            get {
                return ResourceManager.GetString("PARAM_0B0055E5-216A-4D13-B838-47B5BAAF73DF_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nein ähnelt.
        /// </summary>
        public static string PARAM_0B0055E5_216A_4D13_B838_47B5BAAF73DF_2 {
            get {
                return ResourceManager.GetString("PARAM_0B0055E5-216A-4D13-B838-47B5BAAF73DF_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ja ähnelt.
        /// </summary>
        public static string PARAM_0B0055E5_216A_4D13_B838_47B5BAAF73DF_2_1 {
            get {
                return ResourceManager.GetString("PARAM_0B0055E5-216A-4D13-B838-47B5BAAF73DF_2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Option Gleichgewicht der Dreh- und Hubkräfte verschieben ähnelt.
        /// </summary>
        public static string PARAM_0B0055E5_216A_4D13_B838_47B5BAAF73DF_3_1 {
            get {
                return ResourceManager.GetString("PARAM_0B0055E5-216A-4D13-B838-47B5BAAF73DF_3_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nein ähnelt.
        /// </summary>
        public static string PARAM_0B0055E5_216A_4D13_B838_47B5BAAF73DF_4_1 {
            get {
                return ResourceManager.GetString("PARAM_0B0055E5-216A-4D13-B838-47B5BAAF73DF_4_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ja ähnelt.
        /// </summary>
        public static string PARAM_0B0055E5_216A_4D13_B838_47B5BAAF73DF_5_1 {
            get {
                return ResourceManager.GetString("PARAM_0B0055E5-216A-4D13-B838-47B5BAAF73DF_5_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Option Überfahrspiel in Position Zu ähnelt.
        /// </summary>
        public static string PARAM_0B0055E5_216A_4D13_B838_47B5BAAF73DF_6_1 {
            get {
                return ResourceManager.GetString("PARAM_0B0055E5-216A-4D13-B838-47B5BAAF73DF_6_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nein ähnelt.
        /// </summary>
        public static string PARAM_0B0055E5_216A_4D13_B838_47B5BAAF73DF_7_1 {
            get {
                return ResourceManager.GetString("PARAM_0B0055E5-216A-4D13-B838-47B5BAAF73DF_7_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Option Überfahrspiel in Position Zu ähnelt.
        /// </summary>
        public static string PARAM_0B0055E5_216A_4D13_B838_47B5BCDF73DF_0_1 {
            get {
                return ResourceManager.GetString("PARAM_0B0055E5-216A-4D13-B838-47B5BCDF73DF_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ja ähnelt.
        /// </summary>
        public static string PARAM_0B0055E5_216A_4D13_B838_47B5BCDF73DF_1 {
            get {
                return ResourceManager.GetString("PARAM_0B0055E5-216A-4D13-B838-47B5BCDF73DF_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ja ähnelt.
        /// </summary>
        public static string PARAM_0B0055E5_216A_4D13_B838_47B5BCDF73DF_1_1 {
            get {
                return ResourceManager.GetString("PARAM_0B0055E5-216A-4D13-B838-47B5BCDF73DF_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nein ähnelt.
        /// </summary>
        public static string PARAM_0B0055E5_216A_4D13_B838_47B5BCDF73DF_2 {
            get {
                return ResourceManager.GetString("PARAM_0B0055E5-216A-4D13-B838-47B5BCDF73DF_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Option Endstellung ohne Drehmoment ähnelt.
        /// </summary>
        public static string PARAM_0B0055E5_216A_4D13_B838_47B5BCDF73DF_2_1 {
            get {
                return ResourceManager.GetString("PARAM_0B0055E5-216A-4D13-B838-47B5BCDF73DF_2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nein ähnelt.
        /// </summary>
        public static string PARAM_0B0055E5_216A_4D13_B838_47B5BCDF73DF_3_1 {
            get {
                return ResourceManager.GetString("PARAM_0B0055E5-216A-4D13-B838-47B5BCDF73DF_3_1", resourceCulture);
            }
        }
    }
}
