/*
 * Serves one client on a named pipe with JSON-RPC: each "fsi/" request goes to the HostSession,
 * console output goes back as "fsi/output" notifications, and stdin reads ask "fsi/readLine". run
 * returns when the client closes the pipe.
 */
using System;
using System.IO.Pipes;
using System.Threading.Tasks;
using FSharp.Interactive.Protocol;
using StreamJsonRpc;

namespace FSharp.Interactive.Host;

internal static class Server
{
    internal static void run(string pipe, string[] fsiArgv)
    {
        // maxNumberOfServerInstances is 1, so only one server can hold this pipe name at a time;
        // Asynchronous lets JsonRpc run overlapped reads and writes on the stream.
        using var stream = new NamedPipeServerStream(pipe, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
        // Blocks until a client connects, before any RPC object exists, so nothing can be sent or
        // received earlier.
        stream.WaitForConnection();
        using var rpc = new JsonRpc(stream);
        // Each output notification is waited on with Wait(), so the thread writing console output
        // blocks until the message is handed to the pipe.
        var output = new ConsoleCapture.OutputChannel(n => rpc.NotifyWithParameterObjectAsync("fsi/output", n).Wait(), 8192);
        // The readLine callback blocks its calling thread until the client replies to the
        // fsi/readLine request with a string.
        var session = new Session.HostSession(fsiArgv, output, () => rpc.InvokeAsync<string>("fsi/readLine").GetAwaiter().GetResult());
        // StreamJsonRpc does not allow adding local targets after listening starts, so the target
        // is registered before StartListening.
        rpc.AddLocalRpcTarget(new Target(session));
        rpc.StartListening();
        Log.write("client connected on " + pipe);
        // Blocks run until the JSON-RPC connection completes, which happens when the pipe closes.
        rpc.Completion.GetAwaiter().GetResult();
        Log.write("client closed the pipe");
    }

    /// <summary>
    /// The methods the client calls; requests come as single parameter objects.
    /// </summary>
    internal sealed class Target
    {
        /// <summary>
        /// Every method forwards to this one session, so all requests from the client share its
        /// state.
        /// </summary>
        private readonly Session.HostSession session;

        internal Target(Session.HostSession session)
        {
            this.session = session;
        }

        [JsonRpcMethod("fsi/initialize")]
        public Task<InitializeResult> Initialize() => session.Initialize();

        /// <summary>
        /// With single-object deserialization, the whole params object is read into the one
        /// parameter instead of matching its properties to parameter names.
        /// </summary>
        [JsonRpcMethod("fsi/execute", UseSingleObjectParameterDeserialization = true)]
        public Task<ExecuteResult> Execute(ExecuteRequest request) => session.Execute(request);

        [JsonRpcMethod("fsi/interrupt")]
        public InterruptResult Interrupt() => session.Interrupt();

        /// <summary>
        /// Width is bound as an ordinary parameter, by position or by the name "width".
        /// </summary>
        [JsonRpcMethod("fsi/setPrintWidth")]
        public void SetPrintWidth(int width) => session.SetPrintWidth(width);

        [JsonRpcMethod("fsi/complete", UseSingleObjectParameterDeserialization = true)]
        public Task<CompletionList> Complete(TextPosition position) => session.Complete(position);

        [JsonRpcMethod("fsi/completionDetail", UseSingleObjectParameterDeserialization = true)]
        public Task<QuickInfoResult> CompletionDetail(CompletionDetailRequest request) => session.CompletionDetail(request);

        [JsonRpcMethod("fsi/quickInfo", UseSingleObjectParameterDeserialization = true)]
        public Task<QuickInfoResult> QuickInfo(TextPosition position) => session.QuickInfo(position);

        [JsonRpcMethod("fsi/check", UseSingleObjectParameterDeserialization = true)]
        public Task<Diagnostic[]> Check(TextPosition position) => session.Check(position);

        /// <summary>
        /// Expand, Table, Chart and Image pass only the request's handle field to the session.
        /// </summary>
        [JsonRpcMethod("fsi/expand", UseSingleObjectParameterDeserialization = true)]
        public Task<ValueInfo[]> Expand(HandleRequest request) => session.Expand(request.handle);

        [JsonRpcMethod("fsi/table", UseSingleObjectParameterDeserialization = true)]
        public Task<TableResult> Table(HandleRequest request) => session.Table(request.handle);

        [JsonRpcMethod("fsi/chart", UseSingleObjectParameterDeserialization = true)]
        public Task<ChartResult> Chart(HandleRequest request) => session.Chart(request.handle);

        [JsonRpcMethod("fsi/image", UseSingleObjectParameterDeserialization = true)]
        public Task<ImageResult> Image(HandleRequest request) => session.Image(request.handle);

        [JsonRpcMethod("fsi/variables")]
        public Task<ValueInfo[]> Variables() => session.Variables();
    }
}
