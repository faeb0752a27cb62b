using System.Reflection;

namespace Vigil.Utils
{
    public static class AssemblyHelper
    {
        /// <summary>The assembly's title attribute, or its name when it has none.</summary>
        public static string GetTitle(Assembly assembly)
        {
            var title = assembly.GetCustomAttribute<AssemblyTitleAttribute>();
            return !string.IsNullOrEmpty(title?.Title) ? title.Title : assembly.GetName().Name;
        }
    }
}
