/*
 * Builds the display strings for an About dialog by joining a localized caption and product name
 * with the company taken from the executing assembly's attributes, and reads the version from the
 * app version helper.
 */
using System.Reflection;
using Vigil.Avalonia.ViewModels;
using Vigil.Localization;
using VigilServer.Settings.Support;

namespace SiteMapDesigner.ViewModels
{
	public class AboutWindowViewModel : ViewModelBase
	{
		public string Title { get; private set; } = "";
		public string FullProductName { get; private set; } = "";
		public string Version { get; private set; } = "";

		public AboutWindowViewModel()
			: base()
		{
			string appName = VigilLocalization.GetString("IDS_ABOUT", "About");
			// When the assembly has no AssemblyCompanyAttribute, a fixed company string is used
			// instead.
			string companyName = Assembly.GetExecutingAssembly().GetCustomAttribute<AssemblyCompanyAttribute>()?.Company ?? "belbeTec Inc.";
			string productName = VigilLocalization.GetString("IDS_SITEMAP_CAPTION", "Site Map Designer");
			Title = $"{appName} {companyName} {productName}";
			FullProductName = $"{companyName} {productName}";
			Version = VigilVersion.GetThisAppVersion().VersionString;
		}

		public void OnOK()
		{
			Close();
		}
	}
}
