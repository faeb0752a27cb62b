/*
 * Builds a view for any ViewModelBase by naming convention and creates it without arguments;
 * unmatched names show a "Not Found" text block instead.
 */
using System;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Vigil.Avalonia.ViewModels;

namespace Vigil.Avalonia
{
    public class ViewLocator : IDataTemplate
    {

        public Control Build(object? param)
        {
            // Every "ViewModel" is replaced, including the namespace:
            // Vigil.Avalonia.ViewModels.MainViewModel becomes Vigil.Avalonia.Views.MainView.
            string name = param?.GetType().FullName?.Replace("ViewModel", "View") ?? "";
            string assemblyName = param?.GetType().Assembly.GetName().Name ?? "";
            var type = Type.GetType($"{name}, {assemblyName}");

            if (type != null)
            {
                return (Control)Activator.CreateInstance(type)!;
            }
            return new TextBlock { Text = "Not Found: " + name };
        }

        public bool Match(object? data)
        {
            return data is ViewModelBase;
        }
    }
}
