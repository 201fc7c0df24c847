/*
 * Reads MSBuild project XML to work out a project's output assembly name and a package-to-version
 * map. The map comes from a central props file found by walking up from the project's folder.
 * Element matching is by local name only, so XML namespaces on project files never hide an
 * element. PackageReference is a name/version value type with ordinal, case-sensitive ordering and
 * equality.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace FSharp.Interactive.Logic;
    public static partial class Projects
{
    /// <summary>
    /// Returns the first match found going upward from dir, so the nearest props file wins over
    /// ones in higher folders; null means none up to the root.
    /// </summary>
    internal static FSharpOption<string> FindCentralPackagesFile(DirectoryInfo dir) {
      while (true) { 
      if (dir == null) {
        return null;
      } else {
        string candidate = Path.Combine(dir.FullName, "Directory.Packages.props"); if (File.Exists(candidate)) {
          return FSharpOption<string>.Some(candidate);
        } else {
          // Parent is null at the filesystem root, which makes the next pass return null and ends
          // the loop.
          dir = dir.Parent;
  continue;
        }
      }
        }
    }  

/// The project's own assembly name = build output filename (no extension).
/// MSBuild defaults it to the project filename, so respect an explicit
/// <c>AssemblyName</c> and fall back to the project path's filename.
public static string assemblyName(
string projectPath, 
string projectXml) {
      
      // Takes the first AssemblyName in document order whose trimmed text is non-empty and has no
      // "$(" property reference, e.g. "  MyLib  " gives "MyLib", but "$(RootNamespace).Core" is
      // skipped because it cannot be resolved here.
      XDocument doc = XDocument.Parse(projectXml); FSharpOption<string> _1 = SeqModule.TryFind(FSharpFunc<string, bool>.FromConverter(v => !(v == null || v.Length == 0) && !v.Contains("$(")), from e in elements(doc, "AssemblyName") select e.Value.Trim());
      if (_1 != null) {
        return _1.Value;
      }

      return Path.GetFileNameWithoutExtension(projectPath);

    }

  /// <summary>
  /// The value of the attribute with that exact name, or null when the element has none.
  /// </summary>
  internal static string attr(XElement e, string name) {
    XAttribute a = e.Attribute(name);
    return a == null ? null : a.Value;
  }

  /// <summary>
  /// The project's PackageReference items in document order. One without its own Version takes
  /// the central version of its lower-cased name, and one with neither keeps a null version.
  /// Items without Include, such as Update items, are skipped.
  /// </summary>
  public static FSharpList<PackageReference> packageReferences(string projectXml, FSharpMap<string, string> central) {
    XDocument doc = XDocument.Parse(projectXml);
    return ListModule.OfSeq(from e in elements(doc, "PackageReference")
                            let name = attr(e, "Include")
                            where name != null
                            let version = attr(e, "Version")
                            let centralVersion = central.TryFind(name.ToLowerInvariant())
                            select new PackageReference(name, version ?? (centralVersion == null ? null : centralVersion.Value)));
  }

  /// <summary>
  /// The code that loads a built project into the session: a comment naming it, a #r "nuget:"
  /// line for each package (with its version when it has one) and a #r of the assembly.
  /// FSharp.Core is left out, since the session brings its own.
  /// </summary>
  public static string loadCode(string projectName, FSharpList<PackageReference> references, string assemblyPath) {
    var lines = new List<string> { "// " + projectName };
    foreach (PackageReference r in references) {
      if (!string.Equals(PackageNameNormalizer.Instance.Invoke(r), "fsharp.core"))
        lines.Add("#r \"nuget: " + r.Name + (string.IsNullOrEmpty(r.Version) ? "" : ", " + r.Version) + "\"");
    }
    lines.Add("#r " + Drop.literal(assemblyPath));
    return string.Join("\n", lines);
  }

  /// <summary>
  /// Copies the build output folder, subfolders included, to a new folder under
  /// root\projectName and returns its path, so the build can overwrite its output while the
  /// session holds the copy; a copy that a running session still holds is never overwritten.
  /// </summary>
  public static string shadowCopy(string root, string projectName, string outputDir) {
    string target = Path.Combine(root, projectName, Guid.NewGuid().ToString("N"));
    string source = Path.GetFullPath(outputDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
    foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories)) {
      string copy = Path.Combine(target, file.Substring(source.Length + 1));
      Directory.CreateDirectory(Path.GetDirectoryName(copy));
      File.Copy(file, copy, true);
    }
    Directory.CreateDirectory(target);
    return target;
  }

  /// <summary>
  /// True when an assembly built with FSharp.Core builtWith may call functions that the
  /// session's FSharp.Core have lacks: its major.minor is newer. Later parts do not count, so
  /// builtWith 8.0.400 against have 8.0.100 gives false, and 9.0 against 8.0 gives true.
  /// </summary>
  public static bool needsNewerFSharpCore(Version have, Version builtWith) {
    return new Version(builtWith.Major, builtWith.Minor) > new Version(have.Major, have.Minor);
  }
[Serializable]
[CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class PackageReference : IEquatable<PackageReference>, IStructuralEquatable, IComparable<PackageReference>, IComparable, IStructuralComparable {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly string packageName;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly string packageVersion;
    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public string Name { 
      get {
        return packageName;
      } 
    }
    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public string Version { 
      get {
        return packageVersion;
      } 
    }

    public PackageReference(string name, string version) {
      packageName = name;
      packageVersion = version;
    } 

    
    public override string ToString(){
      return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Projects.PackageReference, string>>(new PrintfFormat<FSharpFunc<Projects.PackageReference, string>, Unit, string, string, Projects.PackageReference>("%+A")).Invoke(this);
    } 
 
    /// <summary>
    /// Sorts by name, then by version, both ordinal and case-sensitive, so "Alpha" sorts before
    /// "alpha".
    /// </summary>
    public int CompareTo(Projects.PackageReference obj){
      if (!((object) obj is null)) {
        int num = string.CompareOrdinal(packageName, obj.packageName);
        if (num != 0) {
          return num; 
        } else {
          return string.CompareOrdinal(packageVersion, obj.packageVersion); 
        }
      } else {
        // A null other instance sorts before this one.
        return 1; 
      }
    } 

    
    public int CompareTo(object obj){
      // Any non-PackageReference argument makes the cast throw InvalidCastException.
      return CompareTo ((PackageReference) obj);
    } 
    public int CompareTo(object obj, IComparer comp){
      PackageReference obj1 = ((PackageReference) obj);
      return CompareTo (obj1);
    } 

    
    
    public int GetHashCode(IEqualityComparer comp){
      int num = 0;
      // Mixes the version hash in first, then the name, each time adding a shifted form of the
      // running value; null fields add 0.
      num = -1640531527 + ((packageVersion == null ? 0 : packageVersion.GetHashCode()) + ((num << 6) + (num >> 2)));
      num = -1640531527 + ((packageName == null ? 0 : packageName.GetHashCode()) + ((num << 6) + (num >> 2)));
      return num;
    } 
    public sealed override int GetHashCode(){
      return GetHashCode (LanguagePrimitives.GenericEqualityComparer); 
    } 

    
    public bool Equals(PackageReference obj, IEqualityComparer comp){
      return Equals(obj);
    } 

    
    public bool Equals(object obj, IEqualityComparer comp){
      PackageReference obj1 = obj as PackageReference;
      
      if (obj1 != null) {
        return Equals(obj1, comp); 
      } else {
        return false; 
      }
    } 

    
    /// <summary>
    /// Equality is ordinal and case-sensitive on both fields, matching CompareTo, so equal
    /// instances always compare as 0.
    /// </summary>
    public bool Equals(PackageReference obj){
      if (!((object) obj is null)) {
        if (string.Equals(packageName, obj.packageName)) {
          return string.Equals(packageVersion, obj.packageVersion); 
        } else {
          return false; 
        }
      } else {
        return false; 
      }
    } 

    
    public sealed override bool Equals(object obj){
      PackageReference _ = obj as PackageReference;
      if (_ != null) { return Equals(_); }

      return false;
    } 
}
}
