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
        /// Name/version pair with F#-style equality, hashing and comparison over both fields.
        /// </summary>
        [Serializable]
        public sealed class PackageReference : IEquatable<PackageReference>, IComparable<PackageReference>, IComparable, IStructuralEquatable, IStructuralComparable
        {
            internal string PackageId;

            internal string VersionText;

            public string Name => this.PackageId;

            public string Version => this.VersionText;

            public PackageReference(string name, string version)
            {
                this.PackageId = name;
                this.VersionText = version;
            }

            public override string ToString()
            {
                // Formats the value with F#'s structured %+A printer.
                return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<PackageReference, string>, Unit, string, string, PackageReference>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Orders by PackageId, then by VersionText, both ordinal: "A" sorts before "a", and
            /// version "10.0" sorts before "9.0" because '1' is lower than '9'.
            /// </summary>
            public int CompareTo(PackageReference obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        {
                            int res = string.CompareOrdinal(this.PackageId, obj.PackageId);
                            if (res < 0) return res;
                            if (res > 0) return res;
                        }
                        return string.CompareOrdinal(this.VersionText, obj.VersionText);
                    }
                    // A non-null instance sorts after null.
                    return 1;
                }
                return obj != null ? -1 : 0;
            }

            public int CompareTo(object obj)
            {
                return this.CompareTo((PackageReference)obj);
            }

            /// <summary>
            /// Same ordering as the typed CompareTo; comp is not used, and an obj of another type
            /// throws InvalidCastException at the cast.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                PackageReference packageReference = (PackageReference)obj;
                if (this != null)
                {
                    if ((PackageReference)obj != null)
                    {
                        int res = string.CompareOrdinal(this.PackageId, packageReference.PackageId);
                        if (res < 0) return res;
                        if (res > 0) return res;
                        return string.CompareOrdinal(this.VersionText, packageReference.VersionText);
                    }
                    return 1;
                }
                return (PackageReference)obj != null ? -1 : 0;
            }

            /// <summary>
            /// Mixes each field's hash into a running value with shifts and a fixed constant,
            /// VersionText first and then PackageId; a null field adds 0 and comp is not used.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this != null)
                {
                    int num = 0;
                    string text = this.VersionText;
                    int num2;
                    if (text == null)
                    {
                        num2 = 0;
                    }
                    else
                    {
                        num2 = text.GetHashCode();
                    }
                    // num is still 0 here, so the shifts add nothing and this step is just the
                    // constant plus VersionText's hash.
                    num = -1640531527 + (num2 + ((num << 6) + (num >> 2)));
                    int num3 = -1640531527;
                    text = this.PackageId;
                    int num4;
                    if (text == null)
                    {
                        num4 = 0;
                    }
                    else
                    {
                        num4 = text.GetHashCode();
                    }
                    num = num3 + (num4 + ((num << 6) + (num >> 2)));
                    return num;
                }
                return 0;
            }

            public override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Ordinal, case-sensitive on both fields, which matches CompareTo and the hash, so
            /// equal values also hash equally.
            /// </summary>
            public bool Equals(PackageReference obj, IEqualityComparer comp)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        return string.Equals(this.PackageId, obj.PackageId) && string.Equals(this.VersionText, obj.VersionText);
                    }
                    return false;
                }
                return obj == null;
            }

            /// <summary>
            /// null or an object of another type gives false rather than an exception.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                PackageReference packageReference = this;
                PackageReference packageReference2 = obj as PackageReference;
                if (packageReference2 != null)
                {
                    return packageReference.Equals(packageReference2, comp);
                }
                return false;
            }

            public bool Equals(PackageReference obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        return string.Equals(this.PackageId, obj.PackageId) && string.Equals(this.VersionText, obj.VersionText);
                    }
                    return false;
                }
                return obj == null;
            }

            public override bool Equals(object obj)
            {
                PackageReference packageReference = obj as PackageReference;
                if (packageReference != null)
                {
                    return this.Equals(packageReference);
                }
                return false;
            }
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

            public override string Invoke(PackageReference p) => p.PackageId.ToLowerInvariant();
        }
    }
}
