// Stand-in for FSComp.SR, the resource-string class that FSharp.Compiler.Service generates
// from FSComp.txt. The real class is internal to FSharp.Compiler.Service, so code outside it
// cannot call it; this class has the members the callers in this tree use, and does the same
// work: look a message up by key and format the arguments with printf semantics.
namespace FSComp
{
    using System;
    using System.Globalization;
    using System.Resources;
    using Microsoft.FSharp.Core;

    public static class SR
    {
        /// <summary>
        /// The resource set holding the message texts, keyed by message id. Callers may replace
        /// it (009_App sets it from its own type initializer). Loading is lazy, so a missing
        /// resource set only shows when a message is looked up, and then the format's own text
        /// is used instead.
        /// </summary>
        public static Lazy<ResourceManager> resources =
            new Lazy<ResourceManager>(() => new ResourceManager("FSComp", typeof(SR).Assembly));

        /// <summary>When true, resource text is skipped and the format given is used as it is.</summary>
        public static bool swallowResourceText;

        /// <summary>The open generic type definition of FSharpFunc&lt;,&gt;.</summary>
        public static Type funTyC = typeof(FSharpFunc<object, object>).GetGenericTypeDefinition();

        /// <summary>Progress marker of the callers' static initialisation.</summary>
        public static int tjg;

        /// <summary>
        /// Returns the message text for <paramref name="name"/> from <see cref="resources"/>, or
        /// null when there is no resource set or no entry for that name.
        /// </summary>
        public static string GetString(string name)
        {
            if (name == null) return null;
            try
            {
                ResourceManager manager = resources?.Value;
                if (manager == null) return null;
                string text = manager.GetString(name, CultureInfo.CurrentUICulture);
                return text == null ? null : PostProcessString(text);
            }
            catch (MissingManifestResourceException)
            {
                return null;
            }
            catch (MissingSatelliteAssemblyException)
            {
                return null;
            }
        }

        /// <summary>The resource texts write a line break as the two characters \n.</summary>
        private static string PostProcessString(string text) => text.Replace("\\n", "\n");

        /// <summary>
        /// Like FSComp.SR.GetStringFunc: takes the message text for <paramref name="messageID"/>
        /// and returns the printf function for it, a curried function that takes the format's
        /// arguments in order (or the finished string when the format has none). When the
        /// resource text is missing, or its holes do not fit the format's type, the text of
        /// <paramref name="fmt"/> itself is used.
        /// </summary>
        public static T GetStringFunc<T>(string messageID, PrintfFormat<T, Unit, string, string> fmt)
        {
            if (fmt == null) throw new ArgumentNullException(nameof(fmt));
            if (!swallowResourceText)
            {
                string text = GetString(messageID);
                // printf checks the holes against T only when the arguments are applied, so a
                // resource text whose holes differ from the format's is caught here instead, and
                // the format given is used.
                if (text != null && !string.Equals(text, fmt.Value, StringComparison.Ordinal)
                    && HolesMatch(text, fmt.Value))
                {
                    return ExtraTopLevelOperators.PrintFormatToString(
                        new PrintfFormat<T, Unit, string, string>(text));
                }
            }
            return ExtraTopLevelOperators.PrintFormatToString(fmt);
        }

        /// <summary>
        /// True when both printf texts have the same conversions (%s, %d, ...) in the same order.
        /// Flags, width and precision may differ; "%%" is a literal and counts as no hole.
        /// </summary>
        private static bool HolesMatch(string a, string b)
        {
            string ha = Holes(a), hb = Holes(b);
            return ha != null && string.Equals(ha, hb, StringComparison.Ordinal);
        }

        /// <summary>The conversion characters of a printf text in order, or null if it is malformed.</summary>
        private static string Holes(string text)
        {
            if (text == null) return string.Empty;
            var holes = new System.Text.StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] != '%') continue;
                i++;
                while (i < text.Length && "0-+ #".IndexOf(text[i]) >= 0) i++;
                while (i < text.Length && (char.IsDigit(text[i]) || text[i] == '*' || text[i] == '.'))
                {
                    // A '*' width or precision takes an argument of its own.
                    if (text[i] == '*') holes.Append('*');
                    i++;
                }
                if (i >= text.Length) return null;
                if (text[i] != '%') holes.Append(text[i]);
            }
            return holes.ToString();
        }
    }
}
