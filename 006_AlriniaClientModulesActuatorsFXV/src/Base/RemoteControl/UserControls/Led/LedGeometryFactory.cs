/*
 * Loads named LED geometries from a XAML resource dictionary compiled into the running assembly,
 * and hands them out as an ordered list chosen by actuator kind. LedGeometries loads the
 * dictionary once, in its static constructor. Each of its properties then looks one geometry up by
 * key on every read. LedGeometryFactory.Create reads those properties in a fixed order for each
 * actuator type, so this code decides the list position of each geometry and callers can depend on
 * it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Media;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.RemoteControl.UserControls.Led
{
    public static class LedGeometries
    {
        /// <summary>
        /// Combined with the executing assembly's name into a pack URI, so the XAML must be built
        /// into that assembly as a resource at exactly this relative path.
        /// </summary>
        private const string RelativeXamlPath = "Devices/Base/RemoteControl/UserControls/Led/LedGeometries.xaml";

        private static readonly ResourceDictionary ResourceDict;

        /// <summary>
        /// Lookup keys, each of which must match an x:Key in the XAML dictionary. The getters below
        /// read these fields on every access, and the fields are not readonly. Assigning a new
        /// string to one changes which resource the matching property returns from then on.
        /// </summary>
        public static string LedOpenGeometryKey = "LedOpenGeometry";
        public static string LedTOpenGeometryKey = "LedTOpenGeometry";
        public static string LedImaticTOpenGeometryKey = "LedImaticTOpenGeometry";
        public static string LedErrorGeometryKey = "LedErrorGeometry";
        public static string LedTCloseGeometryKey = "LedTCloseGeometry";
        public static string LedImaticTCloseGeometryKey = "LedImaticTCloseGeometry";
        public static string LedCloseGeometryKey = "LedCloseGeometry";
        public static string TOpenGeometryKey = "TOpenGeometry";
        public static string TCloseGeometryKey = "TCloseGeometry";

        /// <summary>
        /// Runs once, before the first access to any static member. If the pack URI cannot be
        /// resolved or the XAML fails to load, the error surfaces here and the type stays unusable
        /// for the rest of the process.
        /// </summary>
        static LedGeometries()
        {
            ResourceDict = new ResourceDictionary
            {
                Source = new Uri($"pack://application:,,,/{Assembly.GetExecutingAssembly().GetName().Name};component/{RelativeXamlPath}", UriKind.RelativeOrAbsolute)
            };
        }

        /// <summary>
        /// Every geometry getter indexes the shared dictionary again and casts the result to
        /// Geometry. A resource under that key that is not a Geometry therefore fails the cast at
        /// read time, not at load time.
        /// </summary>
        public static Geometry LedOpenGeometry
        {
            get => (Geometry) ResourceDict[LedOpenGeometryKey];
        }

        public static Geometry LedTOpenGeometry
        {
            get => (Geometry) ResourceDict[LedTOpenGeometryKey];
        }

        public static Geometry LedImaticTOpenGeometry
        {
            get => (Geometry) ResourceDict[LedImaticTOpenGeometryKey];
        }

        public static Geometry LedErrorGeometry
        {
            get => (Geometry) ResourceDict[LedErrorGeometryKey];
        }

        public static Geometry LedTCloseGeometry
        {
            get => (Geometry) ResourceDict[LedTCloseGeometryKey];
        }

        public static Geometry LedImaticTCloseGeometry
        {
            get => (Geometry) ResourceDict[LedImaticTCloseGeometryKey];
        }

        public static Geometry LedCloseGeometry
        {
            get => (Geometry) ResourceDict[LedCloseGeometryKey];
        }

        public static Geometry TOpenGeometry
        {
            get => (Geometry) ResourceDict[TOpenGeometryKey];
        }

        public static Geometry TCloseGeometry
        {
            get => (Geometry) ResourceDict[TCloseGeometryKey];
        }
    }

    public class LedGeometryFactory
    {
        /// <summary>
        /// Returns a five-entry list for the two handled actuator kinds and an empty list for any
        /// other actuator. Null also gets an empty list, because an is test on null is false. A new
        /// list is built on each call, so callers may modify it.
        /// </summary>
        public static List<Geometry> Create(IActuator actuator)
        {
            var geometryList = new List<Geometry>();

            if (actuator is AlriniaActuatorBase)
            {
                // For a P173Faceplate the order runs open, T-open, error, T-close, close. Every
                // other faceplate on this actuator kind gets exactly the reverse order, with error
                // staying in the middle slot.
                if (actuator.Faceplate is P173Faceplate)
                {
                    geometryList.Add(LedGeometries.LedOpenGeometry);
                    geometryList.Add(LedGeometries.LedTOpenGeometry);
                    geometryList.Add(LedGeometries.LedErrorGeometry);
                    geometryList.Add(LedGeometries.LedTCloseGeometry);
                    geometryList.Add(LedGeometries.LedCloseGeometry);
                }
                else
                {
                    geometryList.Add(LedGeometries.LedCloseGeometry);
                    geometryList.Add(LedGeometries.LedTCloseGeometry);
                    geometryList.Add(LedGeometries.LedErrorGeometry);
                    geometryList.Add(LedGeometries.LedTOpenGeometry);
                    geometryList.Add(LedGeometries.LedOpenGeometry);
                }
            }
            else if (actuator is ImaticActuator)
            {
                // Same order as the P173Faceplate branch, but the Imatic variants take the second
                // and fourth positions in place of the plain T geometries.
                geometryList.Add(LedGeometries.LedOpenGeometry);
                geometryList.Add(LedGeometries.LedImaticTOpenGeometry);
                geometryList.Add(LedGeometries.LedErrorGeometry);
                geometryList.Add(LedGeometries.LedImaticTCloseGeometry);
                geometryList.Add(LedGeometries.LedCloseGeometry);
            }

            return geometryList;
        }
    }
}
