namespace Obtano.FSharp.Scripting
{
    using System;

    /// <summary>
    /// F# interactive failed to compile or run the code it was given. HandledResult carries it in
    /// its InvalidCode case. Serializable like HandledResult, which holds it.
    /// </summary>
    [Serializable]
    public class FsiEvaluationException : Exception
    {
        public FsiEvaluationException(string message)
            : base(message)
        {
        }
    }
}
