namespace Obtano.FSharp.Scripting
{
    using System;

    /// <summary>
    /// The code was evaluated, but its value is not of the type the caller asked for.
    /// HandledResult carries it in its InvalidExpressionType case. It is an evaluation failure, so
    /// a catch of FsiEvaluationException catches it too.
    /// </summary>
    [Serializable]
    public class FsiExpressionTypeException : FsiEvaluationException
    {
        public FsiExpressionTypeException(string message)
            : base(message)
        {
        }
    }
}
