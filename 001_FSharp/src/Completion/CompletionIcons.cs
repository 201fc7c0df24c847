/*
 * Maps a completion item kind string to a standard image moniker and wraps it as an ImageElement
 * for the completion list. Each result is recorded in the shared icon dictionary on
 * CompletionSource. CompletionBootstrap's static constructor must create that dictionary first.
 */
namespace Completion {

    using Microsoft.FSharp.Control;
    using Microsoft.FSharp.Core;
    using Microsoft.VisualStudio.Core.Imaging;
    using Microsoft.VisualStudio.Imaging;
    using Microsoft.VisualStudio.Imaging.Interop;
    using Microsoft.VisualStudio.Text;
    using Microsoft.VisualStudio.Text.Adornments;
    using System;

    static class CompletionIcons {

        /// <summary>
        /// The unit argument is never read; only kind chooses the icon. Several kinds share a
        /// moniker: enumMember with unionCase, and type with record. Any kind not recognised gets
        /// the public field icon.
        /// </summary>
        internal static ImageElement GetIcon(string kind, Unit unitVar) {
            ImageMoniker moniker;
            switch (kind) {
                case "method":                          moniker = KnownMonikers.MethodPublic; break;
                case "property":                        moniker = KnownMonikers.PropertyPublic; break;
                case "field":                           moniker = KnownMonikers.FieldPublic; break;
                case "event":                           moniker = KnownMonikers.EventPublic; break;
                case "interface":                       moniker = KnownMonikers.InterfacePublic; break;
                case "struct":                          moniker = KnownMonikers.StructurePublic; break;
                case "enum":                            moniker = KnownMonikers.EnumerationPublic; break;
                case "enumMember": case "unionCase":    moniker = KnownMonikers.EnumerationItemPublic; break;
                case "union":                           moniker = KnownMonikers.UnionPublic; break;
                case "exception":                       moniker = KnownMonikers.ExceptionPublic; break;
                case "delegate":                        moniker = KnownMonikers.DelegatePublic; break;
                case "module":                          moniker = KnownMonikers.ModulePublic; break;
                case "namespace":                       moniker = KnownMonikers.NamespacePublic; break;
                case "keyword":                         moniker = KnownMonikers.IntellisenseKeyword; break;
                case "variable":                        moniker = KnownMonikers.LocalVariable; break;
                case "constant":                        moniker = KnownMonikers.ConstantPublic; break;
                case "operator":                        moniker = KnownMonikers.Operator; break;
                case "typeParameter":                   moniker = KnownMonikers.Type; break;
                case "type": case "record":             moniker = KnownMonikers.ClassPublic; break;
                default:                                moniker = KnownMonikers.FieldPublic; break;
            }
            // A new element is built on every call, even when the dictionary already holds one for
            // this kind.
            var result = new ImageElement(new ImageId(moniker.Guid, moniker.Id));
            // CompletionBootstrap's static constructor sets stage 2 together with the dictionary.
            // Below that stage the dictionary may not exist, so the call fails here instead of
            // writing to it.
            if (FSharp.Interactive.Editor.CompletionSource.iconInitStage < 2)
                LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
            // Assigning through the indexer replaces any earlier entry, so the latest element
            // wins. Unrecognised kinds are stored under their own name.
            FSharp.Interactive.Editor.CompletionSource.icons[kind] = result;
            return result;
        }
    }
}
