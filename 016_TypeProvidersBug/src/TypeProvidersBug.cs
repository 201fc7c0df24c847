/*
 * Holds one shared Configuration object, created once by TestStartup's static constructor and read
 * through Test.config. Configuration builds on the YAML config provider root, starts its Foo value
 * at "foo", and keeps handlers for a Changed event.
 */
namespace TypeProvidersBug
{
    using System;
    using System.Diagnostics;
    using System.Collections.Generic;
    using Microsoft.FSharp.Core;

    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static class Test
    {
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static Test.Configuration config
        {
            // Reading this first runs TestStartup's static constructor, so the instance already
            // exists when it is returned.
            get { return Startup.TestStartup.config; }
        }
        
        [Microsoft.FSharp.Core.CompilerServices.TypeProviderEditorHideMethodsAttribute()]
        public sealed class Configuration : FSharp.Configuration.YamlConfigTypeProvider.Root
        {
            EventHandler _changed;
            string _Foo;

            public Configuration() : base(true)
            {
                // Foo keeps this default until a caller sets it.
                this._Foo = "foo";
            }

            public event EventHandler Changed
            {
                // Adding the same handler twice registers it twice, and it would run twice per
                // raise.
                add { this._changed = (EventHandler)Delegate.Combine(this._changed, value); }
                // Delegate.Remove drops the last matching registration and leaves null once none
                // remain.
                remove { this._changed = (EventHandler)Delegate.Remove(this._changed, value); }
            }

            public string Foo
            {
                get { return this._Foo; }
                set { this._Foo = value; }
            }
        }
    }
}

namespace Startup
{
    internal static class TestStartup
    {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly static global::TypeProvidersBug.Test.Configuration config;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static int init;

        /// <summary>
        /// Runs once, before config is first read, and is the only place the readonly field may be
        /// assigned.
        /// </summary>
        static TestStartup()
        {
            TypeProvidersBug.Test.Configuration config = new TypeProvidersBug.Test.Configuration();
            TestStartup.config = config;
        }
    }
}
