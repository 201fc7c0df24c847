/*
 * Represents a text layout as an immutable tree of four cases, told apart by an integer tag: a
 * leaf holding any object, a leaf holding tagged text, a node joining a left and a right layout
 * with a joint, and a wrapper that adds a text and name/value pairs to an inner layout. Callers
 * build values through the static New* methods. They test the case with the Is* properties before
 * casting to the nested case class and reading its fields. The juxtaposition properties walk the
 * tree down to the flags stored on leaves. Nested debug-view classes show each case's fields in
 * the debugger while the raw fields stay hidden.
 */
#pragma warning disable 1182

namespace FSharp.Compiler.Text
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;   
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Control;

    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [NoEquality]
    [NoComparison]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.SumType | Microsoft.FSharp.Core.SourceConstructFlags.NonPublicRepresentation)]
    internal abstract partial class Layout
    {
        /// <summary>
        /// Case discriminator, set once by each case class's constructor: 0 for ObjLeaf, 1 for
        /// Leaf, 2 for Node and 3 for Attr. Every Is* test and both juxtaposition switches read it
        /// through Tag.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        /// <summary>
        /// Asks trimming tools to keep Layout's fields, properties and nested types, which the
        /// structured formatting and the debugger views below reach at run time.
        /// </summary>
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields|DynamicallyAccessedMemberTypes.NonPublicFields|DynamicallyAccessedMemberTypes.PublicProperties|DynamicallyAccessedMemberTypes.NonPublicProperties|DynamicallyAccessedMemberTypes.PublicNestedTypes|DynamicallyAccessedMemberTypes.NonPublicNestedTypes,typeof(global::FSharp.Compiler.Text.Layout))]
        [DebuggerNonUserCode]
        internal Layout(int _tag) { this._tag = _tag; }

        /// <summary>
        /// The second argument of CompilationMapping is the case index, and it matches the tag the
        /// created object carries. The result is typed as the base Layout, so callers keep working
        /// with the union type.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase , 0)]
        internal static FSharp.Compiler.Text.Layout NewObjLeaf(bool _juxtLeft, object _object, bool _juxtRight) { 
            return new FSharp.Compiler.Text.Layout.ObjLeaf(_juxtLeft, _object, _juxtRight);
        }

        /// <summary>
        /// The Is* checks compare the stored Tag rather than testing the runtime type, so one
        /// integer comparison identifies the case.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool IsObjLeaf => Tag == 0;

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase , 1)]
        internal static FSharp.Compiler.Text.Layout NewLeaf(bool _juxtLeft, FSharp.Compiler.Text.TaggedText _text, bool _juxtRight) { 
            return new FSharp.Compiler.Text.Layout.Leaf(_juxtLeft, _text, _juxtRight);
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool IsLeaf => Tag == 1;

        /// <summary>
        /// The node stores both children and the joint without inspecting them. In this type, only
        /// the accessors and the debug view read the joint.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase , 2)]
        internal static FSharp.Compiler.Text.Layout NewNode(FSharp.Compiler.Text.Layout _leftLayout, FSharp.Compiler.Text.Layout _rightLayout, FSharp.Compiler.Text.Joint _joint) { 
            return new FSharp.Compiler.Text.Layout.Node(_leftLayout, _rightLayout, _joint);
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool IsNode => Tag == 2;

        /// <summary>
        /// The attributes are an F# immutable list of (string, string) pairs. Attr forwards
        /// juxtaposition queries to the wrapped layout, so wrapping does not change how the layout
        /// meets its neighbours.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase , 3)]
        internal static FSharp.Compiler.Text.Layout NewAttr(string _text, FSharpList<Tuple<string,string>> _attributes, FSharp.Compiler.Text.Layout _layout) { 
            return new FSharp.Compiler.Text.Layout.Attr(_text, _attributes, _layout);
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool IsAttr => Tag == 3;

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int Tag => _tag;

        /// <summary>
        /// Debugger display text, named by the DebuggerDisplay attributes on Layout and on each
        /// case class; the nq specifier drops the surrounding quotes.
        /// </summary>
        [SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay()
        {
            // Builds an F# printf format, turns it into a Layout-to-string function and applies it
            // to this instance, so the value is rendered with F#'s structured %A formatting. The +
            // flag includes non-public members in the output.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<FSharp.Compiler.Text.Layout,string>>(
                new PrintfFormat<FSharpFunc<FSharp.Compiler.Text.Layout,string>, Unit, string, string, string>
                    ("%+0.8A"))
                .Invoke(this); 
        }

        public override string ToString()
        {
            // Takes the same formatting path as the debugger display but uses the plain %+A
            // format, without the width and precision given there.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<FSharp.Compiler.Text.Layout,string>>(
                new PrintfFormat<FSharpFunc<FSharp.Compiler.Text.Layout,string>, Unit, string, string, FSharp.Compiler.Text.Layout>
                    ("%+A"))
                .Invoke(this); 
        }

        /// <summary>
        /// Whether the layout's leftmost leaf may sit directly against what comes before it. A
        /// Node asks its left child and an Attr its wrapped layout, so the answer always comes
        /// from a leaf.
        /// </summary>
        internal bool JuxtapositionLeft
        {
            get
            {
                // Tags 0 and 1 answer from the leaf's own flag, while tags 2 and 3 recurse. The
                // walk follows the leftmost path down to a leaf and costs one call per level of
                // that path.
                switch (Tag)
                {
                    case 0: return ((ObjLeaf)this)._juxtLeft;
                    case 1: return ((Leaf)this)._juxtLeft;
                    case 2: return ((Node)this)._leftLayout.JuxtapositionLeft;
                    // Tag 3 is the remaining case, so the default branch treats the value as Attr
                    // and asks its wrapped layout.
                    default: return ((Attr)this)._layout.JuxtapositionLeft;
                }
            }
        }

        /// <summary>
        /// Mirror of JuxtapositionLeft: a Node asks its right child.
        /// </summary>
        internal bool JuxtapositionRight
        {
            get
            {
                switch (Tag)
                {
                    case 0: return ((ObjLeaf)this)._juxtRight;
                    case 1: return ((Leaf)this)._juxtRight;
                    // Descends through right children. For Node(Leaf(true, a, false), Leaf(false,
                    // b, true), j) the answer is true, taken from b, even though a's right flag is
                    // false.
                    case 2: return ((Node)this)._rightLayout.JuxtapositionRight;
                    default: return ((Attr)this)._layout.JuxtapositionRight;
                }
            }
        }

        /// <summary>
        /// Two neighbouring layouts count as juxtaposed if the left one allows it on its right edge
        /// or the right one allows it on its left edge; either side's flag is enough.
        /// </summary>
        internal static bool JuxtapositionMiddle(FSharp.Compiler.Text.Layout left, FSharp.Compiler.Text.Layout right)
        {
            // Checks the left side first and short-circuits, so the right layout is walked only
            // when the left answers false. For example, with left = Leaf(false, x, false) and
            // right = Node(Leaf(true, y, false), z, j), the left gives false; the right then
            // descends to y's left flag, and the result is true.
            if (left.JuxtapositionRight)
            {
                return true;
            }
            else {
                return right.JuxtapositionLeft;
            }
        }

        /// <summary>
        /// Leaf case that holds an arbitrary object instead of tagged text. Like Leaf, it carries a
        /// juxtaposition flag on each side.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(Layout.ObjLeafDebugView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        internal class ObjLeaf : Layout
        {
            /// <summary>
            /// Left-edge flag; JuxtapositionLeft returns it when its walk ends at this leaf.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly bool _juxtLeft;
            
            /// <summary>
            /// Stored as object with no type or null check, so the constructor accepts any value.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly object _object;
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly bool _juxtRight;

            /// <summary>
            /// Passes tag 0 to the base, which ties this class to IsObjLeaf and to the case 0
            /// branches of the juxtaposition switches.
            /// </summary>
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields|DynamicallyAccessedMemberTypes.NonPublicFields|DynamicallyAccessedMemberTypes.PublicProperties|DynamicallyAccessedMemberTypes.NonPublicProperties,typeof(global::FSharp.Compiler.Text.Layout))]
            [DebuggerNonUserCode]
            internal ObjLeaf(bool _juxtLeft, object _object, bool _juxtRight) : base(0)
            {
                this._juxtLeft = _juxtLeft;
                this._object = _object;
                this._juxtRight = _juxtRight;
            }

            /// <summary>
            /// The lower-case read-only accessors mirror the underscore fields.
            /// CompilationMapping's second and third numbers give the case index and the field
            /// position within the case.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field , 0, 0)]
            [DebuggerNonUserCode]
            internal bool juxtLeft => _juxtLeft;

            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field , 0, 1)]
            [DebuggerNonUserCode]
            internal object @object => _object;

            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field , 0, 2)]
            [DebuggerNonUserCode]
            internal bool juxtRight => _juxtRight;
        }
        
        /// <summary>
        /// Leaf case for tagged text; its two flags are values the juxtaposition walks can end on.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(Layout.LeafDebugView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        internal class Leaf : Layout
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly bool _juxtLeft;
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly FSharp.Compiler.Text.TaggedText _text;
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly bool _juxtRight;

            /// <summary>
            /// Tag 1 here must agree with IsLeaf and the case 1 branches, or the switches would
            /// cast to the wrong class.
            /// </summary>
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields|DynamicallyAccessedMemberTypes.NonPublicFields|DynamicallyAccessedMemberTypes.PublicProperties|DynamicallyAccessedMemberTypes.NonPublicProperties,typeof(global::FSharp.Compiler.Text.Layout))]
            [DebuggerNonUserCode]
            internal Leaf(bool _juxtLeft, FSharp.Compiler.Text.TaggedText _text, bool _juxtRight) : base(1)
            {
                this._juxtLeft = _juxtLeft;
                this._text = _text;
                this._juxtRight = _juxtRight;
            }

            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field , 1, 0)]
            [DebuggerNonUserCode]
            internal bool juxtLeft => _juxtLeft;

            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field , 1, 1)]
            [DebuggerNonUserCode]
            internal FSharp.Compiler.Text.TaggedText text => _text;

            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field , 1, 2)]
            [DebuggerNonUserCode]
            internal bool juxtRight => _juxtRight;
        }
        
        /// <summary>
        /// Interior case that joins two sub-layouts. It has no flags of its own, so its left
        /// juxtaposition comes from the left child and its right juxtaposition from the right
        /// child.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(Layout.NodeDebugView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        internal class Node : Layout
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly FSharp.Compiler.Text.Layout _leftLayout;
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly FSharp.Compiler.Text.Layout _rightLayout;
            
            /// <summary>
            /// Kept alongside the children for code that renders the node; the juxtaposition
            /// properties never consult it.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly FSharp.Compiler.Text.Joint _joint;

            /// <summary>
            /// Tag 2 selects the recursive branches of both juxtaposition properties.
            /// </summary>
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields|DynamicallyAccessedMemberTypes.NonPublicFields|DynamicallyAccessedMemberTypes.PublicProperties|DynamicallyAccessedMemberTypes.NonPublicProperties,typeof(global::FSharp.Compiler.Text.Layout))]
            [DebuggerNonUserCode]
            internal Node(FSharp.Compiler.Text.Layout _leftLayout, FSharp.Compiler.Text.Layout _rightLayout, FSharp.Compiler.Text.Joint _joint) : base(2)
            {
                this._leftLayout = _leftLayout;
                this._rightLayout = _rightLayout;
                this._joint = _joint;
            }

            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field , 2, 0)]
            [DebuggerNonUserCode]
            internal FSharp.Compiler.Text.Layout leftLayout => _leftLayout;

            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field , 2, 1)]
            [DebuggerNonUserCode]
            internal FSharp.Compiler.Text.Layout rightLayout => _rightLayout;

            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field , 2, 2)]
            [DebuggerNonUserCode]
            internal FSharp.Compiler.Text.Joint joint => _joint;
        }
        
        /// <summary>
        /// Wrapper case that attaches a text and name/value attribute pairs to an inner layout
        /// while leaving that layout's juxtaposition unchanged.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(Layout.AttrDebugView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        internal class Attr : Layout
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string _text;
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly FSharpList<Tuple<string,string>> _attributes;
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly FSharp.Compiler.Text.Layout _layout;

            /// <summary>
            /// Tag 3 is the value the default branches of the juxtaposition switches rely on.
            /// </summary>
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields|DynamicallyAccessedMemberTypes.NonPublicFields|DynamicallyAccessedMemberTypes.PublicProperties|DynamicallyAccessedMemberTypes.NonPublicProperties,typeof(global::FSharp.Compiler.Text.Layout))]
            [DebuggerNonUserCode]
            internal Attr(string _text, FSharpList<Tuple<string,string>> _attributes, FSharp.Compiler.Text.Layout _layout) : base(3)
            {
                this._text = _text;
                this._attributes = _attributes;
                this._layout = _layout;
            }

            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field , 3, 0)]
            [DebuggerNonUserCode]
            internal string text => _text;

            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field , 3, 1)]
            [DebuggerNonUserCode]
            internal FSharpList<Tuple<string,string>> attributes => _attributes;

            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field , 3, 2)]
            [DebuggerNonUserCode]
            internal FSharp.Compiler.Text.Layout layout => _layout;
        }

        /// <summary>
        /// Debugger proxy named by ObjLeaf's DebuggerTypeProxy. The debugger builds it from the
        /// instance and shows its public properties in place of the hidden fields.
        /// </summary>
        [SpecialName]
        internal class ObjLeafDebugView
        {
            /// <summary>
            /// Hidden so the debugger lists only the three properties below and not the wrapped
            /// instance a second time.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Layout.ObjLeaf _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields|DynamicallyAccessedMemberTypes.NonPublicFields|DynamicallyAccessedMemberTypes.PublicProperties|DynamicallyAccessedMemberTypes.NonPublicProperties,typeof(global::FSharp.Compiler.Text.Layout))]
            [DebuggerNonUserCode]
            public ObjLeafDebugView(Layout.ObjLeaf obj) {
                _obj = obj;
            }

            /// <summary>
            /// Each property reads the case's field directly and keeps the same case and field
            /// indices as the case class's own accessors.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field , 0, 0)]
            [DebuggerNonUserCode]
            public bool juxtLeft => _obj._juxtLeft;

            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field , 0, 1)]
            [DebuggerNonUserCode]
            public object @object => _obj._object;

            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field , 0, 2)]
            [DebuggerNonUserCode]
            public bool juxtRight => _obj._juxtRight;
        }

        /// <summary>
        /// Same proxy pattern for Leaf, showing its two flags and its tagged text.
        /// </summary>
        [SpecialName]
        internal class LeafDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Layout.Leaf _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields|DynamicallyAccessedMemberTypes.NonPublicFields|DynamicallyAccessedMemberTypes.PublicProperties|DynamicallyAccessedMemberTypes.NonPublicProperties,typeof(global::FSharp.Compiler.Text.Layout))]
            [DebuggerNonUserCode]
            public LeafDebugView(Layout.Leaf obj) {
                _obj = obj;
            }

            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field , 1, 0)]
            [DebuggerNonUserCode]
            public bool juxtLeft => _obj._juxtLeft;

            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field , 1, 1)]
            [DebuggerNonUserCode]
            public FSharp.Compiler.Text.TaggedText text => _obj._text;

            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field , 1, 2)]
            [DebuggerNonUserCode]
            public bool juxtRight => _obj._juxtRight;
        }

        /// <summary>
        /// Proxy for Node. Expanding leftLayout or rightLayout opens the child's own case proxy, so
        /// the tree can be browsed level by level.
        /// </summary>
        [SpecialName]
        internal class NodeDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Layout.Node _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields|DynamicallyAccessedMemberTypes.NonPublicFields|DynamicallyAccessedMemberTypes.PublicProperties|DynamicallyAccessedMemberTypes.NonPublicProperties,typeof(global::FSharp.Compiler.Text.Layout))]
            [DebuggerNonUserCode]
            public NodeDebugView(Layout.Node obj) {
                _obj = obj;
            }

            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field , 2, 0)]
            [DebuggerNonUserCode]
            public FSharp.Compiler.Text.Layout leftLayout => _obj._leftLayout;

            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field , 2, 1)]
            [DebuggerNonUserCode]
            public FSharp.Compiler.Text.Layout rightLayout => _obj._rightLayout;

            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field , 2, 2)]
            [DebuggerNonUserCode]
            public FSharp.Compiler.Text.Joint joint => _obj._joint;
        }

        /// <summary>
        /// Proxy for Attr, showing the text, the attribute pairs and the wrapped layout.
        /// </summary>
        [SpecialName]
        internal class AttrDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Layout.Attr _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields|DynamicallyAccessedMemberTypes.NonPublicFields|DynamicallyAccessedMemberTypes.PublicProperties|DynamicallyAccessedMemberTypes.NonPublicProperties,typeof(global::FSharp.Compiler.Text.Layout))]
            [DebuggerNonUserCode]
            public AttrDebugView(Layout.Attr obj) {
                _obj = obj;
            }

            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field , 3, 0)]
            [DebuggerNonUserCode]
            public string text => _obj._text;

            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field , 3, 1)]
            [DebuggerNonUserCode]
            public FSharpList<Tuple<string,string>> attributes => _obj._attributes;

            /// <summary>
            /// When expanded, the wrapped layout is shown through its own case proxy.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field , 3, 2)]
            [DebuggerNonUserCode]
            public FSharp.Compiler.Text.Layout layout => _obj._layout;
        }
    }
}
