using System;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums
{
    /// <summary>
    /// Carries the nominal speed of a NominalSpeed member in revolutions per minute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class NominalSpeedAttribute : Attribute
    {
        public NominalSpeedAttribute(int rotations)
        {
            Rotations = rotations;
        }

        public int Rotations { get; }
    }
}
