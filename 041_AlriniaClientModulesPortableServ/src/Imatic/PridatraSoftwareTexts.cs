namespace Alrinia.Client.Modules.Portable.Service.Resources.Imatic {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Диагностика ReSharper "Правила именования" отключена для этого класса
    // ReSharper disable InconsistentNaming
    public partial class PridatraSoftwareTexts {
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Revision .
        /// </summary>
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_25_1 {
            // Each property fetches one resource entry on every read, with nothing cached here.
            // The key is the property name with the first hyphens turned back into underscores,
            // because C# identifiers cannot hold hyphens. If the key string and the entry in the
            // .resx file ever differ, GetString returns null rather than throwing.
            get {
                // When resourceCulture is null, ResourceManager uses the current UI culture.
                // Missing translations fall back along the culture chain to the neutral resources.
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_25_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Part number .
        /// </summary>
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_26_1 {
            // This belongs to the same 41EF0AB7 group as the Revision caption above. The group
            // members differ only in the numeric suffix, so a mistyped suffix silently returns
            // another caption.
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_26_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Serial Number .
        /// </summary>
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_27_1 {
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_27_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Calibration Date (dd.mm.yyyy) .
        /// </summary>
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_28_1 {
            // The date format "dd.mm.yyyy" is part of the displayed text only. Nothing in this
            // class parses or checks a date.
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_28_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на EGS .
        /// </summary>
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_29_1 {
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_29_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Application .
        /// </summary>
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_3_1 {
            // The suffixes in this group run 3_1 through 34_1. Sorting them as strings places 3_1
            // after 29_1, so the property order is not the order of the numbers.
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_3_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Input/Output Card .
        /// </summary>
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_30_1 {
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_30_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Bus Card .
        /// </summary>
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_31_1 {
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_31_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Fieldbus Card .
        /// </summary>
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_32_1 {
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_32_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ethernet card .
        /// </summary>
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_33_1 {
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_33_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Total operating time (in hour) .
        /// </summary>
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_34_1 {
            // The caption names hours as the unit. Any value shown next to it is supplied by the
            // caller, not by this class.
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_34_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Modbus card .
        /// </summary>
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_4_1 {
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_4_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Dust Ingress Protection IP .
        /// </summary>
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_5_1 {
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_5_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Input Power Supply 24VDC .
        /// </summary>
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_6_1 {
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_6_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Power Supply 110 VAC .
        /// </summary>
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_7_1 {
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_7_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Power Supply 220 VAC .
        /// </summary>
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_8_1 {
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_8_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Power Supply 400 VAC .
        /// </summary>
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_9_1 {
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_9_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Config file was currupt .
        /// </summary>
        public static string PARAM_426320C5_589B_4183_A949_42CB860C9D2E_1 {
            // The resource text keeps its own spelling. Changing the wording means editing the
            // .resx entry, not this key.
            get {
                return ResourceManager.GetString("PARAM_426320C5-589B-4183-A949-42CB860C9D2E_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на - Factory reset (include all backups - codes of registered testers) .
        /// </summary>
        public static string PARAM_426320C5_589B_4183_A949_42CB860C9D2E_2 {
            // This caption describes a destructive reset that also removes backups. The wording
            // should stay explicit wherever it is shown.
            get {
                return ResourceManager.GetString("PARAM_426320C5-589B-4183-A949-42CB860C9D2E_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Function test was finished with error  .
        /// </summary>
        public static string PARAM_4374A87D_2C16_4A67_BF80_9457AD09839C_1 {
            // The text ends with trailing spaces. Callers appear to append an error detail
            // directly after it, so trimming the resource would run the two together.
            get {
                return ResourceManager.GetString("PARAM_4374A87D-2C16-4A67-BF80-9457AD09839C_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Diagnostic  .
        /// </summary>
        public static string PARAM_4374A87D_2C16_4A67_BF80_9457AD09839C_2 {
            get {
                return ResourceManager.GetString("PARAM_4374A87D-2C16-4A67-BF80-9457AD09839C_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ATTENTION!!!
        ///ATTENTION!!! During the process below it is required to follow state of plant and process.
        ///Required conditions to start the Function Test: all devices must be in normal operation state.
        ///
        ///To stop FT procedure press ESC button or terminate current task. During performing the FT Remote control is locked
        ///  .
        /// </summary>
        public static string PARAM_43AB1EB0_85EB_4754_B8D5_1F8C61C0CB46_0_1 {
            // The text is a multi-line warning. The line breaks are stored inside the resource
            // value, so any control showing it must allow multiple lines.
            get {
                return ResourceManager.GetString("PARAM_43AB1EB0-85EB-4754-B8D5-1F8C61C0CB46_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Input Power Supply  .
        /// </summary>
        public static string PARAM_43AB1EB0_85EB_4754_B8D5_1F8C61C0CB46_1 {
            // This value and several below begin with a tab character. The tab is part of the
            // stored text and controls its indentation when shown.
            get {
                return ResourceManager.GetString("PARAM_43AB1EB0-85EB-4754-B8D5-1F8C61C0CB46_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Input Power Supply: power off external supply 24V DC, wait LCD will be off, connect DC power supply with current limiter up to 3A, set output voltage 24 V DC - when operation line will be checked correct connection of DC power supply must be kept  .
        /// </summary>
        public static string PARAM_43AB1EB0_85EB_4754_B8D5_1F8C61C0CB46_1_1 {
            // The 24 V DC and 3 A limits appear only in the instruction text. No code here
            // enforces them.
            get {
                return ResourceManager.GetString("PARAM_43AB1EB0-85EB-4754-B8D5-1F8C61C0CB46_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Input Power Supply 24V DC  .
        /// </summary>
        public static string PARAM_43AB1EB0_85EB_4754_B8D5_1F8C61C0CB46_2 {
            get {
                return ResourceManager.GetString("PARAM_43AB1EB0-85EB-4754-B8D5-1F8C61C0CB46_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Set external power supply 24 V DC  .
        /// </summary>
        public static string PARAM_43AB1EB0_85EB_4754_B8D5_1F8C61C0CB46_2_1 {
            get {
                return ResourceManager.GetString("PARAM_43AB1EB0-85EB-4754-B8D5-1F8C61C0CB46_2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ERROR CODE :  .
        /// </summary>
        public static string PARAM_43AC1504_013C_4879_8FB0_E46923F8FF81_1 {
            // The label ends with a colon and space, so that an error code can be appended
            // directly after it.
            get {
                return ResourceManager.GetString("PARAM_43AC1504-013C-4879-8FB0-E46923F8FF81_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DESCRIPTION OF ERROR  .
        /// </summary>
        public static string PARAM_43AC1504_013C_4879_8FB0_E46923F8FF81_2 {
            get {
                return ResourceManager.GetString("PARAM_43AC1504-013C-4879-8FB0-E46923F8FF81_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ATTENTION
        ///This procedure should be performed with dismounted I/O card
        ///Set CCS switch in OPEN position
        ///Be carefull!!!
        ///  .
        /// </summary>
        public static string PARAM_43D04F44_88DC_474F_B236_A9ED4304D709_0_1 {
            // The same warning text appears under several different keys, one per test group. Each
            // test looks up its own key, so the entries must be kept in step when the wording
            // changes.
            get {
                return ResourceManager.GetString("PARAM_43D04F44-88DC-474F-B236-A9ED4304D709_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Check Opening Direction  .
        /// </summary>
        public static string PARAM_43D04F44_88DC_474F_B236_A9ED4304D709_1 {
            get {
                return ResourceManager.GetString("PARAM_43D04F44-88DC-474F-B236-A9ED4304D709_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Set CCS switch in OPEN position. Ensure visually, if valve OPENS  .
        /// </summary>
        public static string PARAM_43D04F44_88DC_474F_B236_A9ED4304D709_1_1 {
            // In this group the _1 entry is a short title and the _1_1 entry is the matching
            // instruction. Both are looked up independently.
            get {
                return ResourceManager.GetString("PARAM_43D04F44-88DC-474F-B236-A9ED4304D709_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Control Command Selector Switch in Open position  .
        /// </summary>
        public static string PARAM_43D04F44_88DC_474F_B236_A9ED4304D709_2 {
            get {
                return ResourceManager.GetString("PARAM_43D04F44-88DC-474F-B236-A9ED4304D709_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Set CCS switch in OPEN position. Check, if valve moves in a direction associated with ESD  .
        /// </summary>
        public static string PARAM_43D04F44_88DC_474F_B236_A9ED4304D709_2_1 {
            // This instruction refers to the direction linked with ESD rather than a fixed open or
            // close direction.
            get {
                return ResourceManager.GetString("PARAM_43D04F44-88DC-474F-B236-A9ED4304D709_2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ATTENTION!!!
        ///This procedure should be performed only with dismounted I/O card
        ///During the procedure check the function:
        ///- flashing a green LED "VALVE OPEN"
        ///- closing the valve by the digital value on LCD (value common)
        ///- flashing a red LED "VALVE CLOSE"
        ///  .
        /// </summary>
        public static string PARAM_4454E664_7169_4BDB_BB90_31FA6222430F_0_1 {
            // This is a multi-line warning listing three checks, one per line. The stored text
            // holds the bullet dashes and the line breaks.
            get {
                return ResourceManager.GetString("PARAM_4454E664-7169-4BDB-BB90-31FA6222430F_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Check red and green LED indication and valve movement  .
        /// </summary>
        public static string PARAM_4454E664_7169_4BDB_BB90_31FA6222430F_1 {
            get {
                return ResourceManager.GetString("PARAM_4454E664-7169-4BDB-BB90-31FA6222430F_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Check opening LED indication as follow: RED LED flashing when valve closing and GREEN LED flashing when opening  .
        /// </summary>
        public static string PARAM_4454E664_7169_4BDB_BB90_31FA6222430F_1_1 {
            get {
                return ResourceManager.GetString("PARAM_4454E664-7169-4BDB-BB90-31FA6222430F_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	LED indication and valve movement check  .
        /// </summary>
        public static string PARAM_4454E664_7169_4BDB_BB90_31FA6222430F_2 {
            get {
                return ResourceManager.GetString("PARAM_4454E664-7169-4BDB-BB90-31FA6222430F_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Check Digital Potentiometer   .
        /// </summary>
        public static string PARAM_44648847_EADA_4370_91CE_839682FF9C10_1 {
            get {
                // The value keeps trailing spaces after the title. Existing layouts may depend on
                // the exact string length.
                return ResourceManager.GetString("PARAM_44648847-EADA-4370-91CE-839682FF9C10_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Digital Potentiometer  .
        /// </summary>
        public static string PARAM_44648847_EADA_4370_91CE_839682FF9C10_2 {
            get {
                return ResourceManager.GetString("PARAM_44648847-EADA-4370-91CE-839682FF9C10_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Check FLUT (NTC)   .
        /// </summary>
        public static string PARAM_44784EB7_78C8_4B89_90EB_A27F5D5BE65E_1 {
            get {
                return ResourceManager.GetString("PARAM_44784EB7-78C8-4B89-90EB-A27F5D5BE65E_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	NTC  .
        /// </summary>
        public static string PARAM_44784EB7_78C8_4B89_90EB_A27F5D5BE65E_2 {
            get {
                // This group's title and its caption share the word NTC. The PTC-related texts sit
                // under a different key group, 55687E9D.
                return ResourceManager.GetString("PARAM_44784EB7-78C8-4B89-90EB-A27F5D5BE65E_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ATTENTION!!!
        ///REMOVE ISOLATORS.
        ///Required conditions: power supply 24 V DC must be connected.
        ///After finished the procedure return back I/O status.
        ///  .
        /// </summary>
        public static string PARAM_44AECBA7_C284_4F2C_82EA_DF5E7AB36392_0_1 {
            get {
                // This warning text is also stored under 44AECBA7_C384..., 450FFE2A, 4644FD37,
                // 4C60CC29 and 555FB44C. The values are copied, not shared.
                return ResourceManager.GetString("PARAM_44AECBA7-C284-4F2C-82EA-DF5E7AB36392_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	STOP input  .
        /// </summary>
        public static string PARAM_44AECBA7_C284_4F2C_82EA_DF5E7AB36392_1 {
            get {
                return ResourceManager.GetString("PARAM_44AECBA7-C284-4F2C-82EA-DF5E7AB36392_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Perform procedure described below to check hardware of digital input STOP.  .
        /// </summary>
        public static string PARAM_44AECBA7_C284_4F2C_82EA_DF5E7AB36392_1_1 {
            get {
                return ResourceManager.GetString("PARAM_44AECBA7-C284-4F2C-82EA-DF5E7AB36392_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Check STOP Input  .
        /// </summary>
        public static string PARAM_44AECBA7_C284_4F2C_82EA_DF5E7AB36392_2 {
            get {
                return ResourceManager.GetString("PARAM_44AECBA7-C284-4F2C-82EA-DF5E7AB36392_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// This property has no summary text. It follows the same lookup as the rest: if the key is
        /// missing from the resources, it returns null.
        /// </summary>
        public static string PARAM_44AECBA7_C284_4F2C_82EA_DF5E7AB36392_2_1 {
            get {
                return ResourceManager.GetString("PARAM_44AECBA7-C284-4F2C-82EA-DF5E7AB36392_2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Connect power supply up to 24 V DC to terminals 500 (+) and 512 (-). Apply Features: connect 24V DC to STOP input (terminals 704 and 508). After that time display will change from INTEGRATOR HEAP to VALVE MANAGER screen, and valve put into STOP position, as a result LCD will shows: MANUAL to STOP and symbol Motor stop: . Also INTERMEDIATE, END POSITIONS and ACTUATOR TYPE blinks. Selector switch set to OPEN or CLOSE. Valve do not move or  allows to set "manual to close operation". To unblock the procedure the input must be isolated. When unblocking occurs the LCD will shows :STOP to MANUAL and symbol :.
        ///  .
        /// </summary>
        public static string PARAM_44AECBA7_C284_4F2C_82EA_DF5E7AB36392_3_1 {
            get {
                // The instruction quotes terminal numbers and LCD messages. Some of the quoted
                // display symbols are empty in the stored text, so the sentence reads with gaps
                // where a symbol is meant.
                return ResourceManager.GetString("PARAM_44AECBA7-C284-4F2C-82EA-DF5E7AB36392_3_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ATTENTION!!!
        ///REMOVE ISOLATORS.
        ///Required conditions: power supply 24 V DC must be connected.
        ///After finished the procedure return back I/O status.
        ///  .
        /// </summary>
        public static string PARAM_44AECBA7_C384_4F2C_82EB_DF5E79A36392_0_1 {
            get {
                // This key differs from the 44AECBA7_C284 STOP group only in a few characters:
                // C384, 82EB and 79A3. Copying one key into the other would silently show the STOP
                // texts for ESD.
                return ResourceManager.GetString("PARAM_44AECBA7-C384-4F2C-82EB-DF5E79A36392_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	ESD input  .
        /// </summary>
        public static string PARAM_44AECBA7_C384_4F2C_82EB_DF5E79A36392_1 {
            get {
                return ResourceManager.GetString("PARAM_44AECBA7-C384-4F2C-82EB-DF5E79A36392_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Perform procedure described below to check hardware of digital input ESD  .
        /// </summary>
        public static string PARAM_44AECBA7_C384_4F2C_82EB_DF5E79A36392_1_1 {
            get {
                return ResourceManager.GetString("PARAM_44AECBA7-C384-4F2C-82EB-DF5E79A36392_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	ESD Input  .
        /// </summary>
        public static string PARAM_44AECBA7_C384_4F2C_82EB_DF5E79A36392_2 {
            get {
                return ResourceManager.GetString("PARAM_44AECBA7-C384-4F2C-82EB-DF5E79A36392_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Connect power supply up to 24 V DC to terminals related to input ESD OPEN(502) (+) and CLOSE(506) (-). Apply Features: connect 24V DC to ESD input (terminals 702 and 508). After that time display will change from INTEGRATOR HEAP to VALVE MANAGER screen, and valve start moving in direction associated with ESD, as a result LCD will shows: REMOTE (number) to ESD and symbol will be: . Also INTERMEDIATE, END POSITIONS and ACTUATOR TYPE blinks. To unblock the procedure the input must be isolated. When unblocking occurs the LCD will shows :ESD to REMOTE and symbol :.
        ///  .
        /// </summary>
        public static string PARAM_44AECBA7_C384_4F2C_82EB_DF5E79A36392_2_1 {
            // The terminal numbers given here differ from those in the STOP instruction. Each test
            // keeps its own wiring text.
            get {
                return ResourceManager.GetString("PARAM_44AECBA7-C384-4F2C-82EB-DF5E79A36392_2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Check valve movement with STOP input.  .
        /// </summary>
        public static string PARAM_44AECBA7_C384_4F2C_82EB_DF5E79A36392_3_1 {
            get {
                // The text speaks of the STOP input even though it sits in the ESD group. The
                // lookup returns it exactly as stored.
                return ResourceManager.GetString("PARAM_44AECBA7-C384-4F2C-82EB-DF5E79A36392_3_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ATTENTION!!!
        ///REMOVE ISOLATORS.
        ///Required conditions: power supply 24 V DC must be connected.
        ///After finished the procedure return back I/O status.
        ///  .
        /// </summary>
        public static string PARAM_450FFE2A_237E_4837_BE2B_EB801AA3CD26_0_1 {
            get {
                return ResourceManager.GetString("PARAM_450FFE2A-237E-4837-BE2B-EB801AA3CD26_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	OPEN COMMAND input  .
        /// </summary>
        public static string PARAM_450FFE2A_237E_4837_BE2B_EB801AA3CD26_1 {
            get {
                return ResourceManager.GetString("PARAM_450FFE2A-237E-4837-BE2B-EB801AA3CD26_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Perform procedure described below to check hardware of Open Command input.  .
        /// </summary>
        public static string PARAM_450FFE2A_237E_4837_BE2B_EB801AA3CD26_1_1 {
            get {
                return ResourceManager.GetString("PARAM_450FFE2A-237E-4837-BE2B-EB801AA3CD26_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Open Command Input Check  .
        /// </summary>
        public static string PARAM_450FFE2A_237E_4837_BE2B_EB801AA3CD26_2 {
            get {
                return ResourceManager.GetString("PARAM_450FFE2A-237E-4837-BE2B-EB801AA3CD26_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ATTENTION!!!
        ///REMOVE ISOLATORS.
        ///Required conditions: power supply 24 V DC must be connected.
        ///After finished the procedure return back I/O status.
        ///  .
        /// </summary>
        public static string PARAM_4644FD37_537A_4122_9A59_59E366139313_0_1 {
            get {
                return ResourceManager.GetString("PARAM_4644FD37-537A-4122-9A59-59E366139313_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	CLOSE COMMAND input  .
        /// </summary>
        public static string PARAM_4644FD37_537A_4122_9A59_59E366139313_1 {
            get {
                return ResourceManager.GetString("PARAM_4644FD37-537A-4122-9A59-59E366139313_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Perform procedure described below to check hardware of Close Command input.  .
        /// </summary>
        public static string PARAM_4644FD37_537A_4122_9A59_59E366139313_1_1 {
            get {
                return ResourceManager.GetString("PARAM_4644FD37-537A-4122-9A59-59E366139313_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Check Close input  .
        /// </summary>
        public static string PARAM_4644FD37_537A_4122_9A59_59E366139313_2 {
            get {
                return ResourceManager.GetString("PARAM_4644FD37-537A-4122-9A59-59E366139313_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Connect power supply to terminals 500 (+) and 508 (-). Apply Features: do not perform any operations. Valve opens, as a result display will shows: LOCAL TO CLOSE  .
        /// </summary>
        public static string PARAM_4644FD37_537A_4122_9A59_59E366139313_2_1 {
            get {
                // The instruction says the valve opens although the group checks the Close input.
                // The displayed text is taken exactly as stored, with no check here.
                return ResourceManager.GetString("PARAM_4644FD37-537A-4122-9A59-59E366139313_2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Diagnostic Agreement .
        /// </summary>
        public static string PARAM_467BDC18_6CEE_4C67_8E48_15BBA28108A7_1 {
            get {
                return ResourceManager.GetString("PARAM_467BDC18-6CEE-4C67-8E48-15BBA28108A7_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Result :	  .
        /// </summary>
        public static string PARAM_467BDC18_6CEE_4C67_8E48_15BBA28108A7_2 {
            get {
                // The label ends with a colon and a tab, so the result value can follow it
                // aligned.
                return ResourceManager.GetString("PARAM_467BDC18-6CEE-4C67-8E48-15BBA28108A7_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ATTENTION!!!
        ///ACTUATOR in LOCAL. Be carefull!!! 
        ///ACTUATOR will be OPENED.
        ///Required conditions: power supply 24 V DC must be connected.
        ///After finished the procedure return back I/O status.
        ///  .
        /// </summary>
        public static string PARAM_4709F89B_D34F_4B1F_BF58_EC8FE6CC3355_1 {
            get {
                // This warning states that the actuator will be opened. The _1 suffix here holds
                // the warning, not a title as in other groups.
                return ResourceManager.GetString("PARAM_4709F89B-D34F-4B1F-BF58-EC8FE6CC3355_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Check opening operation.  .
        /// </summary>
        public static string PARAM_4709F89B_D34F_4B1F_BF58_EC8FE6CC3355_2 {
            get {
                return ResourceManager.GetString("PARAM_4709F89B-D34F-4B1F-BF58-EC8FE6CC3355_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Limit Switches  .
        /// </summary>
        public static string PARAM_474FE4D5_5EB4_4D3D_A5A8_DAA8A43372F9_1 {
            get {
                return ResourceManager.GetString("PARAM_474FE4D5-5EB4-4D3D-A5A8-DAA8A43372F9_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Limit Switch Errors  .
        /// </summary>
        public static string PARAM_474FE4D5_5EB4_4D3D_A5A8_DAA8A43372F9_2 {
            get {
                return ResourceManager.GetString("PARAM_474FE4D5-5EB4-4D3D-A5A8-DAA8A43372F9_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ATTENTION!!!
        ///ATTENTION!!! During the process below it is required to follow state of plant and process.
        ///Required conditions to start the Limit Switches check: 24 Vdc supply should be connected to the unit and unit should be closed.
        ///INTEGRATOR HEAP Control screen, under this screen STOP function is inactive.
        ///To stop LS check procedure press ESC button or terminate current task.
        ///
        ///Space
        ///Return  .
        /// </summary>
        public static string PARAM_48009680_C194_4AA4_8598_12E4B3299499_0_1 {
            get {
                // The stored value ends with the words "Space" and "Return" on separate lines.
                // They are part of the text and will be shown if the whole string is displayed.
                return ResourceManager.GetString("PARAM_48009680-C194-4AA4-8598-12E4B3299499_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Position Indication .
        /// </summary>
        public static string PARAM_48009680_C194_4AA4_8598_12E4B3299499_1 {
            get {
                return ResourceManager.GetString("PARAM_48009680-C194-4AA4-8598-12E4B3299499_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Check Limit Switches - LCD reaction to Red, Blue or transparent (colourless) cams.
        ///Turn output cam by hand step by step with 5-7 degrees observing Position value on the LCD and Position LEDs which must follow the cams
        ///After LS check display should shows value close to (but not equal to) 100%  .
        /// </summary>
        public static string PARAM_48009680_C194_4AA4_8598_12E4B3299499_1_1 {
            get {
                // The 5-7 degree step and the "close to but not equal to 100%" outcome are
                // operator guidance only. This class does not check any position value.
                return ResourceManager.GetString("PARAM_48009680-C194-4AA4-8598-12E4B3299499_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Limit Switch Errors .
        /// </summary>
        public static string PARAM_48009680_C194_4AA4_8598_12E4B3299499_2 {
            get {
                return ResourceManager.GetString("PARAM_48009680-C194-4AA4-8598-12E4B3299499_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Test finished with errors  .
        /// </summary>
        public static string PARAM_48009680_C194_4AA4_8598_12E4B3299499_2_1 {
            get {
                return ResourceManager.GetString("PARAM_48009680-C194-4AA4-8598-12E4B3299499_2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Output Contact Configuration .
        /// </summary>
        public static string PARAM_482E9938_D805_4C94_93BC_78247253177A_1 {
            get {
                return ResourceManager.GetString("PARAM_482E9938-D805-4C94-93BC-78247253177A_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на OUTPUT1 :	 
        ///OUTPUT2 :	 
        ///OUTPUT3 :	 
        ///OUTPUT4 :	 .
        /// </summary>
        public static string PARAM_482E9938_D805_4C94_93BC_78247253177A_2 {
            get {
                // The four output lines each end with a colon and a tab. Callers appear to insert
                // values after each tab, so the line count and order must match them.
                return ResourceManager.GetString("PARAM_482E9938-D805-4C94-93BC-78247253177A_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ATTENTION
        ///This procedure should be performed with dismounted I/O card
        ///Set CCS switch in OPEN position
        ///Be carefull!!!
        ///  .
        /// </summary>
        public static string PARAM_49219C81_2509_4A54_A305_CEB6BEC89B8F_0_1 {
            get {
                return ResourceManager.GetString("PARAM_49219C81-2509-4A54-A305-CEB6BEC89B8F_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Check Closing Direction  .
        /// </summary>
        public static string PARAM_49219C81_2509_4A54_A305_CEB6BEC89B8F_1 {
            get {
                return ResourceManager.GetString("PARAM_49219C81-2509-4A54-A305-CEB6BEC89B8F_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Set CCS switch in CLOSE position. Ensure visually, if valve closes.  .
        /// </summary>
        public static string PARAM_49219C81_2509_4A54_A305_CEB6BEC89B8F_1_1 {
            get {
                return ResourceManager.GetString("PARAM_49219C81-2509-4A54-A305-CEB6BEC89B8F_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Control Command Selector Switch in Close position  .
        /// </summary>
        public static string PARAM_49219C81_2509_4A54_A305_CEB6BEC89B8F_2 {
            get {
                return ResourceManager.GetString("PARAM_49219C81-2509-4A54-A305-CEB6BEC89B8F_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Set CCS switch in CLOSE position. Ensure visually, if valve closes.  .
        /// </summary>
        public static string PARAM_49219C81_2509_4A54_A305_CEB6BEC89B8F_2_1 {
            get {
                return ResourceManager.GetString("PARAM_49219C81-2509-4A54-A305-CEB6BEC89B8F_2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Check LEDs on LCB .
        /// </summary>
        public static string PARAM_4A307D38_E164_4E8F_B675_0FE5DAF28632_1 {
            get {
                return ResourceManager.GetString("PARAM_4A307D38-E164-4E8F-B675-0FE5DAF28632_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Leds check  .
        /// </summary>
        public static string PARAM_4A307D38_E164_4E8F_B675_0FE5DAF28632_2 {
            get {
                return ResourceManager.GetString("PARAM_4A307D38-E164-4E8F-B675-0FE5DAF28632_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ATTENTION!!!
        ///REMOVE ISOLATORS.
        ///Required conditions: power supply 24 V DC must be connected.
        ///After finished the procedure return back I/O status.
        ///  .
        /// </summary>
        public static string PARAM_4C60CC29_BF9A_47FB_A3FB_291C2A554061_0_1 {
            get {
                return ResourceManager.GetString("PARAM_4C60CC29-BF9A-47FB-A3FB-291C2A554061_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Position Indication contacts  .
        /// </summary>
        public static string PARAM_4C60CC29_BF9A_47FB_A3FB_291C2A554061_1 {
            get {
                return ResourceManager.GetString("PARAM_4C60CC29-BF9A-47FB-A3FB-291C2A554061_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Perform procedure described below to check hardware of Position Indication contacts.  .
        /// </summary>
        public static string PARAM_4C60CC29_BF9A_47FB_A3FB_291C2A554061_1_1 {
            get {
                return ResourceManager.GetString("PARAM_4C60CC29-BF9A-47FB-A3FB-291C2A554061_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Position Indication Contacts Control  .
        /// </summary>
        public static string PARAM_4C60CC29_BF9A_47FB_A3FB_291C2A554061_2 {
            get {
                return ResourceManager.GetString("PARAM_4C60CC29-BF9A-47FB-A3FB-291C2A554061_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Fieldbus configuration .
        /// </summary>
        public static string PARAM_4D314DD9_5A3F_4297_878B_2D8EAD8F74FC_1 {
            get {
                return ResourceManager.GetString("PARAM_4D314DD9-5A3F-4297-878B-2D8EAD8F74FC_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Fieldbus :	 (e.g. Profibus DP.  .
        /// </summary>
        public static string PARAM_4D314DD9_5A3F_4297_878B_2D8EAD8F74FC_2 {
            get {
                // The value opens a parenthesis and never closes it. Callers append text after the
                // tab.
                return ResourceManager.GetString("PARAM_4D314DD9-5A3F-4297-878B-2D8EAD8F74FC_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Installed options .
        /// </summary>
        public static string PARAM_4D699F6D_436F_42B0_A834_0184D34C8B14_1 {
            get {
                return ResourceManager.GetString("PARAM_4D699F6D-436F-42B0-A834-0184D34C8B14_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Options list :	 .
        /// </summary>
        public static string PARAM_4D699F6D_436F_42B0_A834_0184D34C8B14_2 {
            get {
                return ResourceManager.GetString("PARAM_4D699F6D-436F-42B0-A834-0184D34C8B14_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Integrator Software Configuration .
        /// </summary>
        public static string PARAM_4E5D1DED_3AAE_437F_8CBB_2EA00C45CACE_1 {
            get {
                return ResourceManager.GetString("PARAM_4E5D1DED-3AAE-437F-8CBB-2EA00C45CACE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Configuration file :	 .
        /// </summary>
        public static string PARAM_4E5D1DED_3AAE_437F_8CBB_2EA00C45CACE_2 {
            get {
                return ResourceManager.GetString("PARAM_4E5D1DED-3AAE-437F-8CBB-2EA00C45CACE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на TorqueSetUp .
        /// </summary>
        public static string PARAM_4E783DCF_3FD1_4737_860E_BA42F8289CDE_1 {
            get {
                return ResourceManager.GetString("PARAM_4E783DCF-3FD1-4737-860E-BA42F8289CDE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на  .
        /// </summary>
        public static string PARAM_4E783DCF_3FD1_4737_860E_BA42F8289CDE_2 {
            get {
                // The stored value is empty, so this property returns an empty string, not null.
                // Callers cannot tell it apart from a blank translation.
                return ResourceManager.GetString("PARAM_4E783DCF-3FD1-4737-860E-BA42F8289CDE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ability check using Torque switch monitoring .
        /// </summary>
        public static string PARAM_4F1AC6D6_8510_41D5_AFF6_BE0D8CDF8453_1 {
            get {
                return ResourceManager.GetString("PARAM_4F1AC6D6-8510-41D5-AFF6-BE0D8CDF8453_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Check if actuator responds to releasing of torque switch by current position indication (becomes red) .
        /// </summary>
        public static string PARAM_4F1AC6D6_8510_41D5_AFF6_BE0D8CDF8453_2 {
            get {
                // The check relies on the position indication turning red. That colour is
                // described in the text only.
                return ResourceManager.GetString("PARAM_4F1AC6D6-8510-41D5-AFF6-BE0D8CDF8453_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ATTENTION!!!
        ///REMOVE ISOLATORS.
        ///Required conditions: High power supply 110-220-400 VAC must be connected.
        ///After finished the procedure return back I/O status.
        ///  .
        /// </summary>
        public static string PARAM_4FF5AEB0_7E72_4248_9A5A_5DD41DEDAEFD_1 {
            get {
                // This warning asks for high-voltage supply, unlike the 24 V DC warnings that
                // share the same layout.
                return ResourceManager.GetString("PARAM_4FF5AEB0-7E72-4248-9A5A-5DD41DEDAEFD_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Fail-Safe Position  .
        /// </summary>
        public static string PARAM_4FF5AEB0_7E72_4248_9A5A_5DD41DEDAEFD_2 {
            get {
                return ResourceManager.GetString("PARAM_4FF5AEB0-7E72-4248-9A5A-5DD41DEDAEFD_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ATTENTION!!!
        ///Be carefull!!! 
        ///Required conditions: power supply 24 V DC must be connected.
        ///If sensor has been replaced recalibration is required (see page 38).
        ///  .
        /// </summary>
        public static string PARAM_5199E016_6B95_48D9_8692_7D9E68D9FA7D_1 {
            get {
                // The text refers to a page number in an external document. That reference does
                // not change when the resource changes.
                return ResourceManager.GetString("PARAM_5199E016-6B95-48D9-8692-7D9E68D9FA7D_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Check Position Sensor.  .
        /// </summary>
        public static string PARAM_5199E016_6B95_48D9_8692_7D9E68D9FA7D_2 {
            get {
                return ResourceManager.GetString("PARAM_5199E016-6B95-48D9-8692-7D9E68D9FA7D_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ATTENTION
        ///ATTENTION!!! During the process below it is required to follow state of plant and process.
        ///Required conditions to start the Limit Switches check: 24 Vdc supply should be connected to the unit and unit should be closed.
        ///
        ///Operation blocked
        ///
        ///Wait please. Limit Switches control procedure in progress  .
        /// </summary>
        public static string PARAM_52051865_E510_4C15_AC0D_DFC3F625EB47_0_1 {
            get {
                // The text tells the operator that operation is blocked while the procedure runs.
                // Any blocking happens elsewhere, not in this lookup.
                return ResourceManager.GetString("PARAM_52051865-E510-4C15-AC0D-DFC3F625EB47_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Check CLS program (Cams Learning)  .
        /// </summary>
        public static string PARAM_52051865_E510_4C15_AC0D_DFC3F625EB47_1 {
            get {
                return ResourceManager.GetString("PARAM_52051865-E510-4C15-AC0D-DFC3F625EB47_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	CLS program (Cams Learning)  .
        /// </summary>
        public static string PARAM_52051865_E510_4C15_AC0D_DFC3F625EB47_1_1 {
            get {
                return ResourceManager.GetString("PARAM_52051865-E510-4C15-AC0D-DFC3F625EB47_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Check CLS program check  .
        /// </summary>
        public static string PARAM_52051865_E510_4C15_AC0D_DFC3F625EB47_2 {
            get {
                return ResourceManager.GetString("PARAM_52051865-E510-4C15-AC0D-DFC3F625EB47_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ATTENTION!!!
        ///REMOVE ISOLATORS.
        ///Required conditions: High power supply 110-220-400 VAC must be connected.
        ///After finished the procedure return back I/O status.
        ///  .
        /// </summary>
        public static string PARAM_52C0AEE3_F068_4B9C_BB09_06FCA485AD52_0_1 {
            get {
                return ResourceManager.GetString("PARAM_52C0AEE3-F068-4B9C-BB09-06FCA485AD52_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Power Supply  .
        /// </summary>
        public static string PARAM_52C0AEE3_F068_4B9C_BB09_06FCA485AD52_1 {
            get {
                return ResourceManager.GetString("PARAM_52C0AEE3-F068-4B9C-BB09-06FCA485AD52_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Check High power supply (110VAC., 220 VAC, 400 VAC)  .
        /// </summary>
        public static string PARAM_52C0AEE3_F068_4B9C_BB09_06FCA485AD52_1_1 {
            get {
                return ResourceManager.GetString("PARAM_52C0AEE3-F068-4B9C-BB09-06FCA485AD52_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Power Supply  .
        /// </summary>
        public static string PARAM_52C0AEE3_F068_4B9C_BB09_06FCA485AD52_2 {
            get {
                // The title repeats the text of the _1 entry. Both keys exist, and each must be
                // kept if either is used.
                return ResourceManager.GetString("PARAM_52C0AEE3-F068-4B9C-BB09-06FCA485AD52_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Switchover performed on integration parameters .
        /// </summary>
        public static string PARAM_546A240D_5970_4B84_A50C_BEAAF6471A3D_1 {
            get {
                return ResourceManager.GetString("PARAM_546A240D-5970-4B84-A50C-BEAAF6471A3D_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Next stage - Integrator Checking.  .
        /// </summary>
        public static string PARAM_546A240D_5970_4B84_A50C_BEAAF6471A3D_2 {
            get {
                // The text begins with a tab and names the next stage. The order of stages is not
                // defined in this class.
                return ResourceManager.GetString("PARAM_546A240D-5970-4B84-A50C-BEAAF6471A3D_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на CBA PCB .
        /// </summary>
        public static string PARAM_5480419B_CB62_4A9B_A49D_6C822702F481_1 {
            get {
                return ResourceManager.GetString("PARAM_5480419B-CB62-4A9B-A49D-6C822702F481_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Revision :	  .
        /// </summary>
        public static string PARAM_5480419B_CB62_4A9B_A49D_6C822702F481_2 {
            get {
                // The label ends with a colon and tabs so a revision value can be appended. It is
                // a different key from the 41EF0AB7_25_1 "Revision" caption.
                return ResourceManager.GetString("PARAM_5480419B-CB62-4A9B-A49D-6C822702F481_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ATTENTION!!!
        ///REMOVE ISOLATORS.
        ///Required conditions: power supply 24 V DC must be connected.
        ///After finished the procedure return back I/O status.
        ///  .
        /// </summary>
        public static string PARAM_555FB44C_03B9_4CF9_8D23_74F0DA3B6497_0_1 {
            get {
                return ResourceManager.GetString("PARAM_555FB44C-03B9-4CF9-8D23-74F0DA3B6497_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Output contacts  .
        /// </summary>
        public static string PARAM_555FB44C_03B9_4CF9_8D23_74F0DA3B6497_1 {
            get {
                return ResourceManager.GetString("PARAM_555FB44C-03B9-4CF9-8D23-74F0DA3B6497_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Perform procedure described below to check hardware of Output Contact.  .
        /// </summary>
        public static string PARAM_555FB44C_03B9_4CF9_8D23_74F0DA3B6497_1_1 {
            get {
                return ResourceManager.GetString("PARAM_555FB44C-03B9-4CF9-8D23-74F0DA3B6497_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Output contacts control  .
        /// </summary>
        public static string PARAM_555FB44C_03B9_4CF9_8D23_74F0DA3B6497_2 {
            get {
                return ResourceManager.GetString("PARAM_555FB44C-03B9-4CF9-8D23-74F0DA3B6497_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ATTENTION!!!
        ///ATTENTION!!! During the process below it is required to follow state of plant and process.
        ///Required conditions to start the Thermoprotection fail-safe (FLUT) and Inhibiting indication input (FLUT) hardware test: all devices must be in normal operation state.
        ///INTEGRATOR HEAP Control screen, under this screen STOP function is inactive.
        ///To stop FLUT (FLUT) procedure press ESC button or terminate current task
        ///  .
        /// </summary>
        public static string PARAM_55687E9D_BF94_4629_929A_E37B26AA0FF4_0_1 {
            get {
                // This warning names FLUT and an ESC key stop. The text only describes these;
                // nothing here handles them.
                return ResourceManager.GetString("PARAM_55687E9D-BF94-4629-929A-E37B26AA0FF4_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Check FLUT (NTC)  .
        /// </summary>
        public static string PARAM_55687E9D_BF94_4629_929A_E37B26AA0FF4_1 {
            get {
                return ResourceManager.GetString("PARAM_55687E9D-BF94-4629-929A-E37B26AA0FF4_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Check FLUT (PTC) termo protection operation.  This procedure should be followed exactly! The operator MUST know the resistance of NTC and necessary to add Jumper to poles 1,2 of NTC connector on CCB. Remove wires from CCB prevent Test finish.  .
        /// </summary>
        public static string PARAM_55687E9D_BF94_4629_929A_E37B26AA0FF4_1_1 {
            get {
                // The instruction names PTC in its title but speaks of NTC resistance and a jumper
                // on poles 1 and 2. It is shown as stored.
                return ResourceManager.GetString("PARAM_55687E9D-BF94-4629-929A-E37B26AA0FF4_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	FLUT (PTC)  .
        /// </summary>
        public static string PARAM_55687E9D_BF94_4629_929A_E37B26AA0FF4_2 {
            get {
                return ResourceManager.GetString("PARAM_55687E9D-BF94-4629-929A-E37B26AA0FF4_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 	Check operation of FLUT (PTC) termal protection - Set shield to LOCAL position. Unplug brown and yellow wires from NTC connector in damping module. Connect a jumper between 1 and 2 terminals of NTC connector.  .
        /// </summary>
        public static string PARAM_55687E9D_BF94_4629_929A_E37B26AA0FF4_2_1 {
            get {
                // This value is a multi-step wiring instruction kept in one string. Splitting it
                // into steps would require new keys and changes in the callers.
                return ResourceManager.GetString("PARAM_55687E9D-BF94-4629-929A-E37B26AA0FF4_2_1", resourceCulture);
            }
        }
    }
}
