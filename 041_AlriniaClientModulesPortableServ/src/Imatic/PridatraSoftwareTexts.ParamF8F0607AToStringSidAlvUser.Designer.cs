#pragma warning disable 1591

namespace Alrinia.Client.Modules.Portable.Service.Resources.Imatic {
    
    
    public partial class PridatraSoftwareTexts {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string PARAM_F8F0607A_7A45_4868_AEDC_5E076519630D_2 {
            get {
                return ResourceManager.GetString("PARAM_F8F0607A-7A45-4868-AEDC-5E076519630D_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string PARAM_F8FBC119_4C2B_46C2_9267_ACD0C0CCA658_0_1 {
            get {
                return ResourceManager.GetString("PARAM_F8FBC119-4C2B-46C2-9267-ACD0C0CCA658_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string PARAM_F8FBC119_4C2B_46C2_9267_ACD0C0CCA658_1 {
            get {
                return ResourceManager.GetString("PARAM_F8FBC119-4C2B-46C2-9267-ACD0C0CCA658_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string PARAM_F8FBC119_4C2B_46C2_9267_ACD0C0CCA658_1_1 {
            get {
                return ResourceManager.GetString("PARAM_F8FBC119-4C2B-46C2-9267-ACD0C0CCA658_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string PARAM_F8FBC119_4C2B_46C2_9267_ACD0C0CCA658_2 {
            get {
                return ResourceManager.GetString("PARAM_F8FBC119-4C2B-46C2-9267-ACD0C0CCA658_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string PARAM_F950F961_95E1_49E9_A110_F45C260B12EC_0_1 {
            get {
                return ResourceManager.GetString("PARAM_F950F961-95E1-49E9-A110-F45C260B12EC_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string PARAM_F950F961_95E1_49E9_A110_F45C260B12EC_1 {
            get {
                return ResourceManager.GetString("PARAM_F950F961-95E1-49E9-A110-F45C260B12EC_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string PARAM_F950F961_95E1_49E9_A110_F45C260B12EC_1_1 {
            get {
                return ResourceManager.GetString("PARAM_F950F961-95E1-49E9-A110-F45C260B12EC_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Servolink module testing" ähnelt.
        /// </summary>
        public static string PARAM_F950F961_95E1_49E9_A110_F45C260B12EC_2 {
            get {
                return ResourceManager.GetString("PARAM_F950F961-95E1-49E9-A110-F45C260B12EC_2", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "The current parameter value of the device cannot be changed." ähnelt.
        /// </summary>
        public static string PARAM_F950F961_95E1_49E9_A110_F45C260B12EC_2_1 {
            get {
                return ResourceManager.GetString("PARAM_F950F961-95E1-49E9-A110-F45C260B12EC_2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Tripped torque switch in closing direction" ähnelt.
        /// </summary>
        public static string PARAM_F950F961_95E1_49E9_A110_F45C260B12EC_3_1 {
            get {
                return ResourceManager.GetString("PARAM_F950F961-95E1-49E9-A110-F45C260B12EC_3_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Overfill protection" ähnelt.
        /// </summary>
        public static string PARAM_F950F961_95E1_49E9_A110_F45C260B12EC_4_1 {
            get {
                return ResourceManager.GetString("PARAM_F950F961-95E1-49E9-A110-F45C260B12EC_4_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Cut-out in motor current monitoring after torque violation in closing direction" ähnelt.
        /// </summary>
        public static string PARAM_F950F961_95E1_49E9_A110_F45C260B12EC_5_1 {
            get {
                return ResourceManager.GetString("PARAM_F950F961-95E1-49E9-A110-F45C260B12EC_5_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Current torque" ähnelt.
        /// </summary>
        public static string PARAM_F950F961_95E1_49E9_A110_F45C260B12EC_6_1 {
            get {
                return ResourceManager.GetString("PARAM_F950F961-95E1-49E9-A110-F45C260B12EC_6_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "NENA: UPS Master Status Battery Self Check In Progress" ähnelt.
        /// </summary>
        public static string PARAM_F950F961_95E1_49E9_A110_F45C260B12EC_7_1 {
            get {
                return ResourceManager.GetString("PARAM_F950F961-95E1-49E9-A110-F45C260B12EC_7_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Event Recording" ähnelt.
        /// </summary>
        public static string PARAM_F950F961_95E1_49E9_A110_F45C260B12EC_8_1 {
            get {
                return ResourceManager.GetString("PARAM_F950F961-95E1-49E9-A110-F45C260B12EC_8_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Actuator is stopped due to event in event recording" ähnelt.
        /// </summary>
        public static string PARAM_F950F961_95E1_49E9_A110_F45C260B12EC_9_1 {
            get {
                return ResourceManager.GetString("PARAM_F950F961-95E1-49E9-A110-F45C260B12EC_9_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Testing software" ähnelt.
        /// </summary>
        public static string PARAM_FA2F54C8_292D_4684_9D96_7332FD5DA818_0_1 {
            get {
                return ResourceManager.GetString("PARAM_FA2F54C8-292D-4684-9D96-7332FD5DA818_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Position PID external command value" ähnelt.
        /// </summary>
        public static string PARAM_FA2F54C8_292D_4684_9D96_7332FD5DA818_1 {
            get {
                return ResourceManager.GetString("PARAM_FA2F54C8-292D-4684-9D96-7332FD5DA818_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Position PID feedback value" ähnelt.
        /// </summary>
        public static string PARAM_FA2F54C8_292D_4684_9D96_7332FD5DA818_1_1 {
            get {
                return ResourceManager.GetString("PARAM_FA2F54C8-292D-4684-9D96-7332FD5DA818_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "ALRINIA Control" ähnelt.
        /// </summary>
        public static string PARAM_FA2F54C8_292D_4684_9D96_7332FD5DA818_2 {
            get {
                return ResourceManager.GetString("PARAM_FA2F54C8-292D-4684-9D96-7332FD5DA818_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Self-test in progress for power supply failure (NENA)" ähnelt.
        /// </summary>
        public static string PARAM_FAE663A2_F096_4D12_BB99_33179C4AAB54_1 {
            get {
                return ResourceManager.GetString("PARAM_FAE663A2-F096-4D12-BB99-33179C4AAB54_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "The actuator has been switched to testing software." ähnelt.
        /// </summary>
        public static string PARAM_FAE663A2_F096_4D12_BB99_33179C4AAB54_2 {
            get {
                return ResourceManager.GetString("PARAM_FAE663A2-F096-4D12-BB99-33179C4AAB54_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Tripped thermal switch WW10 in closing direction" ähnelt.
        /// </summary>
        public static string PARAM_FAE663A2_F096_4D12_BB99_33179C4AAB54_8_1 {
            get {
                return ResourceManager.GetString("PARAM_FAE663A2-F096-4D12-BB99-33179C4AAB54_8_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Tripped thermal switch WW10 in opening direction" ähnelt.
        /// </summary>
        public static string PARAM_FAE663A2_F096_4D12_BB99_33179C4AAB54_9_1 {
            get {
                return ResourceManager.GetString("PARAM_FAE663A2-F096-4D12-BB99-33179C4AAB54_9_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "UPSSlave on phase X not found" ähnelt.
        /// </summary>
        public static string PARAM_FB9C0369_D717_48D5_9BED_7CA89866FE8F_0_1 {
            get {
                return ResourceManager.GetString("PARAM_FB9C0369-D717-48D5-9BED-7CA89866FE8F_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Problems communicating among the main control unit, extension board and sensors (in separated design)" ähnelt.
        /// </summary>
        public static string PARAM_FB9C0369_D717_48D5_9BED_7CA89866FE8F_1 {
            get {
                return ResourceManager.GetString("PARAM_FB9C0369-D717-48D5-9BED-7CA89866FE8F_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "UPSSlave on phase L1 not found" ähnelt.
        /// </summary>
        public static string PARAM_FB9C0369_D717_48D5_9BED_7CA89866FE8F_1_1 {
            get {
                return ResourceManager.GetString("PARAM_FB9C0369-D717-48D5-9BED-7CA89866FE8F_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "ALRINIA Control Connection Loss Alarm" ähnelt.
        /// </summary>
        public static string PARAM_FB9C0369_D717_48D5_9BED_7CA89866FE8F_2 {
            get {
                return ResourceManager.GetString("PARAM_FB9C0369-D717-48D5-9BED-7CA89866FE8F_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "UPP: currents L2 L Ý A" ähnelt.
        /// </summary>
        public static string PARAM_FBE8A04C_E027_4668_A6E1_0CA88AFD4124_0_1 {
            get {
                return ResourceManager.GetString("PARAM_FBE8A04C-E027-4668-A6E1-0CA88AFD4124_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "CMT parameterization invalid" ähnelt.
        /// </summary>
        public static string PARAM_FBE8A04C_E027_4668_A6E1_0CA88AFD4124_1 {
            get {
                return ResourceManager.GetString("PARAM_FBE8A04C-E027-4668-A6E1-0CA88AFD4124_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "UPP: currents L1 L Ç A" ähnelt.
        /// </summary>
        public static string PARAM_FBE8A04C_E027_4668_A6E1_0CA88AFD4124_1_1 {
            get {
                return ResourceManager.GetString("PARAM_FBE8A04C-E027-4668-A6E1-0CA88AFD4124_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "NENA: Alarm contact Supply Testing (1:EN, 0:DIS)" ähnelt.
        /// </summary>
        public static string PARAM_FBE8A04C_E027_4668_A6E1_0CA88AFD4124_2 {
            get {
                return ResourceManager.GetString("PARAM_FBE8A04C-E027-4668-A6E1-0CA88AFD4124_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "The battery failed to change to charging mode within 20 seconds after AC power was detected. The Test Extension Unit was reset automatically." ähnelt.
        /// </summary>
        public static string PARAM_FC5924C9_7C65_4219_AB3F_A06B71BA15B7_0_1 {
            get {
                return ResourceManager.GetString("PARAM_FC5924C9-7C65-4219-AB3F-A06B71BA15B7_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "MPT module has been changed or is defect." ähnelt.
        /// </summary>
        public static string PARAM_FC5924C9_7C65_4219_AB3F_A06B71BA15B7_1 {
            get {
                return ResourceManager.GetString("PARAM_FC5924C9-7C65-4219-AB3F-A06B71BA15B7_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Serial number +0xx.xxx.xx/x" ähnelt.
        /// </summary>
        public static string PARAM_FC5924C9_7C65_4219_AB3F_A06B71BA15B7_1_1 {
            get {
                return ResourceManager.GetString("PARAM_FC5924C9-7C65-4219-AB3F-A06B71BA15B7_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "IR Connection Loss Alarm" ähnelt.
        /// </summary>
        public static string PARAM_FC5924C9_7C65_4219_AB3F_A06B71BA15B7_2 {
            get {
                return ResourceManager.GetString("PARAM_FC5924C9-7C65-4219-AB3F-A06B71BA15B7_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "valid. Last possible valid parameter activation: MM.MMMMM,YYYY,HH:MM:SS.SS" ähnelt.
        /// </summary>
        public static string PARAM_FC66C3C9_1F03_445F_863E_8371F22DBCA1_0_1 {
            get {
                return ResourceManager.GetString("PARAM_FC66C3C9-1F03-445F-863E-8371F22DBCA1_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Online torque feedback" ähnelt.
        /// </summary>
        public static string PARAM_FC66C3C9_1F03_445F_863E_8371F22DBCA1_1 {
            get {
                return ResourceManager.GetString("PARAM_FC66C3C9-1F03-445F-863E-8371F22DBCA1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "After parameterization Norm" ähnelt.
        /// </summary>
        public static string PARAM_FC66C3C9_1F03_445F_863E_8371F22DBCA1_1_1 {
            get {
                return ResourceManager.GetString("PARAM_FC66C3C9-1F03-445F-863E-8371F22DBCA1_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "M3 battery voltage low" ähnelt.
        /// </summary>
        public static string PARAM_FC66C3C9_1F03_445F_863E_8371F22DBCA1_2 {
            get {
                return ResourceManager.GetString("PARAM_FC66C3C9-1F03-445F-863E-8371F22DBCA1_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "ALRINIA control manages more actuators than type plate indicates." ähnelt.
        /// </summary>
        public static string PARAM_FC90F1EA_C35D_4E0F_A447_6F87FB0BA439_1 {
            get {
                return ResourceManager.GetString("PARAM_FC90F1EA-C35D-4E0F-A447-6F87FB0BA439_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "loaded into selected parameter set" ähnelt.
        /// </summary>
        public static string PARAM_FC90F1EA_C35D_4E0F_A447_6F87FB0BA439_2 {
            get {
                return ResourceManager.GetString("PARAM_FC90F1EA-C35D-4E0F-A447-6F87FB0BA439_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "current PID external command value, Coefficient DBL_EPSILON" ähnelt.
        /// </summary>
        public static string PARAM_FCBCE409_24C6_4D5A_8885_39F38E15312A_0_1 {
            get {
                return ResourceManager.GetString("PARAM_FCBCE409-24C6-4D5A-8885-39F38E15312A_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Process PID external command value" ähnelt.
        /// </summary>
        public static string PARAM_FCBCE409_24C6_4D5A_8885_39F38E15312A_1 {
            get {
                return ResourceManager.GetString("PARAM_FCBCE409-24C6-4D5A-8885-39F38E15312A_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "NENA: UPS Master flashes Battery Self Check Result" ähnelt.
        /// </summary>
        public static string PARAM_FCBCE409_24C6_4D5A_8885_39F38E15312A_1_1 {
            get {
                return ResourceManager.GetString("PARAM_FCBCE409-24C6-4D5A-8885-39F38E15312A_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "arming from open" ähnelt.
        /// </summary>
        public static string PARAM_FCBCE409_24C6_4D5A_8885_39F38E15312A_2 {
            get {
                return ResourceManager.GetString("PARAM_FCBCE409-24C6-4D5A-8885-39F38E15312A_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Supplied by the ALRINIA ActronicCMT IR Communication" ähnelt.
        /// </summary>
        public static string PARAM_FCBCE409_24C6_4D5A_8885_39F38E15312A_2_1 {
            get {
                return ResourceManager.GetString("PARAM_FCBCE409-24C6-4D5A-8885-39F38E15312A_2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "UPP: mismatch event interval and external command PWM" ähnelt.
        /// </summary>
        public static string PARAM_FCBCE409_24C6_4D5A_8885_39F38E15312A_3_1 {
            get {
                return ResourceManager.GetString("PARAM_FCBCE409-24C6-4D5A-8885-39F38E15312A_3_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "UPP: current channel 2 not valid" ähnelt.
        /// </summary>
        public static string PARAM_FCBCE409_24C6_4D5A_8885_39F38E15312A_4_1 {
            get {
                return ResourceManager.GetString("PARAM_FCBCE409-24C6-4D5A-8885-39F38E15312A_4_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "UPP: current channel1 not valid" ähnelt.
        /// </summary>
        public static string PARAM_FCBCE409_24C6_4D5A_8885_39F38E15312A_5_1 {
            get {
                return ResourceManager.GetString("PARAM_FCBCE409-24C6-4D5A-8885-39F38E15312A_5_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "UPP: decoding error" ähnelt.
        /// </summary>
        public static string PARAM_FCBCE409_24C6_4D5A_8885_39F38E15312A_6_1 {
            get {
                return ResourceManager.GetString("PARAM_FCBCE409-24C6-4D5A-8885-39F38E15312A_6_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "UPP: frame event timeout" ähnelt.
        /// </summary>
        public static string PARAM_FCBCE409_24C6_4D5A_8885_39F38E15312A_7_1 {
            get {
                return ResourceManager.GetString("PARAM_FCBCE409-24C6-4D5A-8885-39F38E15312A_7_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Invalid" ähnelt.
        /// </summary>
        public static string PARAM_FD53BCD9_BE69_4A6B_8C9B_7158B54F2267_0_1 {
            get {
                return ResourceManager.GetString("PARAM_FD53BCD9-BE69-4A6B-8C9B-7158B54F2267_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Motor + ,Sensors, pilot lamp" ähnelt.
        /// </summary>
        public static string PARAM_FD53BCD9_BE69_4A6B_8C9B_7158B54F2267_1 {
            get {
                return ResourceManager.GetString("PARAM_FD53BCD9-BE69-4A6B-8C9B-7158B54F2267_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string PARAM_FD53BCD9_BE69_4A6B_8C9B_7158B54F2267_1_1 {
            get {
                return ResourceManager.GetString("PARAM_FD53BCD9-BE69-4A6B-8C9B-7158B54F2267_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Fused contact errored (NENA)" ähnelt.
        /// </summary>
        public static string PARAM_FD53BCD9_BE69_4A6B_8C9B_7158B54F2267_10_1 {
            get {
                return ResourceManager.GetString("PARAM_FD53BCD9-BE69-4A6B-8C9B-7158B54F2267_10_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Remote/Hands-Off Redundancy lost (NENA)" ähnelt.
        /// </summary>
        public static string PARAM_FD53BCD9_BE69_4A6B_8C9B_7158B54F2267_11_1 {
            get {
                return ResourceManager.GetString("PARAM_FD53BCD9-BE69-4A6B-8C9B-7158B54F2267_11_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Power supply interruption too long (NENA)" ähnelt.
        /// </summary>
        public static string PARAM_FD53BCD9_BE69_4A6B_8C9B_7158B54F2267_12_1 {
            get {
                return ResourceManager.GetString("PARAM_FD53BCD9-BE69-4A6B-8C9B-7158B54F2267_12_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "UPS slave/master connection lost" ähnelt.
        /// </summary>
        public static string PARAM_FD53BCD9_BE69_4A6B_8C9B_7158B54F2267_13_1 {
            get {
                return ResourceManager.GetString("PARAM_FD53BCD9-BE69-4A6B-8C9B-7158B54F2267_13_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Network frequency too low (auto adapted) (NENA)" ähnelt.
        /// </summary>
        public static string PARAM_FD53BCD9_BE69_4A6B_8C9B_7158B54F2267_14_1 {
            get {
                return ResourceManager.GetString("PARAM_FD53BCD9-BE69-4A6B-8C9B-7158B54F2267_14_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "30 second limit of phasing mode reached" ähnelt.
        /// </summary>
        public static string PARAM_FD53BCD9_BE69_4A6B_8C9B_7158B54F2267_15_1 {
            get {
                return ResourceManager.GetString("PARAM_FD53BCD9-BE69-4A6B-8C9B-7158B54F2267_15_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "UPS supply broken in cut off state (NENA)" ähnelt.
        /// </summary>
        public static string PARAM_FD53BCD9_BE69_4A6B_8C9B_7158B54F2267_16_1 {
            get {
                return ResourceManager.GetString("PARAM_FD53BCD9-BE69-4A6B-8C9B-7158B54F2267_16_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Intermediate circuit overvoltage" ähnelt.
        /// </summary>
        public static string PARAM_FD53BCD9_BE69_4A6B_8C9B_7158B54F2267_17_1 {
            get {
                return ResourceManager.GetString("PARAM_FD53BCD9-BE69-4A6B-8C9B-7158B54F2267_17_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "8188: Configuration loss, Running on fix values" ähnelt.
        /// </summary>
        public static string PARAM_FD53BCD9_BE69_4A6B_8C9B_7158B54F2267_2 {
            get {
                return ResourceManager.GetString("PARAM_FD53BCD9-BE69-4A6B-8C9B-7158B54F2267_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Position" ähnelt.
        /// </summary>
        public static string PARAM_FD53BCD9_BE69_4A6B_8C9B_7158B54F2267_2_1 {
            get {
                return ResourceManager.GetString("PARAM_FD53BCD9-BE69-4A6B-8C9B-7158B54F2267_2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Contact Normfeedback valency mismatch " ähnelt.
        /// </summary>
        public static string PARAM_FD53BCD9_BE69_4A6B_8C9B_7158B54F2267_3_1 {
            get {
                return ResourceManager.GetString("PARAM_FD53BCD9-BE69-4A6B-8C9B-7158B54F2267_3_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Actuator has been stopped because it has left the valid range" ähnelt.
        /// </summary>
        public static string PARAM_FD53BCD9_BE69_4A6B_8C9B_7158B54F2267_4_1 {
            get {
                return ResourceManager.GetString("PARAM_FD53BCD9-BE69-4A6B-8C9B-7158B54F2267_4_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "UPS Status Supply BL (NENA)" ähnelt.
        /// </summary>
        public static string PARAM_FD53BCD9_BE69_4A6B_8C9B_7158B54F2267_5_1 {
            get {
                return ResourceManager.GetString("PARAM_FD53BCD9-BE69-4A6B-8C9B-7158B54F2267_5_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "M613" ähnelt.
        /// </summary>
        public static string PARAM_FD53BCD9_BE69_4A6B_8C9B_7158B54F2267_6_1 {
            get {
                return ResourceManager.GetString("PARAM_FD53BCD9-BE69-4A6B-8C9B-7158B54F2267_6_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "NENA: UPS Status Battery Charger Failure" ähnelt.
        /// </summary>
        public static string PARAM_FD53BCD9_BE69_4A6B_8C9B_7158B54F2267_7_1 {
            get {
                return ResourceManager.GetString("PARAM_FD53BCD9-BE69-4A6B-8C9B-7158B54F2267_7_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Torque Limit Closing Active" ähnelt.
        /// </summary>
        public static string PARAM_FD53BCD9_BE69_4A6B_8C9B_7158B54F2267_8_1 {
            get {
                return ResourceManager.GetString("PARAM_FD53BCD9-BE69-4A6B-8C9B-7158B54F2267_8_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Operation time exceeded" ähnelt.
        /// </summary>
        public static string PARAM_FD53BCD9_BE69_4A6B_8C9B_7158B54F2267_9_1 {
            get {
                return ResourceManager.GetString("PARAM_FD53BCD9-BE69-4A6B-8C9B-7158B54F2267_9_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Data error fault signal EEPROM failed, restored automatically during internal reset" ähnelt.
        /// </summary>
        public static string PARAM_FDA892F4_A864_4F94_926C_43632674D9BC_1 {
            get {
                return ResourceManager.GetString("PARAM_FDA892F4-A864-4F94-926C-43632674D9BC_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "MPT was supplied by the ALRINIA ActronicCMT" ähnelt.
        /// </summary>
        public static string PARAM_FDA892F4_A864_4F94_926C_43632674D9BC_2 {
            get {
                return ResourceManager.GetString("PARAM_FDA892F4-A864-4F94-926C-43632674D9BC_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "current channel 1" ähnelt.
        /// </summary>
        public static string PARAM_FDC8C1CB_5D30_4BFD_A700_D8E3EB98D53A_0_1 {
            get {
                return ResourceManager.GetString("PARAM_FDC8C1CB-5D30-4BFD-A700-D8E3EB98D53A_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Battery charger not present K9" ähnelt.
        /// </summary>
        public static string PARAM_FDC8C1CB_5D30_4BFD_A700_D8E3EB98D53A_1 {
            get {
                return ResourceManager.GetString("PARAM_FDC8C1CB-5D30-4BFD-A700-D8E3EB98D53A_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "NENA: UPS Status Battery Charger Auxiliary supply failure" ähnelt.
        /// </summary>
        public static string PARAM_FDC8C1CB_5D30_4BFD_A700_D8E3EB98D53A_1_1 {
            get {
                return ResourceManager.GetString("PARAM_FDC8C1CB-5D30-4BFD-A700-D8E3EB98D53A_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "MPT not supplied by ALRINIA ActronicCMT CAN_1 developed" ähnelt.
        /// </summary>
        public static string PARAM_FDC8C1CB_5D30_4BFD_A700_D8E3EB98D53A_2 {
            get {
                return ResourceManager.GetString("PARAM_FDC8C1CB-5D30-4BFD-A700-D8E3EB98D53A_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "2nd batttery voltage low XA22.4" ähnelt.
        /// </summary>
        public static string PARAM_FE156088_C36F_4173_95B2_4C57B4235E23_1 {
            get {
                return ResourceManager.GetString("PARAM_FE156088-C36F-4173-95B2-4C57B4235E23_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Before parameterization Norm" ähnelt.
        /// </summary>
        public static string PARAM_FE156088_C36F_4173_95B2_4C57B4235E23_2 {
            get {
                return ResourceManager.GetString("PARAM_FE156088-C36F-4173-95B2-4C57B4235E23_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Actuator is braked using DC current" ähnelt.
        /// </summary>
        public static string PARAM_FE19E50C_C1D7_456D_B3D8_7644BB6317FA_1 {
            get {
                return ResourceManager.GetString("PARAM_FE19E50C-C1D7-456D-B3D8-7644BB6317FA_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Configuration Error" ähnelt.
        /// </summary>
        public static string PARAM_FE19E50C_C1D7_456D_B3D8_7644BB6317FA_2 {
            get {
                return ResourceManager.GetString("PARAM_FE19E50C-C1D7-456D-B3D8-7644BB6317FA_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "process PID external command value" ähnelt.
        /// </summary>
        public static string PARAM_FE6AEF72_B1F8_43AB_A383_16AE44FBB834_0_1 {
            get {
                return ResourceManager.GetString("PARAM_FE6AEF72-B1F8-43AB-A383-16AE44FBB834_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "PWM state is turned off" ähnelt.
        /// </summary>
        public static string PARAM_FE6AEF72_B1F8_43AB_A383_16AE44FBB834_1 {
            get {
                return ResourceManager.GetString("PARAM_FE6AEF72-B1F8-43AB-A383-16AE44FBB834_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "current torque ,Coefficient DBL_EPSILON" ähnelt.
        /// </summary>
        public static string PARAM_FE6AEF72_B1F8_43AB_A383_16AE44FBB834_1_1 {
            get {
                return ResourceManager.GetString("PARAM_FE6AEF72-B1F8-43AB-A383-16AE44FBB834_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "IPC: Disconnection" ähnelt.
        /// </summary>
        public static string PARAM_FE6AEF72_B1F8_43AB_A383_16AE44FBB834_2 {
            get {
                return ResourceManager.GetString("PARAM_FE6AEF72-B1F8-43AB-A383-16AE44FBB834_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "-1" ähnelt.
        /// </summary>
        public static string PARAM_FE7E9CFF_A96C_41B1_9BAB_AA30986DCC2E_1 {
            get {
                return ResourceManager.GetString("PARAM_FE7E9CFF-A96C-41B1-9BAB-AA30986DCC2E_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "The ALRINIA ActronicCMT device has lost the communication to the User Control Unit." ähnelt.
        /// </summary>
        public static string PARAM_FE7E9CFF_A96C_41B1_9BAB_AA30986DCC2E_2 {
            get {
                return ResourceManager.GetString("PARAM_FE7E9CFF-A96C-41B1-9BAB-AA30986DCC2E_2", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "-2" ähnelt.
        /// </summary>
        public static string PARAM_FE7E9CFF_A96C_41B1_9BAB_AA30986DCC2F_1 {
            get {
                return ResourceManager.GetString("PARAM_FE7E9CFF-A96C-41B1-9BAB-AA30986DCC2F_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "The ALRINIA ActronicCMT device has lost the communication to the User Control Unit. The parameterization of the device will continue with the upper limit of the holdback time." ähnelt.
        /// </summary>
        public static string PARAM_FE7E9CFF_A96C_41B1_9BAB_AA30986DCC2F_2 {
            get {
                return ResourceManager.GetString("PARAM_FE7E9CFF-A96C-41B1-9BAB-AA30986DCC2F_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "-3" ähnelt.
        /// </summary>
        public static string PARAM_FE7E9CFF_A96C_41B1_9BAB_AA30986DCC3E_1 {
            get {
                return ResourceManager.GetString("PARAM_FE7E9CFF-A96C-41B1-9BAB-AA30986DCC3E_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "The ALRINIA ActronicCMT device has to receive meaningful and consistent data. Decoding error detected; data is not meaningful or not consistent." ähnelt.
        /// </summary>
        public static string PARAM_FE7E9CFF_A96C_41B1_9BAB_AA30986DCC3E_2 {
            get {
                return ResourceManager.GetString("PARAM_FE7E9CFF-A96C-41B1-9BAB-AA30986DCC3E_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "-4" ähnelt.
        /// </summary>
        public static string PARAM_FE7E9CFF_A96C_41B1_9BAB_AA30986DCC4E_1 {
            get {
                return ResourceManager.GetString("PARAM_FE7E9CFF-A96C-41B1-9BAB-AA30986DCC4E_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "The ALRINIA ActronicCMT device has tried to send further parameter to the actuator. But first the actuator has to process the intact parameter frame which was sent before." ähnelt.
        /// </summary>
        public static string PARAM_FE7E9CFF_A96C_41B1_9BAB_AA30986DCC4E_2 {
            get {
                return ResourceManager.GetString("PARAM_FE7E9CFF-A96C-41B1-9BAB-AA30986DCC4E_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "-5" ähnelt.
        /// </summary>
        public static string PARAM_FE7E9CFF_A96C_41B1_9BAB_AA30986DCC5E_1 {
            get {
                return ResourceManager.GetString("PARAM_FE7E9CFF-A96C-41B1-9BAB-AA30986DCC5E_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Problems at the data exchange with the inductive sensors were detected. The position of the actuator will be kept up to 10 seconds. Then the actuator will be stopped for safety reasons." ähnelt.
        /// </summary>
        public static string PARAM_FE7E9CFF_A96C_41B1_9BAB_AA30986DCC5E_2 {
            get {
                return ResourceManager.GetString("PARAM_FE7E9CFF-A96C-41B1-9BAB-AA30986DCC5E_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Hold Back Time detected." ähnelt.
        /// </summary>
        public static string PARAM_FE7F80F6_6B26_4247_ADAE_65E9B0FF0F21_1 {
            get {
                return ResourceManager.GetString("PARAM_FE7F80F6-6B26-4247-ADAE-65E9B0FF0F21_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Signal Message Problem" ähnelt.
        /// </summary>
        public static string PARAM_FE7F80F6_6B26_4247_ADAE_65E9B0FF0F21_2 {
            get {
                return ResourceManager.GetString("PARAM_FE7F80F6-6B26-4247-ADAE-65E9B0FF0F21_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "when using the torque control a closing direction value of zero is not allowed (force closing)." ähnelt.
        /// </summary>
        public static string PARAM_FEBA35AD_B7FB_4421_A907_400E9203CF27_0_1 {
            get {
                return ResourceManager.GetString("PARAM_FEBA35AD-B7FB-4421-A907-400E9203CF27_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Actuator has been switched to testing software." ähnelt.
        /// </summary>
        public static string PARAM_FEBA35AD_B7FB_4421_A907_400E9203CF27_1 {
            get {
                return ResourceManager.GetString("PARAM_FEBA35AD-B7FB-4421-A907-400E9203CF27_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Tripped WW10 while nominal frequency is detected. NENA alarm and indication" ähnelt.
        /// </summary>
        public static string PARAM_FEBA35AD_B7FB_4421_A907_400E9203CF27_1_1 {
            get {
                return ResourceManager.GetString("PARAM_FEBA35AD-B7FB-4421-A907-400E9203CF27_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Actuator is stopped because of auxillary voltage though running" ähnelt.
        /// </summary>
        public static string PARAM_FEBA35AD_B7FB_4421_A907_400E9203CF27_2 {
            get {
                return ResourceManager.GetString("PARAM_FEBA35AD-B7FB-4421-A907-400E9203CF27_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "using the torque control a closing direction value of zero is not allowed (force closing)." ähnelt.
        /// </summary>
        public static string PARAM_FEFE2507_DBC7_4A16_A310_6AE6CC6B64E9_0_1 {
            get {
                return ResourceManager.GetString("PARAM_FEFE2507-DBC7-4A16-A310-6AE6CC6B64E9_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "The electrical data is incorrect. There are several possible causes: (1) A correction is performed by entering the motor data in the engineering software (2) motorvalues in open loop not correct (process value is determined)" ähnelt.
        /// </summary>
        public static string PARAM_FEFE2507_DBC7_4A16_A310_6AE6CC6B64E9_1 {
            get {
                return ResourceManager.GetString("PARAM_FEFE2507-DBC7-4A16-A310-6AE6CC6B64E9_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "(3) The motor being used in the actuator has been changed." ähnelt.
        /// </summary>
        public static string PARAM_FEFE2507_DBC7_4A16_A310_6AE6CC6B64E9_1_1 {
            get {
                return ResourceManager.GetString("PARAM_FEFE2507-DBC7-4A16-A310-6AE6CC6B64E9_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "(2) New data of connected motor will be detected using automatic motor detection when availability of control unit drive mode II or III, otherwise motor data will be taken from electric data adjustment table." ähnelt.
        /// </summary>
        public static string PARAM_FEFE2507_DBC7_4A16_A310_6AE6CC6B64E9_2 {
            get {
                return ResourceManager.GetString("PARAM_FEFE2507-DBC7-4A16-A310-6AE6CC6B64E9_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "(3) A correct operation is no longer guaranteed." ähnelt.
        /// </summary>
        public static string PARAM_FEFE2507_DBC7_4A16_A310_6AE6CC6B64E9_2_1 {
            get {
                return ResourceManager.GetString("PARAM_FEFE2507-DBC7-4A16-A310-6AE6CC6B64E9_2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "time synch interval and external command PWM" ähnelt.
        /// </summary>
        public static string PARAM_FF1DEC73_9F31_46FC_94AA_AED7E6799B23_0_1 {
            get {
                return ResourceManager.GetString("PARAM_FF1DEC73-9F31-46FC-94AA-AED7E6799B23_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Torque limit closing active" ähnelt.
        /// </summary>
        public static string PARAM_FF1DEC73_9F31_46FC_94AA_AED7E6799B23_1 {
            get {
                return ResourceManager.GetString("PARAM_FF1DEC73-9F31-46FC-94AA-AED7E6799B23_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "UPP: data not valid - signal period too long" ähnelt.
        /// </summary>
        public static string PARAM_FF1DEC73_9F31_46FC_94AA_AED7E6799B23_1_1 {
            get {
                return ResourceManager.GetString("PARAM_FF1DEC73-9F31-46FC-94AA-AED7E6799B23_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "UPP: data not valid - signal period too short" ähnelt.
        /// </summary>
        public static string PARAM_FF1DEC73_9F31_46FC_94AA_AED7E6799B23_2 {
            get {
                return ResourceManager.GetString("PARAM_FF1DEC73-9F31-46FC-94AA-AED7E6799B23_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Tripped torque switch in opening direction" ähnelt.
        /// </summary>
        public static string PARAM_FFCE684B_1676_45C1_81CC_D47166A25E46_1 {
            get {
                return ResourceManager.GetString("PARAM_FFCE684B-1676-45C1-81CC-D47166A25E46_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Underfilling protection" ähnelt.
        /// </summary>
        public static string PARAM_FFCE684B_1676_45C1_81CC_D47166A25E46_2 {
            get {
                return ResourceManager.GetString("PARAM_FFCE684B-1676-45C1-81CC-D47166A25E46_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Stopped due to event recording" ähnelt.
        /// </summary>
        public static string STRING_SID_ACTALARMS_1 {
            get {
                return ResourceManager.GetString("STRING_SID_ACTALARMS_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Ioop" ähnelt.
        /// </summary>
        public static string STRING_SID_ACTUALVALUE_1 {
            get {
                return ResourceManager.GetString("STRING_SID_ACTUALVALUE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Service" ähnelt.
        /// </summary>
        public static string STRING_SID_ALVMAINTENANCE_1 {
            get {
                return ResourceManager.GetString("STRING_SID_ALVMAINTENANCE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Supplier" ähnelt.
        /// </summary>
        public static string STRING_SID_ALVMANUFACTURER_1 {
            get {
                return ResourceManager.GetString("STRING_SID_ALVMANUFACTURER_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Alarm source" ähnelt.
        /// </summary>
        public static string STRING_SID_ALVNONE_1 {
            get {
                return ResourceManager.GetString("STRING_SID_ALVNONE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Specialist" ähnelt.
        /// </summary>
        public static string STRING_SID_ALVSPECIALIST_1 {
            get {
                return ResourceManager.GetString("STRING_SID_ALVSPECIALIST_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "User" ähnelt.
        /// </summary>
        public static string STRING_SID_ALVUSER_1 {
            get {
                return ResourceManager.GetString("STRING_SID_ALVUSER_1", resourceCulture);
            }
        }
    }
}
