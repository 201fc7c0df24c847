namespace AreaCalculationDomain
{
    /// <summary>The kind of cylinder a measurement was taken from.</summary>
    public enum CylinderType
    {
        Lubricated,
        Oiled,
        Roller,
        Unknown
    }
}
