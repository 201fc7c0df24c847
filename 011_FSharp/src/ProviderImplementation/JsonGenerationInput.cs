/*
 * Holds two boolean flags, set once in the constructor, and gives them record-style value
 * semantics. Ordering compares the optional flag first and only falls back to the second flag on a
 * tie. Equality requires both flags to match. Hashing folds both flags into one integer.
 */
namespace ProviderImplementation {
  using System;
  using System.Diagnostics;
  
  [Serializable]
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.RecordType | Microsoft.FSharp.Core.SourceConstructFlags.NonPublicRepresentation)]
  internal sealed class JsonGenerationInput : System.IEquatable<ProviderImplementation.JsonGenerationInput>, System.Collections.IStructuralEquatable, System.IComparable<ProviderImplementation.JsonGenerationInput>, System.IComparable, System.Collections.IStructuralComparable {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal bool optional;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal bool canPassAllConversionCallingTypes;
    
    #region Instance

    /// <summary>
    ///     Creates a new JsonGenerationInput.
    /// </summary>
    internal JsonGenerationInput(bool optional, bool canPassAllConversionCallingTypes) {
      this.optional = optional;
      this.canPassAllConversionCallingTypes = canPassAllConversionCallingTypes;
    }

    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
    internal bool Optional {
      get { return optional; }
    }

    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
    internal bool CanPassAllConversionCallingTypes {
      get { return canPassAllConversionCallingTypes; }
    }

    /// <summary>
    /// A null argument sorts before any instance. Since false orders below true, (false, true)
    /// against (true, false) returns -1 from the first flag alone.
    /// </summary>
    public int CompareTo(JsonGenerationInput obj) {
      if (obj == null) {
        return 1;
      }
      int result = optional.CompareTo(obj.optional);
      if (result != 0) {
        return result;
      }
      return canPassAllConversionCallingTypes.CompareTo(obj.canPassAllConversionCallingTypes);
    }

    public int CompareTo(object obj) {
      return CompareTo((JsonGenerationInput)obj);
    }

    /// <summary>
    /// The comparer argument is not used, so the result always comes from the typed two-flag
    /// comparison.
    /// </summary>
    public int CompareTo(object obj, System.Collections.IComparer comp) {
      return CompareTo((JsonGenerationInput)obj);
    }

    public int GetHashCode(System.Collections.IEqualityComparer comp) {
      // The comparer is not used. The second flag is mixed in before the first, so swapping the
      // flags usually changes the hash. For (false, false), the first step gives -1640531527 and
      // the second feeds that value back through the shifts.
      int hash = 0;
      hash = -1640531527 + ((canPassAllConversionCallingTypes ? 1 : 0) + ((hash << 6) + (hash >> 2)));
      hash = -1640531527 + ((optional ? 1 : 0) + ((hash << 6) + (hash >> 2)));
      return hash;
    }

    public override int GetHashCode() {
      return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
    }

    public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
      // Using `as` turns any non-matching type into null, so this returns false instead of
      // throwing.
      return Equals(obj as JsonGenerationInput);
    }

    public bool Equals(JsonGenerationInput obj) {
      if (obj == null) {
        return false;
      }
      return optional == obj.optional && canPassAllConversionCallingTypes == obj.canPassAllConversionCallingTypes;
    }

    public override bool Equals(object obj) {
      JsonGenerationInput other = obj as JsonGenerationInput;
      if (other != null) {
        return Equals(other);
      }
      return false;
    }
    #endregion
  }
}
