using System;

namespace BriraZo.NET.Annotations {
    /// <summary>
    /// Indicates that the marked method builds string by format pattern and (optional) arguments.
    /// Parameter, which contains format string, should be given in constructor. The format string
    /// should be in <see cref="string.Format(IFormatProvider,string,object[])"/>-like form
    /// </summary>
    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public sealed class StringFormatMethodAttribute : Attribute
    {
        /// <param name="formatParameterName">
        /// Specifies which parameter of an annotated method should be treated as format-string
        /// </param>
        public StringFormatMethodAttribute(string formatParameterName) {
            // The name is stored as given and is not checked against the method's parameters.
            FormatParameterName = formatParameterName;
        }

        public string FormatParameterName { get; private set; }
    }

    #region Invocation

    /// <summary>
    /// This annotation allows to specify parameter in a method which will be called directly or indirectly
    /// within the annotated method
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false, Inherited = true)]
    public sealed class InvokerParameterNameAttribute : Attribute
    {
        /// <summary>
        /// A marker with no data: only its presence on a parameter matters.
        /// </summary>
        public InvokerParameterNameAttribute() {}
    }
    #endregion

    #region NotNull

    /// <summary>
    /// Indicates that the value of the marked element is never null
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class NotNullAttribute : Attribute { }
    #endregion

    #region NotifyPropertyChangedInvocator

    /// <summary>
    /// Indicates that the marked method raises PropertyChanged for the property named by its argument
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute { }
    #endregion

    #region PathReference

    /// <summary>
    /// Indicates that the marked parameter is a path to a file or a folder; the AspMvc view markers derive from it
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public class PathReferenceAttribute : Attribute { }
    #endregion

    #region Localization

    /// <summary>
    /// Indicates that marked element should be localized or not
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public sealed class LocalizationRequiredAttribute : Attribute
    {
        /// <summary>Initializes new instance of the LocalizationRequiredAttribute class with required being true</summary>
        public LocalizationRequiredAttribute() : this(true) {}
        /// <summary>Initializes new instance of LocalizationRequiredAttribute</summary>
        public LocalizationRequiredAttribute(bool required)
        {
            // The parameterless constructor calls this with true, so a bare [LocalizationRequired]
            // means localization is required.
            Required = required;
        }

        /// <summary>
        /// Indicates that the marked element should be localized or not.
        /// </summary>
        public bool Required { get; private set; }
    }
    #endregion

    #region BaseType

    /// <summary>
    /// Indicates that the marked type should inherit from specified type
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    [BaseTypeRequired(typeof(Attribute))]
    public sealed class BaseTypeRequiredAttribute : Attribute
    {
        /// <summary>Initializes new instance of BaseTypeRequiredAttribute</summary>
        /// <param name="baseType">Specifies the type named base type</param>
        public BaseTypeRequiredAttribute([NotNull] Type baseType)
        {
            // The attribute carries its own BaseTypeRequired(typeof(Attribute)), so it is meant to
            // be placed only on attribute classes.
            BaseType = baseType;
        }

        /// <summary>
        /// Specifies the type named base type.
        /// </summary>
        [NotNull] public Type BaseType { get; private set; }

    }

    #endregion

    #region Design Time
    /// <summary>
    /// Parameter-only marker with no data; AllowMultiple is left at its default of false.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter, Inherited = true)]
    public sealed class InstantHandleAttribute : Attribute
    {
        public InstantHandleAttribute() {}
    }
    #endregion DesignTime

    #region Pure
    /// <summary>
    /// Indicates that marked method is assumed not to modify object state, clear collections etc... Sometime can be used as pair to CodeContractsAnnotations'Pure
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = true)]
    public sealed class PureAttribute : Attribute
    {
        /// <summary>
        /// Marks methods only and stores nothing; it has no effect at run time.
        /// </summary>
        public PureAttribute() {}
    }
    #endregion

    #region AspMvcAreaMasterLocationFormat
    /// <summary>
    /// The format argument is accepted but not stored, so nothing can read it back by reflection;
    /// only its text in source matters. AllowMultiple lets an assembly declare several formats.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcAreaMasterLocationFormatAttribute : Attribute {
        public AspMvcAreaMasterLocationFormatAttribute(string format) { }
    }
    #endregion

    #region AspMvcAreaPartialViewLocationFormat
    /// <summary>
    /// Same pattern as above: the format is discarded and repeats are allowed at assembly level.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcAreaPartialViewLocationFormatAttribute : Attribute
    {
        public AspMvcAreaPartialViewLocationFormatAttribute(string format) { }
    }
    #endregion

    #region AspMvcAreaViewLocationFormat
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcAreaViewLocationFormatAttribute : Attribute
    {
        public AspMvcAreaViewLocationFormatAttribute(string format) { }
    }
    #endregion

    #region AspMvcMasterLocationFormat
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcMasterLocationFormatAttribute : Attribute
    {
        public AspMvcMasterLocationFormatAttribute(string format) { }
    }
    #endregion

    #region AspMvcPartialViewLocationFormat
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcPartialViewLocationFormatAttribute : Attribute
    {
        public AspMvcPartialViewLocationFormatAttribute(string format) { }
    }
    #endregion

    #region AspMvcViewLocationFormat
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcViewLocationFormatAttribute : Attribute
    {
        public AspMvcViewLocationFormatAttribute(string format) { }
    }
    #endregion

    #region AspMvcMaster
    /// <summary>
    /// Pure marker on parameters, with no stored data.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcMasterAttribute : Attribute {}
    #endregion

    #region AspMvcModelType
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcModelTypeAttribute : Attribute { }
    #endregion

    #region AspMvcPartialView
    /// <summary>
    /// Unlike most markers here, this derives from PathReferenceAttribute rather than from
    /// Attribute directly; it may mark a method or a parameter.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
    public sealed class AspMvcPartialViewAttribute : PathReferenceAttribute { }
    #endregion

    #region AspMvcSupressViewError
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class)]
    public sealed class AspMvcSupressViewErrorAttribute : Attribute {}
    #endregion

    #region AspMvcDisplayTemplate
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcDisplayTemplateAttribute : Attribute { }
    #endregion

    #region AspMvcEditorTemplate
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcEditorTemplateAttribute : Attribute { }
    #endregion

    #region AspMvcTemplate
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcTemplateAttribute : Attribute { }
    #endregion

    #region AspMvcView
    /// <summary>
    /// Derives from PathReferenceAttribute like AspMvcPartialViewAttribute and takes the same
    /// targets.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
    public sealed class AspMvcViewAttribute : PathReferenceAttribute { }
    #endregion

    #region AspMvcActionSelector
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
    public sealed class AspMvcActionSelectorAttribute : Attribute { }
    #endregion

    #region RazorSection
    /// <summary>
    /// Inherited is set, so overrides of a marked method carry the marker too.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Method, Inherited = true)]
    public sealed class RazorSectionAttribute : Attribute { }
    #endregion
}
