/*
 * Routes console writes into a shared output channel and feeds console reads from a line-at-a-time
 * callback. A CapturingWriter tags every write with its stream name and hands it to its
 * OutputChannel, whose fields hold pending (stream, text) pairs, locks, a timer and a sequence
 * counter. WindowReader keeps one fetched line with a read position.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using FSharp.Interactive.Protocol;

namespace FSharp.Interactive.Host;

internal static partial class ConsoleCapture
{
    internal sealed partial class OutputChannel
    {
        internal int interval = 5;
        internal object gate = new object();
        internal object sendGate = new object();
        internal List<(string stream, StringBuilder text)> pending = new List<(string stream, StringBuilder text)>();
        internal Action<OutputNotification> sender;
        internal Timer timer;
        internal long sequence;
        internal int eagerSize;
    }

    internal sealed partial class CapturingWriter : TextWriter
    {
        internal string stream;
        internal OutputChannel channel;

        public CapturingWriter(string stream, OutputChannel channel)
        {
            this.stream = stream;
            this.channel = channel;
        }

        /// <summary>
        /// Each overload forwards to the channel with this writer's stream name. WriteLine also
        /// appends the writer's NewLine to the value.
        /// </summary>
        public override void Write(char value) => channel.Write(stream, value.ToString());

        public override void Write(ReadOnlySpan<char> buffer) => channel.Write(stream, buffer.ToString());

        public override void WriteLine(string value) => channel.Write(stream, value + NewLine);
    }

    internal sealed class WindowReader : TextReader
    {
        internal Func<string> readLine;
        internal object gate = new object();
        internal string line;
        internal int position;
        internal bool ended;

        public WindowReader(Func<string> readLine)
        {
            this.readLine = readLine;
        }

        internal void fill()
        {
            // A fetch happens only when nothing unread remains. Once readLine returns null, ended
            // stays set and readLine is never called again.
            if (!ended && (line is null || position >= line.Length))
            {
                string text = readLine();

                if (text is null)
                {
                    ended = true;
                    line = null;
                }
                else
                {
                    // A \n is appended to each fetched line and the position is reset, so the line
                    // end is read as a character.
                    line = text + "\n";
                    position = 0;
                }
            }
        }
    }

    internal sealed partial class EchoWriter : TextWriter
    {
        internal object gate = new object();
        internal StringBuilder text = new StringBuilder();
    }
}
