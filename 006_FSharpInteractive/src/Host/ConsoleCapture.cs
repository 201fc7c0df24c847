/*
 * Routes console writes into a shared output channel and feeds console reads from a line-at-a-time
 * callback. A CapturingWriter tags every write with its stream name and hands it to its
 * OutputChannel, whose fields hold pending (stream, text) pairs, locks, a timer and a sequence
 * counter. WindowReader keeps one fetched line with a read position.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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

        internal OutputChannel(Action<OutputNotification> sender, int eagerSize)
        {
            this.sender = sender;
            this.eagerSize = eagerSize;
            timer = new Timer(_ => Flush(), null, Timeout.Infinite, Timeout.Infinite);
        }

        /// <summary>
        /// Joins text onto the pending piece of the same stream; the timer sends it after interval
        /// ms, or it goes at once when the pending text reaches eagerSize characters.
        /// </summary>
        internal void Write(string stream, string text)
        {
            bool eager;
            lock (gate)
            {
                if (pending.Count == 0)
                {
                    timer.Change(interval, Timeout.Infinite);
                }
                if (pending.Count > 0 && pending[pending.Count - 1].stream == stream)
                {
                    pending[pending.Count - 1].text.Append(text);
                }
                else
                {
                    pending.Add((stream, new StringBuilder(text)));
                }
                eager = pending.Sum(p => p.text.Length) >= eagerSize;
            }
            if (eager)
            {
                Flush();
            }
        }

        /// <summary>
        /// Sends every pending piece as a numbered notification, in order, and returns the number
        /// of the last one sent.
        /// </summary>
        internal long Flush()
        {
            lock (sendGate)
            {
                List<(string stream, StringBuilder text)> taken;
                lock (gate)
                {
                    taken = pending;
                    pending = new List<(string stream, StringBuilder text)>();
                }
                foreach (var (stream, text) in taken)
                {
                    sequence = sequence + 1;
                    try
                    {
                        sender(new OutputNotification(stream, text.ToString(), sequence));
                    }
                    catch (Exception e)
                    {
                        Log.exn("output", e);
                    }
                }
                return sequence;
            }
        }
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

        public override Encoding Encoding => Encoding.UTF8;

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

        public override int Peek()
        {
            lock (gate)
            {
                fill();
                return ended ? -1 : line[position];
            }
        }

        public override int Read()
        {
            lock (gate)
            {
                fill();
                return ended ? -1 : line[position++];
            }
        }

        /// <summary>
        /// The rest of the fetched line without its \n.
        /// </summary>
        public override string ReadLine()
        {
            lock (gate)
            {
                fill();
                if (ended)
                {
                    return null;
                }
                var rest = line.Substring(position, line.Length - 1 - position);
                position = line.Length;
                return rest;
            }
        }
    }

    internal sealed partial class EchoWriter : TextWriter
    {
        internal object gate = new object();
        internal StringBuilder text = new StringBuilder();

        public override Encoding Encoding => Encoding.UTF8;

        public override void Write(char value)
        {
            lock (gate) text.Append(value);
        }

        public override void Write(string value)
        {
            lock (gate) text.Append(value);
        }

        /// <summary>
        /// Returns what was written since the last Take and starts over.
        /// </summary>
        internal string Take()
        {
            lock (gate)
            {
                var written = text.ToString();
                text.Clear();
                return written;
            }
        }
    }
}
