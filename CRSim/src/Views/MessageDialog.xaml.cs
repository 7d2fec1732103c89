using Microsoft.UI.Xaml.Controls;

namespace CRSim.Views;

public sealed partial class MessageDialog : Page
{
    private string _text { get; set; }

    public MessageDialog(string text)
    {
        // Set before bindings run; one-time x:Bind never sees later changes.
        _text = text;
        this.InitializeComponent();
    }
}
