/*
 * Benchmarks two routines over the same batch of cylinder measurements. Main runs ten rounds, and
 * each round times the C# path, then the F# path, printing elapsed milliseconds. Each path builds
 * its own list of eight fixed cylinders repeated _iterations times, so both receive equal but
 * separate data. _iterations must be set before either path runs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using AreaCalculation;
using AreaCalculationDomain;
using Cylinders;

namespace ConsoleApplication
{
    class Program
    {
        /// <summary>
        /// Set once in Main; each loop pass adds eight cylinders, so 50000 gives 400000
        /// measurements. Left at zero, both lists would be empty.
        /// </summary>
        private static int _iterations;

        static void Main(string[] args)
        {
            _iterations = 50000;
            // Ten rounds give repeated timings; the first round also carries first-call costs of
            // each path.
            for (int i = 0; i < 10; i++)
            {
                CalculatePsiWithCSharp();
                CalculatePsiWithFSharp();
                Console.WriteLine();
            }
           
            Console.ReadKey();
        }

        private static void CalculatePsiWithCSharp()
        {
            var cyls = new List<CylinderMeasurement>();
            for (var i = 0; i < _iterations; i++)
            {

                cyls.Add(CreateCylinder(1, 4.005, 4.01, 8, 79060, CylinderType.Lubricated));
                cyls.Add(CreateCylinder(2, 4.008, 4.006, 8, 82630, CylinderType.Lubricated));
                cyls.Add(CreateCylinder(3, 5.967, 5.984, 12, 137970, CylinderType.Oiled));
                cyls.Add(CreateCylinder(4, 3.636, 3.722, 6.891, 57670, CylinderType.Unknown));
                cyls.Add(CreateCylinder(5, 1.982, 2.022, 2, 8540, CylinderType.Roller ));
                cyls.Add(CreateCylinder(6, 6.036, 5.975, 12, 100370, CylinderType.Oiled));
                cyls.Add(CreateCylinder(7, 3.999, 3.998, 8, 71830, CylinderType.Lubricated));
                cyls.Add(CreateCylinder(8, 1.994, 1.992, 2, 16320, CylinderType.Roller));
            }

            // The stopwatch wraps only the update call, so building the list and the reflection in
            // CreateCylinder are not timed.
            var sw = new Stopwatch();

            sw.Start();
            CylinderCalculator.UpdateCylinders(cyls);
            sw.Stop();
            Console.WriteLine("Calc time for {0} Iterations in C#:{1}", _iterations, sw.ElapsedMilliseconds);
        }

        /// <summary>
        /// The ids 1 to 8 repeat in every batch, so the list holds many measurements with the same
        /// Id. GetProperty finds only a public property named Id; if none exists it returns null
        /// and SetValue throws.
        /// </summary>
        private static CylinderMeasurement CreateCylinder(int fakeId, double wA, double wB, double h, int load, CylinderType cylType)
        {
            var newCyl = new CylinderMeasurement(wA, wB, h);
            newCyl.UpdateLoadPoundsAndTypeEnum(load, cylType);

            //I'm faking the ID to get this to work, but the F# is in a separate Dll and therefore can't access the protected member.
            newCyl.GetType().GetProperty("Id").SetValue(newCyl, fakeId);

            return newCyl;
        }

        private static void CalculatePsiWithFSharp()
        {
            var cyls = new List<CylinderMeasurement>();
            for (var i = 0; i < _iterations; i++)
            {

                cyls.Add(CreateCylinder(1, 4.005, 4.01, 8, 79060, CylinderType.Lubricated));
                cyls.Add(CreateCylinder(2, 4.008, 4.006, 8, 82630, CylinderType.Lubricated));
                cyls.Add(CreateCylinder(3, 5.967, 5.984, 12, 137970, CylinderType.Oiled));
                cyls.Add(CreateCylinder(4, 3.636, 3.722, 6.891, 57670, CylinderType.Unknown));
                cyls.Add(CreateCylinder(5, 1.982, 2.022, 2, 8540, CylinderType.Roller ));
                cyls.Add(CreateCylinder(6, 6.036, 5.975, 12, 100370, CylinderType.Oiled));
                cyls.Add(CreateCylinder(7, 3.999, 3.998, 8, 71830, CylinderType.Lubricated));
                cyls.Add(CreateCylinder(8, 1.994, 1.992, 2, 16320, CylinderType.Roller));
            }

            var sw = new Stopwatch();
            sw.Start();
            // ToArray runs after Start, so copying the list into an array counts toward this
            // timing but has no counterpart in the C# timing.
            calcPsi.getPsi(cyls.ToArray());
            sw.Stop();
            Console.WriteLine("Calc time for {0} Iterations in F#:{1}", _iterations, sw.ElapsedMilliseconds);
        }
    }
}
