namespace Alrinia.Client.Modules.Portable.Service.Resources.Imatic {
    /// <summary>
    ///   Ein stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class PridatraSoftwareTexts {
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_ANALOGVALUEERR_1 ähnelt.
        /// </summary>
        public static string STRING_SID_ANALOGVALUEERR_1 {
            get {
                return ResourceManager.GetString("STRING_SID_ANALOGVALUEERR_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_ANALOGVALUESET_1 ähnelt.
        /// </summary>
        public static string STRING_SID_ANALOGVALUESET_1 {
            get {
                return ResourceManager.GetString("STRING_SID_ANALOGVALUESET_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_BACK_1 ähnelt.
        /// </summary>
        public static string STRING_SID_BACK_1 {
            get {
                return ResourceManager.GetString("STRING_SID_BACK_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_BLUETOOTH_1 ähnelt.
        /// </summary>
        public static string STRING_SID_BLUETOOTH_1 {
            get {
                return ResourceManager.GetString("STRING_SID_BLUETOOTH_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_CLEARFINALPOSITIONS_1 ähnelt.
        /// </summary>
        public static string STRING_SID_CLEARFINALPOSITIONS_1 {
            get {
                return ResourceManager.GetString("STRING_SID_CLEARFINALPOSITIONS_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_EDIT_1 ähnelt.
        /// </summary>
        public static string STRING_SID_EDIT_1 {
            get {
                return ResourceManager.GetString("STRING_SID_EDIT_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_ENTERSETUPMODE_1 ähnelt.
        /// </summary>
        public static string STRING_SID_ENTERSETUPMODE_1 {
            get {
                return ResourceManager.GetString("STRING_SID_ENTERSETUPMODE_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_ESCTOEXIT_1 ähnelt.
        /// </summary>
        public static string STRING_SID_ESCTOEXIT_1 {
            get {
                return ResourceManager.GetString("STRING_SID_ESCTOEXIT_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_FACTORYSETTINGSSTORED_1 ähnelt.
        /// </summary>
        public static string STRING_SID_FACTORYSETTINGSSTORED_1 {
            get {
                return ResourceManager.GetString("STRING_SID_FACTORYSETTINGSSTORED_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_FAULTACKNOWLEDGE_1 ähnelt.
        /// </summary>
        public static string STRING_SID_FAULTACKNOWLEDGE_1 {
            get {
                return ResourceManager.GetString("STRING_SID_FAULTACKNOWLEDGE_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_HARDWAREFLAGS_1 ähnelt.
        /// </summary>
        public static string STRING_SID_HARDWAREFLAGS_1 {
            get {
                return ResourceManager.GetString("STRING_SID_HARDWAREFLAGS_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_INTERFACEDISABLED_1 ähnelt.
        /// </summary>
        public static string STRING_SID_INTERFACEDISABLED_1 {
            get {
                return ResourceManager.GetString("STRING_SID_INTERFACEDISABLED_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_LEDTEST1_1 ähnelt.
        /// </summary>
        public static string STRING_SID_LEDTEST1_1 {
            get {
                return ResourceManager.GetString("STRING_SID_LEDTEST1_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_LEDTEST2_1 ähnelt.
        /// </summary>
        public static string STRING_SID_LEDTEST2_1 {
            get {
                return ResourceManager.GetString("STRING_SID_LEDTEST2_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_LEDTEST3_1 ähnelt.
        /// </summary>
        public static string STRING_SID_LEDTEST3_1 {
            get {
                return ResourceManager.GetString("STRING_SID_LEDTEST3_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_LEDTEST4_1 ähnelt.
        /// </summary>
        public static string STRING_SID_LEDTEST4_1 {
            get {
                return ResourceManager.GetString("STRING_SID_LEDTEST4_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_LOCAL_1 ähnelt.
        /// </summary>
        public static string STRING_SID_LOCAL_1 {
            get {
                return ResourceManager.GetString("STRING_SID_LOCAL_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_LOGOUTUSER_1 ähnelt.
        /// </summary>
        public static string STRING_SID_LOGOUTUSER_1 {
            get {
                return ResourceManager.GetString("STRING_SID_LOGOUTUSER_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_M_COMBISENSORERR_1 ähnelt.
        /// </summary>
        public static string STRING_SID_M_COMBISENSORERR_1 {
            get {
                return ResourceManager.GetString("STRING_SID_M_COMBISENSORERR_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_M_CURVENOTAVAILABLE_1 ähnelt.
        /// </summary>
        public static string STRING_SID_M_CURVENOTAVAILABLE_1 {
            get {
                return ResourceManager.GetString("STRING_SID_M_CURVENOTAVAILABLE_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_M_CURVESTORES_1 ähnelt.
        /// </summary>
        public static string STRING_SID_M_CURVESTORES_1 {
            get {
                return ResourceManager.GetString("STRING_SID_M_CURVESTORES_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_M_EEPROMSIZE_1 ähnelt.
        /// </summary>
        public static string STRING_SID_M_EEPROMSIZE_1 {
            get {
                return ResourceManager.GetString("STRING_SID_M_EEPROMSIZE_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_M_EM6_LOAD_1 ähnelt.
        /// </summary>
        public static string STRING_SID_M_EM6_LOAD_1 {
            get {
                return ResourceManager.GetString("STRING_SID_M_EM6_LOAD_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_M_EM6_NOBACKUP_1 ähnelt.
        /// </summary>
        public static string STRING_SID_M_EM6_NOBACKUP_1 {
            get {
                return ResourceManager.GetString("STRING_SID_M_EM6_NOBACKUP_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_M_EM6_OP_OK_1 ähnelt.
        /// </summary>
        public static string STRING_SID_M_EM6_OP_OK_1 {
            get {
                return ResourceManager.GetString("STRING_SID_M_EM6_OP_OK_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_M_EM6_STORE_1 ähnelt.
        /// </summary>
        public static string STRING_SID_M_EM6_STORE_1 {
            get {
                return ResourceManager.GetString("STRING_SID_M_EM6_STORE_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_M_FACTORYSETTINGSLOADED_1 ähnelt.
        /// </summary>
        public static string STRING_SID_M_FACTORYSETTINGSLOADED_1 {
            get {
                return ResourceManager.GetString("STRING_SID_M_FACTORYSETTINGSLOADED_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_M_NOFACTSETTINGS_1 ähnelt.
        /// </summary>
        public static string STRING_SID_M_NOFACTSETTINGS_1 {
            get {
                return ResourceManager.GetString("STRING_SID_M_NOFACTSETTINGS_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_M_NOFACTSETTINGSERR_1 ähnelt.
        /// </summary>
        public static string STRING_SID_M_NOFACTSETTINGSERR_1 {
            get {
                return ResourceManager.GetString("STRING_SID_M_NOFACTSETTINGSERR_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_M_NOTAVAIL_1 ähnelt.
        /// </summary>
        public static string STRING_SID_M_NOTAVAIL_1 {
            get {
                return ResourceManager.GetString("STRING_SID_M_NOTAVAIL_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_MDCLEARED_1 ähnelt.
        /// </summary>
        public static string STRING_SID_MDCLEARED_1 {
            get {
                return ResourceManager.GetString("STRING_SID_MDCLEARED_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_MDZEROED_1 ähnelt.
        /// </summary>
        public static string STRING_SID_MDZEROED_1 {
            get {
                return ResourceManager.GetString("STRING_SID_MDZEROED_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_MENU_1 ähnelt.
        /// </summary>
        public static string STRING_SID_MENU_1 {
            get {
                return ResourceManager.GetString("STRING_SID_MENU_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_MESSAGE_1 ähnelt.
        /// </summary>
        public static string STRING_SID_MESSAGE_1 {
            get {
                return ResourceManager.GetString("STRING_SID_MESSAGE_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_MINMAXERRORFLOAT_1 ähnelt.
        /// </summary>
        public static string STRING_SID_MINMAXERRORFLOAT_1 {
            get {
                return ResourceManager.GetString("STRING_SID_MINMAXERRORFLOAT_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_MINMAXERRORSIGNED_1 ähnelt.
        /// </summary>
        public static string STRING_SID_MINMAXERRORSIGNED_1 {
            get {
                return ResourceManager.GetString("STRING_SID_MINMAXERRORSIGNED_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_MINMAXERRORUNSIGNED_1 ähnelt.
        /// </summary>
        public static string STRING_SID_MINMAXERRORUNSIGNED_1 {
            get {
                return ResourceManager.GetString("STRING_SID_MINMAXERRORUNSIGNED_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_NEWFAULTS_1 ähnelt.
        /// </summary>
        public static string STRING_SID_NEWFAULTS_1 {
            get {
                return ResourceManager.GetString("STRING_SID_NEWFAULTS_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_NONE_1 ähnelt.
        /// </summary>
        public static string STRING_SID_NONE_1 {
            get {
                return ResourceManager.GetString("STRING_SID_NONE_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_OFFEDITONLY_1 ähnelt.
        /// </summary>
        public static string STRING_SID_OFFEDITONLY_1 {
            get {
                return ResourceManager.GetString("STRING_SID_OFFEDITONLY_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_OPMODEFORCELOCAL_1 ähnelt.
        /// </summary>
        public static string STRING_SID_OPMODEFORCELOCAL_1 {
            get {
                return ResourceManager.GetString("STRING_SID_OPMODEFORCELOCAL_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_OPMODEFORCELOCALCLOSE_1 ähnelt.
        /// </summary>
        public static string STRING_SID_OPMODEFORCELOCALCLOSE_1 {
            get {
                return ResourceManager.GetString("STRING_SID_OPMODEFORCELOCALCLOSE_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_OPMODEFORCELOCALOPEN_1 ähnelt.
        /// </summary>
        public static string STRING_SID_OPMODEFORCELOCALOPEN_1 {
            get {
                return ResourceManager.GetString("STRING_SID_OPMODEFORCELOCALOPEN_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_OPMODELEARN_1 ähnelt.
        /// </summary>
        public static string STRING_SID_OPMODELEARN_1 {
            get {
                return ResourceManager.GetString("STRING_SID_OPMODELEARN_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_OPMODELOCAL_1 ähnelt.
        /// </summary>
        public static string STRING_SID_OPMODELOCAL_1 {
            get {
                return ResourceManager.GetString("STRING_SID_OPMODELOCAL_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_OPMODELOCALCLOSE_1 ähnelt.
        /// </summary>
        public static string STRING_SID_OPMODELOCALCLOSE_1 {
            get {
                return ResourceManager.GetString("STRING_SID_OPMODELOCALCLOSE_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_OPMODELOCALDIS_1 ähnelt.
        /// </summary>
        public static string STRING_SID_OPMODELOCALDIS_1 {
            get {
                return ResourceManager.GetString("STRING_SID_OPMODELOCALDIS_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_OPMODELOCALOPEN_1 ähnelt.
        /// </summary>
        public static string STRING_SID_OPMODELOCALOPEN_1 {
            get {
                return ResourceManager.GetString("STRING_SID_OPMODELOCALOPEN_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_OPMODEOFF_1 ähnelt.
        /// </summary>
        public static string STRING_SID_OPMODEOFF_1 {
            get {
                return ResourceManager.GetString("STRING_SID_OPMODEOFF_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_OPMODEREMOTE_1 ähnelt.
        /// </summary>
        public static string STRING_SID_OPMODEREMOTE_1 {
            get {
                return ResourceManager.GetString("STRING_SID_OPMODEREMOTE_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_PARAMEDITRIGHTS_1 ähnelt.
        /// </summary>
        public static string STRING_SID_PARAMEDITRIGHTS_1 {
            get {
                return ResourceManager.GetString("STRING_SID_PARAMEDITRIGHTS_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_PARAMREADONLY_1 ähnelt.
        /// </summary>
        public static string STRING_SID_PARAMREADONLY_1 {
            get {
                return ResourceManager.GetString("STRING_SID_PARAMREADONLY_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_POSITIONCLEARED_1 ähnelt.
        /// </summary>
        public static string STRING_SID_POSITIONCLEARED_1 {
            get {
                return ResourceManager.GetString("STRING_SID_POSITIONCLEARED_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_POSITIONSET_1 ähnelt.
        /// </summary>
        public static string STRING_SID_POSITIONSET_1 {
            get {
                return ResourceManager.GetString("STRING_SID_POSITIONSET_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_PRESSANYKEY_1 ähnelt.
        /// </summary>
        public static string STRING_SID_PRESSANYKEY_1 {
            get {
                return ResourceManager.GetString("STRING_SID_PRESSANYKEY_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_REMOTE_1 ähnelt.
        /// </summary>
        public static string STRING_SID_REMOTE_1 {
            get {
                return ResourceManager.GetString("STRING_SID_REMOTE_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_SERVICELANGUAGE_1 ähnelt.
        /// </summary>
        public static string STRING_SID_SERVICELANGUAGE_1 {
            get {
                return ResourceManager.GetString("STRING_SID_SERVICELANGUAGE_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_SOFTWARERESET_1 ähnelt.
        /// </summary>
        public static string STRING_SID_SOFTWARERESET_1 {
            get {
                return ResourceManager.GetString("STRING_SID_SOFTWARERESET_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_SYSTEMMENU_1 ähnelt.
        /// </summary>
        public static string STRING_SID_SYSTEMMENU_1 {
            get {
                return ResourceManager.GetString("STRING_SID_SYSTEMMENU_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_SYSTEMMENU0_1 ähnelt.
        /// </summary>
        public static string STRING_SID_SYSTEMMENU0_1 {
            get {
                return ResourceManager.GetString("STRING_SID_SYSTEMMENU0_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_SYSTEMMENU1_1 ähnelt.
        /// </summary>
        public static string STRING_SID_SYSTEMMENU1_1 {
            get {
                return ResourceManager.GetString("STRING_SID_SYSTEMMENU1_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_SYSTEMMENU2_1 ähnelt.
        /// </summary>
        public static string STRING_SID_SYSTEMMENU2_1 {
            get {
                return ResourceManager.GetString("STRING_SID_SYSTEMMENU2_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_SYSTEMMENU3_1 ähnelt.
        /// </summary>
        public static string STRING_SID_SYSTEMMENU3_1 {
            get {
                return ResourceManager.GetString("STRING_SID_SYSTEMMENU3_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_WAIT_1 ähnelt.
        /// </summary>
        public static string STRING_SID_WAIT_1 {
            get {
                return ResourceManager.GetString("STRING_SID_WAIT_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_WRONGPASSWORD_1 ähnelt.
        /// </summary>
        public static string STRING_SID_WRONGPASSWORD_1 {
            get {
                return ResourceManager.GetString("STRING_SID_WRONGPASSWORD_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sucht nach einer lokalisierten Zeichenfolge, die STRING_SID_YESNO_1 ähnelt.
        /// </summary>
        public static string STRING_SID_YESNO_1 {
            get {
                return ResourceManager.GetString("STRING_SID_YESNO_1", resourceCulture);
            }
        }
    }
}
