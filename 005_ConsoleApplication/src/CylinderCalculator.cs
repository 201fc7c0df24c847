using System;
using System.Collections.Generic;
using AreaCalculationDomain;

namespace AreaCalculation
{
    /// <summary>The C# way: a loop that stores each measurement's PSI on the measurement.</summary>
    public static class CylinderCalculator
    {
        /// <summary>
        /// Sets Psi on every measurement to its load over its cross-section area, taking the
        /// cross-section as a circle whose diameter is the mean of the two widths.
        /// </summary>
        public static void UpdateCylinders(List<CylinderMeasurement> cylinders)
        {
            foreach (var cylinder in cylinders)
            {
                double diameter = (cylinder.WidthA + cylinder.WidthB) / 2.0;
                double area = Math.PI * diameter * diameter / 4.0;
                cylinder.Psi = cylinder.LoadPounds / area;
            }
        }
    }
}
