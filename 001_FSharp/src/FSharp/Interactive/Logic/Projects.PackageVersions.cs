/*
 * Reads centrally managed package versions for a project. Starting in the project's folder, it
 * walks up to the nearest Directory.Packages.props and loads it as XML. ElementNameFilter then
 * picks the PackageVersion elements, and PackageVersionMapper turns each one that has both Include
 * and Version into a map entry from the lower-cased id to the version. PackageReference is a
 * name/version pair with ordinal ordering and structural equality. PackageNameNormalizer
 * lower-cases an id the same way the map keys are lower-cased.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using FSharp.Interactive;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace FSharp.Interactive.Logic
{
    public static partial class Projects
    {
        /// <summary>
        /// Matches on the local name only, so elements in any XML namespace, the MSBuild one
        /// included, are found; Descendants searches the whole tree.
        /// </summary>
        internal static IEnumerable<XElement> elements(XDocument doc, string name) => SeqModule.Filter(new ElementNameFilter(name), doc.Descendants());

        public static FSharpMap<string, string> centralVersions(string projectPath)
        {
            // The search starts in the folder that holds the project file.
            FSharpOption<string> dopt = FindPackagesPropsFile(new FileInfo(projectPath).Directory);
            // When no props file exists up to the root (null is F#'s None), the result is an empty
            // map rather than an error.
            if (dopt == null) return MapModule.Empty<string, string>();
            string d = dopt.Value;
            var doc = XDocument.Load(d);
            var items = elements(doc, "PackageVersion");
            // OfSeq keeps the last value for a repeated key, so if Include="Serilog" and
            // Include="serilog" both appear, the later entry's version wins.
            return MapModule.OfSeq(SeqModule.Choose(PackageVersionMapper.Instance, items));
        }

        /// <summary>
        /// Checks dir itself, then each parent in turn, so the nearest props file wins; returns
        /// None once Parent yields null past the root.
        /// </summary>
        internal static FSharpOption<string> FindPackagesPropsFile(DirectoryInfo dir)
        {
            while (true)
            {
                if (dir == null) break;
                string pp = Path.Combine(dir.FullName, "Directory.Packages.props");
                if (File.Exists(pp)) return FSharpOption<string>.Some(pp);
                dir = dir.Parent;
            }
            return null;
        }

        /// <summary>
        /// F# predicate used by elements; the local name must match exactly, including case.
        /// </summary>
        [Serializable]
        internal sealed class ElementNameFilter : FSharpFunc<XElement, bool>
        {
            public string name;

            internal ElementNameFilter(string name)
            {
                this.name = name;
            }

            public override bool Invoke(XElement e) => string.Equals(e.Name.LocalName, name);
        }

        /// <summary>
        /// Chooser used by centralVersions to map a PackageVersion element to an optional (id,
        /// version) pair.
        /// </summary>
        [Serializable]
        internal sealed class PackageVersionMapper : FSharpFunc<XElement, FSharpOption<Tuple<string, string>>>
        {
            internal static readonly PackageVersionMapper Instance = new PackageVersionMapper();

            internal PackageVersionMapper()
            {
            }

            public override FSharpOption<Tuple<string, string>> Invoke(XElement e)
            {
                // When attr gives null for either name, the element is skipped, so a
                // PackageVersion with only an Include adds no entry.
                string inc = Projects.attr(e, "Include"), ver = Projects.attr(e, "Version");
                // Only the id is lower-cased; the version stays as written, so Include="Serilog"
                // Version="3.1.1" yields ("serilog", "3.1.1").
                return inc == null || ver == null ? FSharpOption<Tuple<string, string>>.None : FSharpOption<Tuple<string, string>>.Some(new Tuple<string, string>(inc.ToLowerInvariant(), ver));
            }
        }

        /// <summary>
        /// Turns a reference into the same key form that centralVersions uses, e.g. "Serilog"
        /// becomes "serilog".
        /// </summary>
        [Serializable]
        internal sealed class PackageNameNormalizer : FSharpFunc<PackageReference, string>
        {
            internal static readonly PackageNameNormalizer Instance = new PackageNameNormalizer();

            internal PackageNameNormalizer()
            {
            }

            public override string Invoke(PackageReference p) => p.packageName.ToLowerInvariant();
        }
    }
}
