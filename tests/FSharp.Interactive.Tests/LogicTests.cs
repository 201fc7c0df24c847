/*
 * Calls the pure logic functions directly, with no host. Each test covers one area: deciding when
 * typed input is complete and how to indent it, lexing, finding code blocks, history, script
 * cells, notebook export, terminal text, search, echo parsing, hints, checking, file drops,
 * project packages and record printing. F# options show through as values that are null for None,
 * so .Value unwraps Some and Assert.Null checks None. File tests work in fresh folders made by
 * TempDir.
 */
using System;
using System.IO;
using System.Linq;
using FSharp.Interactive.Logic;
using FSharp.Interactive.Protocol;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Newtonsoft.Json.Linq;
using Xunit;

namespace FSharp.Interactive.Tests;

public class LogicTests
{
    /// <summary>
    /// Makes a new, uniquely named folder under the temp path on each call. The folders are not
    /// deleted.
    /// </summary>
    static string TempDir()
    {
        var dir = Path.Combine(Path.GetTempPath(), "logic-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    // ---------- Input ----------

    [Fact]
    public void TypedInputIsJudgedIndentedAndTokenized()
    {
        Assert.True(Submission.isComplete("let x = 1"));
        // A trailing "=" waits for a body. In the next case the body plus ";;" makes the input
        // complete.
        Assert.False(Submission.isComplete("let f x ="));
        Assert.True(Submission.isComplete("let f x =\n    x + 1\n;;"));
        // Indentation goes one step of four past the line's own indent after "then": 4 + 4 = 8. An
        // opening "[|" at column 0 gives 4.
        Assert.Equal(8, Submission.indentAfter("    if ok then"));
        Assert.Equal(4, Submission.indentAfter("let xs = [|"));
        // Both the ";;" and the trailing newline are removed.
        Assert.Equal("let x = 1", Submission.stripDoubleSemicolon("let x = 1;;\n"));
        Assert.Equal(Submission.LocalDirective.Clear, Submission.localDirective("#clear;;").Value);

        var (tokens, state) = Lexer.tokenizeWithState("#r \"a.dll\" // note");
        Assert.Equal(Lexer.Unclosed.Nothing, state);
        Assert.Equal(new[] { Lexer.TokenKind.Preprocessor, Lexer.TokenKind.String, Lexer.TokenKind.Comment }, tokens.Select(t => t.Kind));
        // `#r "a.dll"`: the string token starts at index 3 with its quote, and its length is 7, so
        // it ends before index 10.
        Assert.Equal(new Lexer.Token(Lexer.TokenKind.String, 3, 7), tokens[1]);
    }

    [Fact]
    public void UnclosedStringsAndCommentsKeepInputOpen()
    {
        Assert.Equal(Lexer.Unclosed.String, Lexer.tokenizeWithState("let s = \"abc").Item2);
        // In the triple-quoted string a lone quote does not close it.
        Assert.Equal(Lexer.Unclosed.String, Lexer.tokenizeWithState("let s = \"\"\"a \" b").Item2);
        // Comments nest. After "(* a (* b *)" one level is still open.
        Assert.Equal(Lexer.Unclosed.Comment, Lexer.tokenizeWithState("(* a (* b *) c").Item2);
        // A "*)" inside a quoted string in a comment does not end the comment, so only the last
        // "*)" closes it.
        Assert.Equal(Lexer.Unclosed.Nothing, Lexer.tokenizeWithState("(* a \"*)\" b *) 1").Item2);
        Assert.False(Submission.isComplete("let s = \"abc"));
        Assert.False(Submission.isComplete("let a = 1\n(* later\n"));
        // "(*)" is the multiplication operator, not a comment.
        Assert.True(Submission.isComplete("let m = (*) 2 3"));
        // Inside a comment, "(*)" does not close it.
        Assert.Equal(Lexer.Unclosed.Comment, Lexer.tokenizeWithState("(* List.fold (*) 1 xs").Item2);
    }

    [Fact]
    public void BracketsAndBeginEndMustBeClosed()
    {
        Assert.True(Submission.isComplete("begin\n    printfn \"a\"\nend"));
        Assert.True(Submission.isComplete("[ begin 1 end; (2) ]"));
        // The list's "[" has no "]", so input stays open even though begin/end and the parentheses
        // match.
        Assert.False(Submission.isComplete("[ begin 1 end; (2)"));
        Assert.False(Submission.isComplete("begin\n    f ()"));
        // A trailing continuing keyword or comma keeps it open; a trailing ">" does not.
        Assert.False(Submission.isComplete("let a = 1 in"));
        Assert.False(Submission.isComplete("let t = 1,"));
        Assert.True(Submission.isComplete("typeof<int>"));
    }

    [Fact]
    public void EnterRunsAfterDoubleSemicolonAndPipelineStepsUseTheLastResult()
    {
        // Runs only when the text ends in ";;", trailing spaces allowed, and the second argument
        // holds only whitespace.
        Assert.True(Submission.endsWithRun("let x = 1;; ", "\n"));
        Assert.False(Submission.endsWithRun("let x = 1;;", "let y = 2"));
        Assert.False(Submission.endsWithRun("let x = 1", ""));
        // A line that starts with "|>" loses its leading spaces and is applied to "it", the last
        // result. Other lines pass through unchanged.
        Assert.Equal("it |> List.sum", Submission.pipelineStep("    |> List.sum"));
        Assert.Equal("List.sum xs", Submission.pipelineStep("List.sum xs"));
    }

    [Fact]
    public void BlocksTakeAttributesAndContinuationsButStopAtTheNextStart()
    {
        var lines = new[] { "[<Literal>]", "let x = 1", "", "let f a =", "    a", "|> id", "let y = 2", "ending ()" };
        Assert.Equal(Tuple.Create(0, 1), Blocks.find(lines, 1).Value);
        Assert.Equal(Tuple.Create(3, 5), Blocks.find(lines, 4).Value);
        // "ending" is not the continuation word "end", so it starts its own block.
        Assert.Equal(Tuple.Create(7, 7), Blocks.find(lines, 7).Value);
        // A blank line belongs to no block.
        Assert.Null(Blocks.find(lines, 2));

        var ifElse = new[] { "if ok then", "    1", "else", "    2" };
        Assert.Equal(Tuple.Create(0, 3), Blocks.find(ifElse, 3).Value);
        Assert.Equal(3, Blocks.nextCodeLine(lines, 1));
    }

    // ---------- History ----------

    [Fact]
    public void HistoryIsSavedEscapedAndLoadedBack()
    {
        var path = Path.Combine(TempDir(), "history.txt");
        var history = new History.HistoryNavigator(10);
        history.Add("let a = 1");
        history.Add("let b =\r\n    2");
        history.Add("printfn \"a\\nb\"");
        history.Save(path);
        // On save, a line break (CRLF too) becomes the two characters \n, and a literal backslash
        // is doubled, so every entry stays on one file line.
        Assert.Equal(new[] { "let a = 1", "let b =\\n    2", "printfn \"a\\\\nb\"" }, File.ReadAllLines(path));

        // A limit of 2 keeps only the two newest entries on load. Previous walks newest first and
        // gives None past the oldest.
        var loaded = new History.HistoryNavigator(2);
        loaded.Load(path);
        Assert.Equal("printfn \"a\\nb\"", loaded.Previous("").Value);
        Assert.Equal("let b =\n    2", loaded.Previous("").Value);
        Assert.Null(loaded.Previous(""));
    }

    [Fact]
    public void HistoryBrowsesOnlyEntriesStartingWithTheDraft()
    {
        var history = new History.HistoryNavigator(10);
        foreach (var entry in new[] { "let a = 1", "printfn \"x\"", "let b = 2", "a + b" })
            history.Add(entry);
        // The first Previous takes "let" as the draft, and later calls keep filtering by it. So
        // from "let b = 2" the step goes to "let a = 1" and skips "printfn".
        Assert.Equal("let b = 2", history.Previous("let").Value);
        Assert.Equal("let a = 1", history.Previous("let b = 2").Value);
        Assert.Null(history.Previous("let a = 1"));
        // Next walks back toward newer entries matching the same draft.
        Assert.Equal("let b = 2", history.Next().Value);
        // Running off the newest entry gives the draft back and ends browsing.
        Assert.Equal("let", history.Next().Value);
        Assert.Null(history.Next());
    }

    // ---------- Script cells ----------

    [Fact]
    public void ScriptSplitsIntoCellsAtMarkers()
    {
        // ScriptCell holds the marker line, the first and last line, and the title. The "Empty"
        // title is trimmed, and its cell holds only a comment line.
        var lines = new[] { "// %% Load", "let a = 1", "", "// %%  Empty ", "// only a note", "// %% Print", "printfn \"%d\" a" };
        var cells = ScriptCells.split(lines);
        Assert.Equal(
            new[] { new ScriptCells.ScriptCell(0, 1, 2, "Load"), new ScriptCells.ScriptCell(3, 4, 4, "Empty"), new ScriptCells.ScriptCell(5, 6, 6, "Print") },
            cells.ToArray());
        Assert.True(ScriptCells.hasMarkers(lines));
        Assert.Equal(1, ScriptCells.at(cells, 3).Value);
        Assert.Equal(1, ScriptCells.at(cells, 4).Value);
        // Run and go to next skips the cell that holds only a comment.
        Assert.Equal(6, ScriptCells.nextLine(lines, cells, 0).Value);
        Assert.Null(ScriptCells.nextLine(lines, cells, 2));
    }

    [Fact]
    public void CodeBeforeTheFirstMarkerIsACellAndAFinalMarkerIsEmpty()
    {
        var lines = new[] { "open System", "// %%", "1", "// %% End" };
        var cells = ScriptCells.split(lines);
        // Code before the first marker forms a cell with marker -1 and a null title. A bare "//
        // %%" gives title "". The final marker's cell starts at 4 and ends at 3, so it is empty.
        Assert.Equal(
            new[] { new ScriptCells.ScriptCell(-1, 0, 0, null), new ScriptCells.ScriptCell(1, 2, 2, ""), new ScriptCells.ScriptCell(3, 4, 3, "End") },
            cells.ToArray());
        Assert.Equal(0, ScriptCells.at(cells, 0).Value);
        Assert.Equal(2, ScriptCells.at(cells, 3).Value);
        Assert.False(ScriptCells.hasCode(lines, cells[2]));
        Assert.False(ScriptCells.hasMarkers(new[] { "let a = 1" }));
    }

    // ---------- Notebook ----------

    [Fact]
    public void TranscriptIsWrittenAsANotebook()
    {
        var cells = new[]
        {
            new Notebook.NotebookCell(1, "let x = 1\r\nlet y = 2\n", "a.fsx:1–2", "hello\n", "val x: int = 1", null),
            new Notebook.NotebookCell(2, "failwith \"no\"", null, " ", "", FSharpOption<Tuple<string, string>>.Some(Tuple.Create("Exception", "no"))),
        };
        var notebook = JObject.Parse(Notebook.json(cells));
        Assert.Equal(4, (int)notebook["nbformat"]);
        var first = notebook["cells"][0];
        // The source label becomes a leading comment line. CRLF is normalised, the trailing
        // newline is dropped, and every line but the last keeps its "\n".
        Assert.Equal(new[] { "// a.fsx:1–2\n", "let x = 1\n", "let y = 2" }, first["source"].Select(t => (string)t));
        Assert.Equal(new[] { "hello" }, first["outputs"][0]["text"].Select(t => (string)t));
        Assert.Equal("val x: int = 1", (string)first["outputs"][1]["data"]["text/plain"][0]);
        var second = notebook["cells"][1];
        Assert.Equal(2, (int)second["execution_count"]);
        // The whitespace-only output and the empty echo add no outputs, so only the error remains,
        // with traceback "Exception: no".
        Assert.Single(second["outputs"]);
        Assert.Equal("Exception: no", (string)second["outputs"][0]["traceback"][0]);
        // In the order 1, 3, 2, only the 2, which follows a higher number, is stale.
        Assert.Equal(new[] { false, false, true }, Notebook.stale(new[] { 1, 3, 2 }));
    }

    // ---------- Terminal output ----------

    [Fact]
    public void AnsiOutputBecomesStyledLines()
    {
        var terminal = new Terminal.TerminalText(100);
        // The second argument marks error output. SGR 31 gives palette colour 1, and SGR 0 returns
        // to the plain style.
        terminal.Write("\u001b[31mred\u001b[0m plain\n", false);
        var line = terminal.Lines[0];
        Assert.Equal(new[] { "red", " plain" }, line.Select(s => s.Text));
        Assert.Equal(Terminal.Color.NewPalette(1), line[0].Style.Foreground);
        Assert.Equal(Terminal.plain, line[1].Style);
        terminal.Write("oops", true);
        // Chunks re-encode the text, and each chunk opens with a reset and its own style: 38;5;1
        // selects palette colour 1. Each chunk is paired with its error flag.
        Assert.Equal(
            new[] { ("\u001b[0;38;5;1mred", false), ("\u001b[0m plain\n", false), ("\u001b[0moops", true) },
            terminal.Chunks(10));
    }

    [Fact]
    public void TerminalHandlesCursorMovesClearsAndSplitEscapes()
    {
        var terminal = new Terminal.TerminalText(100);
        // "\r" returns to column 0, so "X" overwrites the "a".
        terminal.Write("abc\rX", false);
        Assert.Equal("Xbc", terminal.PlainText);
        // The escape sequence is split over two writes. It joins as ESC[1;32m, bold with palette
        // colour 2.
        terminal.Write("\u001b[1;3", false);
        // "g" overwrites "b" at the cursor, and ESC[K erases from there to the end of the line,
        // which removes "c".
        terminal.Write("2mg\u001b[K", false);
        Assert.Equal("Xg", terminal.PlainText);
        Assert.True(terminal.Current[1].Style.Bold);
        Assert.Equal(Terminal.Color.NewPalette(2), terminal.Current[1].Style.Foreground);
        // ESC[2J clears the screen. It is counted in Clears, and the one finished line is counted
        // in Dropped.
        terminal.Write("\n\u001b[2J", false);
        Assert.True(terminal.IsEmpty);
        Assert.Equal(1, terminal.Clears);
        Assert.Equal(1, terminal.Dropped);
    }

    [Fact]
    public void TerminalKeepsOnlyTheLastLinesUpToItsLimit()
    {
        var terminal = new Terminal.TerminalText(2);
        // Lines holds finished lines only. With limit 2, lines "1" and "2" are dropped, while "5"
        // stays as the unfinished current line, so PlainText has three lines.
        terminal.Write("1\n2\n3\n4\n5", false);
        Assert.Equal(2, terminal.Lines.Count);
        Assert.Equal(2, terminal.Dropped);
        Assert.Equal("3" + Environment.NewLine + "4" + Environment.NewLine + "5", terminal.PlainText);
        Assert.Equal(new[] { "\u001b[0m4\n", "\u001b[0m5" }, terminal.Chunks(1).Select(c => c.Item1));
    }

    // ---------- Search ----------

    [Fact]
    public void SearchFindsMatchesStepsAroundAndReports()
    {
        // The arguments are limit, query and text. Matching ignores case, so "AB" at 2 and "ab" at
        // 5 are found. A limit of 1 stops after the first.
        var found = TextSearch.matches(1000, "ab", "xxABxab");
        Assert.Equal(new[] { 2, 5 }, found);
        Assert.Equal(new[] { 2 }, TextSearch.matches(1, "ab", "xxABxab"));
        // The arguments are count, current index and forward flag, and steps wrap around: forward
        // from 1 goes to 0, backward from 0 goes to 1. With no current match (-1), backward goes
        // to the last. With zero matches the result is -1.
        Assert.Equal(0, TextSearch.step(found.Length, 1, true));
        Assert.Equal(1, TextSearch.step(found.Length, 0, false));
        Assert.Equal(1, TextSearch.step(found.Length, -1, false));
        Assert.Equal(-1, TextSearch.step(0, -1, true));
        // The current index is shown one-based. A count that reached the limit gets "+".
        Assert.Equal("2 of 2", TextSearch.status(2, 1, 1000));
        Assert.Equal("1 of 1+", TextSearch.status(1, 0, 1));
        Assert.Equal("No results", TextSearch.status(0, -1, 1000));
    }

    // ---------- Echo, hints and checking ----------

    [Fact]
    public void EchoSplitsIntoNamedItemsOfKinds()
    {
        // The sample covers CRLF, a multi-line record value, trailing spaces, a blank line, a
        // type, a "Loading" line, access modifiers and a backtick name.
        var echo = "val x: int = 42\r\nval r: R = { A = 1\n             B = 2 }  \n\ntype T =\n  { A: int }\nLoading 2 libraries\nval private mutable m: int = 3\nval ``a b`` : int = 5\nval it: unit = ()\n";
        var items = Echo.split(echo).ToArray();
        // A "type" item has a null name. Modifiers are skipped when the name is taken, and
        // backticks stay in it. The "Loading 2 libraries" line is not an item.
        Assert.Equal(
            new[]
            {
                new Echo.EchoItem("val x: int = 42", "x"),
                new Echo.EchoItem("val r: R = { A = 1\n             B = 2 }", "r"),
                new Echo.EchoItem("type T =\n  { A: int }", null),
                new Echo.EchoItem("val private mutable m: int = 3", "m"),
                new Echo.EchoItem("val ``a b`` : int = 5", "``a b``"),
                new Echo.EchoItem("val it: unit = ()", "it"),
            },
            items);
        Assert.Equal(Echo.EchoKind.Tags.Prose, Echo.kind(items[0].Text).Tag);
        Assert.Equal(Echo.EchoKind.Tags.Note, Echo.kind(items[5].Text).Tag);
        Assert.Equal(Echo.EchoKind.Tags.Code, Echo.kind("open System").Tag);
        // null input gives an empty list rather than an exception.
        Assert.True(Echo.split(null).IsEmpty);
        Assert.Equal(new Echo.StackFrame("f", @"C:\s\a.fsx", 3), Assert.Single(Echo.frames("   at FSI_0002.f(Int32 x) in C:\\s\\a.fsx:line 3\r\n")));
    }

    [Fact]
    public void HintsExplainKnownErrorsOnly()
    {
        Assert.StartsWith("The package feed needs a sign-in.", Hints.forMessage("error NU1301: Unable to load the service index (401).").Value);
        Assert.StartsWith("WPF does not work", Hints.forMessage("Cannot find compilation unit 'WindowsBase'").Value);
        // Messages without a known pattern get no hint.
        Assert.Null(Hints.forMessage("The value 'x' is not defined."));
    }

    [Fact]
    public void CheckingShowsErrorsFirstWithSpansAndASummary()
    {
        var text = "let x = y\nlet z = 1";
        // The arguments are severity, message, number, file, start line, start column, end line
        // and end column. Lines count from 1 and columns from 0.
        var error = new Diagnostic("error", "The value 'y' is not defined. Maybe you want one of the following:\n   x", 39, "input.fsx", 1, 8, 1, 9);
        var warning = new Diagnostic("warning", "Unused.", 1182, "input.fsx", 2, 4, 2, 5);
        var info = new Diagnostic("info", "Note.", 0, "input.fsx", 1, 0, 1, 1);
        var shown = Checking.shown(text, new[] { warning, info, error });
        // The info entry is dropped, and the error is put before the warning even though it came
        // last.
        Assert.Equal(new[] { error, warning }, shown);
        Assert.Equal((8, 9), Checking.span(text, error));
        Assert.Equal((14, 15), Checking.span(text, warning));
        // A zero-width problem at the very end marks the character before it.
        Assert.Equal((18, 19), Checking.span(text, new Diagnostic("error", "", 10, "", 2, 9, 2, 9)));
        // The number is padded to four digits. The summary keeps only "The value 'y' is not
        // defined." from the message and counts the one other shown diagnostic.
        Assert.Equal("FS0039: The value 'y' is not defined. (and 1 more)", Checking.summary(shown).Value);
        // Against the seven-character "let x =", the diagnostic at column 8 is not shown.
        Assert.Empty(Checking.shown("let x =", new[] { error }));
    }

    // ---------- Drop ----------

    [Fact]
    public void DroppedFilesBecomeLoadsReferencesAndProjects()
    {
        // Item1 lists projects. Item2 is the code, with .fsx as #load and .dll as #r, in verbatim
        // strings where embedded quotes are doubled.
        var plan = Drop.plan(new[] { "C:\\src\\a.fsx", "C:\\src\\App.fsproj", "C:\\lib\\My \"x\".dll" });
        Assert.Equal(new[] { "C:\\src\\App.fsproj" }, plan.Item1);
        Assert.Equal("#load @\"C:\\src\\a.fsx\"\n#r @\"C:\\lib\\My \"\"x\"\".dll\"", plan.Item2);
        // Other files become an F# list of verbatim path strings. A drop of projects alone gives
        // no code (None).
        Assert.Equal("[ @\"a.txt\"; @\"b.csv\" ]", Drop.plan(new[] { "a.txt", "b.csv" }).Item2);
        Assert.Null(Drop.plan(new[] { "b.csproj" }).Item2);
    }

    // ---------- Projects ----------

    [Fact]
    public void ProjectPackagesTakeCentralVersionsAndBecomeLoadCode()
    {
        var root = TempDir();
        File.WriteAllText(Path.Combine(root, "Directory.Packages.props"),
            "<Project><ItemGroup><PackageVersion Include=\"Newtonsoft.Json\" Version=\"13.0.3\" /><PackageVersion Include=\"FSharp.Core\" Version=\"9.0.100\" /></ItemGroup></Project>");
        var project = Path.Combine(root, "src", "App", "App.fsproj");
        Directory.CreateDirectory(Path.GetDirectoryName(project));
        var xml = "<Project Sdk=\"Microsoft.NET.Sdk\" xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\"><ItemGroup>"
            + "<PackageReference Include=\"newtonsoft.json\" /><PackageReference Include=\"Serilog\" Version=\"3.1.1\" />"
            + "<PackageReference Include=\"FSharp.Core\" /><PackageReference Include=\"Unlisted\" /><PackageReference Update=\"Serilog\" Version=\"4.0.0\" />"
            + "</ItemGroup></Project>";

        // A reference without a Version takes the central version, with the name matched ignoring
        // case ("newtonsoft.json"). An explicit Version stays even with a later Update, and a
        // package with no version anywhere gets null.
        var references = Projects.packageReferences(xml, Projects.centralVersions(project));
        Assert.Equal(
            new[]
            {
                new Projects.PackageReference("newtonsoft.json", "13.0.3"),
                new Projects.PackageReference("Serilog", "3.1.1"),
                new Projects.PackageReference("FSharp.Core", "9.0.100"),
                new Projects.PackageReference("Unlisted", null),
            },
            references.ToArray());
        // loadCode leaves out FSharp.Core, writes "#r nuget" without a version when it is null,
        // and ends with #r of the built assembly.
        Assert.Equal(
            "// App\n#r \"nuget: newtonsoft.json, 13.0.3\"\n#r \"nuget: Serilog, 3.1.1\"\n#r \"nuget: Unlisted\"\n#r @\"/copy/App.dll\"",
            Projects.loadCode("App", references, "/copy/App.dll"));
        // No Directory.Packages.props anywhere above the fresh folder means no central versions.
        Assert.True(Projects.centralVersions(Path.Combine(TempDir(), "Other.fsproj")).IsEmpty);
    }

    [Fact]
    public void BuildOutputIsShadowCopiedToAFreshFolder()
    {
        var output = TempDir();
        File.WriteAllText(Path.Combine(output, "App.dll"), "dll");
        Directory.CreateDirectory(Path.Combine(output, "de"));
        File.WriteAllText(Path.Combine(output, "de", "App.resources.dll"), "de");
        var root = TempDir();

        // Copies the whole output tree, subfolders included, to a new folder whose path begins
        // with root/App.
        var copy = Projects.shadowCopy(root, "App", output);
        Assert.StartsWith(Path.Combine(root, "App"), copy);
        Assert.Equal("dll", File.ReadAllText(Path.Combine(copy, "App.dll")));
        Assert.Equal("de", File.ReadAllText(Path.Combine(copy, "de", "App.resources.dll")));
        // A second copy of the same output goes to a different folder.
        Assert.NotEqual(copy, Projects.shadowCopy(root, "App", output + Path.DirectorySeparatorChar));
    }

    [Fact]
    public void OnlyANewerMajorOrMinorFSharpCoreIsNeeded()
    {
        // True only when the second version has a higher major or minor number. A patch difference
        // (8.0.100 vs 8.0.400) or a lower version gives false.
        Assert.True(Projects.needsNewerFSharpCore(new Version(8, 0, 400), new Version(9, 0, 100)));
        Assert.True(Projects.needsNewerFSharpCore(new Version(8, 0, 400), new Version(8, 1, 0)));
        Assert.False(Projects.needsNewerFSharpCore(new Version(8, 0, 100), new Version(8, 0, 400)));
        Assert.False(Projects.needsNewerFSharpCore(new Version(9, 0), new Version(8, 0)));
    }

    // ---------- Printing ----------

    [Fact]
    public void RecordsAndUnionsPrintTheirFields()
    {
        // Unions and records print their case and fields in F# style.
        Assert.Equal("Palette 1", Terminal.Color.NewPalette(1).ToString());
        Assert.Equal("Note", Echo.EchoKind.Note.ToString());
        Assert.Contains("Kind = Keyword", new Lexer.Token(Lexer.TokenKind.Keyword, 0, 3).ToString());
        Assert.Contains("Title = \"Load\"", new ScriptCells.ScriptCell(0, 1, 2, "Load").ToString());
        Assert.Contains("Code = \"1\"", new Notebook.NotebookCell(1, "1", null, "", "", null).ToString());
        Assert.Contains("Version = \"3.1.1\"", new Projects.PackageReference("Serilog", "3.1.1").ToString());
    }
}
