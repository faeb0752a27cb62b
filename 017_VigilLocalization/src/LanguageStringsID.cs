namespace Vigil.Localization
{
    /// <summary>
    /// Numeric string ids; VigilLocalization maps each public field's value back to its name.
    /// </summary>
    public class LanguageStringsID
    {
    }
}
