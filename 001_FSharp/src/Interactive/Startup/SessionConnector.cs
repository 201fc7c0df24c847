/*
 * Starts a host connection whose output and read-line forwarders carry the session and generation,
 * and runs named cell handlers so that an exception is logged instead of propagating.
 */
using System;
using System.Threading.Tasks;
using Microsoft.FSharp.Core;
using FSharp.Interactive;
using CellBarEvents;

namespace Interactive.Startup
{
    internal static class SessionConnector
    {
        internal static Task<HostConnection.Connection> StartConnection(SessionManager session, int gen, string directory, string[] args, Unit unitVar0)
        {
            return HostConnection.start(args, directory, new SessionRegistry.OutputForwarder(session, gen), new SessionRegistry.ReadLineForwarder(session, gen));
        }

        internal static void InvokeGuarded(string name, FSharpFunc<Unit, Unit> f)
        {
            try
            {
                // An exception here goes to the log under the handler's name and is never rethrown
                // to the caller.
                f.Invoke(null);
            }
            catch (Exception e)
            {
                Log.exn("cell " + name + " handler", e);
            }
        }
    }
}
