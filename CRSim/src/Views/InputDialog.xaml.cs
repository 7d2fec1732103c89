/*
 * Dialog page whose InputText starts empty and holds the entered text.
 */
using Microsoft.UI.Xaml.Controls;

namespace CRSim.Views;

public sealed partial class InputDialog : Page
{
    public string InputText { get; set; } = "";

    public InputDialog()
    {
        InitializeComponent();
    }
}
