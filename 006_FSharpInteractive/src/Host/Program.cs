/*
 * Splits the command line at the first "--" into host options and options passed on unchanged to
 * the server. It requires a --pipe: value and optionally watches a parent process given by
 * --parent:. It then runs the server and maps the outcome to an exit code: 2 for a missing pipe, 1
 * for a server failure, 0 otherwise.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace FSharp.Interactive.Host;

[CompilationMapping(SourceConstructFlags.Module)]
public static partial class Program
{
    /// <summary>
    /// Scans from index i for the first element that starts with prefix (ordinal comparison) and
    /// returns the rest of it, or None once past the end; for example, "--pipe:" on "--pipe:abc"
    /// gives "abc".
    /// </summary>
    internal static FSharpOption<string> findArgValue(string prefix, string[] array, int i)
    {
        while (true)
        {
            if (i >= array.Length)
            {
                return null;
            }

            var binding = array[i].StartsWith(prefix, StringComparison.Ordinal)
                ? FSharpOption<string>.Some(array[i].Substring(prefix.Length))
                : null;
            if (binding != null)
            {
                return binding;
            }

            i = i + 1;
        }
    }

    public static int Main(string[] argv) => main(argv);

    internal static FSharpOption<string> tryGetArg(FSharpRef<string[]> args, string prefix) => findArgValue(prefix, args.contents, 0);

    internal static int parsePid(string text) => int.Parse(text, System.Globalization.CultureInfo.InvariantCulture);

    /// <summary>
    /// Ends the host once the parent process has ended, or at once when it is already gone.
    /// </summary>
    internal static void watchParent(int pid)
    {
        var thread = new System.Threading.Thread(() =>
        {
            try
            {
                using var parent = System.Diagnostics.Process.GetProcessById(pid);
                parent.WaitForExit();
            }
            catch (ArgumentException)
            {
            }
            Log.write($"parent {pid} ended");
            Environment.Exit(0);
        });
        thread.IsBackground = true;
        thread.Name = "Parent watch";
        thread.Start();
    }

    [EntryPoint]
    public static int main(string[] argv)
    {
        // Only the first "--" counts: for ["--pipe:p","--","-x"], the host args are ["--pipe:p"]
        // and fsiArgv is ["-x"].
        var idx = ArrayModule.TryFindIndex(FSharpFunc<string, bool>.FromConverter(y => string.Equals("--", y)), argv);
        var idxR = new FSharpRef<string[]>(null);
        string[] fsiArgv;
        if (idx != null)
        {
            var some = idx;
            var i = some.Value;
            idxR.contents = argv[..i];
            fsiArgv = argv[(i + 1)..];
        }
        else
        {
            idxR.contents = argv;
            fsiArgv = new string[0];
        }
        var pipeName = tryGetArg(idxR, "--pipe:");
        if (pipeName == null)
        {
            var format = new PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>("FSharp.Interactive.Host is started by the F# Interactive window: --pipe:<name> [--parent:<pid>] [-- <fsi options>]");
            PrintfModule.PrintFormatLineToTextWriter<Unit>(System.Console.Error, format);
            return 2;
        }
        var pipe = pipeName.Value;
        var parentPid = tryGetArg(idxR, "--parent:");
        if (parentPid != null)
        {
            var parent = parentPid;
            watchParent(parsePid(parent.Value));
        }
        // Logs the whole argv, including the options after "--".
        Log.write($"started on {RuntimeInformation.FrameworkDescription}: {string.Join(" ", argv)}");
        try
        {
            Server.run(pipe, fsiArgv);
            return 0;
        }
        catch (Exception unhandled)
        {
            // A server failure is both logged and printed to stderr before returning 1.
            Log.exn("server", unhandled);
            var errorFormat = new PrintfFormat<FSharpFunc<Exception, Unit>, TextWriter, Unit, Unit, Exception>("%O");
            PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<Exception, Unit>>(System.Console.Error, errorFormat).Invoke(unhandled);
            return 1;
        }
    }
}
