/*
 * Builds two Avalonia style sheets in code, one for VigilGroupBox and one for VigilSectionHeader,
 * each holding a single style that sets the control's Template. Each pair of methods works the
 * same way: the factory creates an empty Styles, passes it to the filling method and returns it.
 * The filling method makes a XAML context tied to the control's resource URI, adds the style and
 * then completes the name scope. The template content is deferred: its builder runs later, with
 * the context as its service provider.
 */
using System;
using System.ComponentModel;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.XamlIl.Runtime;

namespace CompiledAvaloniaXaml
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial class t
    {
        /// <summary>
        /// Fills an existing Styles rather than creating one. The context takes the service
        /// provider, a one-element object array and the resource URI that relative references
        /// resolve against.
        /// </summary>
        public static unsafe void de(IServiceProvider sp, global::Avalonia.Styling.Styles rootInstance)
        {
            var __context = new XamlIlContext.Context<global::Avalonia.Styling.Styles>(
                sp,
                new[]
                {
                    (object)(object)t.u.Singleton,
                },
                "avares://Vigil.Avalonia/Controls/VigilGroupBox.axaml");
            // Both roots point at the instance being filled, so lookups made while building
            // resolve against this Styles.
            __context.RootObject = rootInstance;
            __context.IntermediateRoot = rootInstance;
            global::Avalonia.Styling.Styles __root = (global::Avalonia.Styling.Styles)rootInstance;
            global::Avalonia.Styling.Styles _ = (global::Avalonia.Styling.Styles)__root;
            global::Avalonia.Styling.Style __0;
            _.Add(
                __0 = new global::Avalonia.Styling.Style
                {
                    // OfType with no preceding selector matches VigilGroupBox exactly, not types
                    // derived from it.
                    Selector = Avalonia.Styling.Selectors.OfType(null, typeof(Vigil.Avalonia.Controls.VigilGroupBox)),
                });
            __0.Add(
                new global::Avalonia.Styling.Setter
                {
                    Property = global::Avalonia.Controls.Primitives.TemplatedControl.TemplateProperty,
                    Value = (global::Avalonia.Controls.Templates.IControlTemplate)(new global::Avalonia.Markup.Xaml.Templates.ControlTemplate
                    {
                        // The template content is a function pointer to the builder paired with
                        // the context. The visual tree is built each time the template is applied,
                        // not here.
                        Content =
                        (object)(XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<global::Avalonia.Controls.Control>(
                            (nint)(delegate*<IServiceProvider, object>)(&t.XamlClosure_1.Build_1),
                            (IServiceProvider)__context)),
                    }),
                });
            // The name scope is attached only when the root is a StyledElement.
            if ((object)__root is global::Avalonia.StyledElement styledRoot)
            {
                NameScope.SetNameScope(styledRoot, __context.AvaloniaNameScope);
            }
            // Complete runs whether or not the scope was attached above.
            __context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Callers that already own a Styles instance can call de directly instead.
        /// </summary>
        public static global::Avalonia.Styling.Styles df(IServiceProvider sp)
        {
            var rootInstance = new global::Avalonia.Styling.Styles();
            de(sp, rootInstance);
            return rootInstance;
        }

        /// <summary>
        /// Mirrors de for VigilSectionHeader. Only the array entry, URI, selector type and template
        /// builder differ.
        /// </summary>
        public static unsafe void dg(IServiceProvider sp, global::Avalonia.Styling.Styles rootInstance)
        {
            var __context = new XamlIlContext.Context<global::Avalonia.Styling.Styles>(
                sp,
                new[]
                {
                    (object)(object)t.y.Singleton,
                },
                "avares://Vigil.Avalonia/Controls/VigilSectionHeader.axaml");
            __context.RootObject = rootInstance;
            __context.IntermediateRoot = rootInstance;
            global::Avalonia.Styling.Styles __root = (global::Avalonia.Styling.Styles)rootInstance;
            global::Avalonia.Styling.Styles _ = (global::Avalonia.Styling.Styles)__root;
            global::Avalonia.Styling.Style __0;
            _.Add(
                __0 = new global::Avalonia.Styling.Style
                {
                    Selector = Avalonia.Styling.Selectors.OfType(null, typeof(Vigil.Avalonia.Controls.VigilSectionHeader)),
                });
            __0.Add(
                new global::Avalonia.Styling.Setter
                {
                    Property = global::Avalonia.Controls.Primitives.TemplatedControl.TemplateProperty,
                    Value = (global::Avalonia.Controls.Templates.IControlTemplate)(new global::Avalonia.Markup.Xaml.Templates.ControlTemplate
                    {
                        Content =
                        (object)(XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<global::Avalonia.Controls.Control>(
                            (nint)(delegate*<IServiceProvider, object>)(&t.XamlClosure_2.Build_1),
                            (IServiceProvider)__context)),
                    }),
                });
            if ((object)__root is global::Avalonia.StyledElement styledRoot)
            {
                NameScope.SetNameScope(styledRoot, __context.AvaloniaNameScope);
            }
            __context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Pairs with dg the same way df pairs with de.
        /// </summary>
        public static global::Avalonia.Styling.Styles dh(IServiceProvider sp)
        {
            var rootInstance = new global::Avalonia.Styling.Styles();
            dg(sp, rootInstance);
            return rootInstance;
        }
    }
}
