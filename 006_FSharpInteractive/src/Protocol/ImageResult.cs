/*
 * The picture of a value, as the host's fsi/image answers it: the image file's bytes. Equality,
 * ordering and hashing read the byte array by its contents through FSharp.Core, as ChartResult
 * does for its arrays.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Microsoft.FSharp.Core;

namespace FSharp.Interactive.Protocol;

/// <summary>
/// CLIMutable gives the record its parameterless constructor and a setter on imageBytes, so a
/// deserializer can create an instance first and fill the bytes in afterwards.
/// </summary>
[Serializable]
[global::Microsoft.FSharp.Core.CLIMutable]
[global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
public sealed class ImageResult : IEquatable<ImageResult>, System.Collections.IStructuralEquatable, IComparable<ImageResult>, IComparable, System.Collections.IStructuralComparable
{
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal byte[] _imageBytes;

    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
    public byte[] imageBytes
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        {
            return this._imageBytes;
        }
        [global::System.Diagnostics.DebuggerNonUserCode]
        set
        {
            this._imageBytes = value;
        }
    }

    /// <summary>
    /// DynamicDependency keeps the type's fields and properties from being trimmed away, so
    /// reflection over the record still finds them.
    /// </summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ImageResult))]
    public ImageResult(byte[] imageBytes)
    {
        this._imageBytes = imageBytes;
    }
    public ImageResult()
    {
    }
    public override string ToString()
    {
        // "%+A" runs F#'s structured printer over the whole record, so the text shows the field
        // name and the array's contents.
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ImageResult, string>>(new PrintfFormat<FSharpFunc<ImageResult, string>, Unit, string, string, ImageResult>("%+A")).Invoke(this);
    }
    public int CompareTo(ImageResult obj)
    {
        // LanguagePrimitives.GenericComparer orders the two arrays by their bytes rather than by
        // reference.
        return CompareTo(obj, global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer);
    }
    public int CompareTo(object obj)
    {
        // Any argument that is not an ImageResult throws InvalidCastException here. A null
        // argument casts to null and gets 1 from the overload below.
        return CompareTo((ImageResult)obj);
    }
    public int CompareTo(object obj, global::System.Collections.IComparer comp)
    {
        ImageResult other = (ImageResult)obj;
        if (this != null)
        {
            if (other != null)
            {
                return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<byte[]>(comp, this._imageBytes, other._imageBytes);
            }
            // A null other always sorts before a non-null instance.
            return 1;
        }
        return other != null ? -1 : 0;
    }
    public int GetHashCode(global::System.Collections.IEqualityComparer comp)
    {
        if (this != null)
        {
            int num = 0;
            // Because num starts at 0, both shift terms add nothing, so the hash is the fixed
            // constant plus comp's content hash of the array.
            num = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<byte[]>(comp, _imageBytes) + ((num << 6) + (num >> 2)));
            return num;
        }
        return 0;
    }
    public sealed override int GetHashCode()
    {
        // This hash reads the bytes by content, just as Equals(ImageResult) does, so equal records
        // always hash alike.
        return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
    }
    public bool Equals(ImageResult obj, global::System.Collections.IEqualityComparer comp)
    {
        if (this != null)
        {
            if (obj != null)
            {
                return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<byte[]>(comp, this._imageBytes, obj._imageBytes);
            }
            return false;
        }
        return obj == null;
    }
    public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
    {
        ImageResult other = obj as ImageResult;
        // Unlike CompareTo(object), a null or wrongly typed argument gives false here instead of
        // throwing.
        return other != null && this.Equals(other, comp);
    }
    public bool Equals(ImageResult obj)
    {
        if (this != null)
        {
            if (obj != null)
            {
                // Compares the arrays element by element, so two distinct arrays holding the same
                // bytes count as equal.
                return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<byte[]>(this._imageBytes, obj._imageBytes);
            }
            return false;
        }
        return obj == null;
    }
    public sealed override bool Equals(object obj)
    {
        ImageResult other = obj as ImageResult;
        return other != null && this.Equals(other);
    }
}
