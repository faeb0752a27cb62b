using System;
using Avalonia.Markup.Xaml;
using Vigil.Localization;

namespace Vigil.Avalonia.Views;

/// <summary>
/// XAML markup extension that does simple string localization by calling <see cref="VigilLocalization.GetString"/>.
/// </summary>
public sealed class GetString : MarkupExtension
{
    /// <summary>
    /// The string ID.
    /// </summary>
    public string ID { get; set; } = "";

    /// <summary>
    /// The default string, returned if the ID doesn't exist in the localization dictionary.
    /// </summary>
    public string Default { get; set; } = "";

    /// <summary>
    /// Whether to append a colon.
    /// </summary>
    public bool WithColon { get; set; }

    /// <summary>
    /// Whether to append an ellipses.
    /// </summary>
    public bool WithEllipses { get; set; }

    /// <summary>
    /// Whether to wrap the string in parentheses.
    /// </summary>
    public bool InParens { get; set; }

    /// <summary>
    /// Text to prefix the localized string.
    /// </summary>
    public string Prefix { get; set; } = "";

    /// <summary>
    /// Text to suffix the localized string.
    /// </summary>
    public string Suffix { get; set; } = "";

    /// <summary>
    /// Evaluated once when the XAML loads, so later language changes do not update already-created
    /// controls.
    /// </summary>
    public override object ProvideValue(IServiceProvider serviceProvider)
    {
        // Prefix and Suffix sit outside the localized text, so they come before or after any added
        // parentheses, colon or ellipsis. The last argument is always false here. With both empty,
        // the result is just the looked-up string.
        return Prefix + VigilLocalization.GetString(ID, Default, WithColon, WithEllipses, InParens, false) + Suffix;
    }
}
