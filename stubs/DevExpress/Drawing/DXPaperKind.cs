// Stand-in for DevExpress.Drawing.Printing: paper kinds with their sizes.
using System;

namespace DevExpress.Drawing.Printing
{
    public enum DXPaperKind
    {
        A4
    }

    internal static class DXPaperKindSizes
    {
        private const double DipsPerMillimetre = 96d / 25.4d;

        /// <summary>Portrait width and height in device-independent units (1/96 inch).</summary>
        public static System.Windows.Size GetSize(DXPaperKind kind)
        {
            switch (kind)
            {
                case DXPaperKind.A4:
                    return new System.Windows.Size(210 * DipsPerMillimetre, 297 * DipsPerMillimetre);
                default:
                    throw new ArgumentOutOfRangeException(nameof(kind));
            }
        }
    }
}
