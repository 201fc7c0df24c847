/*
 * Defines three mutable record types passed between an editor and an interactive script host.
 * Diagnostic holds one compiler message with a severity, a numeric code, a file name and a start
 * and end line and column. InitializeResult reports the host's process id, runtime details,
 * startup duration, startup output and any Diagnostics raised while starting. ExecuteRequest
 * carries code text with a source path, a start line, a directory and a debugBreak flag. Every
 * type follows one pattern: private fields behind get/set properties, a full constructor plus an
 * empty one, and equality, hashing and ordering that walk the fields in declaration order.
 * InitializeResult nests a Diagnostic array, so its equality, hash and ordering reach into each
 * element.
 */
using Microsoft.FSharp.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace FSharp.Interactive.Protocol {
  /// <summary>
  /// One compiler message tied to a span. Instances are mutable, and Equals and GetHashCode read
  /// every field, so changing a property of an instance held as a dictionary key or set member
  /// leaves it filed under a stale hash. CLIMutable supplies the parameterless constructor and
  /// setters that serializers need. The RecordType mapping lets FSharp.Core reflection and printing
  /// treat the class as a record whose fields are ordered by the index on each field.
  /// </summary>
  [global::System.Serializable]
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
  [global::Microsoft.FSharp.Core.CLIMutable]
  public sealed class Diagnostic : IEquatable<Diagnostic>, global::System.Collections.IStructuralEquatable, global::System.IComparable<Diagnostic>, global::System.IComparable, global::System.Collections.IStructuralComparable {
    /// <summary>
    /// Free-form string with no restricted set of values; it is the first ordering key and the last
    /// value mixed into the hash.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal string _severity;
    
    /// <summary>
    /// Compared ordinally and case-sensitively in both Equals and CompareTo, so messages differing
    /// only in letter case are unequal.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal string _message;
    
    /// <summary>
    /// Enters the hash as its raw int value and is compared numerically, not as text.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal int _code;
    
    /// <summary>
    /// May be null: hashing maps null to 0, CompareOrdinal sorts null before any string, and
    /// string.Equals treats two nulls as equal.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 3)]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal string _fileName;
    
    /// <summary>
    /// Start and end positions are plain ints; nothing keeps start before end or the values
    /// positive.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 4)]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal int _startLine;
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 5)]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal int _startColumn;
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 6)]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal int _endLine;
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 7)]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal int _endColumn;
    
    /// <summary>
    /// Property index 0 matches the field index, so record reflection pairs this property with
    /// _severity; each property is a direct pass-through with no validation.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
    public string severity {
      [DebuggerNonUserCode]
      get => _severity;
      
      [DebuggerNonUserCode]
      set => _severity = value;
    }
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
    public string message {
      [DebuggerNonUserCode]
      get => _message;
      
      [DebuggerNonUserCode]
      set => _message = value;
    }
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
    public int code {
      [DebuggerNonUserCode]
      get => _code;
      
      [DebuggerNonUserCode]
      set => _code = value;
    }
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 3)]
    public string fileName {
      [DebuggerNonUserCode]
      get => _fileName;
      
      [DebuggerNonUserCode]
      set => _fileName = value;
    }
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 4)]
    public int startLine {
      [DebuggerNonUserCode]
      get => _startLine;
      
      [DebuggerNonUserCode]
      set => _startLine = value;
    }
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 5)]
    public int startColumn {
      [DebuggerNonUserCode]
      get => _startColumn;
      
      [DebuggerNonUserCode]
      set => _startColumn = value;
    }
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 6)]
    public int endLine {
      [DebuggerNonUserCode]
      get => _endLine;
      
      [DebuggerNonUserCode]
      set => _endLine = value;
    }
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 7)]
    public int endColumn {
      [DebuggerNonUserCode]
      get => _endColumn;
      
      [DebuggerNonUserCode]
      set => _endColumn = value;
    }
    
    /// <summary>
    /// Tells the .NET trimmer to keep every field and property of Diagnostic whenever this
    /// constructor is kept, so reflection-based serializers and %+A printing still find them in a
    /// trimmed app.
    /// </summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::FSharp.Interactive.Protocol.Diagnostic))]
    public Diagnostic(string severity, string message, int code, string fileName, int startLine, int startColumn, int endLine, int endColumn) {
      // Arguments are stored exactly as given, with no null or range checks; the parameter order
      // matches field indices 0 to 7.
      this._severity = severity;
      this._message = message;
      this._code = code;
      this._fileName = fileName;
      this._startLine = startLine;
      this._startColumn = startColumn;
      this._endLine = endLine;
      this._endColumn = endColumn;
    }
    
    /// <summary>
    /// Leaves every string null and every int 0 until a serializer or caller fills the fields
    /// through the setters.
    /// </summary>
    public Diagnostic() {
    }
    
    /// <summary>
    /// Builds an FSharp.Core %+A format, turns it into a function and invokes it on this instance,
    /// so the text is FSharp.Core's structured record layout with each field named.
    /// </summary>
    public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Diagnostic, string>>(new PrintfFormat<FSharpFunc<Diagnostic, string>, Unit, string, string, Diagnostic>($"%+A")).Invoke(this);
    
    /// <summary>
    /// Orders lexicographically by field in declaration order, returning the first nonzero result.
    /// For example, severity "error" against "warning" gives a negative value from CompareOrdinal
    /// and no later field is read, so a sorted list groups by severity and then message before any
    /// location.
    /// </summary>
    public int CompareTo(Diagnostic obj) {
      // A null argument sorts before any instance: this branch gives 0 for two nulls, and a
      // non-null instance against a null argument reaches the return 1 below.
      if (this == null) {
        if (obj == null) {
          return 0;
        } else {
          return -1;
        }
      } else {
        if (obj != null) {
          // CompareOrdinal compares UTF-16 code units, so "Error" sorts before "error" and the
          // current culture never changes the order.
          int num = string.CompareOrdinal(this._severity, obj._severity);
          if (num != 0) {
            return num;
          }
          num = string.CompareOrdinal(this._message, obj._message);
          if (num != 0) {
            return num;
          }
          // Int32.CompareTo returns the sign without subtracting, so codes 3 and 10 give a
          // negative result with no risk of overflow for extreme values.
          num = this._code.CompareTo(obj._code);
          if (num != 0) {
            return num;
          }
          num = string.CompareOrdinal(this._fileName, obj._fileName);
          if (num != 0) {
            return num;
          }
          // Positions compare as start line, start column, end line, end column, so spans order by
          // where they begin first.
          num = this._startLine.CompareTo(obj._startLine);
          if (num != 0) {
            return num;
          }
          num = this._startColumn.CompareTo(obj._startColumn);
          if (num != 0) {
            return num;
          }
          num = this._endLine.CompareTo(obj._endLine);
          if (num != 0) {
            return num;
          }
          // Reached only when the seven earlier fields match, so CompareTo returns 0 exactly when
          // Equals returns true.
          return this._endColumn.CompareTo(obj._endColumn);
        }
        return 1;
      }
    }
    
    /// <summary>
    /// A null obj casts to null and yields 1; an object of another type makes the cast throw
    /// InvalidCastException.
    /// </summary>
    public int CompareTo(object obj) => CompareTo((Diagnostic) obj);
    
    /// <summary>
    /// The comparer argument is never used: after the null checks the call defers to the typed
    /// CompareTo, so a custom comparer cannot change Diagnostic ordering. The cast on the next line
    /// throws for a non-Diagnostic object.
    /// </summary>
    public int CompareTo(object obj, global::System.Collections.IComparer comp) {
      Diagnostic diagnostic = (Diagnostic) obj;
      if (this == null) {
        if ((Diagnostic) obj == null) {
          return 0;
        } else {
          return -1;
        }
      } else {
        if (obj != null) {
          return CompareTo(diagnostic);
        }
        return 1;
      }
    }
    
    /// <summary>
    /// Folds the fields into an accumulator in reverse declaration order: each step adds a fixed
    /// constant, the field's hash and the accumulator shifted left by 6 plus shifted right by 2.
    /// Starting from 0, an endColumn of 5 gives the constant plus 5 as the first value. Overflow
    /// wraps in the default unchecked context. The comparer is unused, and string hashes come from
    /// string.GetHashCode, which .NET randomizes per process, so these values must not be stored or
    /// sent to another process.
    /// </summary>
    public int GetHashCode(global::System.Collections.IEqualityComparer comp) {
      if (this == null) {
        return 0;
      } else {
        int num = 0;
        num = -1640531527 + this._endColumn + ((num << 6) + (num >> 2));
        num = -1640531527 + this._endLine + ((num << 6) + (num >> 2));
        num = -1640531527 + this._startColumn + ((num << 6) + (num >> 2));
        num = -1640531527 + this._startLine + ((num << 6) + (num >> 2));
        // Null strings contribute 0, so a null fileName and a string whose hash is 0 produce the
        // same step; Equals still tells them apart.
        num = -1640531527 + (this._fileName == null ? 0 : this._fileName.GetHashCode()) + ((num << 6) + (num >> 2));
        num = -1640531527 + this._code + ((num << 6) + (num >> 2));
        num = -1640531527 + (this._message == null ? 0 : this._message.GetHashCode()) + ((num << 6) + (num >> 2));
        return -1640531527 + (this._severity == null ? 0 : this._severity.GetHashCode()) + ((num << 6) + (num >> 2));
      }
    }
    
    /// <summary>
    /// Passes FSharp.Core's generic equality comparer, which the overload ignores; equal instances
    /// hash alike because both methods read the same fields with matching string semantics.
    /// </summary>
    public override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    
    /// <summary>
    /// Field-by-field equality with ordinal, case-sensitive string checks; the comparer is not
    /// consulted, so this gives the same answer as the one-argument Equals. It stops at the first
    /// mismatch, checking severity, message and code before the file and span.
    /// </summary>
    public bool Equals(Diagnostic obj, global::System.Collections.IEqualityComparer comp) {
      if (this == null) {
        return obj == null;
      } else {
        if (obj != null) {
          if (((string.Equals(this._severity, obj._severity)) && (string.Equals(this._message, obj._message))) && (this._code == obj._code)) {
            if (string.Equals(this._fileName, obj._fileName)) {
              if (this._startLine == obj._startLine) {
                if (this._startColumn == obj._startColumn) {
                  if (this._endLine == obj._endLine) {
                    return this._endColumn == obj._endColumn;
                  }
                  return false;
                }
                return false;
              }
              return false;
            }
            return false;
          }
          return false;
        }
        return false;
      }
    }
    
    /// <summary>
    /// Returns false for null or for any object that is not a Diagnostic, rather than throwing as
    /// the CompareTo overloads do.
    /// </summary>
    public bool Equals(object obj, global::System.Collections.IEqualityComparer comp) {
      Diagnostic curried = this;
      Diagnostic diagnostic = obj as Diagnostic;
      if (diagnostic != null) {
        return curried.Equals(diagnostic, comp);
      }
      return false;
    }
    
    /// <summary>
    /// IEquatable implementation used by generic collections; two null string fields count as
    /// equal, and a null argument gives false.
    /// </summary>
    public bool Equals(Diagnostic obj) {
      if (this == null) {
        return obj == null;
      } else {
        if (obj != null) {
          if (((string.Equals(this._severity, obj._severity)) && (string.Equals(this._message, obj._message))) && (this._code == obj._code)) {
            if (string.Equals(this._fileName, obj._fileName)) {
              if (this._startLine == obj._startLine) {
                if (this._startColumn == obj._startColumn) {
                  if (this._endLine == obj._endLine) {
                    return this._endColumn == obj._endColumn;
                  }
                  return false;
                }
                return false;
              }
              return false;
            }
            return false;
          }
          return false;
        }
        return false;
      }
    }
    
    /// <summary>
    /// Type test first, then the typed Equals, so List.Contains, Dictionary and HashSet all see the
    /// same field-wise equality.
    /// </summary>
    public override bool Equals(object obj) {
      Diagnostic diagnostic = obj as Diagnostic;
      if (diagnostic != null) {
        return Equals(diagnostic);
      }
      return false;
    }
  }

  /// <summary>
  /// Startup report from the script host. Unlike the other two types it holds a double and a
  /// Diagnostic array, so its ordering falls back to a comparer when a NaN is involved, and its
  /// equality and hash look at the array's contents rather than the array reference.
  /// </summary>
  [global::System.Serializable]
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
  [global::Microsoft.FSharp.Core.CLIMutable]
  public sealed class InitializeResult : IEquatable<InitializeResult>, global::System.Collections.IStructuralEquatable, global::System.IComparable<InitializeResult>, global::System.IComparable, global::System.Collections.IStructuralComparable {
    /// <summary>
    /// Compared first, so sorting reports orders them by process id before any text field; it is
    /// also the last value added to the hash.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal int _processId;
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal string _runtime;
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal string _architecture;
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 3)]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal string _compilerVersion;
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 4)]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal string _languageVersion;
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 5)]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal string _workingDirectory;
    
    /// <summary>
    /// A double that may hold NaN; the two Equals overloads below treat a NaN here differently.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 6)]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal double _startupMilliseconds;
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 7)]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal string _startupOutput;
    
    /// <summary>
    /// Holds the array reference passed in: neither the constructor nor the setter copies it, so
    /// the caller and this instance share one array, and changing its elements changes this
    /// instance's equality and hash. May be null.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 8)]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal Diagnostic[] _startupDiagnostics;
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 9)]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal string _fsharpCoreVersion;
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
    public int processId {
      [DebuggerNonUserCode]
      get => _processId;
      
      [DebuggerNonUserCode]
      set => _processId = value;
    }
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
    public string runtime {
      [DebuggerNonUserCode]
      get => _runtime;
      
      [DebuggerNonUserCode]
      set => _runtime = value;
    }
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
    public string architecture {
      [DebuggerNonUserCode]
      get => _architecture;
      
      [DebuggerNonUserCode]
      set => _architecture = value;
    }
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 3)]
    public string compilerVersion {
      [DebuggerNonUserCode]
      get => _compilerVersion;
      
      [DebuggerNonUserCode]
      set => _compilerVersion = value;
    }
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 4)]
    public string languageVersion {
      [DebuggerNonUserCode]
      get => _languageVersion;
      
      [DebuggerNonUserCode]
      set => _languageVersion = value;
    }
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 5)]
    public string workingDirectory {
      [DebuggerNonUserCode]
      get => _workingDirectory;
      
      [DebuggerNonUserCode]
      set => _workingDirectory = value;
    }
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 6)]
    public double startupMilliseconds {
      [DebuggerNonUserCode]
      get => _startupMilliseconds;
      
      [DebuggerNonUserCode]
      set => _startupMilliseconds = value;
    }
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 7)]
    public string startupOutput {
      [DebuggerNonUserCode]
      get => _startupOutput;
      
      [DebuggerNonUserCode]
      set => _startupOutput = value;
    }
    
    /// <summary>
    /// Returns the stored array itself, so a caller can modify its elements in place.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 8)]
    public Diagnostic[] startupDiagnostics {
      [DebuggerNonUserCode]
      get => _startupDiagnostics;
      
      [DebuggerNonUserCode]
      set => _startupDiagnostics = value;
    }
    
    /// The version of the FSharp.Core that the session's code runs against.
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 9)]
    public string fsharpCoreVersion {
      [DebuggerNonUserCode]
      get => _fsharpCoreVersion;
      
      [DebuggerNonUserCode]
      set => _fsharpCoreVersion = value;
    }
    
    /// <summary>
    /// Keeps all fields and properties of InitializeResult through trimming whenever this
    /// constructor is kept, for reflection-based serializers and printing.
    /// </summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::FSharp.Interactive.Protocol.InitializeResult))]
    public InitializeResult(int processId, string runtime, string architecture, string compilerVersion, string languageVersion, string workingDirectory, double startupMilliseconds, string startupOutput, Diagnostic[] startupDiagnostics, string fsharpCoreVersion) {
      // Stores each argument unchanged; strings and the array may be null and startupMilliseconds
      // may be any double, NaN included.
      this._processId = processId;
      this._runtime = runtime;
      this._architecture = architecture;
      this._compilerVersion = compilerVersion;
      this._languageVersion = languageVersion;
      this._workingDirectory = workingDirectory;
      this._startupMilliseconds = startupMilliseconds;
      this._startupOutput = startupOutput;
      this._startupDiagnostics = startupDiagnostics;
      this._fsharpCoreVersion = fsharpCoreVersion;
    }
    
    /// <summary>
    /// Leaves numbers at 0 and the strings and array null for a serializer to fill.
    /// </summary>
    public InitializeResult() {
    }
    
    /// <summary>
    /// Same %+A structured printing as Diagnostic; the nested Diagnostic array is printed element
    /// by element inside the record text.
    /// </summary>
    public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<InitializeResult, string>>(new PrintfFormat<FSharpFunc<InitializeResult, string>, Unit, string, string, InitializeResult>($"%+A")).Invoke(this);
    
    /// <summary>
    /// Compares fields in declaration order and returns the first nonzero result, using
    /// FSharp.Core's generic comparer for processId, as the NaN fallback for the double and for the
    /// array.
    /// </summary>
    public int CompareTo(InitializeResult obj) {
      if (this == null) {
        if (obj == null) {
          return 0;
        } else {
          return -1;
        }
      } else {
        if (obj != null) {
          global::System.Collections.IComparer comparer = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
          // processId is boxed and compared through the generic comparer; testing below and above
          // zero separately amounts to a nonzero test.
          int num = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer.Compare(this._processId, obj._processId);
          if (num < 0) {
            return num;
          }
          if (num > 0) {
            return num;
          }
          num = string.CompareOrdinal(this._runtime, obj._runtime);
          if (num != 0) {
            return num;
          }
          num = string.CompareOrdinal(this._architecture, obj._architecture);
          if (num != 0) {
            return num;
          }
          num = string.CompareOrdinal(this._compilerVersion, obj._compilerVersion);
          if (num != 0) {
            return num;
          }
          num = string.CompareOrdinal(this._languageVersion, obj._languageVersion);
          if (num != 0) {
            return num;
          }
          num = string.CompareOrdinal(this._workingDirectory, obj._workingDirectory);
          if (num != 0) {
            return num;
          }
          double left = this._startupMilliseconds;
          double right = obj._startupMilliseconds;
          // Ordinary doubles compare directly, so 12.5 against 40.0 gives -1. Only when none of
          // less, greater or equal holds, which happens when either side is NaN, does the comparer
          // decide.
          num = left < right ? -1 : (left > right ? 1 : (left == right ? 0 : comparer.Compare(left, right)));
          if (num != 0) {
            return num;
          }
          num = string.CompareOrdinal(this._startupOutput, obj._startupOutput);
          if (num != 0) {
            return num;
          }
          // Last key: the two Diagnostic arrays are compared structurally through FSharp.Core with
          // the comparer given, so elements are ordered by their own comparison rather than by
          // reference.
          num = global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comparer, this._startupDiagnostics, obj._startupDiagnostics);
          return num != 0 ? num : string.CompareOrdinal(this._fsharpCoreVersion, obj._fsharpCoreVersion);
        }
        return 1;
      }
    }
    
    /// <summary>
    /// A null obj yields 1; an object of another type makes the cast throw InvalidCastException.
    /// </summary>
    public int CompareTo(object obj) => CompareTo((InitializeResult) obj);
    
    /// <summary>
    /// Repeats the typed comparison field by field but hands the caller's comparer to the NaN
    /// fallback and to the array comparison, so results can differ from the one-argument CompareTo
    /// only for NaN durations or where that comparer changes how arrays compare.
    /// </summary>
    public int CompareTo(object obj, global::System.Collections.IComparer comp) {
      // The cast throws InvalidCastException when obj is another type; a null obj reaches the
      // return 1 below.
      InitializeResult initializeResult = (InitializeResult) obj;
      if (this == null) {
        if ((InitializeResult) obj == null) {
          return 0;
        } else {
          return -1;
        }
      } else {
        if ((InitializeResult) obj != null) {
          int num = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer.Compare(this._processId, initializeResult._processId);
          if (num < 0) {
            return num;
          }
          if (num > 0) {
            return num;
          }
          num = string.CompareOrdinal(this._runtime, initializeResult._runtime);
          if (num != 0) {
            return num;
          }
          num = string.CompareOrdinal(this._architecture, initializeResult._architecture);
          if (num != 0) {
            return num;
          }
          num = string.CompareOrdinal(this._compilerVersion, initializeResult._compilerVersion);
          if (num != 0) {
            return num;
          }
          num = string.CompareOrdinal(this._languageVersion, initializeResult._languageVersion);
          if (num != 0) {
            return num;
          }
          num = string.CompareOrdinal(this._workingDirectory, initializeResult._workingDirectory);
          if (num != 0) {
            return num;
          }
          double left = this._startupMilliseconds;
          double right = initializeResult._startupMilliseconds;
          num = left < right ? -1 : (left > right ? 1 : (left == right ? 0 : comp.Compare(left, right)));
          if (num != 0) {
            return num;
          }
          num = string.CompareOrdinal(this._startupOutput, initializeResult._startupOutput);
          if (num != 0) {
            return num;
          }
          num = global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, this._startupDiagnostics, initializeResult._startupDiagnostics);
          return num != 0 ? num : string.CompareOrdinal(this._fsharpCoreVersion, initializeResult._fsharpCoreVersion);
        }
        return 1;
      }
    }
    
    /// <summary>
    /// Same accumulator fold as Diagnostic, taken in reverse field order starting from the array.
    /// The array and the double are hashed through FSharp.Core with the given comparer, so the
    /// array contributes a value based on its elements, and processId is added last as its raw int
    /// value.
    /// </summary>
    public int GetHashCode(global::System.Collections.IEqualityComparer comp) {
      if (this == null) {
        return 0;
      } else {
        int num = 0;
        num = -1640531527 + (this._fsharpCoreVersion == null ? 0 : this._fsharpCoreVersion.GetHashCode()) + ((num << 6) + (num >> 2));
        num = -1640531527 + global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, this._startupDiagnostics) + ((num << 6) + (num >> 2));
        num = -1640531527 + (this._startupOutput == null ? 0 : this._startupOutput.GetHashCode()) + ((num << 6) + (num >> 2));
        num = -1640531527 + global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, this._startupMilliseconds) + ((num << 6) + (num >> 2));
        num = -1640531527 + (this._workingDirectory == null ? 0 : this._workingDirectory.GetHashCode()) + ((num << 6) + (num >> 2));
        num = -1640531527 + (this._languageVersion == null ? 0 : this._languageVersion.GetHashCode()) + ((num << 6) + (num >> 2));
        num = -1640531527 + (this._compilerVersion == null ? 0 : this._compilerVersion.GetHashCode()) + ((num << 6) + (num >> 2));
        num = -1640531527 + (this._architecture == null ? 0 : this._architecture.GetHashCode()) + ((num << 6) + (num >> 2));
        num = -1640531527 + (this._runtime == null ? 0 : this._runtime.GetHashCode()) + ((num << 6) + (num >> 2));
        return -1640531527 + this._processId + ((num << 6) + (num >> 2));
      }
    }
    
    /// <summary>
    /// Uses FSharp.Core's generic equality comparer so the array and the double hash consistently
    /// with the one-argument Equals.
    /// </summary>
    public override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    
    /// <summary>
    /// Stops at the first differing field. The double is compared with ==, so two reports whose
    /// startupMilliseconds are both NaN are unequal here, and the arrays are compared element by
    /// element using the given comparer.
    /// </summary>
    public bool Equals(InitializeResult obj, global::System.Collections.IEqualityComparer comp) {
      if (this == null) {
        return obj == null;
      } else {
        if (obj != null) {
          return this._processId == obj._processId
            && string.Equals(this._runtime, obj._runtime)
            && string.Equals(this._architecture, obj._architecture)
            && string.Equals(this._compilerVersion, obj._compilerVersion)
            && string.Equals(this._languageVersion, obj._languageVersion)
            && string.Equals(this._workingDirectory, obj._workingDirectory)
            && this._startupMilliseconds == obj._startupMilliseconds
            && string.Equals(this._startupOutput, obj._startupOutput)
            && global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, this._startupDiagnostics, obj._startupDiagnostics)
            && string.Equals(this._fsharpCoreVersion, obj._fsharpCoreVersion);
        }
        return false;
      }
    }
    
    /// <summary>
    /// Type test first: a null or non-InitializeResult object gives false, and a match goes to the
    /// comparer-taking typed overload.
    /// </summary>
    public bool Equals(object obj, global::System.Collections.IEqualityComparer comp) {
      InitializeResult initializeResult = obj as InitializeResult;
      if (initializeResult != null) {
        return Equals(initializeResult, comp);
      }
      return false;
    }
    
    /// <summary>
    /// IEquatable version used by generic collections. Unlike the comparer overload, it treats two
    /// NaN startupMilliseconds as equal and compares the arrays with FSharp.Core's
    /// equivalence-relation equality, so NaN stays equal to itself and an instance always equals
    /// itself for dictionary and set lookups.
    /// </summary>
    public bool Equals(InitializeResult obj) {
      if (this == null) {
        return obj == null;
      } else {
        if (obj != null) {
          // A differing processId returns false before any string or array is examined.
          if (this._processId == obj._processId) {
            return string.Equals(this._runtime, obj._runtime)
              && string.Equals(this._architecture, obj._architecture)
              && string.Equals(this._compilerVersion, obj._compilerVersion)
              && string.Equals(this._languageVersion, obj._languageVersion)
              && string.Equals(this._workingDirectory, obj._workingDirectory)
              && (this._startupMilliseconds == obj._startupMilliseconds || (double.IsNaN(this._startupMilliseconds) && double.IsNaN(obj._startupMilliseconds)))
              && string.Equals(this._startupOutput, obj._startupOutput)
              && global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(this._startupDiagnostics, obj._startupDiagnostics)
              && string.Equals(this._fsharpCoreVersion, obj._fsharpCoreVersion);
          }
          return false;
        }
        return false;
      }
    }
    
    /// <summary>
    /// Override for non-generic callers; it goes through the typed Equals, so NaN durations count
    /// as equal here too.
    /// </summary>
    public override bool Equals(object obj) {
      InitializeResult initializeResult = obj as InitializeResult;
      if (initializeResult != null) {
        return Equals(initializeResult);
      }
      return false;
    }
  }

  /// <summary>
  /// A request to run code text, carrying a source path, a start line, a directory and a debugBreak
  /// flag. Like Diagnostic it holds only strings, an int and a bool, so its comparer-taking
  /// overloads defer to the typed ones and ignore the comparer.
  /// </summary>
  [global::System.Serializable]
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
  [global::Microsoft.FSharp.Core.CLIMutable]
  public sealed class ExecuteRequest : IEquatable<ExecuteRequest>, global::System.Collections.IStructuralEquatable, global::System.IComparable<ExecuteRequest>, global::System.IComparable, global::System.Collections.IStructuralComparable {
    /// <summary>
    /// First ordering key, so ordering requests compares whole code strings ordinally before any
    /// other field; it is the last value mixed into the hash.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal string _code;
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal string _sourcePath;
    
    /// <summary>
    /// No range check; whatever int arrives is stored and compared as is.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal int _startLine;
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 3)]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal string _directory;
    
    /// <summary>
    /// false sorts before true, and the flag enters the hash as 1 or 0.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 4)]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal bool _debugBreak;
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
    public string code {
      [DebuggerNonUserCode]
      get => _code;
      
      [DebuggerNonUserCode]
      set => _code = value;
    }
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
    public string sourcePath {
      [DebuggerNonUserCode]
      get => _sourcePath;
      
      [DebuggerNonUserCode]
      set => _sourcePath = value;
    }
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
    public int startLine {
      [DebuggerNonUserCode]
      get => _startLine;
      
      [DebuggerNonUserCode]
      set => _startLine = value;
    }
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 3)]
    public string directory {
      [DebuggerNonUserCode]
      get => _directory;
      
      [DebuggerNonUserCode]
      set => _directory = value;
    }
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 4)]
    public bool debugBreak {
      [DebuggerNonUserCode]
      get => _debugBreak;
      
      [DebuggerNonUserCode]
      set => _debugBreak = value;
    }
    
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::FSharp.Interactive.Protocol.ExecuteRequest))]
    public ExecuteRequest(string code, string sourcePath, int startLine, string directory, bool debugBreak) {
      // Stores all five arguments unchanged; null strings are allowed, and the members below
      // handle them.
      this._code = code;
      this._sourcePath = sourcePath;
      this._startLine = startLine;
      this._directory = directory;
      this._debugBreak = debugBreak;
    }
    
    /// <summary>
    /// Parameterless form for serializers: strings null, startLine 0, debugBreak false.
    /// </summary>
    public ExecuteRequest() {
    }
    
    /// <summary>
    /// Same %+A structured printing as the other records; the full code text appears in the output.
    /// </summary>
    public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ExecuteRequest, string>>(new PrintfFormat<FSharpFunc<ExecuteRequest, string>, Unit, string, string, ExecuteRequest>($"%+A")).Invoke(this);
    
    /// <summary>
    /// Lexicographic over code, sourcePath, startLine, directory and then debugBreak. For example,
    /// two requests with the same code and path but startLine 3 and 7 give -1 at the startLine
    /// step.
    /// </summary>
    public int CompareTo(ExecuteRequest obj) {
      if (this == null) {
        if (obj == null) {
          return 0;
        } else {
          return -1;
        }
      } else {
        if (obj != null) {
          int num = string.CompareOrdinal(this._code, obj._code);
          if (num != 0) {
            return num;
          }
          num = string.CompareOrdinal(this._sourcePath, obj._sourcePath);
          if (num != 0) {
            return num;
          }
          num = this._startLine.CompareTo(obj._startLine);
          if (num != 0) {
            return num;
          }
          num = string.CompareOrdinal(this._directory, obj._directory);
          if (num != 0) {
            return num;
          }
          // Boolean.CompareTo ranks false below true, so when all else matches a request without
          // debugBreak sorts first.
          return this._debugBreak.CompareTo(obj._debugBreak);
        }
        return 1;
      }
    }
    
    /// <summary>
    /// A null obj yields 1; an object of another type makes the cast throw InvalidCastException.
    /// </summary>
    public int CompareTo(object obj) => CompareTo((ExecuteRequest) obj);
    
    /// <summary>
    /// After the null checks it defers to the typed CompareTo, so the comparer argument has no
    /// effect on the result.
    /// </summary>
    public int CompareTo(object obj, global::System.Collections.IComparer comp) {
      ExecuteRequest executeRequest = (ExecuteRequest) obj;
      if (this == null) {
        if ((ExecuteRequest) obj == null) {
          return 0;
        } else {
          return -1;
        }
      } else {
        if ((ExecuteRequest) obj != null) {
          return CompareTo(executeRequest);
        }
        return 1;
      }
    }
    
    /// <summary>
    /// Folds debugBreak, directory, startLine, sourcePath and then code into the accumulator, with
    /// each null string contributing 0. With debugBreak true the first step gives the fixed
    /// constant plus 1, and each later step shifts that accumulator in before adding the next
    /// field. The comparer argument is unused.
    /// </summary>
    public int GetHashCode(global::System.Collections.IEqualityComparer comp) {
      if (this == null) {
        return 0;
      } else {
        int num = 0;
        num = -1640531527 + (this._debugBreak ? 1 : 0) + ((num << 6) + (num >> 2));
        int num2 = -1640531527;
        object obj = this._directory;
        int hash;
        if (obj == null) {
          hash = 0;
        } else {
          hash = obj.GetHashCode();
        }
        num = num2 + hash + ((num << 6) + (num >> 2));
        num = -1640531527 + this._startLine + ((num << 6) + (num >> 2));
        int num3 = -1640531527;
        obj = this._sourcePath;
        int hash2;
        if (obj == null) {
          hash2 = 0;
        } else {
          hash2 = obj.GetHashCode();
        }
        num = num3 + hash2 + ((num << 6) + (num >> 2));
        int num4 = -1640531527;
        obj = this._code;
        int hash3;
        if (obj == null) {
          hash3 = 0;
        } else {
          hash3 = obj.GetHashCode();
        }
        return num4 + hash3 + ((num << 6) + (num >> 2));
      }
    }
    
    /// <summary>
    /// Passes FSharp.Core's generic equality comparer, which the overload ignores, so the result
    /// depends only on the five fields.
    /// </summary>
    public override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    
    /// <summary>
    /// The comparer is ignored, so this gives the same result as Equals(ExecuteRequest): ordinal
    /// string checks, then startLine, directory and debugBreak.
    /// </summary>
    public bool Equals(ExecuteRequest obj, global::System.Collections.IEqualityComparer comp) {
      if (this == null) {
        return obj == null;
      } else {
        if (obj != null) {
          if (((string.Equals(this._code, obj._code)) && (string.Equals(this._sourcePath, obj._sourcePath))) && (this._startLine == obj._startLine)) {
            if (string.Equals(this._directory, obj._directory)) {
              return this._debugBreak == obj._debugBreak;
            }
            return false;
          }
          return false;
        }
        return false;
      }
    }
    
    /// <summary>
    /// Returns false for null or a non-ExecuteRequest object instead of throwing.
    /// </summary>
    public bool Equals(object obj, global::System.Collections.IEqualityComparer comp) {
      ExecuteRequest curried = this;
      ExecuteRequest executeRequest = obj as ExecuteRequest;
      if (executeRequest != null) {
        return curried.Equals(executeRequest, comp);
      }
      return false;
    }
    
    /// <summary>
    /// IEquatable implementation; two null strings in the same field count as equal, and a null
    /// argument gives false.
    /// </summary>
    public bool Equals(ExecuteRequest obj) {
      if (this == null) {
        return obj == null;
      } else {
        if (obj != null) {
          if (((string.Equals(this._code, obj._code)) && (string.Equals(this._sourcePath, obj._sourcePath))) && (this._startLine == obj._startLine)) {
            if (string.Equals(this._directory, obj._directory)) {
              return this._debugBreak == obj._debugBreak;
            }
            return false;
          }
          return false;
        }
        return false;
      }
    }
    
    /// <summary>
    /// Type test, then the typed Equals, so hashed collections see the same field-wise equality
    /// that GetHashCode is built on.
    /// </summary>
    public override bool Equals(object obj) {
      ExecuteRequest executeRequest = obj as ExecuteRequest;
      if (executeRequest != null) {
        return Equals(executeRequest);
      }
      return false;
    }
  }
}
