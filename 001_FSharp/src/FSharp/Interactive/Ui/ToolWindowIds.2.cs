/*
 * Exposes the tool window's GUID string, the text editor command UI GUID, and a static ControlHost
 * that other code can replace at runtime. Until it is replaced, ControlHost is built from five
 * singleton F# function objects passed by position to the Host constructor. Their order must match
 * its parameters: two unit handlers, two bool predicates, then a third unit handler. Each default
 * ignores its argument and has no side effects, so every callback does nothing and every predicate
 * answers false. TextEditorCommandUI builds a new Guid value on each read.
 */
namespace FSharp.Interactive.Ui
{
    using System;
    using Microsoft.FSharp.Core;

    /// <summary>
    /// Containing window id and command uis for the F# Interactive tool window.
    /// </summary>
    public static class ToolWindowIds
    {
        /// <summary>
        /// GUID string for tool window as a constant.
        /// </summary>
        public const string WindowGuid = "6b1e3c55-4a8f-4a52-9d3e-2f7b9a8c1d40";

        /// <summary>
        /// Gets the text editor command UI id.
        /// </summary>
        public static Guid TextEditorCommandUI => new Guid("8B382828-6202-11d1-8870-0000F87579D2");

        /// <summary>
        /// Gets or sets the host for sharing state with the interactive control.
        /// </summary>
        public static InteractiveControl.Host ControlHost { get; set; } =
            new InteractiveControl.Host(
                NoOpUnitHandlerA.Instance,
                NoOpUnitHandlerB.Instance,
                AlwaysFalsePredicateA.Instance,
                AlwaysFalsePredicateB.Instance,
                NoOpUnitHandlerC.Instance);

        /// <summary>
        /// Marked serializable so the function object can pass through .NET serialization.
        /// </summary>
        [Serializable]
        internal sealed class NoOpUnitHandlerA : FSharpFunc<Unit, Unit>
        {
            /// <summary>
            /// One shared instance, which the default ControlHost above reuses.
            /// </summary>
            internal static readonly NoOpUnitHandlerA Instance = new NoOpUnitHandlerA();

            internal NoOpUnitHandlerA()
            {
            }

            public override Unit Invoke(Unit _)
            {
                // Compiled code represents F#'s unit value as null, so this is the ordinary unit
                // result.
                return null;
            }
        }

        [Serializable]
        internal sealed class NoOpUnitHandlerB : FSharpFunc<Unit, Unit>
        {
            internal static readonly NoOpUnitHandlerB Instance = new NoOpUnitHandlerB();

            internal NoOpUnitHandlerB()
            {
            }

            public override Unit Invoke(Unit _)
            {
                return null;
            }
        }

        [Serializable]
        internal sealed class AlwaysFalsePredicateA : FSharpFunc<Unit, bool>
        {
            internal static readonly AlwaysFalsePredicateA Instance = new AlwaysFalsePredicateA();

            internal AlwaysFalsePredicateA()
            {
            }

            /// <summary>
            /// Returns false whatever the argument, so any check made through the default host sees
            /// false.
            /// </summary>
            public override bool Invoke(Unit _)
            {
                return false;
            }
        }

        [Serializable]
        internal sealed class AlwaysFalsePredicateB : FSharpFunc<Unit, bool>
        {
            internal static readonly AlwaysFalsePredicateB Instance = new AlwaysFalsePredicateB();

            internal AlwaysFalsePredicateB()
            {
            }

            public override bool Invoke(Unit _)
            {
                // Same constant answer as AlwaysFalsePredicateA.
                return false;
            }
        }

        [Serializable]
        internal sealed class NoOpUnitHandlerC : FSharpFunc<Unit, Unit>
        {
            internal static readonly NoOpUnitHandlerC Instance = new NoOpUnitHandlerC();

            internal NoOpUnitHandlerC()
            {
            }

            public override Unit Invoke(Unit _)
            {
                // Null again stands for unit.
                return null;
            }
        }
    }
}
