/*
 * Dialog page holding a platform's name, starting empty, and its length, starting at zero.
 */
using Microsoft.UI.Xaml.Controls;

namespace CRSim.Views;

public sealed partial class PlatformDialog : Page
{
    public string PlatformName { get; set; } = "";
    public double PlatformLength { get; set; }

    public PlatformDialog()
    {
        InitializeComponent();
    }
}
