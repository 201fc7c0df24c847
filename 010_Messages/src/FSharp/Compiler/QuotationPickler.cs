/*
 * Gives the CombOp union a total ordering, so values can be sorted or used as keys in ordered
 * collections. The typed CompareTo first orders two values by their case tag. When the tags match,
 * it compares the case's fields in declaration order and stops at the first nonzero result.
 * Strings compare ordinally, booleans put false before true, and integer and char fields compare
 * by numeric value. Nested NamedTypeData, TypeData and list fields use their own structural
 * CompareTo with the F# generic comparer. The untyped overload casts its argument and defers to
 * the typed one, so both give the same order.
 */
namespace FSharp.Compiler {
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

internal static partial class QuotationPickler {

  internal partial class CombOp : global::System.IEquatable<CombOp>, global::System.Collections.IStructuralEquatable, global::System.IComparable<CombOp>, global::System.IComparable, global::System.Collections.IStructuralComparable {

    /// <summary>
    /// Returns negative, zero or positive; only the sign carries meaning, because the
    /// mismatched-tag path returns a raw difference rather than -1 or 1.
    /// </summary>
    public int CompareTo(CombOp obj) {
      // A null reference sorts before any instance, and two nulls compare equal.
      if (this == null) {
        return (obj == null) ? 0 : -1;
      } else {
        int c;
        // A non-null receiver always sorts after a null argument.
        if (obj == null) {
          return 1;
        } else {
          // Tags are read straight from the _tag field for the fast mismatch check, while the
          // switch below uses the Tag property to pick which fields to compare.
          int tagc = this._tag;
          int tagobj = obj._tag;
          // Equal tags mean both values are the same case, which is what makes the downcasts in
          // each branch valid.
          if (tagc == tagobj) {
            switch (this.Tag) {
            case 2:
              {
                // The cast cannot fail here because tag 2 identifies this case on both sides.
                CombOp.ModuleValueOp thisDU = ((CombOp.ModuleValueOp) this);
                CombOp.ModuleValueOp objDU = ((CombOp.ModuleValueOp) obj);
                System.Collections.IComparer comp = LanguagePrimitives.GenericComparer;
                // The first field decides the order; later fields are only consulted when every
                // earlier field ties.
                c = thisDU.item1.CompareTo(objDU.item1, comp);
                if (c != 0) {
                  return c;
                }
                comp = LanguagePrimitives.GenericComparer;
                // Ordinal comparison works on UTF-16 code units with no culture rules, so "B"
                // sorts before "a" because 66 is less than 97.
                c = string.CompareOrdinal(thisDU.item2, objDU.item2);
                if (c != 0) {
                  return c;
                }
                comp = LanguagePrimitives.GenericComparer;
                bool thisItem3 = thisDU.item3;
                bool objitem3 = objDU.item3;
                // Booleans order false before true: false against true gives -1, true against
                // false gives 1, and equal values give 0.
                return ((!thisItem3) ? (objitem3 ? -1 : 0) : (objitem3 ? 0 : 1));
              }

            case 3:
              {
                CombOp.ModuleValueWOp thisDU = ((CombOp.ModuleValueWOp) this);
                CombOp.ModuleValueWOp objDU = ((CombOp.ModuleValueWOp) obj);
                System.Collections.IComparer comp = LanguagePrimitives.GenericComparer;
                c = thisDU.item1.CompareTo(objDU.item1, comp);
                if (c != 0) {
                  return c;
                }
                comp = LanguagePrimitives.GenericComparer;
                c = string.CompareOrdinal(thisDU.item2, objDU.item2);
                if (c != 0) {
                  return c;
                }
                comp = LanguagePrimitives.GenericComparer;
                bool thisItem3 = thisDU.item3;
                bool objitem3 = objDU.item3;
                // Unlike case 2, this case keeps going after the boolean, because two more fields
                // can still break a tie.
                c = ((!thisItem3) ? (objitem3 ? -1 : 0) : (objitem3 ? 0 : 1));
                if (c != 0) {
                  return c;
                }
                comp = LanguagePrimitives.GenericComparer;
                c = string.CompareOrdinal(thisDU.item4, objDU.item4);
                if (c != 0) {
                  return c;
                }
                comp = LanguagePrimitives.GenericComparer;
                int thisItem5 = thisDU.item5;
                int objitem5 = objDU.item5;
                // A three-way ternary is used instead of subtraction, which keeps the result in
                // -1..1 and avoids the wraparound that int.MinValue minus 1 would cause.
                return (thisItem5 < objitem5) ? -1 : ((thisItem5 > objitem5) ? 1 : 0);
              }

            case 7:
              {
                CombOp.RecdMkOp thisDU = ((CombOp.RecdMkOp) this);
                CombOp.RecdMkOp objDU = ((CombOp.RecdMkOp) obj);
                // The single field is compared with its own structural CompareTo, so the order is
                // decided entirely inside that type.
                return thisDU.item.CompareTo(objDU.item, LanguagePrimitives.GenericComparer);
              }

            case 8:
              {
                CombOp.RecdGetOp thisDU = ((CombOp.RecdGetOp) this);
                CombOp.RecdGetOp objDU = ((CombOp.RecdGetOp) obj);
                System.Collections.IComparer comp = LanguagePrimitives.GenericComparer;
                // The first field is compared structurally, then the second field's string breaks
                // any tie.
                c = thisDU.item1.CompareTo(objDU.item1, comp);
                if (c != 0) {
                  return c;
                }
                comp = LanguagePrimitives.GenericComparer;
                return string.CompareOrdinal(thisDU.item2, objDU.item2);
              }

            case 9:
              {
                CombOp.RecdSetOp thisDU = ((CombOp.RecdSetOp) this);
                CombOp.RecdSetOp objDU = ((CombOp.RecdSetOp) obj);
                System.Collections.IComparer comp = LanguagePrimitives.GenericComparer;
                c = thisDU.item1.CompareTo(objDU.item1, comp);
                if (c != 0) {
                  return c;
                }
                comp = LanguagePrimitives.GenericComparer;
                return string.CompareOrdinal(thisDU.item2, objDU.item2);
              }

            case 10:
              {
                CombOp.SumMkOp thisDU = ((CombOp.SumMkOp) this);
                CombOp.SumMkOp objDU = ((CombOp.SumMkOp) obj);
                System.Collections.IComparer comp = LanguagePrimitives.GenericComparer;
                // This case follows the same two-step order as the record cases: structural first
                // field, then an ordinal string.
                c = thisDU.item1.CompareTo(objDU.item1, comp);
                if (c != 0) {
                  return c;
                }
                comp = LanguagePrimitives.GenericComparer;
                return string.CompareOrdinal(thisDU.item2, objDU.item2);
              }

            case 11:
              {
                CombOp.SumFieldGetOp thisDU = ((CombOp.SumFieldGetOp) this);
                CombOp.SumFieldGetOp objDU = ((CombOp.SumFieldGetOp) obj);
                System.Collections.IComparer comp = LanguagePrimitives.GenericComparer;
                // The order is structural first field, then ordinal string, then an integer.
                c = thisDU.item1.CompareTo(objDU.item1, comp);
                if (c != 0) {
                  return c;
                }
                comp = LanguagePrimitives.GenericComparer;
                c = string.CompareOrdinal(thisDU.item2, objDU.item2);
                if (c != 0) {
                  return c;
                }
                comp = LanguagePrimitives.GenericComparer;
                int thisItem3 = thisDU.item3;
                int objitem3 = objDU.item3;
                // The integer field only matters when both the first field and the string are
                // equal; for example, equal prefixes with 1 and 3 give -1.
                return (thisItem3 < objitem3) ? -1 : ((thisItem3 > objitem3) ? 1 : 0);
              }

            case 12:
              {
                CombOp.SumTagTestOp thisDU = ((CombOp.SumTagTestOp) this);
                CombOp.SumTagTestOp objDU = ((CombOp.SumTagTestOp) obj);
                System.Collections.IComparer comp = LanguagePrimitives.GenericComparer;
                c = thisDU.item1.CompareTo(objDU.item1, comp);
                if (c != 0) {
                  return c;
                }
                comp = LanguagePrimitives.GenericComparer;
                return string.CompareOrdinal(thisDU.item2, objDU.item2);
              }

            case 14:
              {
                CombOp.TupleGetOp thisDU = ((CombOp.TupleGetOp) this);
                CombOp.TupleGetOp objDU = ((CombOp.TupleGetOp) obj);
                System.Collections.IComparer comp = LanguagePrimitives.GenericComparer;
                int thisItem = thisDU.item;
                int objitem = objDU.item;
                // Only the integer field is compared, so two values of this case with the same
                // number are equal.
                return (thisItem < objitem) ? -1 : ((thisItem > objitem) ? 1 : 0);
              }

            case 16:
              {
                CombOp.BoolOp thisDU = ((CombOp.BoolOp) this);
                CombOp.BoolOp objDU = ((CombOp.BoolOp) obj);
                System.Collections.IComparer comp = LanguagePrimitives.GenericComparer;
                bool thisItem = thisDU.item;
                bool objitem = objDU.item;
                // The same false-before-true rule applies here as for the boolean fields above.
                return ((!thisItem) ? (objitem ? -1 : 0) : (objitem ? 0 : 1));
              }

            case 17:
              {
                CombOp.StringOp thisDU = ((CombOp.StringOp) this);
                CombOp.StringOp objDU = ((CombOp.StringOp) obj);
                System.Collections.IComparer comp = LanguagePrimitives.GenericComparer;
                // Ordinal comparison puts a null string before any non-null string and treats two
                // nulls as equal.
                return string.CompareOrdinal(thisDU.item, objDU.item);
              }

            case 18:
              {
                CombOp.SingleOp thisDU = ((CombOp.SingleOp) this);
                CombOp.SingleOp objDU = ((CombOp.SingleOp) obj);
                System.Collections.IComparer comp = LanguagePrimitives.GenericComparer;
                float thisItem = thisDU.item;
                float objitem = objDU.item;
                // The operator tests cover every ordered pair of floats; for example, 1.5f against
                // 2.5f returns -1 at the first test.
                if (thisItem < objitem) {
                  return -1;
                }
                if (thisItem > objitem) {
                  return 1;
                }
                if (thisItem == objitem) {
                  return 0;
                }
                // This is reached only when all three operator tests are false, which happens when
                // either value is NaN. The result is then left to F# generic comparison so that
                // NaN still gets a place in the order.
                return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<float>(comp, thisItem, objitem);
              }

            case 19:
              {
                CombOp.DoubleOp thisDU = ((CombOp.DoubleOp) this);
                CombOp.DoubleOp objDU = ((CombOp.DoubleOp) obj);
                System.Collections.IComparer comp = LanguagePrimitives.GenericComparer;
                double thisItem = thisDU.item;
                double objitem = objDU.item;
                // Doubles follow the same path as floats: ordered values are settled by the
                // operators, and NaN falls through to generic comparison.
                if (thisItem < objitem) {
                  return -1;
                }
                if (thisItem > objitem) {
                  return 1;
                }
                if (thisItem == objitem) {
                  return 0;
                }
                // Reached only for NaN operands, since any other pair of doubles satisfies one of
                // the three tests above.
                return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<double>(comp, thisItem, objitem);
              }

            case 20:
              {
                CombOp.CharOp thisDU = ((CombOp.CharOp) this);
                CombOp.CharOp objDU = ((CombOp.CharOp) obj);
                System.Collections.IComparer comp = LanguagePrimitives.GenericComparer;
                char thisItem = thisDU.item;
                char objitem = objDU.item;
                // Chars compare by UTF-16 code unit, so 'Z' (90) sorts before 'a' (97).
                return (thisItem < objitem) ? -1 : ((thisItem > objitem) ? 1 : 0);
              }

            case 21:
              {
                CombOp.SByteOp thisDU = ((CombOp.SByteOp) this);
                CombOp.SByteOp objDU = ((CombOp.SByteOp) obj);
                System.Collections.IComparer comp = LanguagePrimitives.GenericComparer;
                sbyte thisItem = thisDU.item;
                sbyte objitem = objDU.item;
                // Signed bytes compare by signed value, so -1 sorts before 1.
                return (thisItem < objitem) ? -1 : ((thisItem > objitem) ? 1 : 0);
              }

            case 22:
              {
                CombOp.ByteOp thisDU = ((CombOp.ByteOp) this);
                CombOp.ByteOp objDU = ((CombOp.ByteOp) obj);
                System.Collections.IComparer comp = LanguagePrimitives.GenericComparer;
                byte thisItem = thisDU.item;
                byte objitem = objDU.item;
                // Bytes are unsigned, so 255 sorts after 1.
                return (thisItem < objitem) ? -1 : ((thisItem > objitem) ? 1 : 0);
              }

            case 23:
              {
                CombOp.Int16Op thisDU = ((CombOp.Int16Op) this);
                CombOp.Int16Op objDU = ((CombOp.Int16Op) obj);
                System.Collections.IComparer comp = LanguagePrimitives.GenericComparer;
                short thisItem = thisDU.item;
                short objitem = objDU.item;
                return (thisItem < objitem) ? -1 : ((thisItem > objitem) ? 1 : 0);
              }

            case 24:
              {
                CombOp.UInt16Op thisDU = ((CombOp.UInt16Op) this);
                CombOp.UInt16Op objDU = ((CombOp.UInt16Op) obj);
                System.Collections.IComparer comp = LanguagePrimitives.GenericComparer;
                ushort thisItem = thisDU.item;
                ushort objitem = objDU.item;
                return (thisItem < objitem) ? -1 : ((thisItem > objitem) ? 1 : 0);
              }

            case 25:
              {
                CombOp.Int32Op thisDU = ((CombOp.Int32Op) this);
                CombOp.Int32Op objDU = ((CombOp.Int32Op) obj);
                System.Collections.IComparer comp = LanguagePrimitives.GenericComparer;
                int thisItem = thisDU.item;
                int objitem = objDU.item;
                return (thisItem < objitem) ? -1 : ((thisItem > objitem) ? 1 : 0);
              }

            case 26:
              {
                CombOp.UInt32Op thisDU = ((CombOp.UInt32Op) this);
                CombOp.UInt32Op objDU = ((CombOp.UInt32Op) obj);
                System.Collections.IComparer comp = LanguagePrimitives.GenericComparer;
                uint thisItem = thisDU.item;
                uint objitem = objDU.item;
                // The comparison is unsigned, so 4000000000 sorts after 1; if the same bits were
                // read as an int, it would be negative.
                return (thisItem < objitem) ? -1 : ((thisItem > objitem) ? 1 : 0);
              }

            case 27:
              {
                CombOp.Int64Op thisDU = ((CombOp.Int64Op) this);
                CombOp.Int64Op objDU = ((CombOp.Int64Op) obj);
                System.Collections.IComparer comp = LanguagePrimitives.GenericComparer;
                long thisItem = thisDU.item;
                long objitem = objDU.item;
                return (thisItem < objitem) ? -1 : ((thisItem > objitem) ? 1 : 0);
              }

            case 28:
              {
                CombOp.UInt64Op thisDU = ((CombOp.UInt64Op) this);
                CombOp.UInt64Op objDU = ((CombOp.UInt64Op) obj);
                System.Collections.IComparer comp = LanguagePrimitives.GenericComparer;
                ulong thisItem = thisDU.item;
                ulong objitem = objDU.item;
                // Unsigned 64-bit values compare by unsigned magnitude, in the same way as the
                // 32-bit case.
                return (thisItem < objitem) ? -1 : ((thisItem > objitem) ? 1 : 0);
              }

            case 29:
              {
                CombOp.PropGetOp thisDU = ((CombOp.PropGetOp) this);
                CombOp.PropGetOp objDU = ((CombOp.PropGetOp) obj);
                System.Collections.IComparer comp = LanguagePrimitives.GenericComparer;
                // This case holds one tuple rather than separate fields, so the tuple is unpacked
                // and its four parts are compared in order.
                Tuple<NamedTypeData, string, TypeData, FSharpList<TypeData>> thisItem = thisDU.item;
                Tuple<NamedTypeData, string, TypeData, FSharpList<TypeData>> objitem = objDU.item;
                NamedTypeData thisItem1 = thisItem.Item1;
                string thisItem2 = thisItem.Item2;
                TypeData thisItem3 = thisItem.Item3;
                FSharpList<TypeData> thisItem4 = thisItem.Item4;
                NamedTypeData objitem1 = objitem.Item1;
                string objitem2 = objitem.Item2;
                TypeData objitem3 = objitem.Item3;
                FSharpList<TypeData> objitem4 = objitem.Item4;
                // The order is named type, then property name (ordinal), then property type, then
                // the list of types.
                c = thisItem1.CompareTo(objitem1, comp);
                if (c != 0) {
                  return c;
                }
                c = string.CompareOrdinal(thisItem2, objitem2);
                if (c != 0) {
                  return c;
                }
                c = thisItem3.CompareTo(objitem3, comp);
                if (c != 0) {
                  return c;
                }
                // F# lists compare element by element, and a list that is a strict prefix of
                // another sorts first. For example, [a] sorts before [a; b].
                return thisItem4.CompareTo(objitem4, comp);
              }

            case 30:
              {
                CombOp.FieldGetOp thisDU = ((CombOp.FieldGetOp) this);
                CombOp.FieldGetOp objDU = ((CombOp.FieldGetOp) obj);
                System.Collections.IComparer comp = LanguagePrimitives.GenericComparer;
                // The order is structural first field, then ordinal string.
                c = thisDU.item1.CompareTo(objDU.item1, comp);
                if (c != 0) {
                  return c;
                }
                comp = LanguagePrimitives.GenericComparer;
                return string.CompareOrdinal(thisDU.item2, objDU.item2);
              }

            case 31:
              {
                CombOp.CtorCallOp thisDU = ((CombOp.CtorCallOp) this);
                CombOp.CtorCallOp objDU = ((CombOp.CtorCallOp) obj);
                System.Collections.IComparer comp = LanguagePrimitives.GenericComparer;
                // The single field is compared structurally with the generic comparer.
                return thisDU.item.CompareTo(objDU.item, comp);
              }

            case 32:
              {
                CombOp.MethodCallOp thisDU = ((CombOp.MethodCallOp) this);
                CombOp.MethodCallOp objDU = ((CombOp.MethodCallOp) obj);
                System.Collections.IComparer comp = LanguagePrimitives.GenericComparer;
                return thisDU.item.CompareTo(objDU.item, comp);
              }

            case 33:
              {
                CombOp.MethodCallWOp thisDU = ((CombOp.MethodCallWOp) this);
                CombOp.MethodCallWOp objDU = ((CombOp.MethodCallWOp) obj);
                System.Collections.IComparer comp = LanguagePrimitives.GenericComparer;
                // The first two fields are both compared structurally, and the integer is only
                // consulted when both tie.
                c = thisDU.item1.CompareTo(objDU.item1, comp);
                if (c != 0) {
                  return c;
                }
                comp = LanguagePrimitives.GenericComparer;
                c = thisDU.item2.CompareTo(objDU.item2, comp);
                if (c != 0) {
                  return c;
                }
                comp = LanguagePrimitives.GenericComparer;
                int thisItem3 = thisDU.item3;
                int objitem3 = objDU.item3;
                // The same overflow-free three-way comparison is used on the integer third field.
                return (thisItem3 < objitem3) ? -1 : ((thisItem3 > objitem3) ? 1 : 0);
              }

            case 42:
              {
                CombOp.PropSetOp thisDU = ((CombOp.PropSetOp) this);
                CombOp.PropSetOp objDU = ((CombOp.PropSetOp) obj);
                System.Collections.IComparer comp = LanguagePrimitives.GenericComparer;
                // This follows the same unpacking and order as case 29; keep both in step if the
                // tuple shape changes.
                Tuple<NamedTypeData, string, TypeData, FSharpList<TypeData>> thisItem = thisDU.item;
                Tuple<NamedTypeData, string, TypeData, FSharpList<TypeData>> objitem = objDU.item;
                NamedTypeData thisItem1 = thisItem.Item1;
                string thisItem2 = thisItem.Item2;
                TypeData thisItem3 = thisItem.Item3;
                FSharpList<TypeData> thisItem4 = thisItem.Item4;
                NamedTypeData objitem1 = objitem.Item1;
                string objitem2 = objitem.Item2;
                TypeData objitem3 = objitem.Item3;
                FSharpList<TypeData> objitem4 = objitem.Item4;
                c = thisItem1.CompareTo(objitem1, comp);
                if (c != 0) {
                  return c;
                }
                c = string.CompareOrdinal(thisItem2, objitem2);
                if (c != 0) {
                  return c;
                }
                // The property type is compared only after the named type and the name tie.
                c = thisItem3.CompareTo(objitem3, comp);
                if (c != 0) {
                  return c;
                }
                // The list of types is compared last, element by element, with shorter prefixes
                // first.
                return thisItem4.CompareTo(objitem4, comp);
              }

            case 43:
              {
                CombOp.FieldSetOp thisDU = ((CombOp.FieldSetOp) this);
                CombOp.FieldSetOp objDU = ((CombOp.FieldSetOp) obj);
                System.Collections.IComparer comp = LanguagePrimitives.GenericComparer;
                // The order is structural first field, then ordinal string, matching the field-get
                // case.
                c = thisDU.item1.CompareTo(objDU.item1, comp);
                if (c != 0) {
                  return c;
                }
                comp = LanguagePrimitives.GenericComparer;
                return string.CompareOrdinal(thisDU.item2, objDU.item2);
              }

            default:
              {
                // Any tag not listed above compares equal once the tags match, so two values of
                // such a case always give 0.
                return 0;
              }

            }
          } else {
            // Different cases are ordered by tag number. For example, tag 2 against tag 7 yields
            // -5, so callers must test the sign rather than expect -1.
            return tagc - tagobj;
          }
        }
      }
    }

    public int CompareTo(object obj) {
      // A non-CombOp argument makes the cast throw InvalidCastException. A null argument casts to
      // null, and the typed overload then returns 1 for a non-null receiver.
      return this.CompareTo((CombOp) obj);
    }
  }
}
}
