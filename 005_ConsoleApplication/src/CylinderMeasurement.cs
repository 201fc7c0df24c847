namespace AreaCalculationDomain
{
    /// <summary>
    /// One cylinder: two widths measured across its cross-section and its height, in inches, the
    /// load it took, in pounds, and the pressure that load puts on the cross-section, in PSI, once
    /// a calculator has worked it out.
    /// </summary>
    public class CylinderMeasurement
    {
        public CylinderMeasurement(double wA, double wB, double h)
        {
            this.WidthA = wA;
            this.WidthB = wB;
            this.Height = h;
        }

        /// <summary>
        /// Set only by a derived class; the console program sets it through reflection.
        /// </summary>
        public int Id { get; protected set; }

        public double WidthA { get; }

        public double WidthB { get; }

        public double Height { get; }

        public int LoadPounds { get; private set; }

        public CylinderType Type { get; private set; }

        /// <summary>0 until CylinderCalculator.UpdateCylinders has run over this measurement.</summary>
        public double Psi { get; internal set; }

        public void UpdateLoadPoundsAndTypeEnum(int load, CylinderType type)
        {
            this.LoadPounds = load;
            this.Type = type;
        }
    }
}
