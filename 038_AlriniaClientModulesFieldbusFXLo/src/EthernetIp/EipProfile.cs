using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using System;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.EthernetIp
{
    /// <summary>
    /// Combines the two connection directions with the assembly class and configuration instance
    /// used in the Forward_Open and Forward_Close paths.
    /// </summary>
    public class EipProfile
    {
        /// <summary>
        /// Eigenschaften des zu befüllenden Punkts (Originator).
        /// </summary>
        public Profile Originator { get; set; }

        /// <summary>
        /// Eigenschaften des zu lesenden Punkts (Target).
        /// </summary>
        public Profile Target { get; set; }

        /// <summary>
        /// Konfiguartionspunkt
        /// </summary>
        public Byte ConfigurationAssemblyInstanceId { get; set; }

        /// <summary>
        /// Eigenschaften des Zielgerätes
        /// </summary>
        public Byte AssemblyObjectClass { get; set; } = 0x04;

        /// <summary>
        /// Without an initializer, the configuration instance is 0 and the assembly class is 0x04.
        /// </summary>
        public EipProfile(Profile originator, Profile target)
        {
            Originator = originator;
            Target = target;
        }

        /// <summary>
        /// Gibt ein Profil zurück, das für Standard-Gateways geeignet ist
        /// </summary>
        public static EipProfile Standard()
        {
            // The configuration instance stays 0 here. Each call builds new Originator and Target
            // objects, because ForwardOpen writes Target.UdpPort.
            return new EipProfile(Profile.GetCopy(Profile.OriginatorStandard), 
                Profile.GetCopy(Profile.TargetStandard));
        }

        /// <summary>
        /// Gibt ein Profil zurück, das für Thyquant-Gerätetypen C2 geeignet ist
        /// </summary>
        public static EipProfile AC2()
        {
            return new EipProfile(Profile.GetCopy(Profile.OriginatorAC2), Profile.GetCopy(Profile.TargetAC2))
            {
                ConfigurationAssemblyInstanceId = 0x03,
                AssemblyObjectClass = 0x04
            };
        }

        /// <summary>
        /// Gibt ein Profil zurück, das für Gateway GW7472 geeignet ist
        /// </summary>
        public static EipProfile Gw7472()
        {
            // Differs from the C2 profile in the configuration instance, 100 instead of 3.
            return new EipProfile(Profile.GetCopy(Profile.OriginatorGw7472), Profile.GetCopy(Profile.TargetGw7472))
            {
                ConfigurationAssemblyInstanceId = 100,
                AssemblyObjectClass = 0x04
            };
        }

        /// <summary>
        /// Needs Originator and Target to be set.
        /// </summary>
        public override String ToString()
        {
            return $"O / T = {Originator.Name} / {Target.Name}";
        }
    }
}
