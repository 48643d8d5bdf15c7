namespace Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTextsPrisania {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class SoftwareTextsPrisania {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SoftwareTextsPrisania() {
        }
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTextsPrisania.SoftwareTextsPrisania", typeof(SoftwareTextsPrisania).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Please confirm the Seven CDT Terms of Use and Privacy Policy to complete your registration. ähnelt.
        /// </summary>
        public static string T_SevenCDTTermsOfUseAndPrivacyPolicyMustBeAccepted {
            get {
                return ResourceManager.GetString("T_SevenCDTTermsOfUseAndPrivacyPolicyMustBeAccepted", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Antrieb bereit ähnelt.
        /// </summary>
        public static string T_Prisania_AntriebsStatus_Bereit {
            get {
                return ResourceManager.GetString("T_Prisania_AntriebsStatus_Bereit", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Antrieb nicht bereit ähnelt.
        /// </summary>
        public static string T_Prisania_AntriebsStatus_NichtBereit {
            get {
                return ResourceManager.GetString("T_Prisania_AntriebsStatus_NichtBereit", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Antriebsstatus unbekannt ähnelt.
        /// </summary>
        public static string T_Prisania_AntriebsStatus_Unbekannt {
            get {
                return ResourceManager.GetString("T_Prisania_AntriebsStatus_Unbekannt", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wandlermodus verbinden ähnelt.
        /// </summary>
        public static string T_Prisania_Change_ControlMode_Connect {
            get {
                return ResourceManager.GetString("T_Prisania_Change_ControlMode_Connect", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wandlermodus trennen ähnelt.
        /// </summary>
        public static string T_Prisania_Change_ControlMode_Disconnect {
            get {
                return ResourceManager.GetString("T_Prisania_Change_ControlMode_Disconnect", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Steuermodus ändern ähnelt.
        /// </summary>
        public static string T_Prisania_Change_ControlMode_Title {
            get {
                return ResourceManager.GetString("T_Prisania_Change_ControlMode_Title", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte schalten Sie Bluetooth am Gerät ein. ähnelt.
        /// </summary>
        public static string T_Prisania_Connection_BluetoothOff {
            get {
                return ResourceManager.GetString("T_Prisania_Connection_BluetoothOff", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zum fortfahren bitte die Nähe-Funktion am Gerätedisplay aktivieren. ähnelt.
        /// </summary>
        public static string T_Prisania_Connection_ConfirmText {
            get {
                return ResourceManager.GetString("T_Prisania_Connection_ConfirmText", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geräte-Menü ähnelt.
        /// </summary>
        public static string T_Prisania_DevOverview_DeviceMenu {
            get {
                return ResourceManager.GetString("T_Prisania_DevOverview_DeviceMenu", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fernsteuerung ähnelt.
        /// </summary>
        public static string T_Prisania_DevOverview_RemoteControl {
            get {
                return ResourceManager.GetString("T_Prisania_DevOverview_RemoteControl", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Signalgetriebe öffnet oder schließt. Einkomprimierte Ventile werden ggf. in den Endzustand OPEN/CLOSE gefahren. ähnelt.
        /// </summary>
        public static string T_Prisania_RemoteControl_Info_SignalingGear {
            get {
                return ResourceManager.GetString("T_Prisania_RemoteControl_Info_SignalingGear", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Um aus der Distanz die Fernsteuerung am Antrieb zu aktivieren, aktivieren Sie bitte die &quot;Nähe-Funktion&quot; am Antriebsdisplay. ähnelt.
        /// </summary>
        public static string T_Prisania_SecureConnection_ConfirmInfo {
            get {
                return ResourceManager.GetString("T_Prisania_SecureConnection_ConfirmInfo", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Distanz Verbindung ähnelt.
        /// </summary>
        public static string T_Prisania_SecureConnection_ConfirmTitle {
            get {
                return ResourceManager.GetString("T_Prisania_SecureConnection_ConfirmTitle", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbindung herstellen ähnelt.
        /// </summary>
        public static string T_Prisania_SecureConnection_Start {
            get {
                return ResourceManager.GetString("T_Prisania_SecureConnection_Start", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abbrechen ähnelt.
        /// </summary>
        public static string T_Prisania_Selection_Cancel {
            get {
                return ResourceManager.GetString("T_Prisania_Selection_Cancel", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestätigen ähnelt.
        /// </summary>
        public static string T_Prisania_Selection_Confirm {
            get {
                return ResourceManager.GetString("T_Prisania_Selection_Confirm", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Registrieren ähnelt.
        /// </summary>
        public static string T_Prisania_UserManagement_AddUser_Action {
            get {
                return ResourceManager.GetString("T_Prisania_UserManagement_AddUser_Action", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Legen Sie beim Registrieren neuer Benutzer immer die Qualifizierungsstufe fest. ähnelt.
        /// </summary>
        public static string T_Prisania_UserManagement_AddUser_HelperLevel {
            get {
                return ResourceManager.GetString("T_Prisania_UserManagement_AddUser_HelperLevel", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Registrieren eines neuen Benutzers kann kein vorhandener Nutzername/Benutzername verwendet werden. ähnelt.
        /// </summary>
        public static string T_Prisania_UserManagement_AddUser_HelperName {
            get {
                return ResourceManager.GetString("T_Prisania_UserManagement_AddUser_HelperName", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzername ähnelt.
        /// </summary>
        public static string T_Prisania_UserManagement_AddUser_Name {
            get {
                return ResourceManager.GetString("T_Prisania_UserManagement_AddUser_Name", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es sind Passwörter vom Typ Passwort, Zahlencode oder Wischcode zulässig. Bei allen drei Passworttypen ist die Mindestlänge 4 Zeichen. ähnelt.
        /// </summary>
        public static string T_Prisania_UserManagement_AddUser_Password_Helptext {
            get {
                return ResourceManager.GetString("T_Prisania_UserManagement_AddUser_Password_Helptext", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Registrierung starten ähnelt.
        /// </summary>
        public static string T_Prisania_UserManagement_AddUser_Start {
            get {
                return ResourceManager.GetString("T_Prisania_UserManagement_AddUser_Start", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PRISANIA Aktors 5.2 ähnelt.
        /// </summary>
        public static string T_Prisania_UserManagement_AddUser_Title {
            get {
                return ResourceManager.GetString("T_Prisania_UserManagement_AddUser_Title", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzer löschen ähnelt.
        /// </summary>
        public static string T_Prisania_UserManagement_DelUser_Action {
            get {
                return ResourceManager.GetString("T_Prisania_UserManagement_DelUser_Action", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Löschvorgang schlug aus unbekannter Ursache fehl. ähnelt.
        /// </summary>
        public static string T_Prisania_UserManagement_DelUser_Error {
            get {
                return ResourceManager.GetString("T_Prisania_UserManagement_DelUser_Error", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sind sie sicher entfernen Sie den gewählten Benutzer. ähnelt.
        /// </summary>
        public static string T_Prisania_UserManagement_DelUser_Helper {
            get {
                return ResourceManager.GetString("T_Prisania_UserManagement_DelUser_Helper", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzer löschen ähnelt.
        /// </summary>
        public static string T_Prisania_UserManagement_DelUser_Start {
            get {
                return ResourceManager.GetString("T_Prisania_UserManagement_DelUser_Start", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzer entfernen ähnelt.
        /// </summary>
        public static string T_Prisania_UserManagement_DelUser_Title {
            get {
                return ResourceManager.GetString("T_Prisania_UserManagement_DelUser_Title", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Als: ähnelt.
        /// </summary>
        public static string T_Prisania_UserManagement_LoginUser {
            get {
                return ResourceManager.GetString("T_Prisania_UserManagement_LoginUser", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nutzergruppe ähnelt.
        /// </summary>
        public static string T_Prisania_UserManagement_SelectLevel {
            get {
                return ResourceManager.GetString("T_Prisania_UserManagement_SelectLevel", resourceCulture);
            }
        }
    }
}
