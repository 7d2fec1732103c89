/*
 * Page that resolves its view model from the app's service container, binds it as data context,
 * and on load gives the shared dialog service this page's XamlRoot so dialogs can show over it.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using CRSim.ViewModels;
using CRSim.Services;
using CRSim.Core.Models;
using Microsoft.Extensions.DependencyInjection;
using CRSim.Models;

namespace CRSim.Views
{
	public sealed partial class StationManagementPage : Page
	{
		public StationManagementPageViewModel ViewModel { get; } = App.AppHost.Services.GetService<StationManagementPageViewModel>()!;

		public StationManagementPage()
		{
			this.InitializeComponent();
			this.DataContext = ViewModel;
		}

		private void Page_Loaded(object sender, RoutedEventArgs e)
		{
			// XamlRoot is only set once the page is in the visual tree, so this runs on Loaded
			// rather than in the constructor.
			App.AppHost.Services.GetService<IDialogService>()!.XamlRoot = this.XamlRoot;
		}
	}
}
