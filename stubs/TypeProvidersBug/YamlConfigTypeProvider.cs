// Stand-in for FSharp.Configuration.YamlConfigTypeProvider.Root, the base class that the
// FSharp.Configuration type provider's YamlConfig gives its generated configuration types. The
// package that holds it isn't served. 016_TypeProvidersBug's Test.Configuration derives from it
// and calls its constructor with true. Only that constructor is here; the bool says whether the
// configuration is read-only (YamlConfig's ReadOnly parameter), and it is kept for callers to read.
namespace FSharp.Configuration
{
    /// <summary>An F# module in the original, so a static class here.</summary>
    public static class YamlConfigTypeProvider
    {
        public class Root
        {
            public Root(bool readOnly)
            {
                this.ReadOnly = readOnly;
            }

            /// <summary>Whether the configuration is read-only.</summary>
            public bool ReadOnly { get; }
        }
    }
}
