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
  /// Matches on LocalName, so elements count whether or not the document declares a namespace, at
  /// any depth.
  /// </summary>
  internal static IEnumerable<XElement> elements(XDocument doc, string name)
    => from e in doc.Descendants()
        where string.Equals(e.Name.LocalName, name)
        select e;

  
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

    /// <summary>
    /// Starts the upward search at the folder that contains projectPath; the project file itself
    /// need not exist for this step.
    /// </summary>
    public static FSharpMap<string, string> centralVersions(string projectPath) {
      FSharpOption<string> _ = FindCentralPackagesFile(new FileInfo(projectPath).Directory);
      string d;
      if (_ != null) {
        d = _.Value;
      } else {
      // With no central props file, every package lookup simply misses instead of failing.
      return MapModule.Empty<string, string>();
      }
      XDocument propsDoc = XDocument.Load(d);
      // Entries lacking either the Include or the Version value are dropped. Keys are lowercased
      // with the invariant culture while versions are kept as written, e.g.
      // Include="Newtonsoft.Json" Version="13.0.1" gives key "newtonsoft.json".
      return new FSharpMap<string, string>(from e in elements(propsDoc, "PackageVersion") let t = attr(e, "Include") let m = attr(e, "Version") where t != null && m != null select new Tuple<string, string>(t.ToLowerInvariant(), m));
      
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
[Serializable]
    public sealed class PackageReference : IEquatable<PackageReference>, IStructuralEquatable, IComparable<PackageReference>, IComparable, IStructuralComparable {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly string packageName;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly string packageVersion;
    public string Name { 
      get {
        return packageName;
      } 
    }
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
