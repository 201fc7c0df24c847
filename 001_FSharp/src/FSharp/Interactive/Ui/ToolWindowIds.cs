/*
 * Gives F# code one public entry point onto shared tool-window state, plus the do-nothing
 * callbacks that seed it. The host, close-handler and shutdown-flag properties hold no data of
 * their own: each reads and writes a field of ToolWindowStatics, so every caller sees the same
 * values. The nested singleton classes are F# function objects that return the unit value or
 * false. ToolWindowStatics passes them to the Host constructor and to the closed handler as
 * defaults until real callbacks are assigned.
 */
using System;
using Microsoft.FSharp.Core;
using CellBarEvents;

namespace FSharp.Interactive.Ui
{
    public static class ToolWindowIds
    {
        /// <summary>
        /// Being a compile-time constant, this value is copied into any assembly that uses it when
        /// that assembly is compiled, so changing it here needs those callers rebuilt.
        /// </summary>
        public const string WindowGuid = "6b1e3c55-4a8f-4a52-9d3e-2f7b9a8c1d40";

        /// <summary>
        /// Forwards to a readonly field, so every read returns the same Guid for the life of the
        /// process.
        /// </summary>
        public static Guid TextEditorCommandUI
        {
            get { return ToolWindowStatics.TextEditorCommandId; }
        }

        /// <summary>
        /// Assigning here replaces the Host for every reader at once; until then every Host
        /// callback does nothing.
        /// </summary>
        public static InteractiveControl.Host host
        {
            get { return ToolWindowStatics.ToolWindowHost; }
            set { ToolWindowStatics.ToolWindowHost = value; }
        }

        /// <summary>
        /// WindowShowHandler calls this with the window's session for one show code, unless
        /// shuttingDown is set, the session is null or its id is 0.
        /// </summary>
        public static FSharpFunc<SessionManager, Unit> closed
        {
            get { return ToolWindowStatics.ClosedHandler; }
            set { ToolWindowStatics.ClosedHandler = value; }
        }

        /// <summary>
        /// Setting this to true stops WindowShowHandler from calling closed, whatever show codes
        /// arrive.
        /// </summary>
        public static bool shuttingDown
        {
            get { return ToolWindowStatics.ShuttingDownFlag; }
            set { ToolWindowStatics.ShuttingDownFlag = value; }
        }

        /// <summary>
        /// Each of these singletons ignores its argument and returns null, which is how the F# unit
        /// value is represented, so it can fill a Host slot of matching type with no side effects.
        /// </summary>
        internal sealed class EmptySessionAction : FSharpFunc<SessionManager, Unit>
        {
            internal static readonly EmptySessionAction Instance = new EmptySessionAction();

            public override Unit Invoke(SessionManager session)
            {
                return null;
            }
        }

        internal sealed class EmptySessionCloseAction : FSharpFunc<SessionManager, Unit>
        {
            internal static readonly EmptySessionCloseAction Instance = new EmptySessionCloseAction();

            public override Unit Invoke(SessionManager session)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns false for any session, null included, so the Host slots it fills answer no by
        /// default.
        /// </summary>
        internal sealed class FalseSessionTest : FSharpFunc<SessionManager, bool>
        {
            internal static readonly FalseSessionTest Instance = new FalseSessionTest();

            public override bool Invoke(SessionManager session)
            {
                return false;
            }
        }

        internal sealed class FalseSessionCheck : FSharpFunc<SessionManager, bool>
        {
            internal static readonly FalseSessionCheck Instance = new FalseSessionCheck();

            public override bool Invoke(SessionManager session)
            {
                return false;
            }
        }

        internal sealed class EmptyUnitAction : FSharpFunc<Unit, Unit>
        {
            internal static readonly EmptyUnitAction Instance = new EmptyUnitAction();

            public override Unit Invoke(Unit unit)
            {
                return null;
            }
        }

        /// <summary>
        /// Derives from the two-argument optimized closure base, so the Host can pass session and
        /// text in one call rather than through a curried chain.
        /// </summary>
        internal sealed class EmptySessionTextAction : OptimizedClosures.FSharpFunc<SessionManager, string, Unit>
        {
            internal static readonly EmptySessionTextAction Instance = new EmptySessionTextAction();

            public override Unit Invoke(SessionManager session, string text)
            {
                return null;
            }
        }

        internal sealed class EmptyUnitSecondAction : FSharpFunc<Unit, Unit>
        {
            internal static readonly EmptyUnitSecondAction Instance = new EmptyUnitSecondAction();

            public override Unit Invoke(Unit unit)
            {
                return null;
            }
        }

        internal sealed class EmptySessionStartAction : FSharpFunc<SessionManager, Unit>
        {
            internal static readonly EmptySessionStartAction Instance = new EmptySessionStartAction();

            public override Unit Invoke(SessionManager session)
            {
                return null;
            }
        }

        internal sealed class EmptySessionEndAction : FSharpFunc<SessionManager, Unit>
        {
            internal static readonly EmptySessionEndAction Instance = new EmptySessionEndAction();

            public override Unit Invoke(SessionManager session)
            {
                return null;
            }
        }

        /// <summary>
        /// Serves as the default for ClosedHandler, separate from the do-nothing actions handed to
        /// the Host constructor.
        /// </summary>
        internal sealed class EmptySessionStateAction : FSharpFunc<SessionManager, Unit>
        {
            internal static readonly EmptySessionStateAction Instance = new EmptySessionStateAction();

            public override Unit Invoke(SessionManager session)
            {
                return null;
            }
        }
    }
}
