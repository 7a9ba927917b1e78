// Stand-in for the MahApps.Metro package, which the package registry does not serve: the "mah"
// XAML namespace and the ProgressRing control that LoadingOverlay uses, with no look of its own.
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://metro.mahapps.com/winfx/xaml/controls", "MahApps.Metro.Controls")]

namespace MahApps.Metro.Controls
{
    public class ProgressRing : Control
    {
    }
}
