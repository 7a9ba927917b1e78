/*
 * WPF user control whose constructor only loads its XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace App.Controls {
	public sealed partial class LoadingOverlay : UserControl {
		public LoadingOverlay() {
			InitializeComponent();
		}
	}
}
