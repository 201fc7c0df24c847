/*
 * Computes PSI for the same eight cylinders in two ways: calcPsi.getPsi returns an array of
 * values, and CylinderCalculator.UpdateCylinders stores a value in each cylinder's Psi. The test
 * then checks that both agree row by row, and checks one row against a value worked out by hand.
 */
using System.Collections.Generic;
using AreaCalculation;
using AreaCalculationDomain;
using Cylinders;
using Xunit;

namespace ConsoleApplication.Tests;

public class PsiCalculationTests
{
    /// <summary>
    /// The constructor takes only the two widths and the height, so load and type are set by a
    /// second call.
    /// </summary>
    static CylinderMeasurement Cylinder(double wA, double wB, double h, int load, CylinderType type)
    {
        var cylinder = new CylinderMeasurement(wA, wB, h);
        cylinder.UpdateLoadPoundsAndTypeEnum(load, type);
        return cylinder;
    }

    [Fact]
    public void BothCalculationsGiveTheSamePsiForTheProgramsEightRows()
    {
        // The eight rows of Program.cs, in its order.
        var cylinders = new List<CylinderMeasurement>
        {
            Cylinder(4.005, 4.01, 8, 79060, CylinderType.Lubricated),
            Cylinder(4.008, 4.006, 8, 82630, CylinderType.Lubricated),
            Cylinder(5.967, 5.984, 12, 137970, CylinderType.Oiled),
            Cylinder(3.636, 3.722, 6.891, 57670, CylinderType.Unknown),
            Cylinder(1.982, 2.022, 2, 8540, CylinderType.Roller),
            Cylinder(6.036, 5.975, 12, 100370, CylinderType.Oiled),
            Cylinder(3.999, 3.998, 8, 71830, CylinderType.Lubricated),
            Cylinder(1.994, 1.992, 2, 16320, CylinderType.Roller),
        };

        // The array's PSI values are compared by index with the list's rows, so both must keep
        // input order.
        var fromFSharpWay = calcPsi.getPsi(cylinders.ToArray());
        CylinderCalculator.UpdateCylinders(cylinders);

        Assert.Equal(8, fromFSharpWay.Length);
        for (int i = 0; i < cylinders.Count; i++)
        {
            Assert.True(cylinders[i].Psi > 0, $"row {i + 1} has no PSI");
            // This overload has no tolerance, so the two ways must give exactly the same double.
            Assert.Equal(cylinders[i].Psi, fromFSharpWay[i]);
        }

        // Row 1 by hand: diameter (4.005 + 4.01) / 2 = 4.0075 in; area pi * 4.0075^2 / 4
        // = 12.6135 sq in; 79060 lb / 12.6135 sq in = 6267.87 psi.
        Assert.Equal(6267.87, cylinders[0].Psi, 0.01);
    }
}
