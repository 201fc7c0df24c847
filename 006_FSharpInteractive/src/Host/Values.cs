/*
 * Classifies runtime values into a Shape using F# reflection and .NET interfaces, and that shape
 * then drives every other operation. write builds a bounded one-line preview by recursing into
 * parts. describe packs a binding into a ValueInfo with its preview, count, handle and table,
 * chart and image flags. children expands a value into member, field or paged element rows. Each
 * entry point first maps the declared type to an effective type, so a union case or closure is
 * handled as its union or lambda class, and getter or ToString failures pass through safeGet as
 * text. Remaining carries a sequence tail back into children, and Registry holds handles for
 * values that can be expanded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Numerics;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Reflection;
using FSharp.Interactive.Protocol;

namespace FSharp.Interactive.Host
{
    /// Structural inspection of top-level values: shapes, one-line previews, child rows,
    /// tables and charts. Property and field reads are guarded.
    internal static partial class Values
    {
        // ── shapes ──────────────────────────────────────────────────────────

        internal static HashSet<Type> simpleTypes { get; } =
            new HashSet<Type>(new Type[]
            {
                typeof(string), typeof(decimal), typeof(DateTime), typeof(DateTimeOffset),
                typeof(TimeSpan), typeof(DateOnly), typeof(TimeOnly),
                typeof(DateTimeKind), typeof(DayOfWeek),
                typeof(BigInteger), typeof(Guid), typeof(Uri), typeof(IPAddress), typeof(Version),
                typeof(Type)
            });

        /// <summary>
        /// Passed to every F# record and union query so that types whose representation is not
        /// public are still recognized and read.
        /// </summary>
        private static readonly FSharpOption<BindingFlags> privateAccess =
            FSharpOption<BindingFlags>.Some(BindingFlags.Public | BindingFlags.NonPublic);

        /// Primitives, enums and scalar library types: one preview line, never children.
        internal static bool isSimple(Type t) =>
            t.IsPrimitive || t.IsEnum || t.IsPointer || simpleTypes.Contains(t)
            || typeof(Type).IsAssignableFrom(t)
            || typeof(MemberInfo).IsAssignableFrom(t)
            || typeof(Delegate).IsAssignableFrom(t);

        /// The generic type definition, or null for a non-generic type.
        internal static Type genericDefinition(Type t) =>
            t.IsGenericType ? t.GetGenericTypeDefinition() : null;

        /// <summary>
        /// Each test compares only the generic definition, so a non-generic type, whose definition
        /// is null, never matches; for example FSharpList&lt;int&gt; passes isList and int[] does
        /// not.
        /// </summary>
        internal static bool isList(Type t) => genericDefinition(t) == typeof(FSharpList<>);
        internal static bool isOption(Type t) => genericDefinition(t) == typeof(FSharpOption<>);
        internal static bool isMap(Type t) => genericDefinition(t) == typeof(FSharpMap<,>);
        internal static bool isSet(Type t) => genericDefinition(t) == typeof(FSharpSet<>);
        internal static bool isLazy(Type t) => genericDefinition(t) == typeof(Lazy<>);
        internal static bool isKeyValuePair(Type t) => genericDefinition(t) == typeof(KeyValuePair<,>);

        /// The union type itself, or the union base type of a union case class.
        internal static FSharpValueOption<Type> unionType(Type t)
        {
            // A type that is itself a union, option included, is returned unchanged.
            if (FSharpType.IsUnion(t, privateAccess)) return FSharpValueOption<Type>.NewValueSome(t);
            // An instance's runtime type may derive from its union, so one level of base type is
            // checked; deeper ancestry is not walked.
            var baseType = t.BaseType;
            if (baseType == null) return FSharpValueOption<Type>.ValueNone;
            // object is excluded so a plain class never runs the union query on object itself.
            if (baseType != typeof(object) && FSharpType.IsUnion(baseType, privateAccess))
                return FSharpValueOption<Type>.NewValueSome(baseType);
            return FSharpValueOption<Type>.ValueNone;
        }

        /// The element type when the type is itself a generic sequence interface.
        private static FSharpValueOption<Type> sequenceElement(Type i)
        {
            // Matches only IEnumerable<T> exactly; derived generic interfaces return ValueNone
            // here and are found through GetInterfaces instead.
            if (i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                return FSharpValueOption<Type>.NewValueSome(i.GetGenericArguments()[0]);
            return FSharpValueOption<Type>.ValueNone;
        }

        /// Element type of a sequence-shaped type; obj when it has none.
        internal static Type elementType(Type t)
        {
            // The type itself is tried first because an interface type such as IEnumerable<int>
            // does not list itself among its interfaces, so without this it would fall through to
            // object.
            var own = sequenceElement(t);
            if (own.IsSome) return own.Value;
            // Otherwise the first IEnumerable<T> among the implemented interfaces wins; for
            // example Dictionary<string,int> yields KeyValuePair<string,int>.
            foreach (var i in t.GetInterfaces())
            {
                var element = sequenceElement(i);
                if (element.IsSome) return element.Value;
            }
            // object signals no known element type; tabularElement and chartElement both reject
            // it.
            return typeof(object);
        }

        /// The runtime representation when it differs from the declared one: a union case is
        /// shown as its union, a function value as its nearest lambda class.
        internal static Type effectiveType(object value, Type declared)
        {
            // With no instance the declared type is all there is, and shapeOf relies on it to tell
            // unit and None apart from a plain null.
            if (value == null) return declared;
            var runtime = value.GetType();
            var union = unionType(runtime);
            // The union check comes first, so a case instance reports its union even when it was
            // declared as obj.
            if (union.IsSome) return union.Value;
            // A declared function type is kept as is, so its signature shows rather than the
            // runtime closure type.
            if (declared != null && FSharpType.IsFunction(declared)) return declared;
            // Only a function value declared as something else, such as obj, is reduced through
            // lambdaClass.
            if (FSharpType.IsFunction(runtime)) return lambdaClass(runtime);
            return runtime;
        }

        /// Nearest lambda-class ancestor of a function type.
        private static Type lambdaClass(Type t)
        {
            // Climbs while the parent is still a function type; for a class whose base is
            // FSharpFunc<int,int>, whose own base is object, the result is FSharpFunc<int,int>.
            while (t.BaseType != null && FSharpType.IsFunction(t.BaseType))
                t = t.BaseType;
            return t;
        }

        /// <summary>
        /// Null is a valid representation of unit and of None, so the declared type decides the
        /// shape when there is no instance; a null option becomes a Union shape, so write prints
        /// None and kindName reports option.
        /// </summary>
        internal static Shape shapeOf(object value, Type t)
        {
            if (value == null)
            {
                if (t == typeof(Unit)) return Shape.Unit;
                // t can be null here when describe or preview was given no declared type.
                if (t != null && isOption(t)) return Shape.NewUnion(t);
                return Shape.Null;
            }
            return shapeOfValue(value, t);
        }

        /// <summary>
        /// The first matching test wins, so the order sets precedence: string before the simple
        /// test, the F# list before the union test (a list is also a union), and every named shape
        /// before the ICollection and IEnumerable fallbacks.
        /// </summary>
        private static Shape shapeOfValue(object value, Type t)
        {
            if (t == typeof(string)) return Shape.String;
            if (t == typeof(Unit)) return Shape.Unit;
            if (isSimple(t)) return Shape.Simple;
            if (FSharpType.IsFunction(t)) return Shape.Function;
            // Exceptions get their own shape so they preview as type and message rather than as a
            // property listing.
            if (typeof(Exception).IsAssignableFrom(t)) return Shape.Exception;
            // Anonymous records also pass IsRecord, so the generated-name test must run before the
            // next line claims them as ordinary records with { } braces.
            if (t.Name.StartsWith("<>f__AnonymousType", StringComparison.Ordinal) && FSharpType.IsRecord(t, privateAccess)) return Shape.AnonymousRecord;
            if (FSharpType.IsRecord(t, privateAccess)) return Shape.Record;
            if (isList(t)) return Shape.FSharpList;
            if (FSharpType.IsTuple(t)) return Shape.Tuple;
            var union = unionType(t);
            if (union.IsSome) return Shape.NewUnion(union.Value);
            if (t.IsArray) return Shape.Array;
            if (isMap(t)) return Shape.Map;
            if (isSet(t)) return Shape.Set;
            if (isLazy(t)) return Shape.Lazy;
            if (value is IDictionary) return Shape.Dictionary;
            if (value is ICollection) return Shape.Collection;
            // Types that implement only IReadOnlyCollection<T> and not ICollection still count as
            // collections, so knownCount can try their Count property.
            if (t.GetInterfaces().Any(i => genericDefinition(i) == typeof(IReadOnlyCollection<>))) return Shape.Collection;
            // Any other enumerable is a Sequence, which write never enumerates.
            if (value is IEnumerable) return Shape.Sequence;
            return Shape.Object;
        }

        /// <summary>
        /// Several shapes collapse to one kind string; a Union shape reports option or union
        /// depending on its type, and the default case covers Null.
        /// </summary>
        internal static string kindName(Shape shape)
        {
            switch (shape.Tag)
            {
                case Shape.Tags.Unit:
                case Shape.Tags.Simple:
                    return "primitive";
                case Shape.Tags.String:
                    return "string";
                case Shape.Tags.Record:
                case Shape.Tags.AnonymousRecord:
                    return "record";
                case Shape.Tags.Union:
                    return isOption(((Shape.Union)shape).Item) ? "option" : "union";
                case Shape.Tags.Tuple:
                    return "tuple";
                case Shape.Tags.FSharpList:
                    return "list";
                case Shape.Tags.Array:
                    return "array";
                case Shape.Tags.Map:
                case Shape.Tags.Dictionary:
                    return "map";
                case Shape.Tags.Set:
                    return "set";
                case Shape.Tags.Collection:
                case Shape.Tags.Sequence:
                    return "seq";
                case Shape.Tags.Function:
                    return "function";
                case Shape.Tags.Exception:
                    return "exception";
                case Shape.Tags.Lazy:
                case Shape.Tags.Object:
                    return "object";
                default:
                    return "null";
            }
        }

        // ── counts ──────────────────────────────────────────────────────────

        internal const int countCap = 100000;

        /// Element count, <c>-1</c> when unknown or beyond <c>countCap</c>. Never counts a
        /// sequence past the cap, never faults.
        internal static int knownCount(object value, Shape shape)
        {
            // Enumerators, Count getters and the int cast can all throw, and every failure turns
            // into -1.
            try
            {
                switch (shape.Tag)
                {
                    // At most countCap + 1 items are walked: exactly 100000 items gives 100000,
                    // while 100001 items leaves n at 100001 and returns -1.
                    case Shape.Tags.FSharpList:
                        if (value is IEnumerable sequence)
                        {
                            var en = sequence.GetEnumerator();
                            int n = 0;
                            while (n <= countCap && en.MoveNext()) n = n + 1;
                            return n > countCap ? -1 : n;
                        }
                        return -1;
                    case Shape.Tags.Array:
                    case Shape.Tags.Dictionary:
                        // Arrays and dictionaries report Count directly with no cap; a
                        // multi-dimensional array counts all of its elements.
                        return value is ICollection fixedCollection ? fixedCollection.Count : -1;
                    case Shape.Tags.Map:
                    case Shape.Tags.Set:
                    case Shape.Tags.Collection:
                        // ICollection is preferred; otherwise a public instance Count property is
                        // read by reflection.
                        if (value is ICollection collection) return collection.Count;
                        var countProperty = value.GetType().GetProperty("Count", BindingFlags.Public | BindingFlags.Instance);
                        // The cast expects an int; a Count of another type throws, and the catch
                        // turns that into -1.
                        return countProperty == null ? -1 : (int)countProperty.GetValue(value);
                    // Plain sequences are never enumerated here, so they always report -1.
                    default:
                        return -1;
                }
            }
            catch (Exception)
            {
                return -1;
            }
        }

        // ── previews ────────────────────────────────────────────────────────

        internal static PropertyInfo[] readableProperties(Type t) =>
            t.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && p.GetMethod != null)
                .OrderBy(p => p.MetadataToken)
                .ToArray();

        /// <summary>
        /// Sorting by metadata token gives a stable member order between calls; readableProperties
        /// sorts the same way and also skips indexers and write-only properties.
        /// </summary>
        internal static FieldInfo[] publicFields(Type t) =>
            t.GetFields(BindingFlags.Public | BindingFlags.Instance).OrderBy(f => f.MetadataToken).ToArray();

        /// Whether an element type repeats enough to deserve a table.
        internal static bool tabularElement(Type e)
        {
            // Unknown, scalar, string and function elements give single-column data, so they never
            // make a table.
            if (e == null || e == typeof(object) || isSimple(e) || e == typeof(string) || FSharpType.IsFunction(e))
                return false;
            // Records, tuples and key/value pairs always have named parts to use as columns.
            if (FSharpType.IsRecord(e, privateAccess) || FSharpType.IsTuple(e) || isKeyValuePair(e))
                return true;
            // Unions are excluded; any other class qualifies when it has at least one readable
            // public property.
            return !unionType(e).IsSome && readableProperties(e).Length > 0;
        }

        /// <summary>
        /// Used for number formatting so the text does not depend on the host culture.
        /// </summary>
        internal static CultureInfo invariant { get; } = CultureInfo.InvariantCulture;

        /// <summary>
        /// Quotes and escapes s after keeping only its first limit characters; with limit 3, the
        /// string a, b, newline, c, d becomes "ab\n…", with the newline written as backslash-n.
        /// </summary>
        internal static string escapeString(string s, int limit)
        {
            var sb = new StringBuilder("\"");
            var shown = s.Length > limit ? s.Substring(0, limit) : s;
            foreach (var c in shown)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    default:
                        if (char.IsControl(c)) sb.Append("\\u" + ((int)c).ToString("x4", CultureInfo.InvariantCulture));
                        else sb.Append(c);
                        break;
                }
            }
            // The ellipsis goes inside the closing quote, which marks the string as cut rather
            // than ending there.
            if (s.Length > limit) sb.Append("…");
            return sb.Append('"').ToString();
        }

        /// Invariant-culture round-trip float text that reads as a float: never integral,
        /// so `3.0` stays distinguishable from `3`.
        internal static string floatText(double x)
        {
            // Non-finite values get fixed lowercase words before any number formatting is tried.
            if (double.IsNaN(x)) return "nan";
            if (double.IsPositiveInfinity(x)) return "infinity";
            if (double.IsNegativeInfinity(x)) return "-infinity";
            // The round-trip format keeps every digit. A result without a point or exponent gets
            // ".0" appended: 3.0 formats as "3" and becomes "3.0", while 1E+20 already has an E
            // and is left alone.
            var s = x.ToString("R", invariant);
            return s.IndexOfAny(new[] { '.', 'E', 'e' }) >= 0 ? s : s + ".0";
        }

        /// F# literal text of a simple value, in the invariant culture: 42L, 3.0, 'a', true.
        internal static string simpleText(object value)
        {
            switch (value)
            {
                case bool b: return b ? "true" : "false";
                case char c: return c == '\'' ? "'\\''" : "'" + escapeString(c.ToString(), 1).Trim('"') + "'";
                case double d: return floatText(d);
                case float f: return floatText(double.Parse(f.ToString("R", invariant), invariant)) + "f";
                case sbyte n: return n.ToString(invariant) + "y";
                case byte n: return n.ToString(invariant) + "uy";
                case short n: return n.ToString(invariant) + "s";
                case ushort n: return n.ToString(invariant) + "us";
                case uint n: return n.ToString(invariant) + "u";
                case long n: return n.ToString(invariant) + "L";
                case ulong n: return n.ToString(invariant) + "UL";
                case IntPtr n: return n.ToString() + "n";
                case UIntPtr n: return n.ToString() + "un";
                case decimal m: return m.ToString(invariant) + "M";
                case BigInteger big: return big.ToString(invariant) + "I";
                case Type type: return TypeNames.format(type);
                case Delegate f: return "<" + TypeNames.format(f.GetType()) + ">";
                case IFormattable formattable: return formattable.ToString(null, invariant);
                default: return singleLine(value.ToString());
            }
        }

        /// Whether a type has its own parameterless ToString beyond object and ValueType.
        internal static bool overridesToString(Type t)
        {
            // GetMethod returns the most derived public parameterless ToString, so DeclaringType
            // shows who supplies it.
            var m = t.GetMethod("ToString", BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
            if (m == null) return false;
            // ValueType is excluded as well, so a struct that only inherits the default ToString
            // gets a property listing instead of its type name.
            return m.DeclaringType != typeof(object) && m.DeclaringType != typeof(ValueType);
        }

        internal static string singleLine(string s)
        {
            if (s == null) return "null";
            // Each line break, together with the whitespace around it, becomes one space and the
            // ends are trimmed; "a \n  b" becomes "a b".
            var collapsed = Regex.Replace(s.Trim(), @"\s*\r?\n\s*", " ");
            // Long text is cut at 160 characters and marked with an ellipsis.
            return collapsed.Length > 160 ? collapsed.Substring(0, 160) + "…" : collapsed;
        }

        /// Run a read that may throw, rendering the exception instead of propagating.
        internal static FSharpResult<object, string> safeGet(Func<object> read)
        {
            try
            {
                // Only exceptions thrown inside read are caught; the value is returned as it is.
                return FSharpResult<object, string>.NewOk(read());
            }
            catch (Exception ex)
            {
                // Reflection wraps a getter's exception in TargetInvocationException, so the inner
                // exception is reported instead, for example <InvalidOperationException: message>.
                var inner = ex is TargetInvocationException invocation && invocation.InnerException != null ? invocation.InnerException : ex;
                return FSharpResult<object, string>.NewError("<" + inner.GetType().Name + ": " + inner.Message + ">");
            }
        }

        /// <summary>
        /// Appends a preview of value and recurses with depth + 1 into its parts. Two limits bound
        /// the output: below depth 2, compound values collapse to an ellipsis, and once sb holds
        /// more than 240 characters later parts are skipped. preview then trims the whole result to
        /// 300.
        /// </summary>
        internal static void write(StringBuilder sb, int depth, object value, Type declared)
        {
            // These are computed before the length check, so a collapsed call still pays for the
            // reflection.
            var t = effectiveType(value, declared);
            var element = t == null ? typeof(object) : elementType(t);
            var shape = shapeOf(value, t);
            // Checked on entry, so a nested call that starts past 240 characters writes only an
            // ellipsis.
            if (sb.Length > 240) { sb.Append("…"); return; }
            switch (shape.Tag)
            {
                case Shape.Tags.Unit:
                    sb.Append("()");
                    return;
                case Shape.Tags.String:
                    // Strings inside previews are cut at 120 characters.
                    sb.Append(escapeString((string)value, 120));
                    return;
                case Shape.Tags.Simple:
                    sb.Append(simpleText(value));
                    return;
                case Shape.Tags.Function:
                    sb.Append("<fun>");
                    return;
                case Shape.Tags.Exception:
                {
                    var e = (Exception)value;
                    // The exception's formatted type name and its message, collapsed to one line.
                    sb.Append(TypeNames.format(e.GetType()) + ": " + singleLine(e.Message));
                    return;
                }
                case Shape.Tags.Record:
                case Shape.Tags.AnonymousRecord:
                {
                    // Ordinary records use { } and anonymous records use {| |}.
                    var braces = shape.IsRecord ? "{ " : "{| ";
                    var closing = shape.IsRecord ? " }" : " |}";
                    // Past depth 2 only empty braces with an ellipsis remain: "{" + " … " + "}"
                    // gives "{ … }".
                    if (depth > 2) { sb.Append(braces.Trim() + " … " + closing.Trim()); return; }
                    sb.Append(braces);
                    var properties = FSharpType.GetRecordFields(t, privateAccess);
                    var fieldValues = FSharpValue.GetRecordFields(value, privateAccess);
                    for (int i = 0; i < properties.Length; i++)
                    {
                        // Fields past the budget are skipped, but the closing brace is still
                        // appended so brackets stay balanced.
                        if (sb.Length <= 240)
                        {
                            if (i > 0) sb.Append("; ");
                            sb.Append(properties[i].Name).Append(" = ");
                            // Passing the declared field type lets a null field print as None or
                            // () instead of null.
                            write(sb, depth + 1, fieldValues[i], properties[i].PropertyType);
                        }
                    }
                    sb.Append(closing);
                    return;
                }
                case Shape.Tags.Union:
                {
                    var uc = ((Shape.Union)shape).Item;
                    // shapeOf gives null a Union shape only for options, so a null here prints
                    // None.
                    if (value == null) { sb.Append("None"); return; }
                    var parts = FSharpValue.GetUnionFields(value, uc, privateAccess);
                    var unionCase = parts.Item1;
                    var fields = parts.Item2;
                    sb.Append(unionCase.Name);
                    // Case field metadata runs parallel to the field values and supplies each
                    // field's declared type.
                    var fs = unionCase.GetFields();
                    // A case with no fields prints only its name, such as Red.
                    if (fields != null && fields.Length == 0) return;
                    // Past depth 2 a case with fields shows its name and an ellipsis, such as Some
                    // ….
                    if (depth > 2) { sb.Append(" …"); return; }
                    if (fields != null && fields.Length == 1)
                    {
                        // The single field is written in place, copied out, and then removed
                        // again, so its text can be checked before it is committed.
                        var mark = sb.Length;
                        write(sb, depth + 1, fields[0], fs[0].PropertyType);
                        var rendered = sb.ToString(mark, sb.Length - mark);
                        sb.Length = mark;
                        // Text that starts with a bracket, quote or < delimits itself. Other text
                        // that contains a space is wrapped in parentheses: Some (Some 3), but Some
                        // 3 and Some [1; 2].
                        var bracketed = rendered.Length > 0 && "[{(\"'<".IndexOf(rendered[0]) >= 0;
                        var needsParens = !bracketed && rendered.Contains(" ");
                        sb.Append(' ');
                        if (needsParens) sb.Append('(').Append(rendered).Append(')');
                        else sb.Append(rendered);
                    }
                    else
                    {
                        // Several fields print as a comma-separated group, for example Rect (1,
                        // 2).
                        sb.Append(" (");
                        for (int i = 0; i < fields.Length; i++)
                        {
                            if (i > 0) sb.Append(", ");
                            write(sb, depth + 1, fields[i], fs[i].PropertyType);
                        }
                        sb.Append(')');
                    }
                    return;
                }
                case Shape.Tags.Tuple:
                {
                    // Value tuples are value types and get a struct prefix, as in struct (1, 2).
                    if (t.IsValueType) sb.Append("struct ");
                    sb.Append('(');
                    // The element types act as declared types, so null items inside a tuple still
                    // render as None or ().
                    var elements = FSharpType.GetTupleElements(t);
                    var fields = FSharpValue.GetTupleFields(value);
                    for (int i = 0; i < fields.Length; i++)
                    {
                        if (i > 0) sb.Append(", ");
                        write(sb, depth + 1, fields[i], elements[i]);
                    }
                    sb.Append(')');
                    return;
                }
                case Shape.Tags.FSharpList:
                    // List items take the list's element type as their declared type.
                    collectionText(sb, depth, "[", "]", (IEnumerable)value, item => write(sb, depth + 1, item, element));
                    return;
                case Shape.Tags.Array:
                    // The array's own element type is used because a multi-dimensional array does
                    // not expose IEnumerable<T>; it enumerates flat, so the preview shows its
                    // first eight elements in storage order.
                    collectionText(sb, depth, "[|", "|]", (IEnumerable)value, item => write(sb, depth + 1, item, t.GetElementType()));
                    return;
                case Shape.Tags.Set:
                    collectionText(sb, depth, "set [", "]", (IEnumerable)value, item => write(sb, depth + 1, item, element));
                    return;
                case Shape.Tags.Map:
                case Shape.Tags.Dictionary:
                    // Maps open with "map [" and dictionaries with "dict [", and each entry
                    // renders as a (key, value) pair.
                    collectionText(sb, depth, shape.IsMap ? "map [" : "dict [", "]", (IEnumerable)value, item =>
                    {
                        // Non-generic dictionaries enumerate DictionaryEntry, whose keys and
                        // values carry no static type.
                        if (item is DictionaryEntry entry)
                        {
                            sb.Append('(');
                            write(sb, depth + 1, entry.Key, typeof(object));
                            sb.Append(", ");
                            write(sb, depth + 1, entry.Value, typeof(object));
                            sb.Append(')');
                        }
                        else if (item != null && isKeyValuePair(item.GetType()))
                        {
                            var et = item.GetType();
                            sb.Append('(');
                            write(sb, depth + 1, et.GetProperty("Key").GetValue(item), et.GetGenericArguments()[0]);
                            sb.Append(", ");
                            write(sb, depth + 1, et.GetProperty("Value").GetValue(item), et.GetGenericArguments()[1]);
                            sb.Append(')');
                        }
                        else
                        {
                            // Any other item renders as a plain value.
                            write(sb, depth + 1, item, typeof(object));
                        }
                    });
                    return;
                case Shape.Tags.Collection:
                    // Counted collections that are not lists, arrays, maps or sets preview under
                    // the seq prefix.
                    collectionText(sb, depth, "seq [", "]", (IEnumerable)value, item => write(sb, depth + 1, item, element));
                    return;
                case Shape.Tags.Sequence:
                    // Sequences are never enumerated, so a preview never forces a lazy or endless
                    // sequence.
                    sb.Append("seq [ … ]");
                    return;
                case Shape.Tags.Lazy:
                    // IsValueCreated is checked first, so a preview never forces the lazy
                    // computation.
                    if ((bool)t.GetProperty("IsValueCreated").GetValue(value))
                    {
                        sb.Append("lazy (");
                        write(sb, depth + 1, t.GetProperty("Value").GetValue(value), t.GetGenericArguments()[0]);
                        sb.Append(')');
                    }
                    else sb.Append("<unevaluated>");
                    return;
                case Shape.Tags.Object:
                {
                    // A type's own ToString is preferred and collapsed to one line; a throwing
                    // ToString shows its exception text inline.
                    if (overridesToString(t))
                    {
                        var text = safeGet(() => value.ToString());
                        if (text.IsOk) sb.Append(singleLine((string)text.ResultValue));
                        else sb.Append(text.ErrorValue);
                        return;
                    }
                    var props = readableProperties(t);
                    sb.Append(TypeNames.format(t));
                    // Members are listed only at depth 0 or 1 and only up to six; an object with
                    // eight properties prints six and then "; …".
                    if (props.Length > 0 && depth <= 1)
                    {
                        sb.Append(" { ");
                        var shown = props.Take(6).ToArray();
                        for (int i = 0; i < shown.Length; i++)
                        {
                            var p = shown[i];
                            if (sb.Length <= 240)
                            {
                                if (i > 0) sb.Append("; ");
                                sb.Append(p.Name).Append(" = ");
                                // Each getter is guarded, so one failing property shows its error
                                // and the rest still print.
                                var read = safeGet(() => p.GetValue(value));
                                if (read.IsOk) write(sb, depth + 1, read.ResultValue, p.PropertyType);
                                else sb.Append(read.ErrorValue);
                            }
                        }
                        if (props.Length > 6) sb.Append("; …");
                        sb.Append(" }");
                    }
                    return;
                }
                default:
                    sb.Append("null");
                    return;
            }
        }

        /// A bracketed preview of up to eight items, truncating rather than walking the rest.
        private static void collectionText(StringBuilder sb, int depth, string opening, string closing, IEnumerable collection, Action<object> each)
        {
            // Both the opening and the closing text are always appended, so the brackets balance
            // even when nothing is shown.
            sb.Append(opening);
            // Past depth 2 the body is only an ellipsis, as in "[…]".
            if (depth > 2)
            {
                sb.Append("…");
            }
            else
            {
                // firstItems supplies at most eight items plus a flag saying whether more
                // remained, so long or endless collections are not walked.
                var first = firstItems(collection, 8);
                var items = first.Item1;
                var truncated = first.Item2;
                for (int i = 0; i < items.Count; i++)
                {
                    if (sb.Length <= 240)
                    {
                        if (i > 0) sb.Append("; ");
                        each(items[i]);
                    }
                }
                // An ellipsis marks both cut-off items and a spent budget; with no items shown it
                // has no leading separator.
                if (truncated || sb.Length > 240)
                    sb.Append(items.Count > 0 ? "; …" : "…");
            }
            sb.Append(closing);
        }

        /// <summary>
        /// Up to n items of a collection, and whether any item came after them.
        /// </summary>
        internal static Tuple<List<object>, bool> firstItems(IEnumerable collection, int n)
        {
            var items = new List<object>();
            var en = collection.GetEnumerator();
            try
            {
                while (en.MoveNext())
                {
                    if (items.Count == n) return Tuple.Create(items, true);
                    items.Add(en.Current);
                }
                return Tuple.Create(items, false);
            }
            finally
            {
                (en as IDisposable)?.Dispose();
            }
        }

        /// <summary>
        /// Top-level preview starting at depth 0. Anything write throws, such as a failing Key or
        /// Value read, is appended after the text already built rather than propagated.
        /// </summary>
        internal static string preview(object value, Type declared)
        {
            var sb = new StringBuilder();
            try
            {
                write(sb, 0, value, declared);
            }
            catch (Exception ex)
            {
                sb.Append(" <" + ex.GetType().Name + ": " + ex.Message + ">");
            }
            var s = sb.ToString();
            // Hard cap of 300 characters, because write's 240-character checks happen between
            // parts and one part can overshoot.
            return s.Length > 300 ? s.Substring(0, 300) + "…" : s;
        }

        // ── rows ────────────────────────────────────────────────────────────

        internal const int pageSize = 100;

        /// <summary>
        /// Types treated as numbers for charting; toFloat converts each point value to double.
        /// </summary>
        internal static HashSet<Type> numericTypes { get; } = new HashSet<Type>(new Type[]
        {
            typeof(sbyte), typeof(byte), typeof(short), typeof(ushort), typeof(int), typeof(uint),
            typeof(long), typeof(ulong), typeof(BigInteger), typeof(double), typeof(float),
            typeof(decimal), typeof(IntPtr), typeof(UIntPtr)
        });

        /// <summary>
        /// Exactly two numeric types: (int, float) qualifies, (int, string) and any triple do not.
        /// </summary>
        private static bool numericPair(Type[] types) =>
            types.Length == 2 && numericTypes.Contains(types[0]) && numericTypes.Contains(types[1]);

        /// Whether a chart row type plots: a number, or a numeric pair given as a
        /// two-element tuple or a KeyValuePair.
        internal static bool chartElement(Type e)
        {
            // Plottable elements are a single number or a two-element tuple of numbers.
            if (numericTypes.Contains(e) || (FSharpType.IsTuple(e) && numericPair(FSharpType.GetTupleElements(e))))
                return true;
            // A KeyValuePair qualifies only when both its key and its value are numeric.
            return isKeyValuePair(e) && numericPair(e.GetGenericArguments());
        }

        private static bool startsWith(byte[] bytes, byte[] prefix)
        {
            // The array must be strictly longer than the signature, so an array holding only the
            // signature is rejected.
            if (bytes.Length <= prefix.Length) return false;
            for (int i = 0; i < prefix.Length; i++)
                if (bytes[i] != prefix[i]) return false;
            return true;
        }

        /// Whether a byte array begins with a recognized image format signature.
        internal static bool imageSignature(byte[] bytes) =>
            startsWith(bytes, new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }) // PNG
            || startsWith(bytes, new byte[] { 0xFF, 0xD8, 0xFF })                         // JPEG
            || startsWith(bytes, new byte[] { 0x47, 0x49, 0x46, 0x38 })                   // GIF87a/9a
            || (startsWith(bytes, new byte[] { 0x42, 0x4D }) && bytes.Length > 26);       // BMP: header is at least 26 bytes

        /// <summary>
        /// Image instances and byte arrays that start with a recognized signature are images;
        /// nothing else is.
        /// </summary>
        internal static bool isImage(object value)
        {
            if (value is Image) return true;
            if (value is byte[] bytes) return imageSignature(bytes);
            return false;
        }

        /// <summary>
        /// Image bytes as they are, or an Image saved as PNG; anything else gives null.
        /// </summary>
        internal static ImageResult image(object value)
        {
            if (value is byte[] bytes && imageSignature(bytes)) return new ImageResult(bytes);
            if (value is Image picture)
            {
                using var stream = new System.IO.MemoryStream();
                picture.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                return new ImageResult(stream.ToArray());
            }
            return null;
        }

        /// `declared` is the declared type of the binding. `typeName`, when given, replaces
        /// the formatted type name.
        internal static ValueInfo describe(Registry registry, string name, object value, Type declared, string typeName)
        {
            // Builds one explorer row. The effective type drives the shape, preview, count and
            // flags, while typeName, when non-empty, only changes the type text that is shown.
            var t = effectiveType(value, declared);
            var shape = shapeOf(value, t);
            bool hasChildren;
            switch (shape.Tag)
            {
                case Shape.Tags.Null:
                case Shape.Tags.Unit:
                case Shape.Tags.String:
                case Shape.Tags.Simple:
                case Shape.Tags.Function:
                    hasChildren = false;
                    break;
                case Shape.Tags.Union:
                    // A union is expandable only when the instance has fields, so None and cases
                    // without fields are leaves.
                    hasChildren = value != null
                        && FSharpValue.GetUnionFields(value, ((Shape.Union)shape).Item, privateAccess).Item2.Length > 0;
                    break;
                case Shape.Tags.Object:
                    // Plain objects are expandable when they have any readable public property or
                    // public field.
                    hasChildren = readableProperties(t).Length > 0 || publicFields(t).Length > 0;
                    break;
                default:
                    // Records, tuples, collections, exceptions and lazy values are always
                    // expandable, even when empty.
                    hasChildren = true;
                    break;
            }
            var isCollection = shape.IsFSharpList || shape.IsArray || shape.IsMap || shape.IsSet
                || shape.IsDictionary || shape.IsCollection || shape.IsSequence;
            // Without an override, the effective type is formatted rather than the declared one.
            var shownType = string.IsNullOrEmpty(typeName) ? TypeNames.format(t) : typeName;
            var text = preview(value, t);
            // Only expandable values and images get a registry handle; every other value gets
            // handle 0.
            var handle = hasChildren || isImage(value) ? registry.Add(value, t) : 0;
            var kind = kindName(shape);
            // Counts are computed only for collection shapes; everything else reports -1.
            var count = isCollection ? knownCount(value, shape) : -1;
            // byte[] is always tabular even though byte is simple, which matches table sending
            // byte arrays to hexTable.
            var tabular = isCollection
                && (t == typeof(byte[]) || tabularElement(t.IsArray ? t.GetElementType() : elementType(t)));
            var chartable = isCollection
                && chartElement(t.IsArray ? t.GetElementType() : elementType(t));
            return new ValueInfo(name, shownType, text, handle, kind, count, tabular, chartable, isImage(value));
        }

        /// <summary>
        /// Boxes the value and describes it without a type-name override.
        /// </summary>
        internal static ValueInfo row<T>(Registry registry, string name, T value, Type declared) =>
            describe(registry, name, (object)value, declared, null);

        /// <summary>
        /// Labels one element for a child row. Pairs are labelled by a preview of their key and
        /// show their value: KeyValuePair("a", 1) becomes label ["a"] with value 1 and declared
        /// type int.
        /// </summary>
        internal static Tuple<string, object, Type> pairLabel(int index, object item)
        {
            if (item is DictionaryEntry entry)
                return Tuple.Create("[" + preview(entry.Key, typeof(object)) + "]", entry.Value, typeof(object));
            if (item != null && isKeyValuePair(item.GetType()))
            {
                var t = item.GetType();
                var key = t.GetProperty("Key").GetValue(item);
                return Tuple.Create("[" + preview(key, t.GetGenericArguments()[0]) + "]", t.GetProperty("Value").GetValue(item), t.GetGenericArguments()[1]);
            }
            // Any other item is labelled by its index, with object as its declared type.
            return Tuple.Create("[" + index.ToString(CultureInfo.InvariantCulture) + "]", item, typeof(object));
        }

        /// Rows for the public properties, then the public fields, of a value; failing reads
        /// become exception rows.
        internal static ValueInfo[] memberRows(Registry registry, object value, Type t)
        {
            // Properties come first, then fields, each described through describe, so nested
            // values get handles and previews.
            var properties = readableProperties(t)
                .Select(p =>
                {
                    var read = safeGet(() => p.GetValue(value));
                    // A failing read becomes a leaf row of kind exception with handle 0, count -1
                    // and the error text as its preview.
                    return read.IsOk
                        ? describe(registry, p.Name, read.ResultValue, p.PropertyType, null)
                        : new ValueInfo(p.Name, TypeNames.format(p.PropertyType), read.ErrorValue, 0, "exception", -1, false, false, false);
                })
                .ToArray();
            var fields = publicFields(t)
                .Select(f =>
                {
                    var read = safeGet(() => f.GetValue(value));
                    return read.IsOk
                        ? describe(registry, f.Name, read.ResultValue, f.FieldType, null)
                        : new ValueInfo(f.Name, TypeNames.format(f.FieldType), read.ErrorValue, 0, "exception", -1, false, false, false);
                })
                .ToArray();
            return properties.Concat(fields).ToArray();
        }

        /// Children of a compound value: fields of records, unions and tuples, paged elements
        /// of sequences, labelled pairs of maps, and members of other objects.
        internal static ValueInfo[] children(Registry registry, object value, Type t)
        {
            // A Remaining value stands for the rest of a paged sequence. Its rows continue from
            // Start, labelled by key for pairs and otherwise by index with the stored element
            // type.
            if (value is Remaining rest)
            {
                Func<int, object, Tuple<string, object, Type>> restLabel;
                if (isKeyValuePair(rest.ElementType)) restLabel = pairLabel;
                else restLabel = (i, item) => Tuple.Create("[" + i.ToString(CultureInfo.InvariantCulture) + "]", item, rest.ElementType);
                return itemRows(registry, rest.Items, rest.Start, rest.ElementType, restLabel);
            }
            // The effective type is recomputed so a union case or closure expands like its union
            // or lambda class.
            t = effectiveType(value, t);
            var shape = shapeOf(value, t);
            switch (shape.Tag)
            {
                case Shape.Tags.Record:
                case Shape.Tags.AnonymousRecord:
                {
                    var properties = FSharpType.GetRecordFields(t, privateAccess);
                    var fieldValues = FSharpValue.GetRecordFields(value, privateAccess);
                    var rows = new ValueInfo[properties.Length];
                    for (int i = 0; i < rows.Length; i++)
                        rows[i] = describe(registry, properties[i].Name, fieldValues[i], properties[i].PropertyType, null);
                    return rows;
                }
                case Shape.Tags.Union:
                {
                    // None has no fields and so no rows.
                    if (value == null) return System.Array.Empty<ValueInfo>();
                    var parts = FSharpValue.GetUnionFields(value, ((Shape.Union)shape).Item, privateAccess);
                    // Names and declared types come from the matched case's field metadata.
                    var properties = parts.Item1.GetFields();
                    var fieldValues = parts.Item2;
                    var rows = new ValueInfo[properties.Length];
                    for (int i = 0; i < rows.Length; i++)
                        rows[i] = describe(registry, properties[i].Name, fieldValues[i], properties[i].PropertyType, null);
                    return rows;
                }
                case Shape.Tags.Tuple:
                {
                    var elements = FSharpType.GetTupleElements(t);
                    var fieldValues = FSharpValue.GetTupleFields(value);
                    var rows = new ValueInfo[elements.Length];
                    for (int i = 0; i < rows.Length; i++)
                        rows[i] = describe(registry, "Item" + (i + 1).ToString(CultureInfo.InvariantCulture), fieldValues[i], elements[i], null);
                    return rows;
                }
                case Shape.Tags.FSharpList:
                case Shape.Tags.Set:
                case Shape.Tags.Collection:
                case Shape.Tags.Sequence:
                {
                    // Rows start at index 0; key/value elements are labelled by key and the rest
                    // by index.
                    var element = elementType(t);
                    Func<int, object, Tuple<string, object, Type>> label;
                    if (isKeyValuePair(element)) label = pairLabel;
                    else label = (i, item) => Tuple.Create("[" + i.ToString(CultureInfo.InvariantCulture) + "]", item, element);
                    return itemRows(registry, (IEnumerable)value, 0, element, label);
                }
                case Shape.Tags.Array:
                {
                    var arr = (Array)value;
                    // One-dimensional arrays are labelled [i].
                    if (arr.Rank == 1)
                        return itemRows(registry, arr, 0, t.GetElementType(),
                            (i, item) => Tuple.Create("[" + i.ToString(CultureInfo.InvariantCulture) + "]", item, t.GetElementType()));
                    // Dimension lengths are read once and shared by every label.
                    var lengths = new int[arr.Rank];
                    for (int m = 0; m < lengths.Length; m++) lengths[m] = arr.GetLength(m);
                    // The flat index is turned back into per-dimension indices, so a 2 by 3 array
                    // labels its element 4 as [1, 1].
                    return itemRows(registry, arr, 0, t.GetElementType(), (i, item) =>
                    {
                        var indices = arrayIndices(arr, lengths, i).Select(idx => idx.ToString(CultureInfo.InvariantCulture));
                        return Tuple.Create("[" + string.Join(", ", indices) + "]", item, t.GetElementType());
                    });
                }
                case Shape.Tags.Map:
                case Shape.Tags.Dictionary:
                    // Maps and dictionaries always label entries by key; pairLabel also handles
                    // DictionaryEntry when elementType gives only object.
                    return itemRows(registry, (IEnumerable)value, 0, elementType(t), pairLabel);
                case Shape.Tags.Exception:
                {
                    var e = (Exception)value;
                    // Message always comes first.
                    var message = new[] { describe(registry, "Message", e.Message, typeof(string), null) };
                    // The remaining members follow, minus Message (already shown) and TargetSite,
                    // with Data kept only when it holds entries.
                    var others = memberRows(registry, value, t)
                        .Where(r => !string.Equals(r.name, "Message") && !string.Equals(r.name, "TargetSite")
                                    && (!string.Equals(r.name, "Data") || e.Data.Count != 0));
                    return message.Concat(others).ToArray();
                }
                case Shape.Tags.Lazy:
                {
                    // Value is added only once created, so expanding a lazy value never forces it.
                    var isCreated = (bool)t.GetProperty("IsValueCreated").GetValue(value);
                    var rows = new List<ValueInfo> { describe(registry, "IsValueCreated", isCreated, typeof(bool), null) };
                    if (isCreated)
                        rows.Add(describe(registry, "Value", t.GetProperty("Value").GetValue(value), t.GetGenericArguments()[0], null));
                    return rows.ToArray();
                }
                case Shape.Tags.Object:
                    // Plain objects expand into their public properties and fields.
                    return memberRows(registry, value, t);
                default:
                    // Null, unit, strings, simple values and functions have no children.
                    return System.Array.Empty<ValueInfo>();
            }
        }

        /// <summary>
        /// One page of element rows from index start on. When more items follow, a last row
        /// holds a handle to a Remaining that expands into the next page.
        /// </summary>
        internal static ValueInfo[] itemRows(Registry registry, IEnumerable items, int start, Type elementType, Func<int, object, Tuple<string, object, Type>> label)
        {
            var page = firstItems(items, pageSize);
            var rows = page.Item1.Select((item, i) =>
            {
                var labelled = label(start + i, item);
                return describe(registry, labelled.Item1, labelled.Item2, labelled.Item3, null);
            }).ToList();
            if (page.Item2)
            {
                var rest = new Remaining(items.Cast<object>().Skip(pageSize), start + pageSize, elementType);
                rows.Add(new ValueInfo("…", "", "more from [" + rest.Start.ToString(CultureInfo.InvariantCulture) + "]", registry.Add(rest, typeof(Remaining)), "seq", -1, false, false, false));
            }
            return rows.ToArray();
        }

        /// Indices of the n-th element of a multi-dimensional array in row-major order.
        private static int[] arrayIndices(Array array, int[] lengths, int n)
        {
            // Row-major order means the last dimension varies fastest. For lengths 2 and 3 and n =
            // 5: 5 % 3 = 2 leaves 1, then 1 % 2 = 1, giving [1, 2].
            var indices = new int[array.Rank];
            var remaining = n;
            for (int k = array.Rank - 1; k >= 0; k--)
            {
                indices[k] = remaining % lengths[k];
                remaining = remaining / lengths[k];
            }
            return indices;
        }

        // ── tables and charts ───────────────────────────────────────────────

        internal static string cellText(object value, Type t)
        {
            // Strings in table cells stay unquoted and are cut at 200 characters; carriage returns
            // are dropped and newlines become spaces, so a, CR, LF, b becomes "a b".
            if (value is string s)
            {
                if (s.Length > 200) return s.Substring(0, 200).Replace("\r", "").Replace('\n', ' ') + "…";
                return s.Replace("\r", "").Replace('\n', ' ');
            }
            // Every other cell uses the one-line preview for its column type.
            return preview(value, t);
        }

        /// <summary>
        /// Byte arrays go to hexTable; every other value goes to tabulate.
        /// </summary>
        internal static TableResult table(object value, Type t, int maxRows)
        {
            if (value is byte[] b) return hexTable(b, maxRows);
            return tabulate(value, t, maxRows);
        }

        /// <summary>
        /// Sixteen bytes a row: offset, hex bytes and printable ASCII, with the total row count.
        /// </summary>
        internal static TableResult hexTable(byte[] bytes, int maxRows)
        {
            var total = (bytes.Length + 15) / 16;
            var rows = Enumerable.Range(0, Math.Min(total, maxRows)).Select(r =>
            {
                var line = bytes.Skip(r * 16).Take(16).ToArray();
                var hex = string.Join(" ", line.Select(x => x.ToString("X2", invariant)));
                var text = new string(line.Select(x => x >= 32 && x < 127 ? (char)x : '.').ToArray());
                return new[] { (r * 16).ToString("X8", invariant), hex, text };
            }).ToArray();
            return new TableResult(new[] { "Offset", "Bytes", "Text" }, rows, total);
        }

        /// <summary>
        /// Columns come from the element type: record fields, tuple items, Key and Value, or
        /// readable properties. Rows are the first maxRows items; total is knownCount.
        /// </summary>
        internal static TableResult tabulate(object value, Type t, int maxRows)
        {
            t = effectiveType(value, t);
            var element = t.IsArray ? t.GetElementType() : elementType(t);
            string[] columns;
            Type[] types;
            Func<object, object[]> cells;
            if (FSharpType.IsRecord(element, privateAccess))
            {
                var fields = FSharpType.GetRecordFields(element, privateAccess);
                columns = fields.Select(f => f.Name).ToArray();
                types = fields.Select(f => f.PropertyType).ToArray();
                cells = item => FSharpValue.GetRecordFields(item, privateAccess);
            }
            else if (FSharpType.IsTuple(element))
            {
                types = FSharpType.GetTupleElements(element);
                columns = types.Select((_, i) => "Item" + (i + 1).ToString(CultureInfo.InvariantCulture)).ToArray();
                cells = item => FSharpValue.GetTupleFields(item);
            }
            else if (isKeyValuePair(element))
            {
                columns = new[] { "Key", "Value" };
                types = element.GetGenericArguments();
                cells = item => new[] { element.GetProperty("Key").GetValue(item), element.GetProperty("Value").GetValue(item) };
            }
            else
            {
                var properties = readableProperties(element);
                columns = properties.Select(p => p.Name).ToArray();
                types = properties.Select(p => p.PropertyType).ToArray();
                cells = item => properties.Select(p =>
                {
                    var read = safeGet(() => p.GetValue(item));
                    return read.IsOk ? read.ResultValue : read.ErrorValue;
                }).ToArray();
            }
            var rows = firstItems((IEnumerable)value, maxRows).Item1
                .Select(item => item == null
                    ? columns.Select(_ => "null").ToArray()
                    : cells(item).Select((cell, i) => cellText(cell, types[i])).ToArray())
                .ToArray();
            return new TableResult(columns, rows, knownCount(value, shapeOf(value, t)));
        }

        internal static double toFloat(object value)
        {
            // A null point becomes NaN.
            if (value == null) return double.NaN;
            if (value is BigInteger big) return (double)big;
            if (value is IntPtr ip) return (double)ip.ToInt64();
            if (value is UIntPtr up) return (double)up.ToUInt64();
            return Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads up to maxPoints items and maps each to an (x, y) pair. Tuples and KeyValuePairs
        /// supply both parts, and plain numbers get NaN for x. The y values become the chart
        /// values, and the x values become labels unless the element is a plain number.
        /// </summary>
        internal static ChartResult chart(object value, Type t, int maxPoints)
        {
            t = effectiveType(value, t);
            // Arrays use GetElementType so that multi-dimensional arrays still resolve their
            // element type.
            var element = t.IsArray ? t.GetElementType() : elementType(t);
            var items = firstItems((IEnumerable)value, maxPoints).Item1;
            Func<object, Tuple<double, double>> toPair;
            if (FSharpType.IsTuple(element))
            {
                toPair = item =>
                {
                    // Only the first two tuple fields are read, which is what chartElement's
                    // numeric-pair rule allows.
                    var fields = FSharpValue.GetTupleFields(item);
                    return Tuple.Create(toFloat(fields[0]), toFloat(fields[1]));
                };
            }
            else if (isKeyValuePair(element))
            {
                // Key and Value are looked up once and reused for every item.
                var key = element.GetProperty("Key");
                var v = element.GetProperty("Value");
                toPair = item => Tuple.Create(toFloat(key.GetValue(item)), toFloat(v.GetValue(item)));
            }
            else
            {
                toPair = item => Tuple.Create(double.NaN, toFloat(item));
            }
            var pairs = items.Select(toPair).ToArray();
            var isNumericElement = numericTypes.Contains(element);
            var values = pairs.Select(p => p.Item2).ToArray();
            // Plain numbers have no x part, so labels is null rather than an array of NaN.
            var labels = isNumericElement ? null : pairs.Select(p => p.Item1).ToArray();
            // The total comes from knownCount: -1 for sequences and for counts past the cap, and
            // otherwise possibly larger than the number of points returned.
            return new ChartResult(values, labels, knownCount(value, shapeOf(value, t)));
        }

        /// The part of a sequence after a shown page, with the index it starts at.
        internal sealed class Remaining : IEquatable<Remaining>, IStructuralEquatable
        {
            /// <summary>
            /// Keeps the given sequence as it is, together with its starting index and element
            /// type.
            /// </summary>
            internal Remaining(IEnumerable items, int start, Type elementType)
            {
                Items = items;
                Start = start;
                ElementType = elementType;
            }

            internal IEnumerable Items { get; }
            internal int Start { get; }
            internal Type ElementType { get; }

            public override string ToString() =>
                "{ Items = " + Items + "; Start = " + Start.ToString(CultureInfo.InvariantCulture) + "; ElementType = " + ElementType + " }";

            private static int hashOf(IEqualityComparer comparer, object o) => o == null ? 0 : comparer.GetHashCode(o);

            /// <summary>
            /// Mixes ElementType, Start and Items in that order with a fixed step; a null part
            /// counts as 0.
            /// </summary>
            public int GetHashCode(IEqualityComparer comparer)
            {
                int h = 0;
                h = -1640531527 + (hashOf(comparer, ElementType) + ((h << 6) + (h >> 2)));
                h = -1640531527 + (Start + ((h << 6) + (h >> 2)));
                h = -1640531527 + (hashOf(comparer, Items) + ((h << 6) + (h >> 2)));
                return h;
            }

            public override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);

            /// <summary>
            /// Structural equality compares Items and ElementType through the given comparer and
            /// Start directly.
            /// </summary>
            public bool Equals(object other, IEqualityComparer comparer) =>
                other is Remaining r && comparer.Equals(Items, r.Items) && Start == r.Start && comparer.Equals(ElementType, r.ElementType);

            /// <summary>
            /// Typed equality uses object.Equals, so sequences that do not override Equals match
            /// only when they are the same instance.
            /// </summary>
            public bool Equals(Remaining other) =>
                other != null && object.Equals(Items, other.Items) && Start == other.Start && object.Equals(ElementType, other.ElementType);

            public override bool Equals(object obj) => Equals(obj as Remaining);
        }

        /// How a value is rendered and expanded.
        internal class Shape : IEquatable<Shape>, IStructuralEquatable
        {
            /// <summary>
            /// Tag constants are the keys every switch in Values uses; their values also index
            /// caseNames.
            /// </summary>
            internal static class Tags
            {
                internal const int Null = 0;
                internal const int Unit = 1;
                internal const int String = 2;
                internal const int Simple = 3;
                internal const int Record = 4;
                internal const int AnonymousRecord = 5;
                internal const int Union = 6;
                internal const int Tuple = 7;
                internal const int FSharpList = 8;
                internal const int Array = 9;
                internal const int Map = 10;
                internal const int Set = 11;
                internal const int Dictionary = 12;
                internal const int Collection = 13;
                internal const int Sequence = 14;
                internal const int Function = 15;
                internal const int Exception = 16;
                internal const int Lazy = 17;
                internal const int Object = 18;
            }

            /// <summary>
            /// Must stay in tag order, because ToString indexes this array by Tag.
            /// </summary>
            private static readonly string[] caseNames =
            {
                "Null", "Unit", "String", "Simple", "Record", "AnonymousRecord", "Union", "Tuple",
                "FSharpList", "Array", "Map", "Set", "Dictionary", "Collection", "Sequence",
                "Function", "Exception", "Lazy", "Object"
            };

            /// <summary>
            /// Takes a raw tag; every shape except Union is shared through the singletons below.
            /// </summary>
            internal Shape(int tag)
            {
                Tag = tag;
            }

            internal int Tag { get; }

            /// <summary>
            /// Shared single instances; only Union shapes are created per use, through NewUnion.
            /// </summary>
            internal static Shape Null { get; } = new Shape(Tags.Null);
            internal static Shape Unit { get; } = new Shape(Tags.Unit);
            internal static Shape String { get; } = new Shape(Tags.String);
            internal static Shape Simple { get; } = new Shape(Tags.Simple);
            internal static Shape Record { get; } = new Shape(Tags.Record);
            internal static Shape AnonymousRecord { get; } = new Shape(Tags.AnonymousRecord);
            internal static Shape Tuple { get; } = new Shape(Tags.Tuple);
            internal static Shape FSharpList { get; } = new Shape(Tags.FSharpList);
            internal static Shape Array { get; } = new Shape(Tags.Array);
            internal static Shape Map { get; } = new Shape(Tags.Map);
            internal static Shape Set { get; } = new Shape(Tags.Set);
            internal static Shape Dictionary { get; } = new Shape(Tags.Dictionary);
            internal static Shape Collection { get; } = new Shape(Tags.Collection);
            internal static Shape Sequence { get; } = new Shape(Tags.Sequence);
            internal static Shape Function { get; } = new Shape(Tags.Function);
            internal static Shape Exception { get; } = new Shape(Tags.Exception);
            internal static Shape Lazy { get; } = new Shape(Tags.Lazy);
            internal static Shape Object { get; } = new Shape(Tags.Object);

            /// <summary>
            /// Returns a new instance on every call, so Union shapes must be compared with Equals
            /// rather than by reference.
            /// </summary>
            internal static Shape NewUnion(Type item) => new Union(item);

            internal bool IsNull => Tag == Tags.Null;
            internal bool IsUnit => Tag == Tags.Unit;
            internal bool IsString => Tag == Tags.String;
            internal bool IsSimple => Tag == Tags.Simple;
            internal bool IsRecord => Tag == Tags.Record;
            internal bool IsAnonymousRecord => Tag == Tags.AnonymousRecord;
            internal bool IsUnion => Tag == Tags.Union;
            internal bool IsTuple => Tag == Tags.Tuple;
            internal bool IsFSharpList => Tag == Tags.FSharpList;
            internal bool IsArray => Tag == Tags.Array;
            internal bool IsMap => Tag == Tags.Map;
            internal bool IsSet => Tag == Tags.Set;
            internal bool IsDictionary => Tag == Tags.Dictionary;
            internal bool IsCollection => Tag == Tags.Collection;
            internal bool IsSequence => Tag == Tags.Sequence;
            internal bool IsFunction => Tag == Tags.Function;
            internal bool IsException => Tag == Tags.Exception;
            internal bool IsLazy => Tag == Tags.Lazy;
            internal bool IsObject => Tag == Tags.Object;

            /// <summary>
            /// Union shapes include their type in the text; every other shape prints its case name.
            /// </summary>
            public override string ToString() =>
                Tag == Tags.Union ? "Union " + ((Union)this).Item : caseNames[Tag];

            /// <summary>
            /// A non-union shape hashes to its tag, and a Union shape mixes the tag with its type's
            /// hash.
            /// </summary>
            public int GetHashCode(IEqualityComparer comparer)
            {
                if (Tag == Tags.Union)
                {
                    var item = ((Union)this).Item;
                    int h = Tags.Union;
                    return -1640531527 + ((item == null ? 0 : comparer.GetHashCode(item)) + ((h << 6) + (h >> 2)));
                }
                return Tag;
            }

            public override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);

            /// <summary>
            /// Same tag is enough, except that Union shapes must also carry equal types.
            /// </summary>
            public bool Equals(object other, IEqualityComparer comparer) =>
                other is Shape s && Tag == s.Tag
                && (Tag != Tags.Union || comparer.Equals(((Union)this).Item, ((Union)s).Item));

            public bool Equals(Shape other) =>
                other != null && Tag == other.Tag
                && (Tag != Tags.Union || object.Equals(((Union)this).Item, ((Union)other).Item));

            public override bool Equals(object obj) => Equals(obj as Shape);

            /// <summary>
            /// Carries the union or option type that GetUnionFields is called with.
            /// </summary>
            internal class Union : Shape
            {
                internal Union(Type item) : base(Tags.Union)
                {
                    Item = item;
                }

                internal Type Item { get; }
            }
        }

        /// Handles for values the explorer can expand, bounded by capacity.
        internal sealed partial class Registry
        {
            /// <summary>
            /// items maps int handles to value and type pairs, handles maps values back to their
            /// ints, and order holds handles in a first-in, first-out queue; none of these fields
            /// has an initializer here.
            /// </summary>
            internal object gate;
            internal Dictionary<int, (object, Type)> items;
            internal Queue<int> order;
            internal Dictionary<object, int> handles;
            internal int next;
            internal int capacity;

            internal Registry(int capacity)
            {
                gate = new object();
                items = new Dictionary<int, (object, Type)>();
                order = new Queue<int>();
                handles = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
                this.capacity = capacity;
            }

            /// <summary>
            /// The handle of a value already held, else a new one from 1 up; past capacity the
            /// oldest handles are dropped.
            /// </summary>
            internal int Add(object value, Type t)
            {
                lock (gate)
                {
                    if (value != null && handles.TryGetValue(value, out var known)) return known;
                    next = next + 1;
                    items[next] = (value, t);
                    order.Enqueue(next);
                    if (value != null) handles[value] = next;
                    while (order.Count > capacity)
                    {
                        var old = order.Dequeue();
                        var dropped = items[old].Item1;
                        items.Remove(old);
                        if (dropped != null) handles.Remove(dropped);
                    }
                    return next;
                }
            }

            internal FSharpValueOption<(object, Type)> TryGet(int handle)
            {
                lock (gate)
                {
                    return items.TryGetValue(handle, out var found)
                        ? FSharpValueOption<(object, Type)>.NewValueSome(found)
                        : FSharpValueOption<(object, Type)>.ValueNone;
                }
            }
        }
    }
}
