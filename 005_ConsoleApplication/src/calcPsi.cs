using System;
using AreaCalculationDomain;

namespace Cylinders
{
    /// <summary>
    /// The F# way, kept in the F# module's name and shape: a pure map from measurements to their
    /// PSI, leaving the measurements unchanged. Same formula, in the same order of operations, as
    /// CylinderCalculator, so both give the same figures.
    /// </summary>
    public static class calcPsi
    {
        /// <summary>The PSI of each measurement, in the order given.</summary>
        public static double[] getPsi(CylinderMeasurement[] cylinders)
        {
            return Array.ConvertAll(cylinders, psi);
        }

        private static double psi(CylinderMeasurement cylinder)
        {
            double diameter = (cylinder.WidthA + cylinder.WidthB) / 2.0;
            double area = Math.PI * diameter * diameter / 4.0;
            return cylinder.LoadPounds / area;
        }
    }
}
