/*
 * Builds the about window; the constructor fills its three text blocks once at opening, and the OK
 * handler only closes it.
 */
using System.Reflection;
using System.Windows;

namespace FenveLia.FSAndTBC.GpioEditor {
	/// <summary>
	/// AboutDialog.xaml の相互作用ロジック
	/// </summary>
	public partial class AboutDialog : Window {
		public AboutDialog() {
			this.InitializeComponent();

			// プログラム名とバージョンは自身のアセンブリから、ユニットのバージョンは最後に Get したものを表示
			Assembly assembly = typeof(AboutDialog).Assembly;
			this.txtProduct.Text = assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
			this.txtVersion.Text = "Version " + assembly.GetName().Version;

			// A main window of another type, or none, leaves the unit line ending after the colon.
			var main = Application.Current.MainWindow as MainWindow;
			this.txtUnitVersion.Text = "Unit Software Version : " + (main != null ? main.GetUnitVersion() : string.Empty);
		}

		private void OkClick(object sender, RoutedEventArgs e) {
			this.Close();
		}
	}
}
