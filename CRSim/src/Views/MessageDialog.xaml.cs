/*
 * Holds a message string for a Page and builds its XAML-defined content.
 */
using Microsoft.UI.Xaml.Controls;

namespace CRSim.Views;

public sealed partial class MessageDialog : Page
{
    private string Text { get; set; }

    public MessageDialog(string text)
    {
        Text = text;
        this.InitializeComponent();
    }
}
