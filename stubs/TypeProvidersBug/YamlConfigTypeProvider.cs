// Stand-in for FSharp.Configuration.YamlConfigTypeProvider.Root, the base class that the
// FSharp.Configuration type provider's YamlConfig gives its generated configuration types. The
// package that holds it isn't served. 016_TypeProvidersBug's Test.Configuration derives from it
// and calls its constructor with true (YamlConfig's ReadOnly parameter). Only that constructor is
// here.
namespace FSharp.Configuration
{
    /// <summary>An F# module in the original, so a static class here.</summary>
    public static class YamlConfigTypeProvider
    {
        public class Root
        {
            public Root(bool readOnly)
            {
            }
        }
    }
}
