// Stand-in for ProviderImplementation.HtmlGenerator.MarkupEncoder.Encode(string), which is
// internal to a package that 011_FSharp can't reference. 011's HtmlRendering.HtmlFormatting wraps
// it as an F# string -> string function. Like the original, it HTML-encodes text for use in
// markup: the five characters with meaning in HTML become entities and all else is kept.
namespace ProviderImplementation.HtmlGenerator
{
    using System.Text;

    internal static class MarkupEncoder
    {
        /// <summary>
        /// Replaces &amp;, &lt;, &gt;, " and ' with &amp;amp;, &amp;lt;, &amp;gt;, &amp;quot; and
        /// &amp;#39;, so the result is safe as element text and inside quoted attribute values.
        /// Null gives the empty string.
        /// </summary>
        internal static string Encode(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            var sb = new StringBuilder(text.Length + 16);
            foreach (char c in text)
            {
                switch (c)
                {
                    case '&': sb.Append("&amp;"); break;
                    case '<': sb.Append("&lt;"); break;
                    case '>': sb.Append("&gt;"); break;
                    case '"': sb.Append("&quot;"); break;
                    case '\'': sb.Append("&#39;"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        }
    }
}
