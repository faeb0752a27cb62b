/*
 * Fills a caller-supplied Styles collection with the program's look: Style entries whose Setters
 * adjust layout, fonts, brushes and templates of standard Avalonia controls and of elements marked
 * with classes such as Toolbar, VigilGroupBox or Multiplexer. The method di first sets up a XAML
 * runtime context rooted at that collection, then appends the styles in a fixed order. That order
 * matters, because when two matching styles set the same property the later one in the collection
 * wins. Local helpers build most entries: CreateStyle pairs a selector with setters, and
 * CreateGradient with CreateStop builds two-stop linear brushes at a chosen binding priority. The
 * context's parent stack is pushed and popped in matched pairs, and two control templates hand
 * their content to builders that run later rather than while the styles are added.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    public partial class t
    {
        /// <summary>
        /// Populates resources in place and returns nothing. The method is unsafe only because it
        /// takes the addresses of static builder methods as function pointers for the Slider and
        /// Link templates.
        /// </summary>
        public static unsafe void di(global::System.IServiceProvider serviceProvider, Styles resources)
        {
            // The context gets the service provider, an object array holding aa.Singleton, and the
            // resource URI that becomes its BaseUri. The Window font family below is resolved
            // against that BaseUri.
            global::XamlIlContext.Context<Styles> context = new global::XamlIlContext.Context<Styles>(serviceProvider, new object[] { aa.Singleton }, "avares://Vigil.Avalonia/Styles/VigilStyle.axaml");
            // Root and intermediate root both point at the collection being filled, so anything
            // asking the context for its root receives this Styles instance.
            context.RootObject = resources;
            context.IntermediateRoot = resources;
            // This push stays in place for the whole run and is popped only just before the name
            // scope is completed. Every nested push further down must be popped first, so that
            // this entry is back on top at the end.
            context.PushParent(resources);

            // The font family string holds two comma-separated names, which Avalonia reads as a
            // primary family followed by a fallback.
            resources.Add(CreateStyle(Selectors.OfType(null, typeof(Window)),
                new Setter(TemplatedControl.BackgroundProperty, new ImmutableSolidColorBrush(0xFFCACACA)),
                new Setter(TemplatedControl.PaddingProperty, new Thickness(3d)),
                new Setter(TemplatedControl.FontFamilyProperty, new FontFamily(((IUriContext)context).BaseUri, "Tahoma,Liberation Sans"))));

            // OfType matches every TextBlock, including those inside other controls' templates.
            // Later, narrower entries for the TextBox watermark, TimePicker and Toolbar come after
            // this one, so their Margin or MinWidth values replace the ones set here.
            // Thickness(3,2,3,2) means left 3, top 2, right 3, bottom 2.
            resources.Add(CreateStyle(Selectors.OfType(null, typeof(TextBlock)),
                new Setter(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center),
                new Setter(Layoutable.MarginProperty, new Thickness(3d, 2d, 3d, 2d)),
                new Setter(TextBlock.FontSizeProperty, 12d)));

            // A class name starting with a colon matches a pseudo-class, here the disabled state.
            // Opacity 0.5 dims the whole TextBlock, text and background alike.
            resources.Add(CreateStyle(Selectors.Class(Selectors.OfType(null, typeof(TextBlock)), ":disabled"),
                new Setter(Visual.OpacityProperty, 0.5d)));

            // Height 0 paired with MinHeight 22 relies on layout clamping: Avalonia raises Height
            // to at least MinHeight, so the box is exactly 22 tall. A Height set directly on a
            // TextBox is a local value and beats this style setter. The same pair recurs for
            // ComboBox, ComboBoxItem, ColorPicker, ButtonSpinner, TimePicker buttons and TabItem.
            resources.Add(CreateStyle(Selectors.OfType(null, typeof(TextBox)),
                new Setter(Layoutable.MinHeightProperty, 22d),
                new Setter(Layoutable.HeightProperty, 0d),
                new Setter(Layoutable.MarginProperty, new Thickness(3d, 2d, 3d, 2d)),
                new Setter(TemplatedControl.PaddingProperty, new Thickness(3d, 2d, 3d, 2d)),
                new Setter(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center),
                new Setter(TemplatedControl.FontSizeProperty, 12d)));

            // Template reaches into the TextBox control template and, with Name, matches only the
            // TextBlock called PART_Watermark there. Because it follows the general TextBlock
            // style, its zero margin replaces 3,2,3,2 for the watermark alone.
            resources.Add(CreateStyle(Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.OfType(null, typeof(TextBox))), typeof(TextBlock)), "PART_Watermark"),
                new Setter(Layoutable.MarginProperty, new Thickness(0d, 0d, 0d, 0d))));

            // Padding 3,0,3,0 keeps horizontal padding but drops vertical padding, so content fits
            // within the 22 clamped height.
            resources.Add(CreateStyle(Selectors.OfType(null, typeof(ComboBox)),
                new Setter(Layoutable.MinHeightProperty, 22d),
                new Setter(Layoutable.HeightProperty, 0d),
                new Setter(Layoutable.MarginProperty, new Thickness(3d, 2d, 3d, 2d)),
                new Setter(TemplatedControl.PaddingProperty, new Thickness(3d, 0d, 3d, 0d)),
                new Setter(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center)));

            // Descendant matches TextBlocks at any depth below a ComboBox while it carries the
            // disabled pseudo-class. When the ComboBox is enabled again, the selector stops
            // matching and the setter no longer applies.
            resources.Add(CreateStyle(Selectors.OfType(Selectors.Descendant(Selectors.Class(Selectors.OfType(null, typeof(ComboBox)), ":disabled")), typeof(TextBlock)),
                new Setter(TextBlock.ForegroundProperty, new ImmutableSolidColorBrush(0xFF222222))));

            resources.Add(CreateStyle(Selectors.OfType(null, typeof(ComboBoxItem)),
                new Setter(Layoutable.MinHeightProperty, 22d),
                new Setter(Layoutable.HeightProperty, 0d),
                new Setter(TemplatedControl.PaddingProperty, new Thickness(0d, 0d, 0d, 0d))));

            // The ColorPicker itself and, in the next entry, the DropDownButton in its template
            // both get the 22 height clamp. Template restricts the second entry to buttons inside
            // the picker's own template, not DropDownButtons placed elsewhere.
            resources.Add(CreateStyle(Selectors.OfType(null, typeof(ColorPicker)),
                new Setter(Layoutable.MinHeightProperty, 22d),
                new Setter(Layoutable.HeightProperty, 0d)));

            resources.Add(CreateStyle(Selectors.OfType(Selectors.Template(Selectors.OfType(null, typeof(ColorPicker))), typeof(DropDownButton)),
                new Setter(Layoutable.MinHeightProperty, 22d),
                new Setter(Layoutable.HeightProperty, 0d)));

            // Any ContentControl below a NumericUpDown in the error state gets zero width, height
            // and margin, so it takes no layout space while that pseudo-class is set.
            resources.Add(CreateStyle(Selectors.OfType(Selectors.Descendant(Selectors.Class(Selectors.OfType(null, typeof(NumericUpDown)), ":error")), typeof(ContentControl)),
                new Setter(Layoutable.HeightProperty, 0d),
                new Setter(Layoutable.WidthProperty, 0d),
                new Setter(Layoutable.MarginProperty, new Thickness(0d, 0d, 0d, 0d))));

            // Margin 3,-3,3,-3 has negative top and bottom values, letting the control extend 3
            // units past its slot vertically. FormatString {0:0} shows values with no decimal
            // places, so 3.7 is displayed as 4.
            resources.Add(CreateStyle(Selectors.OfType(null, typeof(NumericUpDown)),
                new Setter(Layoutable.MinWidthProperty, 100d),
                new Setter(Layoutable.MarginProperty, new Thickness(3d, -3d, 3d, -3d)),
                new Setter(TemplatedControl.PaddingProperty, new Thickness(3d, 1d, 3d, 1d)),
                new Setter(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center),
                new Setter(NumericUpDown.VerticalContentAlignmentProperty, VerticalAlignment.Center),
                new Setter(TemplatedControl.FontSizeProperty, 12d),
                new Setter(NumericUpDown.FormatStringProperty, "{0:0}")));

            // Disabled NumericUpDown uses opacity 0.6, not the 0.5 used for TextBlock and for
            // images in disabled buttons.
            resources.Add(CreateStyle(Selectors.Class(Selectors.OfType(null, typeof(NumericUpDown)), ":disabled"),
                new Setter(Visual.OpacityProperty, 0.6d)));

            // Descendant lets this reach the ButtonSpinner inside the NumericUpDown template as
            // well as any nested one.
            resources.Add(CreateStyle(Selectors.OfType(Selectors.Descendant(Selectors.OfType(null, typeof(NumericUpDown))), typeof(ButtonSpinner)),
                new Setter(Layoutable.MinHeightProperty, 22d),
                new Setter(Layoutable.HeightProperty, 0d)));

            // CheckBox and RadioButton receive identical setters. CheckBoxes inside a ListBox or
            // DataGrid are reset to zero margin by later entries.
            resources.Add(CreateStyle(Selectors.OfType(null, typeof(CheckBox)),
                new Setter(Layoutable.MarginProperty, new Thickness(3d, 0d, 3d, 0d)),
                new Setter(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center),
                new Setter(TemplatedControl.FontSizeProperty, 12d)));

            resources.Add(CreateStyle(Selectors.OfType(null, typeof(RadioButton)),
                new Setter(Layoutable.MarginProperty, new Thickness(3d, 0d, 3d, 0d)),
                new Setter(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center),
                new Setter(TemplatedControl.FontSizeProperty, 12d)));

            resources.Add(CreateStyle(Selectors.OfType(null, typeof(Image)),
                new Setter(Layoutable.MarginProperty, new Thickness(3d, 2d, 3d, 2d)),
                new Setter(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center)));

            // CreateGradient starts at relative (0,0) and ends at (0,100), a hundred control
            // heights below the top, with the second stop halfway along. The bottom edge therefore
            // lies at 1% of the axis, which is 0.01/0.5 = 2% of the way from the first colour to
            // the second.
            resources.Add(CreateStyle(Selectors.OfType(null, typeof(Button)),
                new Setter(TemplatedControl.BackgroundProperty, CreateGradient(new RelativePoint(0d, 100d, RelativeUnit.Relative), 0.5, 0xFFFDFDFD, 0xFF666666, BindingPriority.LocalValue)),
                new Setter(TemplatedControl.BorderBrushProperty, new ImmutableSolidColorBrush(0xFFBBBBBB)),
                new Setter(Layoutable.MinWidthProperty, 60d),
                new Setter(Layoutable.MarginProperty, new Thickness(3d, 2d, 3d, 2d)),
                new Setter(TemplatedControl.PaddingProperty, new Thickness(4d, 4d, 4d, 4d)),
                new Setter(ContentControl.HorizontalContentAlignmentProperty, HorizontalAlignment.Center),
                new Setter(ContentControl.VerticalContentAlignmentProperty, VerticalAlignment.Center),
                new Setter(TemplatedControl.FontSizeProperty, 12d)));

            // This comes after the plain Button style, so its Background wins for buttons with
            // class Tall. Moving the second stop to 0.8 puts the bottom edge 0.01/0.8 = 1.25% of
            // the way to the second colour.
            resources.Add(CreateStyle(Selectors.Class(Selectors.OfType(null, typeof(Button)), "Tall"),
                new Setter(TemplatedControl.BackgroundProperty, CreateGradient(new RelativePoint(0d, 100d, RelativeUnit.Relative), 0.8, 0xFFFDFDFD, 0xFF666666, BindingPriority.LocalValue))));

            // Colour 0x00FFFFFF has zero alpha, so the background is fully transparent. MinWidth
            // 16 replaces the plain Button style's 60 because this entry is later.
            resources.Add(CreateStyle(Selectors.Class(Selectors.OfType(null, typeof(Button)), "image"),
                new Setter(TemplatedControl.BackgroundProperty, new ImmutableSolidColorBrush(0x00FFFFFF)),
                new Setter(TemplatedControl.BorderBrushProperty, new ImmutableSolidColorBrush(0xFFBBBBBB)),
                new Setter(Layoutable.MinWidthProperty, 16d),
                new Setter(Layoutable.MinHeightProperty, 16d),
                new Setter(TemplatedControl.PaddingProperty, new Thickness(0d, 0d, 0d, 0d)),
                new Setter(ContentControl.HorizontalContentAlignmentProperty, HorizontalAlignment.Center),
                new Setter(ContentControl.VerticalContentAlignmentProperty, VerticalAlignment.Center)));

            // While a Button is disabled, TextBlocks inside it get this foreground, and images
            // inside it get opacity 0.5 from the next entry.
            resources.Add(CreateStyle(Selectors.OfType(Selectors.Descendant(Selectors.Class(Selectors.OfType(null, typeof(Button)), ":disabled")), typeof(TextBlock)),
                new Setter(TextBlock.ForegroundProperty, new ImmutableSolidColorBrush(0xFF222222))));

            resources.Add(CreateStyle(Selectors.OfType(Selectors.Descendant(Selectors.Class(Selectors.OfType(null, typeof(Button)), ":disabled")), typeof(Image)),
                new Setter(Visual.OpacityProperty, 0.5d)));

            // Restyles the PART_ContentPresenter inside the template of a hovered Button, not the
            // Button itself. The brush's points and stops are set at BindingPriority.Template,
            // whereas the Button background gradients use LocalValue.
            resources.Add(CreateStyle(Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.OfType(null, typeof(Button)), ":pointerover")), typeof(ContentPresenter)), "PART_ContentPresenter"),
                new Setter(ContentPresenter.BackgroundProperty, CreateGradient(new RelativePoint(0d, 100d, RelativeUnit.Relative), 0.5, 0xFFFDFDFD, 0xFF6666AA, BindingPriority.Template)),
                new Setter(ContentPresenter.BorderBrushProperty, new ImmutableSolidColorBrush(0xFFBBBBBB))));

            // This matches the hover entry apart from the second colour. Because it comes later,
            // the pressed setters win when a Button is both hovered and pressed.
            resources.Add(CreateStyle(Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.OfType(null, typeof(Button)), ":pressed")), typeof(ContentPresenter)), "PART_ContentPresenter"),
                new Setter(ContentPresenter.BackgroundProperty, CreateGradient(new RelativePoint(0d, 100d, RelativeUnit.Relative), 0.5, 0xFFFDFDFD, 0xFF6666FF, BindingPriority.Template)),
                new Setter(ContentPresenter.BorderBrushProperty, new ImmutableSolidColorBrush(0xFFBBBBBB))));

            // OfType matches the exact type only, so none of the Button entries reach a
            // ToggleButton. This entry and those after it therefore repeat the Button setters for
            // ToggleButton.
            resources.Add(CreateStyle(Selectors.OfType(null, typeof(ToggleButton)),
                new Setter(TemplatedControl.BackgroundProperty, CreateGradient(new RelativePoint(0d, 100d, RelativeUnit.Relative), 0.5, 0xFFFDFDFD, 0xFF666666, BindingPriority.LocalValue)),
                new Setter(TemplatedControl.BorderBrushProperty, new ImmutableSolidColorBrush(0xFFBBBBBB)),
                new Setter(Layoutable.MinWidthProperty, 60d),
                new Setter(Layoutable.MarginProperty, new Thickness(3d, 2d, 3d, 2d)),
                new Setter(TemplatedControl.PaddingProperty, new Thickness(4d, 4d, 4d, 4d)),
                new Setter(ContentControl.HorizontalContentAlignmentProperty, HorizontalAlignment.Center),
                new Setter(ContentControl.VerticalContentAlignmentProperty, VerticalAlignment.Center),
                new Setter(TemplatedControl.FontSizeProperty, 12d)));

            resources.Add(CreateStyle(Selectors.Class(Selectors.OfType(null, typeof(ToggleButton)), "Tall"),
                new Setter(TemplatedControl.BackgroundProperty, CreateGradient(new RelativePoint(0d, 100d, RelativeUnit.Relative), 0.8, 0xFFFDFDFD, 0xFF666666, BindingPriority.LocalValue))));

            resources.Add(CreateStyle(Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.OfType(null, typeof(ToggleButton)), ":pointerover")), typeof(ContentPresenter)), "PART_ContentPresenter"),
                new Setter(ContentPresenter.BackgroundProperty, CreateGradient(new RelativePoint(0d, 100d, RelativeUnit.Relative), 0.5, 0xFFFDFDFD, 0xFF6666AA, BindingPriority.Template)),
                new Setter(ContentPresenter.BorderBrushProperty, new ImmutableSolidColorBrush(0xFFBBBBBB))));

            resources.Add(CreateStyle(Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.OfType(null, typeof(ToggleButton)), ":pressed")), typeof(ContentPresenter)), "PART_ContentPresenter"),
                new Setter(ContentPresenter.BackgroundProperty, CreateGradient(new RelativePoint(0d, 100d, RelativeUnit.Relative), 0.5, 0xFFFDFDFD, 0xFF6666FF, BindingPriority.Template)),
                new Setter(ContentPresenter.BorderBrushProperty, new ImmutableSolidColorBrush(0xFFBBBBBB))));

            // Two chained Class calls require both :checked and :pointerover. Coming after the
            // plain hover and pressed entries, the solid brush replaces their gradient for a
            // checked toggle under the pointer.
            resources.Add(CreateStyle(Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.Class(Selectors.OfType(null, typeof(ToggleButton)), ":checked"), ":pointerover")), typeof(ContentPresenter)), "PART_ContentPresenter"),
                new Setter(ContentPresenter.BackgroundProperty, new ImmutableSolidColorBrush(0xFF008EFF)),
                new Setter(ContentPresenter.BorderBrushProperty, new ImmutableSolidColorBrush(0xFFBBBBBB))));

            resources.Add(CreateStyle(Selectors.OfType(Selectors.Descendant(Selectors.Class(Selectors.OfType(null, typeof(ToggleButton)), ":disabled")), typeof(TextBlock)),
                new Setter(TextBlock.ForegroundProperty, new ImmutableSolidColorBrush(0xFF222222))));

            resources.Add(CreateStyle(Selectors.OfType(Selectors.Descendant(Selectors.Class(Selectors.OfType(null, typeof(ToggleButton)), ":disabled")), typeof(Image)),
                new Setter(Visual.OpacityProperty, 0.5d)));

            resources.Add(CreateStyle(Selectors.OfType(null, typeof(TimePicker)),
                new Setter(TemplatedControl.FontSizeProperty, 12d)));

            // Buttons anywhere below a TimePicker get the 22 clamp, and TextBlocks below it lose
            // the global 3,2,3,2 margin in the next entry.
            resources.Add(CreateStyle(Selectors.OfType(Selectors.Descendant(Selectors.OfType(null, typeof(TimePicker))), typeof(Button)),
                new Setter(Layoutable.MinHeightProperty, 22d),
                new Setter(Layoutable.HeightProperty, 0d)));

            resources.Add(CreateStyle(Selectors.OfType(Selectors.Descendant(Selectors.OfType(null, typeof(TimePicker))), typeof(TextBlock)),
                new Setter(Layoutable.MarginProperty, new Thickness(0d, 0d, 0d, 0d))));

            resources.Add(CreateStyle(Selectors.OfType(null, typeof(TabControl)),
                new Setter(TemplatedControl.BackgroundProperty, new ImmutableSolidColorBrush(0xFFF0F0F0)),
                new Setter(TemplatedControl.CornerRadiusProperty, new CornerRadius(5d, 5d, 5d, 5d)),
                new Setter(Layoutable.MarginProperty, new Thickness(2d, 2d, 2d, 2d))));

            // CornerRadius(8,8,0,0) lists top-left, top-right, bottom-right and bottom-left, so
            // only the tab's top corners are rounded. MinHeight 34 with Height 0 clamps tabs to
            // 34.
            resources.Add(CreateStyle(Selectors.OfType(null, typeof(TabItem)),
                new Setter(Layoutable.MinHeightProperty, 34d),
                new Setter(Layoutable.HeightProperty, 0d),
                new Setter(TemplatedControl.BackgroundProperty, new ImmutableSolidColorBrush(0xFFE5E5E5)),
                new Setter(TemplatedControl.FontSizeProperty, 12d),
                new Setter(TemplatedControl.FontWeightProperty, FontWeight.SemiBold),
                new Setter(TemplatedControl.CornerRadiusProperty, new CornerRadius(8d, 8d, 0d, 0d))));

            // Coming after the TabItem entry, this gives tabs below a TabControl with class
            // Compact a height of 20 instead of 34.
            resources.Add(CreateStyle(Selectors.OfType(Selectors.Descendant(Selectors.Class(Selectors.OfType(null, typeof(TabControl)), "Compact")), typeof(TabItem)),
                new Setter(Layoutable.MinHeightProperty, 20d),
                new Setter(Layoutable.HeightProperty, 0d)));

            // The foreground is set on the Border named PART_LayoutRoot in a disabled TabItem's
            // template. Because the foreground property is inherited, it flows down to the text
            // inside that border.
            resources.Add(CreateStyle(Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.OfType(null, typeof(TabItem)), ":disabled")), typeof(Border)), "PART_LayoutRoot"),
                new Setter(TextBlock.ForegroundProperty, new ImmutableSolidColorBrush(0xFF808080))));

            // Padding 0,0,0,1 adds space only below the last item.
            resources.Add(CreateStyle(Selectors.OfType(null, typeof(ListBox)),
                new Setter(TemplatedControl.BackgroundProperty, new ImmutableSolidColorBrush(0xFFFFFFFF)),
                new Setter(TemplatedControl.PaddingProperty, new Thickness(0d, 0d, 0d, 1d))));

            resources.Add(CreateStyle(Selectors.OfType(null, typeof(ListBoxItem)),
                new Setter(Layoutable.MarginProperty, new Thickness(0d, 0d, 0d, 0d)),
                new Setter(TemplatedControl.PaddingProperty, new Thickness(3d, 0d, 3d, 0d)),
                new Setter(TemplatedControl.BackgroundProperty, new ImmutableSolidColorBrush(0xFFFFFFFF))));

            resources.Add(CreateStyle(Selectors.OfType(Selectors.Descendant(Selectors.OfType(null, typeof(ListBox))), typeof(CheckBox)),
                new Setter(Layoutable.MarginProperty, new Thickness(0d, 0d, 0d, 0d))));

            resources.Add(CreateStyle(Selectors.OfType(null, typeof(DataGrid)),
                new Setter(TemplatedControl.BackgroundProperty, new ImmutableSolidColorBrush(0xFFFFFFFF))));

            // Cells opt in by carrying class Center. Only horizontal content alignment changes.
            resources.Add(CreateStyle(Selectors.Class(Selectors.OfType(null, typeof(DataGridCell)), "Center"),
                new Setter(ContentControl.HorizontalContentAlignmentProperty, HorizontalAlignment.Center)));

            // Trace of the chain: a DataGrid with focus, then a DataGridCell at any depth below it
            // marked :current, then the Grid named FocusVisual in that cell's template. The match
            // hides that Grid, and only while the grid has focus.
            resources.Add(CreateStyle(Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.OfType(Selectors.Descendant(Selectors.Class(Selectors.OfType(null, typeof(DataGrid)), ":focus")), typeof(DataGridCell)), ":current")), typeof(Grid)), "FocusVisual"),
                new Setter(Visual.IsVisibleProperty, false)));

            resources.Add(CreateStyle(Selectors.OfType(Selectors.Descendant(Selectors.OfType(null, typeof(DataGrid))), typeof(CheckBox)),
                new Setter(Layoutable.MarginProperty, new Thickness(0d, 0d, 0d, 0d))));

            // This style is built step by step rather than through CreateStyle, because its
            // template setter goes through the context parent stack. The style, the setter and the
            // ControlTemplate are each pushed while being filled, then popped in reverse order.
            var sliderStyle = new Style();
            context.PushParent(sliderStyle);
            sliderStyle.Selector = Selectors.Class(Selectors.OfType(null, typeof(Slider)), ":horizontal");
            sliderStyle.Setters.Add(new Setter(Layoutable.MinWidthProperty, 40d));
            sliderStyle.Setters.Add(new Setter(Layoutable.MinHeightProperty, 30d));
            var sliderTemplateSetter = new Setter();
            context.PushParent(sliderTemplateSetter);
            sliderTemplateSetter.Property = TemplatedControl.TemplateProperty;
            var sliderTemplate = new ControlTemplate();
            context.PushParent(sliderTemplate);
            // The content is not built here. The factory wraps a function pointer to
            // XamlClosure_3.Build_1 together with the context, and calls that builder with a
            // service provider when the template is instantiated.
            sliderTemplate.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<Control>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlClosure_3.Build_1, context);
            context.PopParent();
            sliderTemplateSetter.Value = sliderTemplate;
            context.PopParent();
            sliderStyle.Setters.Add(sliderTemplateSetter);
            // This pop removes the style pushed at the start of this section, leaving the
            // collection on top again before the style is added.
            context.PopParent();
            resources.Add(sliderStyle);

            resources.Add(CreateStyle(Selectors.Class(Selectors.OfType(null, typeof(Border)), "Toolbar"),
                new Setter(Border.BorderBrushProperty, new ImmutableSolidColorBrush(0xFF808080)),
                new Setter(Border.BorderThicknessProperty, new Thickness(1d, 1d, 1d, 1d)),
                new Setter(Border.CornerRadiusProperty, new CornerRadius(4d, 4d, 4d, 4d))));

            // MinWidth 0 resets any minimum width on toolbar text. Vertical centring repeats the
            // global TextBlock value, which this entry follows.
            resources.Add(CreateStyle(Selectors.OfType(Selectors.Descendant(Selectors.Class(Selectors.OfType(null, typeof(Border)), "Toolbar")), typeof(TextBlock)),
                new Setter(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center),
                new Setter(Layoutable.MinWidthProperty, 0d)));

            // This does not clash with the earlier disabled-TextBlock entry, which sets Opacity
            // while this one sets Foreground. A disabled TextBlock under a Toolbar border
            // therefore gets both.
            resources.Add(CreateStyle(Selectors.Class(Selectors.OfType(Selectors.Descendant(Selectors.Class(Selectors.OfType(null, typeof(Border)), "Toolbar")), typeof(TextBlock)), ":disabled"),
                new Setter(TextBlock.ForegroundProperty, new ImmutableSolidColorBrush(0xFF000000))));

            // Placed after the Button and ToggleButton entries, these toolbar entries replace the
            // gradient background, 4-unit padding and 3,2,3,2 margin with solid fills and 1-unit
            // spacing.
            resources.Add(CreateStyle(Selectors.OfType(Selectors.Descendant(Selectors.Class(Selectors.OfType(null, typeof(Border)), "Toolbar")), typeof(Button)),
                new Setter(TemplatedControl.PaddingProperty, new Thickness(1d, 1d, 1d, 1d)),
                new Setter(Layoutable.MarginProperty, new Thickness(1d, 1d, 1d, 1d)),
                new Setter(TemplatedControl.BackgroundProperty, new ImmutableSolidColorBrush(0xFFF0F0F0))));

            resources.Add(CreateStyle(Selectors.OfType(Selectors.Descendant(Selectors.Class(Selectors.OfType(null, typeof(Border)), "Toolbar")), typeof(ToggleButton)),
                new Setter(TemplatedControl.PaddingProperty, new Thickness(1d, 1d, 1d, 1d)),
                new Setter(Layoutable.MarginProperty, new Thickness(1d, 1d, 1d, 1d)),
                new Setter(TemplatedControl.BackgroundProperty, new ImmutableSolidColorBrush(0xFFF0F0F0))));

            resources.Add(CreateStyle(Selectors.Class(Selectors.OfType(null, typeof(Border)), "VigilSectionHeader"),
                new Setter(Border.BorderBrushProperty, new ImmutableSolidColorBrush(0xFFDCDCEE)),
                new Setter(Border.BackgroundProperty, new ImmutableSolidColorBrush(0xFFDCDCEE)),
                new Setter(Border.BorderThicknessProperty, new Thickness(1d, 1d, 1d, 1d)),
                new Setter(Border.CornerRadiusProperty, new CornerRadius(4d, 4d, 4d, 4d)),
                new Setter(Decorator.PaddingProperty, new Thickness(2d, 1d, 2d, 1d)),
                new Setter(Layoutable.MarginProperty, new Thickness(3d, 3d, 3d, 3d))));

            resources.Add(CreateStyle(Selectors.OfType(Selectors.Descendant(Selectors.Class(Selectors.OfType(null, typeof(Border)), "VigilSectionHeader")), typeof(TextBlock)),
                new Setter(TextBlock.FontSizeProperty, 12d),
                new Setter(TextBlock.FontWeightProperty, FontWeight.Bold)));

            // Padding 2,0,2,2 leaves no room at the top, so a title placed first sits flush with
            // the border.
            resources.Add(CreateStyle(Selectors.Class(Selectors.OfType(null, typeof(Border)), "VigilGroupBox"),
                new Setter(Border.BackgroundProperty, new ImmutableSolidColorBrush(0xFFF0F0F0)),
                new Setter(Border.BorderBrushProperty, new ImmutableSolidColorBrush(0xFF808080)),
                new Setter(Border.BorderThicknessProperty, new Thickness(2d, 2d, 2d, 2d)),
                new Setter(Border.CornerRadiusProperty, new CornerRadius(5d, 5d, 5d, 5d)),
                new Setter(Layoutable.MarginProperty, new Thickness(3d, 3d, 3d, 3d)),
                new Setter(Decorator.PaddingProperty, new Thickness(2d, 0d, 2d, 2d))));

            // The -2 left and right margins cancel the 2-unit side padding of a VigilGroupBox, so
            // a title placed directly inside one spans its full inner width.
            resources.Add(CreateStyle(Selectors.Class(Selectors.OfType(null, typeof(Border)), "VigilGroupBoxTitle"),
                new Setter(Border.BorderBrushProperty, new ImmutableSolidColorBrush(0xFFDFDFDF)),
                new Setter(Border.BackgroundProperty, new ImmutableSolidColorBrush(0xFFDFDFDF)),
                new Setter(Border.BorderThicknessProperty, new Thickness(1d, 1d, 1d, 1d)),
                new Setter(Border.CornerRadiusProperty, new CornerRadius(3d, 3d, 3d, 3d)),
                new Setter(Decorator.PaddingProperty, new Thickness(2d, 1d, 2d, 1d)),
                new Setter(Layoutable.MarginProperty, new Thickness(-2d, 0d, -2d, 2d))));

            resources.Add(CreateStyle(Selectors.OfType(Selectors.Descendant(Selectors.Class(Selectors.OfType(null, typeof(Border)), "VigilGroupBoxTitle")), typeof(TextBlock)),
                new Setter(TextBlock.FontSizeProperty, 12d),
                new Setter(TextBlock.FontWeightProperty, FontWeight.Bold)));

            // These gradients run horizontally toward relative (100,0), with the second stop at
            // offset 10. The four Panel classes differ only in their names and colour pairs.
            resources.Add(CreateStyle(Selectors.Class(Selectors.OfType(null, typeof(Panel)), "RedGradient"),
                new Setter(Panel.BackgroundProperty, CreateGradient(new RelativePoint(100d, 0d, RelativeUnit.Relative), 10d, 0xFF8B0000, 0xFFFF0000, BindingPriority.LocalValue))));

            resources.Add(CreateStyle(Selectors.Class(Selectors.OfType(null, typeof(Panel)), "YellowGradient"),
                new Setter(Panel.BackgroundProperty, CreateGradient(new RelativePoint(100d, 0d, RelativeUnit.Relative), 10d, 0xFFF7D632, 0xFFF9F53A, BindingPriority.LocalValue))));

            resources.Add(CreateStyle(Selectors.Class(Selectors.OfType(null, typeof(Panel)), "GreenGradient"),
                new Setter(Panel.BackgroundProperty, CreateGradient(new RelativePoint(100d, 0d, RelativeUnit.Relative), 10d, 0xFF006400, 0xFF00FF00, BindingPriority.LocalValue))));

            resources.Add(CreateStyle(Selectors.Class(Selectors.OfType(null, typeof(Panel)), "BlueGradient"),
                new Setter(Panel.BackgroundProperty, CreateGradient(new RelativePoint(100d, 0d, RelativeUnit.Relative), 10d, 0xFF00008B, 0xFF0000FF, BindingPriority.LocalValue))));

            // Unlike the Slider template, this one is created without a push on the parent stack.
            // Its content is deferred to XamlClosure_3.Build_2 and receives the same context.
            var linkTemplate = new ControlTemplate();
            linkTemplate.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<Control>((nint)(delegate*<global::System.IServiceProvider, object>)&XamlClosure_3.Build_2, context);
            // Being later than every Button entry, its template and transparent, borderless
            // background replace the gradient look for buttons with class Link. The cursor setter
            // shows a hand pointer over them.
            resources.Add(CreateStyle(Selectors.Class(Selectors.OfType(null, typeof(Button)), "Link"),
                new Setter(TemplatedControl.ForegroundProperty, new ImmutableSolidColorBrush(0xFF0000FF)),
                new Setter(TemplatedControl.PaddingProperty, new Thickness(0d, 0d, 0d, 0d)),
                new Setter(InputElement.CursorProperty, new Cursor(StandardCursorType.Hand)),
                new Setter(TemplatedControl.BorderThicknessProperty, new Thickness(0d, 0d, 0d, 0d)),
                new Setter(TemplatedControl.BackgroundProperty, new ImmutableSolidColorBrush(0x00FFFFFF)),
                new Setter(TemplatedControl.TemplateProperty, linkTemplate)));

            // Child matches only direct children, so a Panel nested deeper inside a Multiplexer
            // Grid is not styled.
            resources.Add(CreateStyle(Selectors.OfType(Selectors.Child(Selectors.Class(Selectors.OfType(null, typeof(Grid)), "Multiplexer")), typeof(Panel)),
                new Setter(Panel.BackgroundProperty, new ImmutableSolidColorBrush(0xFF808080)),
                new Setter(Layoutable.MarginProperty, new Thickness(3d, 3d, 3d, 3d))));

            // This applies to a TextBlock that is a direct child of such a direct-child Panel,
            // giving font size 60 and horizontal centring.
            resources.Add(CreateStyle(Selectors.OfType(Selectors.Child(Selectors.OfType(Selectors.Child(Selectors.Class(Selectors.OfType(null, typeof(Grid)), "Multiplexer")), typeof(Panel))), typeof(TextBlock)),
                new Setter(TextBlock.ForegroundProperty, new ImmutableSolidColorBrush(0xFFFFFFFF)),
                new Setter(TextBlock.FontSizeProperty, 60d),
                new Setter(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center)));

            // Balances the push of the collection at the start; all nested pushes have already
            // been popped by this point.
            context.PopParent();
            // Completing the name scope is the last step, run only after every style has been
            // added and the parent stack unwound.
            context.AvaloniaNameScope.Complete();

            // Adds setters in argument order and returns a Style with only the selector when none
            // are given. An explicit null array would make the foreach throw. Being static, it
            // cannot capture context, so it suits only entries that need no parent-stack push.
            static Style CreateStyle(Selector selector, params SetterBase[] setters)
            {
                var style = new Style { Selector = selector };
                foreach (var setter in setters)
                {
                    style.Setters.Add(setter);
                }
                return style;
            }

            // The start point is always relative (0,0), and the brush always has exactly two
            // stops: firstColor at 0 and secondColor at secondOffset. The priority is applied to
            // the start point, the end point and every stop property.
            static LinearGradientBrush CreateGradient(RelativePoint endPoint, double secondOffset, uint firstColor, uint secondColor, BindingPriority priority)
            {
                var brush = new LinearGradientBrush();
                brush.SetValue(LinearGradientBrush.StartPointProperty, new RelativePoint(0d, 0d, RelativeUnit.Relative), priority);
                brush.SetValue(LinearGradientBrush.EndPointProperty, endPoint, priority);
                brush.GradientStops.Add(CreateStop(0d, firstColor, priority));
                brush.GradientStops.Add(CreateStop(secondOffset, secondColor, priority));
                return brush;
            }

            // Color.FromUInt32 reads the value as ARGB, so 0x00FFFFFF would be fully transparent.
            // The offset and colour are set at the same priority.
            static GradientStop CreateStop(double offset, uint color, BindingPriority priority)
            {
                var stop = new GradientStop();
                stop.SetValue(GradientStop.OffsetProperty, offset, priority);
                stop.SetValue(GradientStop.ColorProperty, Color.FromUInt32(color), priority);
                return stop;
            }
        }
    }
}
