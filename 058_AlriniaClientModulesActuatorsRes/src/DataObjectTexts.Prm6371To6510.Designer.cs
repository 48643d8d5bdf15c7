namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts
{
    using System;
    
    
    public partial class DataObjectTexts {
        
        /// <summary>
        ///   Looks up a localized string similar to mA.
        /// </summary>
        public static string PRM_6371_1 {
            get {
                return ResourceManager.GetString("PRM_6371_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analog output / Outputs / AO mA scaling.
        /// </summary>
        public static string PRM_6371_2 {
            get {
                return ResourceManager.GetString("PRM_6371_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to C.
        /// </summary>
        public static string PRM_6372_1 {
            get {
                return ResourceManager.GetString("PRM_6372_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analog output / Outputs / Ma scal. temp.
        /// </summary>
        public static string PRM_6372_2 {
            get {
                return ResourceManager.GetString("PRM_6372_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to %.
        /// </summary>
        public static string PRM_6373_1 {
            get {
                return ResourceManager.GetString("PRM_6373_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Basic data / Feedback unit / Output torque.
        /// </summary>
        public static string PRM_6373_2 {
            get {
                return ResourceManager.GetString("PRM_6373_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to m, mm.
        /// </summary>
        public static string PRM_6374_1 {
            get {
                return ResourceManager.GetString("PRM_6374_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Basic data / Version .. / Travel .. / Travel scale.
        /// </summary>
        public static string PRM_6374_2 {
            get {
                return ResourceManager.GetString("PRM_6374_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to bar.
        /// </summary>
        public static string PRM_6375_1 {
            get {
                return ResourceManager.GetString("PRM_6375_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Valve settings / Pressure settings / Trip pressure.
        /// </summary>
        public static string PRM_6375_2 {
            get {
                return ResourceManager.GetString("PRM_6375_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0.1 mm.
        /// </summary>
        public static string PRM_6376_1 {
            get {
                return ResourceManager.GetString("PRM_6376_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feedback unit / Oscillation / Value .. / Max.travel.
        /// </summary>
        public static string PRM_6376_2 {
            get {
                return ResourceManager.GetString("PRM_6376_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0.1 Ncm.
        /// </summary>
        public static string PRM_6377_1 {
            get {
                return ResourceManager.GetString("PRM_6377_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feedback unit / Oscillation / Value .. / Torq. CLO.
        /// </summary>
        public static string PRM_6377_2 {
            get {
                return ResourceManager.GetString("PRM_6377_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0.1 %.
        /// </summary>
        public static string PRM_6378_1 {
            get {
                return ResourceManager.GetString("PRM_6378_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Basic data / Feedback unit / Quick stop.
        /// </summary>
        public static string PRM_6378_2 {
            get {
                return ResourceManager.GetString("PRM_6378_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0.1 s, 0, 01 s.
        /// </summary>
        public static string PRM_6379_1 {
            get {
                return ResourceManager.GetString("PRM_6379_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feedback unit / Oscillation / End positions / End-pos.DELAY.
        /// </summary>
        public static string PRM_6379_2 {
            get {
                return ResourceManager.GetString("PRM_6379_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hz, V.
        /// </summary>
        public static string PRM_6380_1 {
            get {
                return ResourceManager.GetString("PRM_6380_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discrete output DO 1) / Output DO 1 / Limit freq. DO 1.
        /// </summary>
        public static string PRM_6380_2 {
            get {
                return ResourceManager.GetString("PRM_6380_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hz, V, mA.
        /// </summary>
        public static string PRM_6381_1 {
            get {
                return ResourceManager.GetString("PRM_6381_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discrete output DO 2) / Output DO X / Limit freq. DO X.
        /// </summary>
        public static string PRM_6381_2 {
            get {
                return ResourceManager.GetString("PRM_6381_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hz.
        /// </summary>
        public static string PRM_6382_1 {
            get {
                return ResourceManager.GetString("PRM_6382_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End positions / Stop in end pos. / Blocking time.
        /// </summary>
        public static string PRM_6382_2 {
            get {
                return ResourceManager.GetString("PRM_6382_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limit switch Output / Advanced control limit / Hysteresis.
        /// </summary>
        public static string PRM_6383_1 {
            get {
                return ResourceManager.GetString("PRM_6383_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to s.
        /// </summary>
        public static string PRM_6383_2 {
            get {
                return ResourceManager.GetString("PRM_6383_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End positions / Closing run control / Exam s motor.
        /// </summary>
        public static string PRM_6384_1 {
            get {
                return ResourceManager.GetString("PRM_6384_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Control variant / Tripping via DIN.
        /// </summary>
        public static string PRM_6384_2 {
            get {
                return ResourceManager.GetString("PRM_6384_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1, 5, 10, 45, 90.
        /// </summary>
        public static string PRM_6385_1 {
            get {
                return ResourceManager.GetString("PRM_6385_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Valve settings / Valve opening gap / Valve opening gap.
        /// </summary>
        public static string PRM_6385_2 {
            get {
                return ResourceManager.GetString("PRM_6385_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A, N2, N3, N4, N5.
        /// </summary>
        public static string PRM_6386_1 {
            get {
                return ResourceManager.GetString("PRM_6386_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to double.
        /// </summary>
        public static string PRM_6386_2 {
            get {
                return ResourceManager.GetString("PRM_6386_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A, N1, N2, N3, N4, N5.
        /// </summary>
        public static string PRM_6387_1 {
            get {
                return ResourceManager.GetString("PRM_6387_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feedback unit / Modulation / Modulation prop.band.
        /// </summary>
        public static string PRM_6387_2 {
            get {
                return ResourceManager.GetString("PRM_6387_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to N1, N2, N3, N4, N5.
        /// </summary>
        public static string PRM_6388_1 {
            get {
                return ResourceManager.GetString("PRM_6388_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PRM_6388_2 {
            get {
                return ResourceManager.GetString("PRM_6388_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0.1 mm, j.
        /// </summary>
        public static string PRM_6389_1 {
            get {
                return ResourceManager.GetString("PRM_6389_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feedback unit / Oscillation / End positions / Dead zone.
        /// </summary>
        public static string PRM_6389_2 {
            get {
                return ResourceManager.GetString("PRM_6389_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0.1 mm.
        /// </summary>
        public static string PRM_6390_1 {
            get {
                return ResourceManager.GetString("PRM_6390_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End positions / Addit. switch OUT1 / Pos.switch OUT1.
        /// </summary>
        public static string PRM_6390_2 {
            get {
                return ResourceManager.GetString("PRM_6390_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0.1 Nm.
        /// </summary>
        public static string PRM_6391_1 {
            get {
                return ResourceManager.GetString("PRM_6391_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End positions / Addit. switch OUT2 / Positione switch OUT 2.
        /// </summary>
        public static string PRM_6391_2 {
            get {
                return ResourceManager.GetString("PRM_6391_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0.1 Nm/"fix.".
        /// </summary>
        public static string PRM_6392_1 {
            get {
                return ResourceManager.GetString("PRM_6392_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiturn valve control / Torque switch CLOSE / Torque switch CLOSE.
        /// </summary>
        public static string PRM_6392_2 {
            get {
                return ResourceManager.GetString("PRM_6392_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0.1 Nm/%.
        /// </summary>
        public static string PRM_6393_1 {
            get {
                return ResourceManager.GetString("PRM_6393_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiturn valve control / Torque switch OPEN / Torque switch OPEN.
        /// </summary>
        public static string PRM_6393_2 {
            get {
                return ResourceManager.GetString("PRM_6393_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hz.
        /// </summary>
        public static string PRM_6394_1 {
            get {
                return ResourceManager.GetString("PRM_6394_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Actuator / Limit switch Input R4 / Limit freq. R4 OPEN.
        /// </summary>
        public static string PRM_6394_2 {
            get {
                return ResourceManager.GetString("PRM_6394_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A, N.
        /// </summary>
        public static string PRM_6395_1 {
            get {
                return ResourceManager.GetString("PRM_6395_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Control variant / Start-up control mode.
        /// </summary>
        public static string PRM_6395_2 {
            get {
                return ResourceManager.GetString("PRM_6395_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (N)A.
        /// </summary>
        public static string PRM_6396_1 {
            get {
                return ResourceManager.GetString("PRM_6396_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Valve control parameter func. / Start-up control mode CMD 1.
        /// </summary>
        public static string PRM_6396_2 {
            get {
                return ResourceManager.GetString("PRM_6396_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to mA, V, Hz.
        /// </summary>
        public static string PRM_6397_1 {
            get {
                return ResourceManager.GetString("PRM_6397_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Actuator / Limit switch Output RT / LimitSw.Output RT 1).
        /// </summary>
        public static string PRM_6397_2 {
            get {
                return ResourceManager.GetString("PRM_6397_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to mA, V.
        /// </summary>
        public static string PRM_6398_1 {
            get {
                return ResourceManager.GetString("PRM_6398_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Peripheral device / Input Actuator / Actuator feedback.
        /// </summary>
        public static string PRM_6398_2 {
            get {
                return ResourceManager.GetString("PRM_6398_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to mA.
        /// </summary>
        public static string PRM_6399_1 {
            get {
                return ResourceManager.GetString("PRM_6399_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (mm, mA)%.
        /// </summary>
        public static string PRM_640_1 {
            get {
                return ResourceManager.GetString("PRM_640_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiturn valve control / Wear indicator / Adjustm. wear indic..
        /// </summary>
        public static string PRM_640_2 {
            get {
                return ResourceManager.GetString("PRM_640_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Motor start frequency min. - max. [Hz] = Motor start SmC min. - Motor start SmC max.
        ///                  [Inkr./sec] · 2560/(1401.5 · collar ratio).
        ///.
        /// </summary>
        public static string PRM_6400_1 {
            get {
                return ResourceManager.GetString("PRM_6400_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A, N, NA.
        /// </summary>
        public static string PRM_6401_1 {
            get {
                return ResourceManager.GetString("PRM_6401_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Control variant / Start-up control PLC.
        /// </summary>
        public static string PRM_6401_2 {
            get {
                return ResourceManager.GetString("PRM_6401_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to mA, V.
        /// </summary>
        public static string PRM_6402_1 {
            get {
                return ResourceManager.GetString("PRM_6402_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Actuator / Limitswitch Output RT / LimitSw.Output RT 2).
        /// </summary>
        public static string PRM_6402_2 {
            get {
                return ResourceManager.GetString("PRM_6402_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feedback actuatör.
        /// </summary>
        public static string PRM_6403_1 {
            get {
                return ResourceManager.GetString("PRM_6403_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description sonstiges / Actuator .. / Actuator designation.
        /// </summary>
        public static string PRM_6403_2 {
            get {
                return ResourceManager.GetString("PRM_6403_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hz.
        /// </summary>
        public static string PRM_6404_1 {
            get {
                return ResourceManager.GetString("PRM_6404_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Actuator / Limit switch Input R4 / Limit frequency R4 CLOSED.
        /// </summary>
        public static string PRM_6404_2 {
            get {
                return ResourceManager.GetString("PRM_6404_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Actuator / Limit switch Output RT / LimitSw.Output RT 3).
        /// </summary>
        public static string PRM_6405_1 {
            get {
                return ResourceManager.GetString("PRM_6405_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hz.
        /// </summary>
        public static string PRM_6405_2 {
            get {
                return ResourceManager.GetString("PRM_6405_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overload detection / Actuator load prot. / Torque increase function.
        /// </summary>
        public static string PRM_6406_1 {
            get {
                return ResourceManager.GetString("PRM_6406_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ms.
        /// </summary>
        public static string PRM_6406_2 {
            get {
                return ResourceManager.GetString("PRM_6406_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discrete output DO 1) / Output DO 1 / Limit freq. DO 1.
        /// </summary>
        public static string PRM_6407_1 {
            get {
                return ResourceManager.GetString("PRM_6407_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A.
        /// </summary>
        public static string PRM_6407_2 {
            get {
                return ResourceManager.GetString("PRM_6407_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Peripherie mode / Input Actuator / Peripheral mode DI.
        /// </summary>
        public static string PRM_6408_1 {
            get {
                return ResourceManager.GetString("PRM_6408_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discrete output DO 2) / Output DO X / Limit freq. DO X.
        /// </summary>
        public static string PRM_6408_2 {
            get {
                return ResourceManager.GetString("PRM_6408_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (s).
        /// </summary>
        public static string PRM_6409_1 {
            get {
                return ResourceManager.GetString("PRM_6409_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End positions / Closing run control / Exam ESD-Motor.
        ///Shortening of the power off S2.
        ///If the power off delay is exceeded by 0 seconds.
        ///(ESD second check performance is optional),
        ///a power disconnection will occur with a correspon.
        /// </summary>
        public static string PRM_6409_2 {
            get {
                return ResourceManager.GetString("PRM_6409_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (mm, mA)%.
        /// </summary>
        public static string PRM_641_1 {
            get {
                return ResourceManager.GetString("PRM_641_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiturn valve control / Wear indicator / Adjustm. wear indic..
        /// </summary>
        public static string PRM_641_2 {
            get {
                return ResourceManager.GetString("PRM_641_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position Actual value less than actual position value as 5% or position output.
        /// </summary>
        public static string PRM_6410_1 {
            get {
                return ResourceManager.GetString("PRM_6410_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ms.
        /// </summary>
        public static string PRM_6410_2 {
            get {
                return ResourceManager.GetString("PRM_6410_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Peripherie mode / Input Actuator / Peripheral mode DI.
        /// </summary>
        public static string PRM_6411_1 {
            get {
                return ResourceManager.GetString("PRM_6411_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ms.
        /// </summary>
        public static string PRM_6411_2 {
            get {
                return ResourceManager.GetString("PRM_6411_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Advanced configuration / LS NO NC R4 range (dec).
        /// </summary>
        public static string PRM_6412_1 {
            get {
                return ResourceManager.GetString("PRM_6412_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Peripherie mode / Input Actuator / Peripheral mode DI.
        /// </summary>
        public static string PRM_6412_2 {
            get {
                return ResourceManager.GetString("PRM_6412_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (s).
        /// </summary>
        public static string PRM_6413_1 {
            get {
                return ResourceManager.GetString("PRM_6413_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End positions / Stop in end pos. / Blocking time.
        /// </summary>
        public static string PRM_6413_2 {
            get {
                return ResourceManager.GetString("PRM_6413_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Advanced configuration / LS NO NC R4 limit value (dec).
        /// </summary>
        public static string PRM_6414_1 {
            get {
                return ResourceManager.GetString("PRM_6414_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Servicerestart.
        /// </summary>
        public static string PRM_6414_2 {
            get {
                return ResourceManager.GetString("PRM_6414_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A.
        /// </summary>
        public static string PRM_6415_1 {
            get {
                return ResourceManager.GetString("PRM_6415_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Control variant / Control according to DSG controller.
        /// </summary>
        public static string PRM_6415_2 {
            get {
                return ResourceManager.GetString("PRM_6415_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hz.
        /// </summary>
        public static string PRM_6416_1 {
            get {
                return ResourceManager.GetString("PRM_6416_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position control CLOSING / Position control MAX SPEED / Max.Frq.motor die.
        /// </summary>
        public static string PRM_6416_2 {
            get {
                return ResourceManager.GetString("PRM_6416_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Servicerestart.
        /// </summary>
        public static string PRM_6417_1 {
            get {
                return ResourceManager.GetString("PRM_6417_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PRM_6417_2 {
            get {
                return ResourceManager.GetString("PRM_6417_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A.
        /// </summary>
        public static string PRM_6418_1 {
            get {
                return ResourceManager.GetString("PRM_6418_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Control variant / Control according to DSG controller.
        /// </summary>
        public static string PRM_6418_2 {
            get {
                return ResourceManager.GetString("PRM_6418_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to max. 10 Hz for PUMA 05 and PUMA 07.
        /// </summary>
        public static string PRM_6419_1 {
            get {
                return ResourceManager.GetString("PRM_6419_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Valve settings / Pressure settings / Breakdown current.
        /// </summary>
        public static string PRM_6419_2 {
            get {
                return ResourceManager.GetString("PRM_6419_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Servicerestart.
        /// </summary>
        public static string PRM_642_1 {
            get {
                return ResourceManager.GetString("PRM_642_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiturn valve control / Wear indicator / Adjustm. wear indic..
        /// </summary>
        public static string PRM_642_2 {
            get {
                return ResourceManager.GetString("PRM_642_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A. 
        /// </summary>
        public static string PRM_6420_1 {
            get {
                return ResourceManager.GetString("PRM_6420_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Actuator / Input-Filter control signal / Input-Filter setpoint.
        /// </summary>
        public static string PRM_6420_2 {
            get {
                return ResourceManager.GetString("PRM_6420_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OFF, ON.
        /// </summary>
        public static string PRM_6421_1 {
            get {
                return ResourceManager.GetString("PRM_6421_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OFF.
        /// </summary>
        public static string PRM_6421_2 {
            get {
                return ResourceManager.GetString("PRM_6421_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hz.
        /// </summary>
        public static string PRM_6422_1 {
            get {
                return ResourceManager.GetString("PRM_6422_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to mA.
        /// </summary>
        public static string PRM_6423_1 {
            get {
                return ResourceManager.GetString("PRM_6423_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Peripherals / Input Actuator / Actuator feedback output.
        /// </summary>
        public static string PRM_6423_2 {
            get {
                return ResourceManager.GetString("PRM_6423_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to s.
        /// </summary>
        public static string PRM_6424_1 {
            get {
                return ResourceManager.GetString("PRM_6424_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End positions / Stop in end pos. / CLOSE blocking time.
        /// </summary>
        public static string PRM_6424_2 {
            get {
                return ResourceManager.GetString("PRM_6424_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feedback unit / Feedback unit.
        /// </summary>
        public static string PRM_6425_1 {
            get {
                return ResourceManager.GetString("PRM_6425_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to s.
        /// </summary>
        public static string PRM_6425_2 {
            get {
                return ResourceManager.GetString("PRM_6425_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;N1&quot;.
        /// </summary>
        public static string PRM_6426_1 {
            get {
                return ResourceManager.GetString("PRM_6426_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Valve settings / Valve clutch. / Ignore void loc. stop.
        /// </summary>
        public static string PRM_6426_2 {
            get {
                return ResourceManager.GetString("PRM_6426_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to I.
        /// </summary>
        public static string PRM_6427_1 {
            get {
                return ResourceManager.GetString("PRM_6427_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feedback unit / Travel potentiometer.
        /// </summary>
        public static string PRM_6427_2 {
            get {
                return ResourceManager.GetString("PRM_6427_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selection (N)=0), Selection P=1).
        /// </summary>
        public static string PRM_6428_1 {
            get {
                return ResourceManager.GetString("PRM_6428_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiturn valve control / Direction of rotation / Conversion direction.
        /// </summary>
        public static string PRM_6428_2 {
            get {
                return ResourceManager.GetString("PRM_6428_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strom(I), %(P).
        /// </summary>
        public static string PRM_6429_1 {
            get {
                return ResourceManager.GetString("PRM_6429_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selection of the set point type.
        ///If No (N) is selected, the set point range is 4mA to 20mA.
        ///Current = 0mA to 100%, 4=19.5 = 2mA to 19.5mA, 0mA=0%.
        ///If a "5" is selected, the set point is current from 0 to 20mA.
        ///Current=20mA, but the valve does not respond to current &lt; 4.3mA.
        ///If the "P" option is selected, the set point is a % of 0% to 100%.
        ///If the "P" mode is selected, the configuration is set to % (setpoint) = 0% to 100%.
        ///The set point type configuration is shown in the diagram.
        ///Menu System S2
        ///The diagram shows the menu.
        /// </summary>
        public static string PRM_6429_1_PF {
            get {
                return ResourceManager.GetString("PRM_6429_1_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2wire connection (para.).
        /// </summary>
        public static string PRM_6429_2 {
            get {
                return ResourceManager.GetString("PRM_6429_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setpoint selection shows two connection diagrams by 2wire device and 4wire device..
        /// </summary>
        public static string PRM_6429_2_PF {
            get {
                return ResourceManager.GetString("PRM_6429_2_PF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to s.
        /// </summary>
        public static string PRM_643_1 {
            get {
                return ResourceManager.GetString("PRM_643_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Valve settings / Valve torque. / Close blocking limit.
        /// </summary>
        public static string PRM_643_2 {
            get {
                return ResourceManager.GetString("PRM_643_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0.1 °C.
        /// </summary>
        public static string PRM_6430_1 {
            get {
                return ResourceManager.GetString("PRM_6430_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Peripherals / Temperature monitoring / Overheating, unit off.
        /// </summary>
        public static string PRM_6430_2 {
            get {
                return ResourceManager.GetString("PRM_6430_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to I.
        /// </summary>
        public static string PRM_6431_1 {
            get {
                return ResourceManager.GetString("PRM_6431_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setpoint input impedance and value behavior.
        /// </summary>
        public static string PRM_6431_2 {
            get {
                return ResourceManager.GetString("PRM_6431_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0.1 °C.
        /// </summary>
        public static string PRM_6432_1 {
            get {
                return ResourceManager.GetString("PRM_6432_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Peripherals / Temperature monitoring / Oberh. hold off runs.
        /// </summary>
        public static string PRM_6432_2 {
            get {
                return ResourceManager.GetString("PRM_6432_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selection (N) =0), Selection (JA) =1).
        /// </summary>
        public static string PRM_6433_1 {
            get {
                return ResourceManager.GetString("PRM_6433_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiturn valve control / Direction of rotation / Seat./Cl...
        /// </summary>
        public static string PRM_6433_2 {
            get {
                return ResourceManager.GetString("PRM_6433_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selection (JA) =1, Selection (N) =0).
        /// </summary>
        public static string PRM_6434_1 {
            get {
                return ResourceManager.GetString("PRM_6434_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiturn valve control / Direction of rotation / Seat./Cl...
        /// </summary>
        public static string PRM_6434_2 {
            get {
                return ResourceManager.GetString("PRM_6434_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selection (JA) =1), Selection (N) =0).
        /// </summary>
        public static string PRM_6435_1 {
            get {
                return ResourceManager.GetString("PRM_6435_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiturn valve control / Direction of rotation / Th. defective.
        /// </summary>
        public static string PRM_6435_2 {
            get {
                return ResourceManager.GetString("PRM_6435_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only ready for operation.
        /// </summary>
        public static string PRM_6436_1 {
            get {
                return ResourceManager.GetString("PRM_6436_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Control variant / Display OPEN if closure-fault.
        /// </summary>
        public static string PRM_6436_2 {
            get {
                return ResourceManager.GetString("PRM_6436_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0.01.
        /// </summary>
        public static string PRM_6437_1 {
            get {
                return ResourceManager.GetString("PRM_6437_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Valve control parameter func. / Position variable P (Setpoint).
        /// </summary>
        public static string PRM_6437_2 {
            get {
                return ResourceManager.GetString("PRM_6437_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0.1s.
        /// </summary>
        public static string PRM_6438_1 {
            get {
                return ResourceManager.GetString("PRM_6438_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feedback unit / Feedback unit / Delay feedback output.
        /// </summary>
        public static string PRM_6438_2 {
            get {
                return ResourceManager.GetString("PRM_6438_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0.001.
        /// </summary>
        public static string PRM_6439_1 {
            get {
                return ResourceManager.GetString("PRM_6439_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Valve control parameter func. / Position D-variable (Deviation).
        /// </summary>
        public static string PRM_6439_2 {
            get {
                return ResourceManager.GetString("PRM_6439_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0.001 s.
        /// </summary>
        public static string PRM_644_1 {
            get {
                return ResourceManager.GetString("PRM_644_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Valve settings / Valve torque. / Impulse time l. HA (J).
        /// </summary>
        public static string PRM_644_2 {
            get {
                return ResourceManager.GetString("PRM_644_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0.001 s.
        /// </summary>
        public static string PRM_6440_1 {
            get {
                return ResourceManager.GetString("PRM_6440_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Valve control parameter func. / Position current P (Actual position).
        /// </summary>
        public static string PRM_6440_2 {
            get {
                return ResourceManager.GetString("PRM_6440_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to V.
        /// </summary>
        public static string PRM_6441_1 {
            get {
                return ResourceManager.GetString("PRM_6441_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to s.
        /// </summary>
        public static string PRM_6442_1 {
            get {
                return ResourceManager.GetString("PRM_6442_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Valve settings / Valve clutch. / Delay void release M..
        /// </summary>
        public static string PRM_6442_2 {
            get {
                return ResourceManager.GetString("PRM_6442_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to N.
        /// </summary>
        public static string PRM_6443_1 {
            get {
                return ResourceManager.GetString("PRM_6443_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0.1 Hz.
        /// </summary>
        public static string PRM_6446_1 {
            get {
                return ResourceManager.GetString("PRM_6446_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Actuator control parameter func. / Actuator fast speed .. / MAX.motor freq...
        /// </summary>
        public static string PRM_6446_2 {
            get {
                return ResourceManager.GetString("PRM_6446_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0.1 Hz.
        /// </summary>
        public static string PRM_6447_1 {
            get {
                return ResourceManager.GetString("PRM_6447_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Servicerestart.
        /// </summary>
        public static string PRM_6447_2 {
            get {
                return ResourceManager.GetString("PRM_6447_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A.
        /// </summary>
        public static string PRM_6448_1 {
            get {
                return ResourceManager.GetString("PRM_6448_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Valve settings / Torque tripping types / Type (N), (S) and (M).
        /// </summary>
        public static string PRM_6448_2 {
            get {
                return ResourceManager.GetString("PRM_6448_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to s.
        /// </summary>
        public static string PRM_6449_1 {
            get {
                return ResourceManager.GetString("PRM_6449_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Valve settings / Torque tripping types / Traver release delay.
        /// </summary>
        public static string PRM_6449_2 {
            get {
                return ResourceManager.GetString("PRM_6449_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Antrieb.
        /// </summary>
        public static string PRM_645_1 {
            get {
                return ResourceManager.GetString("PRM_645_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description noneccess: / Actuator .. / Actuator designation.
        /// </summary>
        public static string PRM_645_2 {
            get {
                return ResourceManager.GetString("PRM_645_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to s.
        /// </summary>
        public static string PRM_6450_1 {
            get {
                return ResourceManager.GetString("PRM_6450_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Valve control parameter func. / Actuator slow speed .. / CLOS.slow frstep.
        /// </summary>
        public static string PRM_6450_2 {
            get {
                return ResourceManager.GetString("PRM_6450_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to %.
        /// </summary>
        public static string PRM_6451_1 {
            get {
                return ResourceManager.GetString("PRM_6451_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiturn valve control / Valve follow up limit / Valve follow up limit.
        /// </summary>
        public static string PRM_6451_2 {
            get {
                return ResourceManager.GetString("PRM_6451_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to %.
        /// </summary>
        public static string PRM_6452_1 {
            get {
                return ResourceManager.GetString("PRM_6452_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Motor phase can not reverse.
        /// </summary>
        public static string PRM_6453_1 {
            get {
                return ResourceManager.GetString("PRM_6453_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Peripherals / Addit. DP/BP / Phase reversal prot..
        /// </summary>
        public static string PRM_6454_1 {
            get {
                return ResourceManager.GetString("PRM_6454_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Due to the reverse-phase protection.
        ///Current = "O" or "O" = No selection.
        ///"B" = Digital signal input set point.
        ///If the phase sequence is incorrect, the input signal will change to the digital output signal (set point)..
        ///This issue also occurs when the connection is seen or the cable is missing.
        ///It will not engage the motor driving direction.
        /// </summary>
        public static string PRM_6454_2 {
            get {
                return ResourceManager.GetString("PRM_6454_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to %, mA,V.
        /// </summary>
        public static string PRM_6455_1 {
            get {
                return ResourceManager.GetString("PRM_6455_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to s.
        /// </summary>
        public static string PRM_6456_1 {
            get {
                return ResourceManager.GetString("PRM_6456_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Peripherals / Addit. BP / Chokepoint behavior.
        /// </summary>
        public static string PRM_6456_2 {
            get {
                return ResourceManager.GetString("PRM_6456_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to %.
        /// </summary>
        public static string PRM_6457_1 {
            get {
                return ResourceManager.GetString("PRM_6457_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to mA, V, A.
        /// </summary>
        public static string PRM_6458_1 {
            get {
                return ResourceManager.GetString("PRM_6458_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hz.
        /// </summary>
        public static string PRM_6459_1 {
            get {
                return ResourceManager.GetString("PRM_6459_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A, N, J.
        /// </summary>
        public static string PRM_6460_1 {
            get {
                return ResourceManager.GetString("PRM_6460_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A, N.
        /// </summary>
        public static string PRM_6461_1 {
            get {
                return ResourceManager.GetString("PRM_6461_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Peripheral device / Alternative limit value.
        /// </summary>
        public static string PRM_6461_2 {
            get {
                return ResourceManager.GetString("PRM_6461_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to C.
        /// </summary>
        public static string PRM_6462_1 {
            get {
                return ResourceManager.GetString("PRM_6462_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0.1 s.
        /// </summary>
        public static string PRM_6463_1 {
            get {
                return ResourceManager.GetString("PRM_6463_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A.
        /// </summary>
        public static string PRM_6464_1 {
            get {
                return ResourceManager.GetString("PRM_6464_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1).
        /// </summary>
        public static string PRM_6465_1 {
            get {
                return ResourceManager.GetString("PRM_6465_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quick speed positioner ..
        /// </summary>
        public static string PRM_6466_1 {
            get {
                return ResourceManager.GetString("PRM_6466_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hz.
        /// </summary>
        public static string PRM_6467_1 {
            get {
                return ResourceManager.GetString("PRM_6467_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A, N, J.
        /// </summary>
        public static string PRM_6468_1 {
            get {
                return ResourceManager.GetString("PRM_6468_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setpoint.
        /// </summary>
        public static string PRM_6469_1 {
            get {
                return ResourceManager.GetString("PRM_6469_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A, N.
        /// </summary>
        public static string PRM_647_1 {
            get {
                return ResourceManager.GetString("PRM_647_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Valve settings / Settings of top open / Hysteresis top open.
        /// </summary>
        public static string PRM_647_2 {
            get {
                return ResourceManager.GetString("PRM_647_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Advanced configuration / Set point threshold.
        /// </summary>
        public static string PRM_6470_1 {
            get {
                return ResourceManager.GetString("PRM_6470_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Actuator ball control / Quick speed Ball ..
        /// </summary>
        public static string PRM_6471_1 {
            get {
                return ResourceManager.GetString("PRM_6471_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Actuator ball control / Quick speed setpoint ..
        /// </summary>
        public static string PRM_6472_1 {
            get {
                return ResourceManager.GetString("PRM_6472_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Actuator ball control / Quick speed ball down ..
        /// </summary>
        public static string PRM_6473_1 {
            get {
                return ResourceManager.GetString("PRM_6473_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A, N, J.
        /// </summary>
        public static string PRM_6474_1 {
            get {
                return ResourceManager.GetString("PRM_6474_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Actuator ball control / Quick speed setpoint ..
        /// </summary>
        public static string PRM_6475_1 {
            get {
                return ResourceManager.GetString("PRM_6475_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A, N.
        /// </summary>
        public static string PRM_6476_1 {
            get {
                return ResourceManager.GetString("PRM_6476_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Actuator ball control / Res. quick speed ..
        /// </summary>
        public static string PRM_6477_1 {
            get {
                return ResourceManager.GetString("PRM_6477_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A.
        /// </summary>
        public static string PRM_6478_1 {
            get {
                return ResourceManager.GetString("PRM_6478_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Actuator ball control / Ball quick speed setpoint.
        /// </summary>
        public static string PRM_6479_1 {
            get {
                return ResourceManager.GetString("PRM_6479_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A, N.
        /// </summary>
        public static string PRM_648_1 {
            get {
                return ResourceManager.GetString("PRM_648_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Valve settings / Pressure settings / Pressure control (N/J).
        /// </summary>
        public static string PRM_648_2 {
            get {
                return ResourceManager.GetString("PRM_648_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Actuator ball control / Ball quick speed CLOS.
        /// </summary>
        public static string PRM_6480_1 {
            get {
                return ResourceManager.GetString("PRM_6480_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Actuator ball control / Ball quick speed OPEN.
        /// </summary>
        public static string PRM_6481_1 {
            get {
                return ResourceManager.GetString("PRM_6481_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A, N.
        /// </summary>
        public static string PRM_6482_1 {
            get {
                return ResourceManager.GetString("PRM_6482_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A, N, J.
        /// </summary>
        public static string PRM_6483_1 {
            get {
                return ResourceManager.GetString("PRM_6483_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A ,N-A.
        /// </summary>
        public static string PRM_6484_1 {
            get {
                return ResourceManager.GetString("PRM_6484_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to hex-value.
        /// </summary>
        public static string PRM_6485_1 {
            get {
                return ResourceManager.GetString("PRM_6485_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to s.
        /// </summary>
        public static string PRM_6486_1 {
            get {
                return ResourceManager.GetString("PRM_6486_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A.
        /// </summary>
        public static string PRM_6487_1 {
            get {
                return ResourceManager.GetString("PRM_6487_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to mA, V.
        /// </summary>
        public static string PRM_6488_1 {
            get {
                return ResourceManager.GetString("PRM_6488_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to J.
        /// </summary>
        public static string PRM_6489_1 {
            get {
                return ResourceManager.GetString("PRM_6489_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Min. stop time [s] = 0.5 s + Valve starting delay · 2560/(Motor start frequency Min. · 1401.5 · collar ratio).
        /// </summary>
        public static string PRM_649_1 {
            get {
                return ResourceManager.GetString("PRM_649_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Valve settings / Control behaviour / Valve start-up delay.
        /// </summary>
        public static string PRM_649_2 {
            get {
                return ResourceManager.GetString("PRM_649_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to hex-Wert.
        /// </summary>
        public static string PRM_6490_1 {
            get {
                return ResourceManager.GetString("PRM_6490_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to a.
        /// </summary>
        public static string PRM_6491_1 {
            get {
                return ResourceManager.GetString("PRM_6491_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to a.
        /// </summary>
        public static string PRM_6492_1 {
            get {
                return ResourceManager.GetString("PRM_6492_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (Dez.).
        /// </summary>
        public static string PRM_6493_1 {
            get {
                return ResourceManager.GetString("PRM_6493_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to a.
        /// </summary>
        public static string PRM_6494_1 {
            get {
                return ResourceManager.GetString("PRM_6494_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to s.
        /// </summary>
        public static string PRM_6495_1 {
            get {
                return ResourceManager.GetString("PRM_6495_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to a.
        /// </summary>
        public static string PRM_6496_1 {
            get {
                return ResourceManager.GetString("PRM_6496_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0-N.
        /// </summary>
        public static string PRM_6497_1 {
            get {
                return ResourceManager.GetString("PRM_6497_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to a.
        /// </summary>
        public static string PRM_6498_1 {
            get {
                return ResourceManager.GetString("PRM_6498_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1).
        /// </summary>
        public static string PRM_6499_1 {
            get {
                return ResourceManager.GetString("PRM_6499_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to a.
        /// </summary>
        public static string PRM_650_1 {
            get {
                return ResourceManager.GetString("PRM_650_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Valve settings / Pressure settings / Rel. closing pressure.
        /// </summary>
        public static string PRM_650_2 {
            get {
                return ResourceManager.GetString("PRM_650_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to mA, V.
        /// </summary>
        public static string PRM_6500_1 {
            get {
                return ResourceManager.GetString("PRM_6500_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to %.
        /// </summary>
        public static string PRM_6501_1 {
            get {
                return ResourceManager.GetString("PRM_6501_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to %.
        /// </summary>
        public static string PRM_6502_1 {
            get {
                return ResourceManager.GetString("PRM_6502_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to a.
        /// </summary>
        public static string PRM_6503_1 {
            get {
                return ResourceManager.GetString("PRM_6503_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to l/kg.
        /// </summary>
        public static string PRM_6504_1 {
            get {
                return ResourceManager.GetString("PRM_6504_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1).
        /// </summary>
        public static string PRM_6505_1 {
            get {
                return ResourceManager.GetString("PRM_6505_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Antrieb.
        /// </summary>
        public static string PRM_6506_1 {
            get {
                return ResourceManager.GetString("PRM_6506_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uhr/h.
        /// </summary>
        public static string PRM_6507_1 {
            get {
                return ResourceManager.GetString("PRM_6507_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wh.
        /// </summary>
        public static string PRM_6508_1 {
            get {
                return ResourceManager.GetString("PRM_6508_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wh.
        /// </summary>
        public static string PRM_6509_1 {
            get {
                return ResourceManager.GetString("PRM_6509_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to %.
        /// </summary>
        public static string PRM_651_1 {
            get {
                return ResourceManager.GetString("PRM_651_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Open valve closes / Setting of the starting torque in % of the torque switching (specified in the MWG control / ALRINIA MATIC sti.
        /// </summary>
        public static string PRM_651_2 {
            get {
                return ResourceManager.GetString("PRM_651_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to a.
        /// </summary>
        public static string PRM_6510_1 {
            get {
                return ResourceManager.GetString("PRM_6510_1", resourceCulture);
            }
        }
    }
}
