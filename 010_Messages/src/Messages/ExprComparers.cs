/*
 * Computes structural hash codes and two kinds of structural equality for E values and for
 * FSharpImplementationFileDeclaration values. Each method first picks the case from a tag, then
 * visits every payload field of that case. HashExpr and ExprEquals take the caller's
 * IEqualityComparer and pass it down to nested hashes and comparisons, while ExprEquivalent uses
 * the F# ER equality primitives and takes no comparer. Every hash goes through CombineHash,
 * starting from the case's tag number, so values with equal tags and equal fields get equal codes.
 * The two E equality methods cast obj to the case chosen from @this.Tag without checking obj's own
 * tag, so callers must make sure both tags are equal before calling them. Three small FSharpFunc
 * subclasses at the end wrap a tuple selector, a value conversion over a captured SymbolEnv, and a
 * list map.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using FSharp.Compiler;
using FSharp.Compiler.Syntax;
using FSharp.Compiler.Symbols;
using FSharp.Compiler.Text;
using Val = FSharp.Compiler.TypedTree.Val;

namespace Messages {
    /// <summary>
    /// Holds only static helpers and nested function classes; its only static state is the constant
    /// HashSeed and the read-only BindingExprSelector.Instance.
    /// </summary>
    internal static class ExprComparers {
        /// <summary>
        /// Added once in every CombineHash step, so changing it changes every hash code produced
        /// here while leaving all equality results as they are.
        /// </summary>
        private const int HashSeed = -1640531527;

        /// <summary>
        /// Mixes one field's hash into a running hash as HashSeed + fieldHash + (hash &lt;&lt; 6) +
        /// (hash &gt;&gt; 2). Example: a running hash of 3 and a fieldHash of 10 give 3 &lt;&lt; 6
        /// = 192 and 3 &gt;&gt; 2 = 0, so the result is HashSeed + 202. The right shift is
        /// arithmetic, so a running hash of -4 contributes -1. In C#'s default unchecked context
        /// the sum wraps on overflow instead of throwing. Because the running hash is shifted
        /// before each addition, the order in which fields are combined changes the result.
        /// </summary>
        private static int CombineHash(int hash, int fieldHash) {
            return HashSeed + (fieldHash + ((hash << 6) + (hash >> 2)));
        }

        /// <summary>
        /// Returns 0 for null and otherwise the string's own GetHashCode, ignoring the comparer
        /// given to HashExpr. This matches the static string.Equals used for the same fields in
        /// both equality methods: two nulls, or two strings that are equal under that ordinal
        /// check, always hash alike.
        /// </summary>
        private static int StringHash(string value) {
            return value == null ? 0 : value.GetHashCode();
        }

        internal static int HashExpr(IEqualityComparer comp, E @this, Unit unitVar) {
            int hash = 0;
            // The cast in each case relies on Tag matching the runtime nested class; if they
            // disagree, the cast throws InvalidCastException.
            switch (@this.Tag) {
                // Starting at 0 reduces the single combine to HashSeed + h, with h the comparer
                // hash of the FSharpMemberOrFunctionOrValue, because 0 << 6 and 0 >> 2 are both 0.
                case 0: {
                    var self = (E.Value)@this;
                    hash = 0;
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpMemberOrFunctionOrValue>(comp, self.item));
                    return hash;
                }
                // Seed 1 adds 64 (1 << 6) to the single FSharpType hash, giving HashSeed + h + 64.
                case 1: {
                    var self = (E.ThisValue)@this;
                    hash = 1;
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpType>(comp, self.item));
                    return hash;
                }
                // Same single FSharpType payload as ThisValue; seed 2 adds 128 instead of 64, and
                // that is all that separates the two cases' codes for the same type.
                case 2: {
                    var self = (E.BaseValue)@this;
                    hash = 2;
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpType>(comp, self.item));
                    return hash;
                }
                // item3 and item2 are lists, of FSharpExpr and of FSharpType according to
                // ExprEquivalent's generic arguments, hashed by their own GetHashCode(comp); item1
                // goes in last. After the first step the running hash is HashSeed + h3 + 192, and
                // that value is shifted again before each later field is added.
                case 3: {
                    var self = (E.Application)@this;
                    hash = 3;
                    hash = CombineHash(hash, self.item3.GetHashCode(comp));
                    hash = CombineHash(hash, self.item2.GetHashCode(comp));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item1));
                    return hash;
                }
                // The body item2 goes in before the FSharpMemberOrFunctionOrValue item1.
                // ExprEquals checks them in the reverse order, which is fine because only the set
                // of fields has to agree.
                case 4: {
                    var self = (E.Lambda)@this;
                    hash = 4;
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item2));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpMemberOrFunctionOrValue>(comp, self.item1));
                    return hash;
                }
                // item1 is a list of FSharpGenericParameter. It joins after the body, so moving it
                // to the front would change every TypeLambda hash.
                case 5: {
                    var self = (E.TypeLambda)@this;
                    hash = 5;
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item2));
                    hash = CombineHash(hash, self.item1.GetHashCode(comp));
                    return hash;
                }
                // One FSharpExpr field hashed through comp. With inner hash h the result is
                // HashSeed + h + 385, since 6 << 6 is 384 and 6 >> 2 is 1.
                case 6: {
                    var self = (E.Quote)@this;
                    hash = 6;
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item));
                    return hash;
                }
                // The three FSharpExpr fields go in as item3, item2, item1. Because the running
                // hash is shifted between steps, swapping two of them usually changes the code.
                case 7: {
                    var self = (E.IfThenElse)@this;
                    hash = 7;
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item3));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item2));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item1));
                    return hash;
                }
                // item2 is a list of (FSharpMemberOrFunctionOrValue list, FSharpExpr) pairs. It is
                // hashed as one list and then item1 is folded in.
                case 8: {
                    var self = (E.DecisionTree)@this;
                    hash = 8;
                    hash = CombineHash(hash, self.item2.GetHashCode(comp));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item1));
                    return hash;
                }
                // item1 is an int and is used directly as the last fieldHash, with no comparer;
                // item1 = 2 adds exactly 2 in that step.
                case 9: {
                    var self = (E.DecisionTreeSuccess)@this;
                    hash = 9;
                    hash = CombineHash(hash, self.item2.GetHashCode(comp));
                    hash = CombineHash(hash, self.item1);
                    return hash;
                }
                // Six fields from item6 down to item1. item1 is an FSharpOption<FSharpExpr>, and a
                // None, which F# represents as null, hashes to 0 under the F# generic hash.
                case 10: {
                    var self = (E.Call)@this;
                    hash = 10;
                    hash = CombineHash(hash, self.item6.GetHashCode(comp));
                    hash = CombineHash(hash, self.item5.GetHashCode(comp));
                    hash = CombineHash(hash, self.item4.GetHashCode(comp));
                    hash = CombineHash(hash, self.item3.GetHashCode(comp));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpMemberOrFunctionOrValue>(comp, self.item2));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<FSharpExpr>>(comp, self.item1));
                    return hash;
                }
                // The FSharpExpr list item3 and the FSharpType list item2 go first; the
                // FSharpMemberOrFunctionOrValue item1 goes last.
                case 11: {
                    var self = (E.NewObject)@this;
                    hash = 11;
                    hash = CombineHash(hash, self.item3.GetHashCode(comp));
                    hash = CombineHash(hash, self.item2.GetHashCode(comp));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpMemberOrFunctionOrValue>(comp, self.item1));
                    return hash;
                }
                // item1 is a list of (value, FSharpExpr, DebugPointAtBinding) triples, so the
                // debug points inside the bindings feed into the hash together with the values.
                case 12: {
                    var self = (E.LetRec)@this;
                    hash = 12;
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item2));
                    hash = CombineHash(hash, self.item1.GetHashCode(comp));
                    return hash;
                }
                // The single binding is a System.Tuple whose three parts are mixed here with an h
                // * 33 ^ next pattern rather than through CombineHash. The result then goes in as
                // one field, after the body item2.
                case 13: {
                    var self = (E.Let)@this;
                    hash = 13;
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item2));
                    var binding = self.item1;
                    int valueHash = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpMemberOrFunctionOrValue>(comp, binding.Item1);
                    // Worked example: a valueHash of 2 and a bound-expression hash of 7 give (2 <<
                    // 5) + 2 = 66, and 66 ^ 7 = 69.
                    int tupleHash = ((valueHash << 5) + valueHash) ^ LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, binding.Item2);
                    // Continuing the example, (69 << 5) + 69 = 2277 is XORed with the
                    // DebugPointAtBinding hash, and that value is the fieldHash of the final
                    // CombineHash.
                    hash = CombineHash(hash, ((tupleHash << 5) + tupleHash) ^ binding.Item3.GetHashCode(comp));
                    return hash;
                }
                // The FSharpExpr list item2 goes in first, then the FSharpType item1.
                case 14: {
                    var self = (E.NewRecord)@this;
                    hash = 14;
                    hash = CombineHash(hash, self.item2.GetHashCode(comp));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpType>(comp, self.item1));
                    return hash;
                }
                // item4, a list of (FSharpType, override list) pairs, and item3, a list of
                // FSharpObjectExprOverride, are hashed as lists. The FSharpExpr item2 and the
                // FSharpType item1 follow.
                case 15: {
                    var self = (E.ObjectExpr)@this;
                    hash = 15;
                    hash = CombineHash(hash, self.item4.GetHashCode(comp));
                    hash = CombineHash(hash, self.item3.GetHashCode(comp));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item2));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpType>(comp, self.item1));
                    return hash;
                }
                // item1 is an optional FSharpExpr, so a None there adds 0 in the last step.
                case 16: {
                    var self = (E.FSharpFieldGet)@this;
                    hash = 16;
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpField>(comp, self.item3));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpType>(comp, self.item2));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<FSharpExpr>>(comp, self.item1));
                    return hash;
                }
                // The same three fields as FSharpFieldGet, with the extra FSharpExpr item4 folded
                // first; the different seeds 16 and 17 keep the two cases apart.
                case 17: {
                    var self = (E.FSharpFieldSet)@this;
                    hash = 17;
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item4));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpField>(comp, self.item3));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpType>(comp, self.item2));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<FSharpExpr>>(comp, self.item1));
                    return hash;
                }
                // The expression list item3, then the FSharpUnionCase item2, then the FSharpType
                // item1.
                case 18: {
                    var self = (E.NewUnionCase)@this;
                    hash = 18;
                    hash = CombineHash(hash, self.item3.GetHashCode(comp));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpUnionCase>(comp, self.item2));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpType>(comp, self.item1));
                    return hash;
                }
                // The same field shape as NewRecord; only the seed 19 separates the two.
                case 19: {
                    var self = (E.NewAnonRecord)@this;
                    hash = 19;
                    hash = CombineHash(hash, self.item2.GetHashCode(comp));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpType>(comp, self.item1));
                    return hash;
                }
                // item3 is an int used as its own hash; a value of 5 adds 5 to the first step's
                // sum.
                case 20: {
                    var self = (E.AnonRecordGet)@this;
                    hash = 20;
                    hash = CombineHash(hash, self.item3);
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpType>(comp, self.item2));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item1));
                    return hash;
                }
                // Four fields folded from the FSharpField item4 down to the FSharpExpr item1.
                case 21: {
                    var self = (E.UnionCaseGet)@this;
                    hash = 21;
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpField>(comp, self.item4));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpUnionCase>(comp, self.item3));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpType>(comp, self.item2));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item1));
                    return hash;
                }
                // The UnionCaseGet fields plus an FSharpExpr item5, which is folded first.
                case 22: {
                    var self = (E.UnionCaseSet)@this;
                    hash = 22;
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item5));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpField>(comp, self.item4));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpUnionCase>(comp, self.item3));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpType>(comp, self.item2));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item1));
                    return hash;
                }
                // Two fields: the FSharpType item2, then the FSharpExpr item1.
                case 23: {
                    var self = (E.UnionCaseTag)@this;
                    hash = 23;
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpType>(comp, self.item2));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item1));
                    return hash;
                }
                // The FSharpUnionCase item3, then the FSharpType item2, then the FSharpExpr item1.
                case 24: {
                    var self = (E.UnionCaseTest)@this;
                    hash = 24;
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpUnionCase>(comp, self.item3));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpType>(comp, self.item2));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item1));
                    return hash;
                }
                // Three hashing routes meet here. The list fields item6, item5, item4 and item1
                // use GetHashCode(comp), the SynMemberFlags item3 goes through comp, and the
                // string item2 goes through StringHash, which ignores comp.
                case 25: {
                    var self = (E.TraitCall)@this;
                    hash = 25;
                    hash = CombineHash(hash, self.item6.GetHashCode(comp));
                    hash = CombineHash(hash, self.item5.GetHashCode(comp));
                    hash = CombineHash(hash, self.item4.GetHashCode(comp));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<SynMemberFlags>(comp, self.item3));
                    hash = CombineHash(hash, StringHash(self.item2));
                    hash = CombineHash(hash, self.item1.GetHashCode(comp));
                    return hash;
                }
                // The FSharpExpr list goes in first, then the FSharpType.
                case 26: {
                    var self = (E.NewTuple)@this;
                    hash = 26;
                    hash = CombineHash(hash, self.item2.GetHashCode(comp));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpType>(comp, self.item1));
                    return hash;
                }
                // The int item2 sits between two comparer hashes and enters as its own value.
                case 27: {
                    var self = (E.TupleGet)@this;
                    hash = 27;
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item3));
                    hash = CombineHash(hash, self.item2);
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpType>(comp, self.item1));
                    return hash;
                }
                // The FSharpExpr item2 goes in first, then the FSharpType item1.
                case 28: {
                    var self = (E.Coerce)@this;
                    hash = 28;
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item2));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpType>(comp, self.item1));
                    return hash;
                }
                // The element list, then the FSharpType; the same shape as NewTuple, with seed 29.
                case 29: {
                    var self = (E.NewArray)@this;
                    hash = 29;
                    hash = CombineHash(hash, self.item2.GetHashCode(comp));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpType>(comp, self.item1));
                    return hash;
                }
                // The FSharpExpr item2, then the FSharpType item1.
                case 30: {
                    var self = (E.TypeTest)@this;
                    hash = 30;
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item2));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpType>(comp, self.item1));
                    return hash;
                }
                // Two FSharpExpr fields, item2 first; the shift between them makes their order
                // count.
                case 31: {
                    var self = (E.AddressSet)@this;
                    hash = 31;
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item2));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item1));
                    return hash;
                }
                // The FSharpExpr item2 goes in first, then the FSharpMemberOrFunctionOrValue
                // item1.
                case 32: {
                    var self = (E.ValueSet)@this;
                    hash = 32;
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item2));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpMemberOrFunctionOrValue>(comp, self.item1));
                    return hash;
                }
                // Tag 33 has no case in this switch or in either equality method, so such a value
                // reaches default. Tag 34 carries a single FSharpType.
                case 34: {
                    var self = (E.DefaultValue)@this;
                    hash = 34;
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpType>(comp, self.item));
                    return hash;
                }
                // item1 is typed object, so GenericHashWithComparerIntrinsic<object> hashes the
                // boxed value by its runtime type, and a null constant hashes to 0.
                case 35: {
                    var self = (E.Const)@this;
                    hash = 35;
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpType>(comp, self.item2));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<object>(comp, self.item1));
                    return hash;
                }
                // A single FSharpExpr. With the same inner hash h as a Quote it gives HashSeed + h
                // + 2313 (2304 + 9) instead of + 385.
                case 36: {
                    var self = (E.AddressOf)@this;
                    hash = 36;
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item));
                    return hash;
                }
                // The second expression goes in first, then the first, so swapping the two parts
                // changes the code.
                case 37: {
                    var self = (E.Sequential)@this;
                    hash = 37;
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item2));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item1));
                    return hash;
                }
                // item6 and item5 are debug points (DebugPointAtInOrTo and DebugPointAtFor) hashed
                // by GetHashCode(comp). The bool item4 adds 1 for true or 0 for false.
                case 38: {
                    var self = (E.IntegerForLoop)@this;
                    hash = 38;
                    hash = CombineHash(hash, self.item6.GetHashCode(comp));
                    hash = CombineHash(hash, self.item5.GetHashCode(comp));
                    hash = CombineHash(hash, self.item4 ? 1 : 0);
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item3));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item2));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item1));
                    return hash;
                }
                // The DebugPointAtWhile item3 is part of the hash, so two loops that differ only
                // in that debug point normally get different codes.
                case 39: {
                    var self = (E.WhileLoop)@this;
                    hash = 39;
                    hash = CombineHash(hash, self.item3.GetHashCode(comp));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item2));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item1));
                    return hash;
                }
                // The DebugPointAtFinally item4 and the DebugPointAtTry item3 go in before the two
                // FSharpExpr fields.
                case 40: {
                    var self = (E.TryFinally)@this;
                    hash = 40;
                    hash = CombineHash(hash, self.item4.GetHashCode(comp));
                    hash = CombineHash(hash, self.item3.GetHashCode(comp));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item2));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item1));
                    return hash;
                }
                // Seven fields from item7 down to item1. The FSharpMemberOrFunctionOrValue fields
                // item4 and item2 alternate with the FSharpExpr fields item5, item3 and item1.
                case 41: {
                    var self = (E.TryWith)@this;
                    hash = 41;
                    hash = CombineHash(hash, self.item7.GetHashCode(comp));
                    hash = CombineHash(hash, self.item6.GetHashCode(comp));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item5));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpMemberOrFunctionOrValue>(comp, self.item4));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item3));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpMemberOrFunctionOrValue>(comp, self.item2));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item1));
                    return hash;
                }
                // The FSharpExpr item2, then the FSharpType item1.
                case 42: {
                    var self = (E.NewDelegate)@this;
                    hash = 42;
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item2));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpType>(comp, self.item1));
                    return hash;
                }
                // The string item3 goes through StringHash, so a null string adds 0 rather than
                // throwing.
                case 43: {
                    var self = (E.ILFieldGet)@this;
                    hash = 43;
                    hash = CombineHash(hash, StringHash(self.item3));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpType>(comp, self.item2));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<FSharpExpr>>(comp, self.item1));
                    return hash;
                }
                // Like ILFieldGet, with the extra FSharpExpr item4 folded first.
                case 44: {
                    var self = (E.ILFieldSet)@this;
                    hash = 44;
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item4));
                    hash = CombineHash(hash, StringHash(self.item3));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpType>(comp, self.item2));
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<FSharpExpr>>(comp, self.item1));
                    return hash;
                }
                // Two lists first, then the string item1 through StringHash last.
                case 45: {
                    var self = (E.ILAsm)@this;
                    hash = 45;
                    hash = CombineHash(hash, self.item3.GetHashCode(comp));
                    hash = CombineHash(hash, self.item2.GetHashCode(comp));
                    hash = CombineHash(hash, StringHash(self.item1));
                    return hash;
                }
                // A single int used directly. For a value n the result is HashSeed + n + 2955,
                // since 46 << 6 is 2944 and 46 >> 2 is 11.
                case 46: {
                    var self = (E.WitnessArg)@this;
                    hash = 46;
                    hash = CombineHash(hash, self.item);
                    return hash;
                }
                // The FSharpExpr item2 goes in first, then the DebugPointAtLeafExpr item1 through
                // its own GetHashCode(comp).
                case 47: {
                    var self = (E.DebugPoint)@this;
                    hash = 47;
                    hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, self.item2));
                    hash = CombineHash(hash, self.item1.GetHashCode(comp));
                    return hash;
                }
                // A tag without a case here, such as 33, returns the raw _tag with no seed step
                // and no payload. ExprEquals returns true for the same tags, so equal values still
                // get equal hashes.
                default: {
                    return @this._tag;
                }
            }
        }

        internal static bool ExprEquals(E @this, E obj, IEqualityComparer comp, Unit unitVar) {
            // Only @this's tag picks the branch; obj's tag is never read in this method.
            switch (@this.Tag) {
                // The single FSharpMemberOrFunctionOrValue is compared under comp; nothing else
                // decides the result.
                case 0: {
                    var self = (E.Value)@this;
                    var other = (E.Value)obj;
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpMemberOrFunctionOrValue>(comp, self.item, other.item);
                }
                // Only the FSharpType is compared; a ThisValue never reaches the BaseValue branch,
                // because the branch comes from @this.Tag.
                case 1: {
                    var self = (E.ThisValue)@this;
                    var other = (E.ThisValue)obj;
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpType>(comp, self.item, other.item);
                }
                // The same single-type comparison as ThisValue, kept separate by tag.
                case 2: {
                    var self = (E.BaseValue)@this;
                    var other = (E.BaseValue)obj;
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpType>(comp, self.item, other.item);
                }
                // The function expression item1 is checked first, then the type list, then the
                // argument list, and the first false stops the chain.
                case 3: {
                    var self = (E.Application)@this;
                    var other = (E.Application)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item1, other.item1)) {
                        if (((IStructuralEquatable)self.item2).Equals(other.item2, comp)) {
                            return ((IStructuralEquatable)self.item3).Equals(other.item3, comp);
                        } else { return false; }
                    } else { return false; }
                }
                // The FSharpMemberOrFunctionOrValue item1 must match before the body item2 is
                // compared.
                case 4: {
                    var self = (E.Lambda)@this;
                    var other = (E.Lambda)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpMemberOrFunctionOrValue>(comp, self.item1, other.item1)) {
                        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item2, other.item2);
                    } else { return false; }
                }
                // The generic-parameter list is compared structurally before the body, so lists of
                // different lengths fail without the bodies being visited.
                case 5: {
                    var self = (E.TypeLambda)@this;
                    var other = (E.TypeLambda)obj;
                    if (((IStructuralEquatable)self.item1).Equals(other.item1, comp)) {
                        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item2, other.item2);
                    } else { return false; }
                }
                // The whole result is the comparer equality of the two inner FSharpExpr values.
                case 6: {
                    var self = (E.Quote)@this;
                    var other = (E.Quote)obj;
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item, other.item);
                }
                // Condition, then branch, then the other branch; a mismatch in the condition skips
                // both branch comparisons.
                case 7: {
                    var self = (E.IfThenElse)@this;
                    var other = (E.IfThenElse)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item1, other.item1)) {
                        if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item2, other.item2)) {
                            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item3, other.item3);
                        } else { return false; }
                    } else { return false; }
                }
                // item1 first, then the list of decision pairs through IStructuralEquatable with
                // comp.
                case 8: {
                    var self = (E.DecisionTree)@this;
                    var other = (E.DecisionTree)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item1, other.item1)) {
                        return ((IStructuralEquatable)self.item2).Equals(other.item2, comp);
                    } else { return false; }
                }
                // The plain int comparison runs first, so different item1 values return false
                // without the expression lists being compared.
                case 9: {
                    var self = (E.DecisionTreeSuccess)@this;
                    var other = (E.DecisionTreeSuccess)obj;
                    if (self.item1 == other.item1) {
                        return ((IStructuralEquatable)self.item2).Equals(other.item2, comp);
                    } else { return false; }
                }
                // Six nested checks in item order. The optional item1 is compared with the F#
                // generic equality, under which two None values are equal.
                case 10: {
                    var self = (E.Call)@this;
                    var other = (E.Call)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<FSharpExpr>>(comp, self.item1, other.item1)) {
                        if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpMemberOrFunctionOrValue>(comp, self.item2, other.item2)) {
                            if (((IStructuralEquatable)self.item3).Equals(other.item3, comp)) {
                                if (((IStructuralEquatable)self.item4).Equals(other.item4, comp)) {
                                    if (((IStructuralEquatable)self.item5).Equals(other.item5, comp)) {
                                        return ((IStructuralEquatable)self.item6).Equals(other.item6, comp);
                                    } else { return false; }
                                } else { return false; }
                            } else { return false; }
                        } else { return false; }
                    } else { return false; }
                }
                // The member comes first, then the FSharpType list and the FSharpExpr list, each
                // structurally under comp.
                case 11: {
                    var self = (E.NewObject)@this;
                    var other = (E.NewObject)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpMemberOrFunctionOrValue>(comp, self.item1, other.item1)) {
                        if (((IStructuralEquatable)self.item2).Equals(other.item2, comp)) {
                            return ((IStructuralEquatable)self.item3).Equals(other.item3, comp);
                        } else { return false; }
                    } else { return false; }
                }
                // The list of binding triples is compared structurally, debug points included,
                // before the body.
                case 12: {
                    var self = (E.LetRec)@this;
                    var other = (E.LetRec)obj;
                    if (((IStructuralEquatable)self.item1).Equals(other.item1, comp)) {
                        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item2, other.item2);
                    } else { return false; }
                }
                // The binding tuple is taken apart and its three parts compared in order, matching
                // the part-by-part mixing in HashExpr, before the body item2 is compared.
                case 13: {
                    var self = (E.Let)@this;
                    var other = (E.Let)obj;
                    var selfBinding = self.item1;
                    var otherBinding = other.item1;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpMemberOrFunctionOrValue>(comp, selfBinding.Item1, otherBinding.Item1)
                        && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, selfBinding.Item2, otherBinding.Item2)
                        && selfBinding.Item3.Equals(otherBinding.Item3, comp)) {
                        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item2, other.item2);
                    } else { return false; }
                }
                // The FSharpType must match before the field expression list is compared.
                case 14: {
                    var self = (E.NewRecord)@this;
                    var other = (E.NewRecord)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpType>(comp, self.item1, other.item1)) {
                        return ((IStructuralEquatable)self.item2).Equals(other.item2, comp);
                    } else { return false; }
                }
                // Type, then expression, then the two override lists; each list check is a
                // structural IStructuralEquatable comparison under comp.
                case 15: {
                    var self = (E.ObjectExpr)@this;
                    var other = (E.ObjectExpr)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpType>(comp, self.item1, other.item1)) {
                        if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item2, other.item2)) {
                            if (((IStructuralEquatable)self.item3).Equals(other.item3, comp)) {
                                return ((IStructuralEquatable)self.item4).Equals(other.item4, comp);
                            } else { return false; }
                        } else { return false; }
                    } else { return false; }
                }
                // The optional FSharpExpr item1 is compared first; Some against None fails there,
                // before the type or field is looked at.
                case 16: {
                    var self = (E.FSharpFieldGet)@this;
                    var other = (E.FSharpFieldGet)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<FSharpExpr>>(comp, self.item1, other.item1)) {
                        if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpType>(comp, self.item2, other.item2)) {
                            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpField>(comp, self.item3, other.item3);
                        } else { return false; }
                    } else { return false; }
                }
                // The same checks as FSharpFieldGet, followed by the extra FSharpExpr item4.
                case 17: {
                    var self = (E.FSharpFieldSet)@this;
                    var other = (E.FSharpFieldSet)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<FSharpExpr>>(comp, self.item1, other.item1)) {
                        if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpType>(comp, self.item2, other.item2)) {
                            if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpField>(comp, self.item3, other.item3)) {
                                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item4, other.item4);
                            } else { return false; }
                        } else { return false; }
                    } else { return false; }
                }
                // Type, then union case, then the expression list.
                case 18: {
                    var self = (E.NewUnionCase)@this;
                    var other = (E.NewUnionCase)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpType>(comp, self.item1, other.item1)) {
                        if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpUnionCase>(comp, self.item2, other.item2)) {
                            return ((IStructuralEquatable)self.item3).Equals(other.item3, comp);
                        } else { return false; }
                    } else { return false; }
                }
                // The FSharpType must match, then the expression list is compared structurally.
                case 19: {
                    var self = (E.NewAnonRecord)@this;
                    var other = (E.NewAnonRecord)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpType>(comp, self.item1, other.item1)) {
                        return ((IStructuralEquatable)self.item2).Equals(other.item2, comp);
                    } else { return false; }
                }
                // Expression and type first; the int item3 uses plain == as the final step.
                case 20: {
                    var self = (E.AnonRecordGet)@this;
                    var other = (E.AnonRecordGet)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item1, other.item1)) {
                        if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpType>(comp, self.item2, other.item2)) {
                            return self.item3 == other.item3;
                        } else { return false; }
                    } else { return false; }
                }
                // Four comparer checks in item order, ending with the FSharpField.
                case 21: {
                    var self = (E.UnionCaseGet)@this;
                    var other = (E.UnionCaseGet)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item1, other.item1)) {
                        if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpType>(comp, self.item2, other.item2)) {
                            if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpUnionCase>(comp, self.item3, other.item3)) {
                                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpField>(comp, self.item4, other.item4);
                            } else { return false; }
                        } else { return false; }
                    } else { return false; }
                }
                // The UnionCaseGet checks plus the FSharpExpr item5 at the end.
                case 22: {
                    var self = (E.UnionCaseSet)@this;
                    var other = (E.UnionCaseSet)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item1, other.item1)) {
                        if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpType>(comp, self.item2, other.item2)) {
                            if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpUnionCase>(comp, self.item3, other.item3)) {
                                if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpField>(comp, self.item4, other.item4)) {
                                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item5, other.item5);
                                } else { return false; }
                            } else { return false; }
                        } else { return false; }
                    } else { return false; }
                }
                // Expression, then type.
                case 23: {
                    var self = (E.UnionCaseTag)@this;
                    var other = (E.UnionCaseTag)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item1, other.item1)) {
                        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpType>(comp, self.item2, other.item2);
                    } else { return false; }
                }
                // Expression, type, then union case.
                case 24: {
                    var self = (E.UnionCaseTest)@this;
                    var other = (E.UnionCaseTest)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item1, other.item1)) {
                        if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpType>(comp, self.item2, other.item2)) {
                            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpUnionCase>(comp, self.item3, other.item3);
                        } else { return false; }
                    } else { return false; }
                }
                // The static string.Equals on item2 is an ordinal, null-accepting comparison, so
                // two null names count as equal, which matches StringHash returning 0 for both.
                case 25: {
                    var self = (E.TraitCall)@this;
                    var other = (E.TraitCall)obj;
                    if (((IStructuralEquatable)self.item1).Equals(other.item1, comp)) {
                        if (string.Equals(self.item2, other.item2)) {
                            if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<SynMemberFlags>(comp, self.item3, other.item3)) {
                                if (((IStructuralEquatable)self.item4).Equals(other.item4, comp)) {
                                    if (((IStructuralEquatable)self.item5).Equals(other.item5, comp)) {
                                        return ((IStructuralEquatable)self.item6).Equals(other.item6, comp);
                                    } else { return false; }
                                } else { return false; }
                            } else { return false; }
                        } else { return false; }
                    } else { return false; }
                }
                // The FSharpType must match before the expression list is compared.
                case 26: {
                    var self = (E.NewTuple)@this;
                    var other = (E.NewTuple)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpType>(comp, self.item1, other.item1)) {
                        return ((IStructuralEquatable)self.item2).Equals(other.item2, comp);
                    } else { return false; }
                }
                // Type first, then the int item2 with ==, then the FSharpExpr.
                case 27: {
                    var self = (E.TupleGet)@this;
                    var other = (E.TupleGet)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpType>(comp, self.item1, other.item1)) {
                        if (self.item2 == other.item2) {
                            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item3, other.item3);
                        } else { return false; }
                    } else { return false; }
                }
                // The FSharpType item1, then the FSharpExpr item2.
                case 28: {
                    var self = (E.Coerce)@this;
                    var other = (E.Coerce)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpType>(comp, self.item1, other.item1)) {
                        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item2, other.item2);
                    } else { return false; }
                }
                // The element type must match before the element lists are compared.
                case 29: {
                    var self = (E.NewArray)@this;
                    var other = (E.NewArray)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpType>(comp, self.item1, other.item1)) {
                        return ((IStructuralEquatable)self.item2).Equals(other.item2, comp);
                    } else { return false; }
                }
                // The tested FSharpType item1, then the FSharpExpr item2.
                case 30: {
                    var self = (E.TypeTest)@this;
                    var other = (E.TypeTest)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpType>(comp, self.item1, other.item1)) {
                        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item2, other.item2);
                    } else { return false; }
                }
                // Both FSharpExpr fields must match, item1 first.
                case 31: {
                    var self = (E.AddressSet)@this;
                    var other = (E.AddressSet)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item1, other.item1)) {
                        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item2, other.item2);
                    } else { return false; }
                }
                // The FSharpMemberOrFunctionOrValue, then the FSharpExpr.
                case 32: {
                    var self = (E.ValueSet)@this;
                    var other = (E.ValueSet)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpMemberOrFunctionOrValue>(comp, self.item1, other.item1)) {
                        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item2, other.item2);
                    } else { return false; }
                }
                // A single FSharpType comparison under comp.
                case 34: {
                    var self = (E.DefaultValue)@this;
                    var other = (E.DefaultValue)obj;
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpType>(comp, self.item, other.item);
                }
                // The boxed constants are compared as object under comp, so whether two NaN values
                // match depends on comp: F#'s PER comparer treats them as unequal, its ER comparer
                // as equal.
                case 35: {
                    var self = (E.Const)@this;
                    var other = (E.Const)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<object>(comp, self.item1, other.item1)) {
                        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpType>(comp, self.item2, other.item2);
                    } else { return false; }
                }
                // A single nested FSharpExpr comparison.
                case 36: {
                    var self = (E.AddressOf)@this;
                    var other = (E.AddressOf)obj;
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item, other.item);
                }
                // The first expression, then the second.
                case 37: {
                    var self = (E.Sequential)@this;
                    var other = (E.Sequential)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item1, other.item1)) {
                        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item2, other.item2);
                    } else { return false; }
                }
                // Three FSharpExpr checks, then the bool item4 with ==, then both debug points
                // through Equals with comp.
                case 38: {
                    var self = (E.IntegerForLoop)@this;
                    var other = (E.IntegerForLoop)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item1, other.item1)) {
                        if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item2, other.item2)) {
                            if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item3, other.item3)) {
                                if (self.item4 == other.item4) {
                                    if (self.item5.Equals(other.item5, comp)) {
                                        return self.item6.Equals(other.item6, comp);
                                    } else { return false; }
                                } else { return false; }
                            } else { return false; }
                        } else { return false; }
                    } else { return false; }
                }
                // Two FSharpExpr checks, then the DebugPointAtWhile through Equals with comp.
                case 39: {
                    var self = (E.WhileLoop)@this;
                    var other = (E.WhileLoop)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item1, other.item1)) {
                        if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item2, other.item2)) {
                            return self.item3.Equals(other.item3, comp);
                        } else { return false; }
                    } else { return false; }
                }
                // Two FSharpExpr checks, then the try and finally debug points, so the same code
                // with different debug points is unequal.
                case 40: {
                    var self = (E.TryFinally)@this;
                    var other = (E.TryFinally)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item1, other.item1)) {
                        if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item2, other.item2)) {
                            if (self.item3.Equals(other.item3, comp)) {
                                return self.item4.Equals(other.item4, comp);
                            } else { return false; }
                        } else { return false; }
                    } else { return false; }
                }
                // Seven checks in item order; the debug points item6 and item7 come after all
                // expressions and values.
                case 41: {
                    var self = (E.TryWith)@this;
                    var other = (E.TryWith)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item1, other.item1)) {
                        if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpMemberOrFunctionOrValue>(comp, self.item2, other.item2)) {
                            if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item3, other.item3)) {
                                if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpMemberOrFunctionOrValue>(comp, self.item4, other.item4)) {
                                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item5, other.item5)) {
                                        if (self.item6.Equals(other.item6, comp)) {
                                            return self.item7.Equals(other.item7, comp);
                                        } else { return false; }
                                    } else { return false; }
                                } else { return false; }
                            } else { return false; }
                        } else { return false; }
                    } else { return false; }
                }
                // The FSharpType, then the FSharpExpr.
                case 42: {
                    var self = (E.NewDelegate)@this;
                    var other = (E.NewDelegate)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpType>(comp, self.item1, other.item1)) {
                        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item2, other.item2);
                    } else { return false; }
                }
                // The optional FSharpExpr, then the type, then the string item3 with the static
                // ordinal string.Equals.
                case 43: {
                    var self = (E.ILFieldGet)@this;
                    var other = (E.ILFieldGet)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<FSharpExpr>>(comp, self.item1, other.item1)) {
                        if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpType>(comp, self.item2, other.item2)) {
                            return string.Equals(self.item3, other.item3);
                        } else { return false; }
                    } else { return false; }
                }
                // Like ILFieldGet, with the extra FSharpExpr item4 compared last.
                case 44: {
                    var self = (E.ILFieldSet)@this;
                    var other = (E.ILFieldSet)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<FSharpExpr>>(comp, self.item1, other.item1)) {
                        if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpType>(comp, self.item2, other.item2)) {
                            if (string.Equals(self.item3, other.item3)) {
                                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item4, other.item4);
                            } else { return false; }
                        } else { return false; }
                    } else { return false; }
                }
                // The string item1 comes first, then the two lists structurally under comp.
                case 45: {
                    var self = (E.ILAsm)@this;
                    var other = (E.ILAsm)obj;
                    if (string.Equals(self.item1, other.item1)) {
                        if (((IStructuralEquatable)self.item2).Equals(other.item2, comp)) {
                            return ((IStructuralEquatable)self.item3).Equals(other.item3, comp);
                        } else { return false; }
                    } else { return false; }
                }
                // A plain int comparison.
                case 46: {
                    var self = (E.WitnessArg)@this;
                    var other = (E.WitnessArg)obj;
                    return self.item == other.item;
                }
                // The DebugPointAtLeafExpr is compared through Equals with comp before the
                // FSharpExpr.
                case 47: {
                    var self = (E.DebugPoint)@this;
                    var other = (E.DebugPoint)obj;
                    if (self.item1.Equals(other.item1, comp)) {
                        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self.item2, other.item2);
                    } else { return false; }
                }
                // A tag without a case, such as 33, is treated as equal without any field being
                // compared, consistent with HashExpr returning only the tag.
                default: { return true; }
            }
        }

        internal static bool ExprEquivalent(E @this, E obj, Unit unitVar) {
            switch (@this.Tag) {
                // The single FSharpMemberOrFunctionOrValue is compared with ER equality.
                case 0: {
                    var self = (E.Value)@this;
                    var other = (E.Value)obj;
                    return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpMemberOrFunctionOrValue>(self.item, other.item);
                }
                // A single FSharpType comparison.
                case 1: {
                    var self = (E.ThisValue)@this;
                    var other = (E.ThisValue)obj;
                    return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpType>(self.item, other.item);
                }
                // A single FSharpType comparison, separate from ThisValue by tag.
                case 2: {
                    var self = (E.BaseValue)@this;
                    var other = (E.BaseValue)obj;
                    return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpType>(self.item, other.item);
                }
                // The function expression first; then the FSharpType list and the FSharpExpr list
                // are joined with &&, so the argument list is only visited if the type lists
                // match.
                case 3: {
                    var self = (E.Application)@this;
                    var other = (E.Application)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item1, other.item1)) {
                        return (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<FSharpType>>(self.item2, other.item2)) && (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<FSharpExpr>>(self.item3, other.item3));
                    } else { return false; }
                }
                // The value, then the body.
                case 4: {
                    var self = (E.Lambda)@this;
                    var other = (E.Lambda)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpMemberOrFunctionOrValue>(self.item1, other.item1)) {
                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item2, other.item2);
                    } else { return false; }
                }
                // item1 is compared as a list of FSharpGenericParameter before the body.
                case 5: {
                    var self = (E.TypeLambda)@this;
                    var other = (E.TypeLambda)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<FSharpGenericParameter>>(self.item1, other.item1)) {
                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item2, other.item2);
                    } else { return false; }
                }
                // A single nested FSharpExpr comparison.
                case 6: {
                    var self = (E.Quote)@this;
                    var other = (E.Quote)obj;
                    return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item, other.item);
                }
                // The condition first; then both branches are joined with &&.
                case 7: {
                    var self = (E.IfThenElse)@this;
                    var other = (E.IfThenElse)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item1, other.item1)) {
                        return (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item2, other.item2)) && (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item3, other.item3));
                    } else { return false; }
                }
                // item2 is compared as a whole list of (FSharpMemberOrFunctionOrValue list,
                // FSharpExpr) tuples.
                case 8: {
                    var self = (E.DecisionTree)@this;
                    var other = (E.DecisionTree)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item1, other.item1)) {
                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<Tuple<FSharpList<FSharpMemberOrFunctionOrValue>, FSharpExpr>>>(self.item2, other.item2);
                    } else { return false; }
                }
                // The int first, then the FSharpExpr list.
                case 9: {
                    var self = (E.DecisionTreeSuccess)@this;
                    var other = (E.DecisionTreeSuccess)obj;
                    if (self.item1 == other.item1) {
                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<FSharpExpr>>(self.item2, other.item2);
                    } else { return false; }
                }
                // Six checks in item order; the two FSharpType lists and the two FSharpExpr lists
                // are each compared whole.
                case 10: {
                    var self = (E.Call)@this;
                    var other = (E.Call)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<FSharpExpr>>(self.item1, other.item1)) {
                        if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpMemberOrFunctionOrValue>(self.item2, other.item2)) {
                            if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<FSharpType>>(self.item3, other.item3)) {
                                if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<FSharpType>>(self.item4, other.item4)) {
                                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<FSharpExpr>>(self.item5, other.item5)) {
                                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<FSharpExpr>>(self.item6, other.item6);
                                    } else { return false; }
                                } else { return false; }
                            } else { return false; }
                        } else { return false; }
                    } else { return false; }
                }
                // The member, then the FSharpType list && the FSharpExpr list.
                case 11: {
                    var self = (E.NewObject)@this;
                    var other = (E.NewObject)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpMemberOrFunctionOrValue>(self.item1, other.item1)) {
                        return (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<FSharpType>>(self.item2, other.item2)) && (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<FSharpExpr>>(self.item3, other.item3));
                    } else { return false; }
                }
                // The whole list of (value, FSharpExpr, DebugPointAtBinding) triples is compared
                // at once before the body.
                case 12: {
                    var self = (E.LetRec)@this;
                    var other = (E.LetRec)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<Tuple<FSharpMemberOrFunctionOrValue, FSharpExpr, DebugPointAtBinding>>>(self.item1, other.item1)) {
                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item2, other.item2);
                    } else { return false; }
                }
                // The binding tuple is compared as one Tuple value here, instead of part by part
                // as in ExprEquals.
                case 13: {
                    var self = (E.Let)@this;
                    var other = (E.Let)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Tuple<FSharpMemberOrFunctionOrValue, FSharpExpr, DebugPointAtBinding>>(self.item1, other.item1)) {
                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item2, other.item2);
                    } else { return false; }
                }
                // The FSharpType, then the FSharpExpr list.
                case 14: {
                    var self = (E.NewRecord)@this;
                    var other = (E.NewRecord)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpType>(self.item1, other.item1)) {
                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<FSharpExpr>>(self.item2, other.item2);
                    } else { return false; }
                }
                // Type, expression, the FSharpObjectExprOverride list, then the list of
                // (FSharpType, override list) pairs.
                case 15: {
                    var self = (E.ObjectExpr)@this;
                    var other = (E.ObjectExpr)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpType>(self.item1, other.item1)) {
                        if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item2, other.item2)) {
                            if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<FSharpObjectExprOverride>>(self.item3, other.item3)) {
                                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<Tuple<FSharpType, FSharpList<FSharpObjectExprOverride>>>>(self.item4, other.item4);
                            } else { return false; }
                        } else { return false; }
                    } else { return false; }
                }
                // The optional expression, the type, then the FSharpField.
                case 16: {
                    var self = (E.FSharpFieldGet)@this;
                    var other = (E.FSharpFieldGet)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<FSharpExpr>>(self.item1, other.item1)) {
                        if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpType>(self.item2, other.item2)) {
                            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpField>(self.item3, other.item3);
                        } else { return false; }
                    } else { return false; }
                }
                // The FSharpFieldGet checks plus the FSharpExpr item4.
                case 17: {
                    var self = (E.FSharpFieldSet)@this;
                    var other = (E.FSharpFieldSet)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<FSharpExpr>>(self.item1, other.item1)) {
                        if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpType>(self.item2, other.item2)) {
                            if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpField>(self.item3, other.item3)) {
                                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item4, other.item4);
                            } else { return false; }
                        } else { return false; }
                    } else { return false; }
                }
                // Type, union case, then the expression list.
                case 18: {
                    var self = (E.NewUnionCase)@this;
                    var other = (E.NewUnionCase)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpType>(self.item1, other.item1)) {
                        if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpUnionCase>(self.item2, other.item2)) {
                            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<FSharpExpr>>(self.item3, other.item3);
                        } else { return false; }
                    } else { return false; }
                }
                // The FSharpType, then the expression list.
                case 19: {
                    var self = (E.NewAnonRecord)@this;
                    var other = (E.NewAnonRecord)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpType>(self.item1, other.item1)) {
                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<FSharpExpr>>(self.item2, other.item2);
                    } else { return false; }
                }
                // Expression and type with ER equality, then the int with ==.
                case 20: {
                    var self = (E.AnonRecordGet)@this;
                    var other = (E.AnonRecordGet)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item1, other.item1)) {
                        if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpType>(self.item2, other.item2)) {
                            return self.item3 == other.item3;
                        } else { return false; }
                    } else { return false; }
                }
                // Four checks ending with the FSharpField.
                case 21: {
                    var self = (E.UnionCaseGet)@this;
                    var other = (E.UnionCaseGet)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item1, other.item1)) {
                        if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpType>(self.item2, other.item2)) {
                            if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpUnionCase>(self.item3, other.item3)) {
                                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpField>(self.item4, other.item4);
                            } else { return false; }
                        } else { return false; }
                    } else { return false; }
                }
                // Five checks, the last being the FSharpExpr item5.
                case 22: {
                    var self = (E.UnionCaseSet)@this;
                    var other = (E.UnionCaseSet)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item1, other.item1)) {
                        if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpType>(self.item2, other.item2)) {
                            if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpUnionCase>(self.item3, other.item3)) {
                                if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpField>(self.item4, other.item4)) {
                                    return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item5, other.item5);
                                } else { return false; }
                            } else { return false; }
                        } else { return false; }
                    } else { return false; }
                }
                // Expression, then type.
                case 23: {
                    var self = (E.UnionCaseTag)@this;
                    var other = (E.UnionCaseTag)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item1, other.item1)) {
                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpType>(self.item2, other.item2);
                    } else { return false; }
                }
                // Expression, type, then union case.
                case 24: {
                    var self = (E.UnionCaseTest)@this;
                    var other = (E.UnionCaseTest)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item1, other.item1)) {
                        if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpType>(self.item2, other.item2)) {
                            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpUnionCase>(self.item3, other.item3);
                        } else { return false; }
                    } else { return false; }
                }
                // Lists and flags go through ER equality, and the name through the static ordinal
                // string.Equals.
                case 25: {
                    var self = (E.TraitCall)@this;
                    var other = (E.TraitCall)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<FSharpType>>(self.item1, other.item1)) {
                        if (string.Equals(self.item2, other.item2)) {
                            if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<SynMemberFlags>(self.item3, other.item3)) {
                                if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<FSharpType>>(self.item4, other.item4)) {
                                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<FSharpType>>(self.item5, other.item5)) {
                                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<FSharpExpr>>(self.item6, other.item6);
                                    } else { return false; }
                                } else { return false; }
                            } else { return false; }
                        } else { return false; }
                    } else { return false; }
                }
                // The FSharpType, then the expression list.
                case 26: {
                    var self = (E.NewTuple)@this;
                    var other = (E.NewTuple)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpType>(self.item1, other.item1)) {
                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<FSharpExpr>>(self.item2, other.item2);
                    } else { return false; }
                }
                // Type, the int index with ==, then the expression.
                case 27: {
                    var self = (E.TupleGet)@this;
                    var other = (E.TupleGet)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpType>(self.item1, other.item1)) {
                        if (self.item2 == other.item2) {
                            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item3, other.item3);
                        } else { return false; }
                    } else { return false; }
                }
                // The FSharpType, then the FSharpExpr.
                case 28: {
                    var self = (E.Coerce)@this;
                    var other = (E.Coerce)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpType>(self.item1, other.item1)) {
                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item2, other.item2);
                    } else { return false; }
                }
                // The element type, then the element list.
                case 29: {
                    var self = (E.NewArray)@this;
                    var other = (E.NewArray)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpType>(self.item1, other.item1)) {
                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<FSharpExpr>>(self.item2, other.item2);
                    } else { return false; }
                }
                // The FSharpType, then the FSharpExpr.
                case 30: {
                    var self = (E.TypeTest)@this;
                    var other = (E.TypeTest)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpType>(self.item1, other.item1)) {
                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item2, other.item2);
                    } else { return false; }
                }
                // Two FSharpExpr fields in item order.
                case 31: {
                    var self = (E.AddressSet)@this;
                    var other = (E.AddressSet)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item1, other.item1)) {
                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item2, other.item2);
                    } else { return false; }
                }
                // The value, then the FSharpExpr.
                case 32: {
                    var self = (E.ValueSet)@this;
                    var other = (E.ValueSet)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpMemberOrFunctionOrValue>(self.item1, other.item1)) {
                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item2, other.item2);
                    } else { return false; }
                }
                // A single FSharpType under ER equality.
                case 34: {
                    var self = (E.DefaultValue)@this;
                    var other = (E.DefaultValue)obj;
                    return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpType>(self.item, other.item);
                }
                // ER equality on the boxed object makes two NaN constants equal here, even when
                // ExprEquals with a PER comparer would report them unequal.
                case 35: {
                    var self = (E.Const)@this;
                    var other = (E.Const)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<object>(self.item1, other.item1)) {
                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpType>(self.item2, other.item2);
                    } else { return false; }
                }
                // A single FSharpExpr.
                case 36: {
                    var self = (E.AddressOf)@this;
                    var other = (E.AddressOf)obj;
                    return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item, other.item);
                }
                // The first expression, then the second.
                case 37: {
                    var self = (E.Sequential)@this;
                    var other = (E.Sequential)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item1, other.item1)) {
                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item2, other.item2);
                    } else { return false; }
                }
                // The DebugPointAtFor and DebugPointAtInOrTo comparisons come after the three
                // expressions and the bool.
                case 38: {
                    var self = (E.IntegerForLoop)@this;
                    var other = (E.IntegerForLoop)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item1, other.item1)) {
                        if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item2, other.item2)) {
                            if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item3, other.item3)) {
                                if (self.item4 == other.item4) {
                                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<DebugPointAtFor>(self.item5, other.item5)) {
                                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<DebugPointAtInOrTo>(self.item6, other.item6);
                                    } else { return false; }
                                } else { return false; }
                            } else { return false; }
                        } else { return false; }
                    } else { return false; }
                }
                // Two expressions, then the DebugPointAtWhile.
                case 39: {
                    var self = (E.WhileLoop)@this;
                    var other = (E.WhileLoop)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item1, other.item1)) {
                        if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item2, other.item2)) {
                            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<DebugPointAtWhile>(self.item3, other.item3);
                        } else { return false; }
                    } else { return false; }
                }
                // Two expressions, then DebugPointAtTry and DebugPointAtFinally.
                case 40: {
                    var self = (E.TryFinally)@this;
                    var other = (E.TryFinally)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item1, other.item1)) {
                        if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item2, other.item2)) {
                            if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<DebugPointAtTry>(self.item3, other.item3)) {
                                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<DebugPointAtFinally>(self.item4, other.item4);
                            } else { return false; }
                        } else { return false; }
                    } else { return false; }
                }
                // Seven checks ending with DebugPointAtTry and DebugPointAtWith.
                case 41: {
                    var self = (E.TryWith)@this;
                    var other = (E.TryWith)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item1, other.item1)) {
                        if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpMemberOrFunctionOrValue>(self.item2, other.item2)) {
                            if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item3, other.item3)) {
                                if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpMemberOrFunctionOrValue>(self.item4, other.item4)) {
                                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item5, other.item5)) {
                                        if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<DebugPointAtTry>(self.item6, other.item6)) {
                                            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<DebugPointAtWith>(self.item7, other.item7);
                                        } else { return false; }
                                    } else { return false; }
                                } else { return false; }
                            } else { return false; }
                        } else { return false; }
                    } else { return false; }
                }
                // The FSharpType, then the FSharpExpr.
                case 42: {
                    var self = (E.NewDelegate)@this;
                    var other = (E.NewDelegate)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpType>(self.item1, other.item1)) {
                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item2, other.item2);
                    } else { return false; }
                }
                // The optional expression, the type, then the ordinal string check.
                case 43: {
                    var self = (E.ILFieldGet)@this;
                    var other = (E.ILFieldGet)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<FSharpExpr>>(self.item1, other.item1)) {
                        if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpType>(self.item2, other.item2)) {
                            return string.Equals(self.item3, other.item3);
                        } else { return false; }
                    } else { return false; }
                }
                // The ILFieldGet checks plus the FSharpExpr item4.
                case 44: {
                    var self = (E.ILFieldSet)@this;
                    var other = (E.ILFieldSet)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<FSharpExpr>>(self.item1, other.item1)) {
                        if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpType>(self.item2, other.item2)) {
                            if (string.Equals(self.item3, other.item3)) {
                                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item4, other.item4);
                            } else { return false; }
                        } else { return false; }
                    } else { return false; }
                }
                // The string first, then the FSharpType list and the FSharpExpr list.
                case 45: {
                    var self = (E.ILAsm)@this;
                    var other = (E.ILAsm)obj;
                    if (string.Equals(self.item1, other.item1)) {
                        if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<FSharpType>>(self.item2, other.item2)) {
                            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<FSharpExpr>>(self.item3, other.item3);
                        } else { return false; }
                    } else { return false; }
                }
                // A plain int comparison.
                case 46: {
                    var self = (E.WitnessArg)@this;
                    var other = (E.WitnessArg)obj;
                    return self.item == other.item;
                }
                // The DebugPointAtLeafExpr, then the FSharpExpr.
                case 47: {
                    var self = (E.DebugPoint)@this;
                    var other = (E.DebugPoint)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<DebugPointAtLeafExpr>(self.item1, other.item1)) {
                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpExpr>(self.item2, other.item2);
                    } else { return false; }
                }
                // A tag without a case, such as 33, is reported equal, as in ExprEquals.
                default: { return true; }
            }
        }

        /// <summary>
        /// Hashes a declaration by its kind, found with type tests, and its fields. The seed
        /// numbers are Entity 0, MemberOrFunctionOrValue 1 and InitAction 2, the same numbering
        /// ImplFileDeclEquals computes for its tag check.
        /// </summary>
        internal static int HashImplFileDecl(IEqualityComparer comp, FSharpImplementationFileDeclaration @this, Unit unitVar) {
            int hash = 0;
            var decl = @this;
            // For the member kind: body, then the curried argument lists, then the value, each
            // folded with CombineHash from a start of 1.
            if (decl is FSharpImplementationFileDeclaration.MemberOrFunctionOrValue) {
                var member = (FSharpImplementationFileDeclaration.MemberOrFunctionOrValue)@this;
                hash = 1;
                hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, member._body));
                hash = CombineHash(hash, member._curriedArgs.GetHashCode(comp));
                hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpMemberOrFunctionOrValue>(comp, member._value));
                return hash;
            }
            else if (decl is FSharpImplementationFileDeclaration.InitAction) {
                // With action hash h the result is HashSeed + h + 128, since 2 << 6 is 128 and 2
                // >> 2 is 0.
                var init = (FSharpImplementationFileDeclaration.InitAction)@this;
                hash = 2;
                hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpExpr>(comp, init._action));
                return hash;
            }
            else {
                // Anything that is neither a member nor an init action is cast to Entity; a value
                // of any other runtime class would throw InvalidCastException here.
                var entity = (FSharpImplementationFileDeclaration.Entity)@this;
                hash = 0;
                // The nested declarations list contributes through its own structural
                // GetHashCode(comp), and then the FSharpEntity is folded in.
                hash = CombineHash(hash, entity._declarations.GetHashCode(comp));
                hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpEntity>(comp, entity._entity));
                return hash;
            }
        }

        /// <summary>
        /// Unlike the E methods, it works out a tag for both sides and returns false when they
        /// differ. Its casts therefore only run when both declarations are the same kind, and each
        /// branch compares the same fields that HashImplFileDecl hashes.
        /// </summary>
        internal static bool ImplFileDeclEquals(FSharpImplementationFileDeclaration @this, FSharpImplementationFileDeclaration obj, IEqualityComparer comp, Unit unitVar) {
            var thisDecl = @this;
            // The type tests give InitAction 2, MemberOrFunctionOrValue 1 and anything else 0,
            // matching the seeds in HashImplFileDecl.
            var thisTag = (thisDecl is FSharpImplementationFileDeclaration.InitAction) ? 2 :
(thisDecl is FSharpImplementationFileDeclaration.MemberOrFunctionOrValue) ? 1 :
0;
            var otherDecl = obj;
            var otherTag = (otherDecl is FSharpImplementationFileDeclaration.InitAction) ? 2 :
(otherDecl is FSharpImplementationFileDeclaration.MemberOrFunctionOrValue) ? 1 :
0;
            if (thisTag == otherTag) {
                var decl = @this;
                if (decl is FSharpImplementationFileDeclaration.MemberOrFunctionOrValue) {
                    var self = (FSharpImplementationFileDeclaration.MemberOrFunctionOrValue)@this;
                    var other = (FSharpImplementationFileDeclaration.MemberOrFunctionOrValue)obj;
                    // The value first, then the curried argument lists structurally, then the
                    // body; any mismatch returns false.
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpMemberOrFunctionOrValue>(comp, self._value, other._value)) {
                        if (((IStructuralEquatable)self._curriedArgs).Equals(other._curriedArgs, comp)) {
                            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self._body, other._body);
                        } else { return false; }
                    } else { return false; }
                }
                else if (decl is FSharpImplementationFileDeclaration.InitAction) {
                    var self = (FSharpImplementationFileDeclaration.InitAction)@this;
                    var other = (FSharpImplementationFileDeclaration.InitAction)obj;
                    // Init actions are equal exactly when their action expressions are equal under
                    // comp.
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpExpr>(comp, self._action, other._action);
                }
                else {
                    var self = (FSharpImplementationFileDeclaration.Entity)@this;
                    var other = (FSharpImplementationFileDeclaration.Entity)obj;
                    // The FSharpEntity must match before the nested declaration lists are compared
                    // structurally.
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpEntity>(comp, self._entity, other._entity)) {
                        return ((IStructuralEquatable)self._declarations).Equals(other._declarations, comp);
                    }
                    else { return false; }
                }
            } else { return false; }
        }

        /// <summary>
        /// A function object that takes the (FSharpMemberOrFunctionOrValue, FSharpExpr,
        /// DebugPointAtBinding) triple, the element type of the LetRec binding list in
        /// ExprEquivalent, and returns only its FSharpExpr.
        /// </summary>
        [global::System.Serializable]
        internal sealed class BindingExprSelector : FSharpFunc<Tuple<FSharpMemberOrFunctionOrValue, FSharpExpr, DebugPointAtBinding>, FSharpExpr> {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal BindingExprSelector() {
            }

            /// <summary>
            /// Returns Item2 of the tuple unchanged; the result never depends on Item1 or Item3.
            /// </summary>
            public override FSharpExpr Invoke(Tuple<FSharpMemberOrFunctionOrValue, FSharpExpr, DebugPointAtBinding> tupledArg) {
                var matchValue = tupledArg.Item1;
                var body = tupledArg.Item2;
                var spBind = tupledArg.Item3;
                return body;
            }

            /// <summary>
            /// The class has no fields, so one shared instance serves every caller.
            /// </summary>
            internal static readonly ExprComparers.BindingExprSelector Instance = new ExprComparers.BindingExprSelector();
        }

        /// <summary>
        /// A function object that converts each Val it receives with FSharpExprConvert.ConvVal,
        /// using the SymbolEnv captured at construction.
        /// </summary>
        [global::System.Serializable]
        internal sealed class ValToMemberConverter : FSharpFunc<Val, FSharpMemberOrFunctionOrValue> {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public SymbolEnv cenv;

            [global::System.Diagnostics.DebuggerNonUserCode]
            internal ValToMemberConverter(SymbolEnv cenv) {
                // Stores the environment reference that every later Invoke passes to ConvVal.
                this.cenv = cenv;
            }

            public override FSharpMemberOrFunctionOrValue Invoke(Val v) {
                // Passes the captured cenv and v to FSharpExprConvert.ConvVal and returns its
                // FSharpMemberOrFunctionOrValue.
                return FSharpExprConvert.ConvVal(cenv, v);
            }
        }

        /// <summary>
        /// A function object that maps a list of Val to a list of FSharpMemberOrFunctionOrValue
        /// with the function stored in Mapper. Its constructor takes the same function type that
        /// ValToMemberConverter implements.
        /// </summary>
        [global::System.Serializable]
        internal sealed class ValListMapper : FSharpFunc<FSharpList<Val>, FSharpList<FSharpMemberOrFunctionOrValue>> {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<Val, FSharpMemberOrFunctionOrValue> Mapper;

            [global::System.Diagnostics.DebuggerNonUserCode]
            internal ValListMapper(FSharpFunc<Val, FSharpMemberOrFunctionOrValue> f) {
                // Stores the per-element function that Invoke applies.
                this.Mapper = f;
            }

            public override FSharpList<FSharpMemberOrFunctionOrValue> Invoke(FSharpList<Val> list) {
                // ListModule.Map calls Mapper once per element in list order and returns a new
                // list of the same length. An empty list gives an empty list without Mapper being
                // called.
                return ListModule.Map<Val, FSharpMemberOrFunctionOrValue>(Mapper, list);
            }
        }
    }
}
