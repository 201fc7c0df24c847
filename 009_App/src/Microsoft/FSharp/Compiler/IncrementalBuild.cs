/*
 * Defines the five cases of the VectorExpr union as nested subclasses of an abstract base, which
 * records the case of each instance in a readonly integer tag. Each case stores an Id and a string
 * in its first two positions. The remaining parts differ by case: a Type for VectorInput, and for
 * the other four a nested ScalarExpr or VectorExpr plus a function, so instances link into
 * expression trees. For each case, the debugger shows a debug-view class in place of the object,
 * reading the case's hidden fields through public properties. All fields are readonly and are set
 * only by the constructors.
 */
using System;
using System.Diagnostics;
using static Microsoft.FSharp.Compiler.AbstractIL.Internal.Library;
using Microsoft.FSharp.Core;

namespace Microsoft.FSharp.Compiler
{
	internal static partial class IncrementalBuild
	{
		internal abstract partial class VectorExpr
		{
			/// <summary>
			/// The union case number: 0 VectorInput, 1 VectorScanLeft, 2 VectorMap, 3 VectorStamp,
			/// 4 VectorMultiplex, as each case passes it to the constructor below.
			/// </summary>
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			internal readonly int _tag;

			/// <summary>
			/// Each of the five cases passes its own distinct constant here, so code reading Tag
			/// can tell which subclass an instance is without type tests.
			/// </summary>
			[DebuggerNonUserCode]
			internal VectorExpr(int _tag)
			{
				// Assigned once and never changed, so Tag stays valid for the object's lifetime;
				// nothing checks that the value falls in the range 0 to 4.
				this._tag = _tag;
			}

			/// <summary>
			/// Code can switch on this value; for example, a Tag of 2 means the object is a
			/// VectorMap and can be cast to that type to read its four items.
			/// </summary>
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			[DebuggerNonUserCode]
			internal int Tag
			{
				[DebuggerNonUserCode]
				get
				{
					return this._tag;
				}
			}

			[global::System.Serializable]
			[global::System.Runtime.CompilerServices.SpecialName]
			[global::System.Diagnostics.DebuggerTypeProxy(typeof(IncrementalBuild.VectorExpr.VectorInputDebugView))]
			internal partial class VectorInput : VectorExpr
			{
				/// <summary>
				/// The item fields are hidden from the debugger, which shows the ItemN properties
				/// or the debug view instead. The constructors store their arguments without null
				/// checks, so a null passed in comes back unchanged from the getter.
				/// </summary>
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				internal readonly IncrementalBuild.Id item1;
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				internal readonly string item2;
				/// <summary>
				/// Unlike the other cases, VectorInput holds a Type rather than a nested expression
				/// or function, so no further expression is reached through it.
				/// </summary>
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				internal readonly Type item3;

				/// <summary>
				/// Base argument 0 is this case's tag, the first number in its CompilationMapping
				/// attributes.
				/// </summary>
				[DebuggerNonUserCode]
				internal VectorInput(IncrementalBuild.Id item1, string item2, Type item3) : base(0)
				{
					this.item1 = item1;
					this.item2 = item2;
					this.item3 = item3;
				}

				/// <summary>
				/// The attribute's last two numbers are the case tag and the field position: (0, 0)
				/// marks Item1 as the first field of case 0, and Item3 below carries (0, 2).
				/// </summary>
				[CompilationMapping(SourceConstructFlags.Field, 0, 0)]
				[DebuggerNonUserCode]
				internal IncrementalBuild.Id Item1
				{
					[DebuggerNonUserCode]
					get
					{
						return this.item1;
					}
				}

				[CompilationMapping(SourceConstructFlags.Field, 0, 1)]
				[DebuggerNonUserCode]
				internal string Item2
				{
					[DebuggerNonUserCode]
					get
					{
						return this.item2;
					}
				}

				[DebuggerNonUserCode]
				[CompilationMapping(SourceConstructFlags.Field, 0, 2)]
				internal Type Item3
				{
					[DebuggerNonUserCode]
					get
					{
						return this.item3;
					}
				}
			}

			/// <summary>
			/// The debugger shows a VectorScanLeft as the string returned by __DebugDisplay, with
			/// nq dropping the surrounding quotes, and builds its expanded view from
			/// VectorScanLeftDebugView.
			/// </summary>
			[global::System.Serializable]
			[global::System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
			[global::System.Runtime.CompilerServices.SpecialName]
			[global::System.Diagnostics.DebuggerTypeProxy(typeof(IncrementalBuild.VectorExpr.VectorScanLeftDebugView))]
			internal class VectorScanLeft : VectorExpr
			{
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				internal readonly IncrementalBuild.Id item1;
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				internal readonly string item2;
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				internal readonly IncrementalBuild.ScalarExpr item3;
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				internal readonly IncrementalBuild.VectorExpr item4;
				/// <summary>
				/// A curried function of two objects: applied to one object, it gives a second
				/// FSharpFunc, which applied to another object yields an Eventually&lt;object&gt;
				/// rather than a plain object.
				/// </summary>
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				internal readonly FSharpFunc<object, FSharpFunc<object, Eventually<object>>> item5;

				/// <summary>
				/// Passes tag 1 to the base; the argument order matches Item1 through Item5 and the
				/// CompilationMapping positions 0 through 4.
				/// </summary>
				[DebuggerNonUserCode]
				internal VectorScanLeft(IncrementalBuild.Id item1, string item2, IncrementalBuild.ScalarExpr item3, IncrementalBuild.VectorExpr item4, FSharpFunc<object, FSharpFunc<object, Eventually<object>>> item5) : base(1)
				{
					this.item1 = item1;
					this.item2 = item2;
					this.item3 = item3;
					this.item4 = item4;
					this.item5 = item5;
				}

				[CompilationMapping(SourceConstructFlags.Field, 1, 0)]
				[DebuggerNonUserCode]
				internal IncrementalBuild.Id Item1
				{
					[DebuggerNonUserCode]
					get
					{
						return this.item1;
					}
				}

				[CompilationMapping(SourceConstructFlags.Field, 1, 1)]
				[DebuggerNonUserCode]
				internal string Item2
				{
					[DebuggerNonUserCode]
					get
					{
						return this.item2;
					}
				}

				[CompilationMapping(SourceConstructFlags.Field, 1, 2)]
				[DebuggerNonUserCode]
				internal IncrementalBuild.ScalarExpr Item3
				{
					[DebuggerNonUserCode]
					get
					{
						return this.item3;
					}
				}

				[DebuggerNonUserCode]
				[CompilationMapping(SourceConstructFlags.Field, 1, 3)]
				internal IncrementalBuild.VectorExpr Item4
				{
					[DebuggerNonUserCode]
					get
					{
						return this.item4;
					}
				}

				/// <summary>
				/// The pair (1, 4) reads as case 1, field 4, which is the fifth and last item of
				/// VectorScanLeft.
				/// </summary>
				[DebuggerNonUserCode]
				[CompilationMapping(SourceConstructFlags.Field, 1, 4)]
				internal FSharpFunc<object, FSharpFunc<object, Eventually<object>>> Item5
				{
					[DebuggerNonUserCode]
					get
					{
						return this.item5;
					}
				}
			}

			/// <summary>
			/// Same debugger display scheme as VectorScanLeft, with the expanded view taken from
			/// VectorMapDebugView.
			/// </summary>
			[global::System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
			[global::System.Serializable]
			[global::System.Runtime.CompilerServices.SpecialName]
			[global::System.Diagnostics.DebuggerTypeProxy(typeof(IncrementalBuild.VectorExpr.VectorMapDebugView))]
			internal class VectorMap : VectorExpr
			{
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				internal readonly IncrementalBuild.Id item1;
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				internal readonly string item2;
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				internal readonly IncrementalBuild.VectorExpr item3;
				/// <summary>
				/// A one-argument function from object to object, with no Eventually wrapper,
				/// unlike the function held by VectorScanLeft.
				/// </summary>
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				internal readonly FSharpFunc<object, object> item4;

				/// <summary>
				/// Passes tag 2; the VectorExpr in item3 is this case's single nested expression.
				/// </summary>
				[DebuggerNonUserCode]
				internal VectorMap(IncrementalBuild.Id item1, string item2, IncrementalBuild.VectorExpr item3, FSharpFunc<object, object> item4) : base(2)
				{
					this.item1 = item1;
					this.item2 = item2;
					this.item3 = item3;
					this.item4 = item4;
				}

				[DebuggerNonUserCode]
				[CompilationMapping(SourceConstructFlags.Field, 2, 0)]
				internal IncrementalBuild.Id Item1
				{
					[DebuggerNonUserCode]
					get
					{
						return this.item1;
					}
				}

				[CompilationMapping(SourceConstructFlags.Field, 2, 1)]
				[DebuggerNonUserCode]
				internal string Item2
				{
					[DebuggerNonUserCode]
					get
					{
						return this.item2;
					}
				}

				[CompilationMapping(SourceConstructFlags.Field, 2, 2)]
				[DebuggerNonUserCode]
				internal IncrementalBuild.VectorExpr Item3
				{
					[DebuggerNonUserCode]
					get
					{
						return this.item3;
					}
				}

				[CompilationMapping(SourceConstructFlags.Field, 2, 3)]
				[DebuggerNonUserCode]
				internal FSharpFunc<object, object> Item4
				{
					[DebuggerNonUserCode]
					get
					{
						return this.item4;
					}
				}
			}

			/// <summary>
			/// Same debugger display scheme, with the expanded view taken from
			/// VectorStampDebugView.
			/// </summary>
			[global::System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
			[global::System.Serializable]
			[global::System.Runtime.CompilerServices.SpecialName]
			[global::System.Diagnostics.DebuggerTypeProxy(typeof(IncrementalBuild.VectorExpr.VectorStampDebugView))]
			internal class VectorStamp : VectorExpr
			{
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				internal readonly IncrementalBuild.Id item1;
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				internal readonly string item2;
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				internal readonly IncrementalBuild.VectorExpr item3;
				/// <summary>
				/// A function that maps an object to a DateTime value; this is the only case whose
				/// function returns a DateTime.
				/// </summary>
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				internal readonly FSharpFunc<object, DateTime> item4;

				/// <summary>
				/// Passes tag 3; as in VectorMap, the nested VectorExpr sits in the third position
				/// and the function in the fourth.
				/// </summary>
				[DebuggerNonUserCode]
				internal VectorStamp(IncrementalBuild.Id item1, string item2, IncrementalBuild.VectorExpr item3, FSharpFunc<object, DateTime> item4) : base(3)
				{
					this.item1 = item1;
					this.item2 = item2;
					this.item3 = item3;
					this.item4 = item4;
				}

				[CompilationMapping(SourceConstructFlags.Field, 3, 0)]
				[DebuggerNonUserCode]
				internal IncrementalBuild.Id Item1
				{
					[DebuggerNonUserCode]
					get
					{
						return this.item1;
					}
				}

				[CompilationMapping(SourceConstructFlags.Field, 3, 1)]
				[DebuggerNonUserCode]
				internal string Item2
				{
					[DebuggerNonUserCode]
					get
					{
						return this.item2;
					}
				}

				[DebuggerNonUserCode]
				[CompilationMapping(SourceConstructFlags.Field, 3, 2)]
				internal IncrementalBuild.VectorExpr Item3
				{
					[DebuggerNonUserCode]
					get
					{
						return this.item3;
					}
				}

				/// <summary>
				/// The pair (3, 3) is case 3, field position 3, which is the DateTime function.
				/// </summary>
				[CompilationMapping(SourceConstructFlags.Field, 3, 3)]
				[DebuggerNonUserCode]
				internal FSharpFunc<object, DateTime> Item4
				{
					[DebuggerNonUserCode]
					get
					{
						return this.item4;
					}
				}
			}

			/// <summary>
			/// Same debugger display scheme, with the expanded view taken from
			/// VectorMultiplexDebugView.
			/// </summary>
			[global::System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
			[global::System.Runtime.CompilerServices.SpecialName]
			[global::System.Diagnostics.DebuggerTypeProxy(typeof(IncrementalBuild.VectorExpr.VectorMultiplexDebugView))]
			[global::System.Serializable]
			internal class VectorMultiplex : VectorExpr
			{
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				internal readonly IncrementalBuild.Id item1;
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				internal readonly string item2;
				/// <summary>
				/// Holds a ScalarExpr rather than a VectorExpr, so from this case the tree
				/// continues only through the scalar side.
				/// </summary>
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				internal readonly IncrementalBuild.ScalarExpr item3;
				/// <summary>
				/// A function from one object to an object array, the only case whose function
				/// returns an array.
				/// </summary>
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				internal readonly FSharpFunc<object, object[]> item4;

				/// <summary>
				/// Passes tag 4, the highest tag used by the five cases.
				/// </summary>
				[DebuggerNonUserCode]
				internal VectorMultiplex(IncrementalBuild.Id item1, string item2, IncrementalBuild.ScalarExpr item3, FSharpFunc<object, object[]> item4) : base(4)
				{
					this.item1 = item1;
					this.item2 = item2;
					this.item3 = item3;
					this.item4 = item4;
				}

				[DebuggerNonUserCode]
				[CompilationMapping(SourceConstructFlags.Field, 4, 0)]
				internal IncrementalBuild.Id Item1
				{
					[DebuggerNonUserCode]
					get
					{
						return this.item1;
					}
				}

				[DebuggerNonUserCode]
				[CompilationMapping(SourceConstructFlags.Field, 4, 1)]
				internal string Item2
				{
					[DebuggerNonUserCode]
					get
					{
						return this.item2;
					}
				}

				[DebuggerNonUserCode]
				[CompilationMapping(SourceConstructFlags.Field, 4, 2)]
				internal IncrementalBuild.ScalarExpr Item3
				{
					[DebuggerNonUserCode]
					get
					{
						return this.item3;
					}
				}

				[CompilationMapping(SourceConstructFlags.Field, 4, 3)]
				[DebuggerNonUserCode]
				internal FSharpFunc<object, object[]> Item4
				{
					[DebuggerNonUserCode]
					get
					{
						return this.item4;
					}
				}
			}

			/// <summary>
			/// Named in VectorInput's DebuggerTypeProxy attribute. The debugger constructs this
			/// view with the inspected object and lists its public properties in place of the
			/// hidden fields.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal class VectorInputDebugView
			{
				/// <summary>
				/// The view reads the case's internal fields directly rather than through its Item
				/// properties; both return the same stored values.
				/// </summary>
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				internal IncrementalBuild.VectorExpr.VectorInput _obj;

				[DebuggerNonUserCode]
				public VectorInputDebugView(IncrementalBuild.VectorExpr.VectorInput obj)
				{
					this._obj = obj;
				}

				/// <summary>
				/// Carries the same (0, 0) mapping as VectorInput.Item1, so each view property
				/// lines up with the case field it mirrors.
				/// </summary>
				[CompilationMapping(SourceConstructFlags.Field, 0, 0)]
				[DebuggerNonUserCode]
				public IncrementalBuild.Id Item1
				{
					[DebuggerNonUserCode]
					get
					{
						return this._obj.item1;
					}
				}

				[DebuggerNonUserCode]
				[CompilationMapping(SourceConstructFlags.Field, 0, 1)]
				public string Item2
				{
					[DebuggerNonUserCode]
					get
					{
						return this._obj.item2;
					}
				}

				[DebuggerNonUserCode]
				[CompilationMapping(SourceConstructFlags.Field, 0, 2)]
				public Type Item3
				{
					[DebuggerNonUserCode]
					get
					{
						return this._obj.item3;
					}
				}
			}

			/// <summary>
			/// Exposes all five VectorScanLeft items, using the same tag 1 positions as the case
			/// itself.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal class VectorScanLeftDebugView
			{
				/// <summary>
				/// Holds the VectorScanLeft passed in by the debugger; each getter below reads one
				/// of its fields.
				/// </summary>
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				internal IncrementalBuild.VectorExpr.VectorScanLeft _obj;

				[DebuggerNonUserCode]
				public VectorScanLeftDebugView(IncrementalBuild.VectorExpr.VectorScanLeft obj)
				{
					this._obj = obj;
				}

				[CompilationMapping(SourceConstructFlags.Field, 1, 0)]
				[DebuggerNonUserCode]
				public IncrementalBuild.Id Item1
				{
					[DebuggerNonUserCode]
					get
					{
						return this._obj.item1;
					}
				}

				[CompilationMapping(SourceConstructFlags.Field, 1, 1)]
				[DebuggerNonUserCode]
				public string Item2
				{
					[DebuggerNonUserCode]
					get
					{
						return this._obj.item2;
					}
				}

				[DebuggerNonUserCode]
				[CompilationMapping(SourceConstructFlags.Field, 1, 2)]
				public IncrementalBuild.ScalarExpr Item3
				{
					[DebuggerNonUserCode]
					get
					{
						return this._obj.item3;
					}
				}

				[DebuggerNonUserCode]
				[CompilationMapping(SourceConstructFlags.Field, 1, 3)]
				public IncrementalBuild.VectorExpr Item4
				{
					[DebuggerNonUserCode]
					get
					{
						return this._obj.item4;
					}
				}

				/// <summary>
				/// Returns the stored curried function itself, without applying it.
				/// </summary>
				[CompilationMapping(SourceConstructFlags.Field, 1, 4)]
				[DebuggerNonUserCode]
				public FSharpFunc<object, FSharpFunc<object, Eventually<object>>> Item5
				{
					[DebuggerNonUserCode]
					get
					{
						return this._obj.item5;
					}
				}
			}

			/// <summary>
			/// Exposes the four VectorMap items under tag 2.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal class VectorMapDebugView
			{
				/// <summary>
				/// Holds the VectorMap passed in by the debugger; each getter below reads one of
				/// its fields.
				/// </summary>
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				internal IncrementalBuild.VectorExpr.VectorMap _obj;

				[DebuggerNonUserCode]
				public VectorMapDebugView(IncrementalBuild.VectorExpr.VectorMap obj)
				{
					this._obj = obj;
				}

				[CompilationMapping(SourceConstructFlags.Field, 2, 0)]
				[DebuggerNonUserCode]
				public IncrementalBuild.Id Item1
				{
					[DebuggerNonUserCode]
					get
					{
						return this._obj.item1;
					}
				}

				[DebuggerNonUserCode]
				[CompilationMapping(SourceConstructFlags.Field, 2, 1)]
				public string Item2
				{
					[DebuggerNonUserCode]
					get
					{
						return this._obj.item2;
					}
				}

				[CompilationMapping(SourceConstructFlags.Field, 2, 2)]
				[DebuggerNonUserCode]
				public IncrementalBuild.VectorExpr Item3
				{
					[DebuggerNonUserCode]
					get
					{
						return this._obj.item3;
					}
				}

				/// <summary>
				/// Returns the stored function itself, without applying it.
				/// </summary>
				[DebuggerNonUserCode]
				[CompilationMapping(SourceConstructFlags.Field, 2, 3)]
				public FSharpFunc<object, object> Item4
				{
					[DebuggerNonUserCode]
					get
					{
						return this._obj.item4;
					}
				}
			}

			/// <summary>
			/// Exposes the four VectorStamp items under tag 3.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal class VectorStampDebugView
			{
				/// <summary>
				/// Holds the VectorStamp passed in by the debugger; each getter below reads one of
				/// its fields.
				/// </summary>
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				internal IncrementalBuild.VectorExpr.VectorStamp _obj;

				[DebuggerNonUserCode]
				public VectorStampDebugView(IncrementalBuild.VectorExpr.VectorStamp obj)
				{
					this._obj = obj;
				}

				[DebuggerNonUserCode]
				[CompilationMapping(SourceConstructFlags.Field, 3, 0)]
				public IncrementalBuild.Id Item1
				{
					[DebuggerNonUserCode]
					get
					{
						return this._obj.item1;
					}
				}

				[CompilationMapping(SourceConstructFlags.Field, 3, 1)]
				[DebuggerNonUserCode]
				public string Item2
				{
					[DebuggerNonUserCode]
					get
					{
						return this._obj.item2;
					}
				}

				[DebuggerNonUserCode]
				[CompilationMapping(SourceConstructFlags.Field, 3, 2)]
				public IncrementalBuild.VectorExpr Item3
				{
					[DebuggerNonUserCode]
					get
					{
						return this._obj.item3;
					}
				}

				/// <summary>
				/// Returns the stored DateTime function itself, without applying it.
				/// </summary>
				[CompilationMapping(SourceConstructFlags.Field, 3, 3)]
				[DebuggerNonUserCode]
				public FSharpFunc<object, DateTime> Item4
				{
					[DebuggerNonUserCode]
					get
					{
						return this._obj.item4;
					}
				}
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			internal partial class VectorMultiplexDebugView
			{
				/// <summary>
				/// Holds the VectorMultiplex passed in by the debugger through the constructor
				/// below.
				/// </summary>
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				internal IncrementalBuild.VectorExpr.VectorMultiplex _obj;

				[DebuggerNonUserCode]
				public VectorMultiplexDebugView(IncrementalBuild.VectorExpr.VectorMultiplex obj)
				{
					this._obj = obj;
				}

				/// <summary>
				/// Mirrors VectorMultiplex.Item1 through the same (4, 0) position, returning the
				/// stored Id.
				/// </summary>
				[DebuggerNonUserCode]
				[CompilationMapping(SourceConstructFlags.Field, 4, 0)]
				public IncrementalBuild.Id Item1
				{
					[DebuggerNonUserCode]
					get
					{
						return this._obj.item1;
					}
				}
			}
		}
	}
}
