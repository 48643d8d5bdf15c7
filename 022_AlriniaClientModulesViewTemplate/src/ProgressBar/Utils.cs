/*
 * Geometry helpers in screen coordinates: conversion from angle and radius to a point, and point
 * translation.
 */
using System;
using System.Windows;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.ProgressBar
{
    public static class Utils
    {
        /// <summary>
        /// The angle is in degrees, measured from twelve o'clock, because 90 is subtracted before
        /// converting. With y growing downward, angle 0 and radius 10 give (0, -10), the top; angle
        /// 90 gives (10, 0), so angles increase clockwise around the origin.
        /// </summary>
        public static Point ComputeCartesianCoordinate(double angle, double radius)
        {
            // convert to radians
            double angleRad = (Math.PI / 180.0) * (angle - 90);

            double x = radius * Math.Cos(angleRad);
            double y = radius * Math.Sin(angleRad);

            return new Point(x, y);
        }

        /// <summary>
        /// Returns a new translated point; Point is a value type, so the argument stays unchanged.
        /// </summary>
        public static Point Offset(this Point point, double X, double Y) { return new Point(point.X + X, point.Y + Y); }
    }
}
