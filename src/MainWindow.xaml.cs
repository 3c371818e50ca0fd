/*
 * Reads a unit's GPIO parameter CSV over HTTP or from a file, shows it in three assignment panels
 * of ten ports each, and writes it back by a multipart POST or to a file. GetClick and
 * ImportExcecuted both turn text into a DataTable with ParseCSV on a worker task, then copy it
 * into the panels in a continuation scheduled on the UI thread. GenerateCsvImage turns the panels
 * and the static brightness array back into key/value lines, and both ApplyClick and
 * ExportExecuted use it. unitName and version are set only by a successful Get; they choose the
 * CSV layout and gate imports, so Get has to succeed before the other commands match the unit.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mime;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using FenveLia.FSAndTBC.GpioEditor.Properties;
using Microsoft.Win32;

namespace FenveLia.FSAndTBC.GpioEditor {
	/// <summary>
	/// MainWindow.xaml の相互作用ロジック
	/// </summary>
	public partial class MainWindow : Window {
		public MainWindow() {
			this.InitializeComponent();

			// When the flag is set, ApplicationSettingsBase.Upgrade copies values from the
			// previous settings store. The flag is then cleared and saved so this happens only
			// once.
			if (Settings.Default.NeedUpdrade) {
				Settings.Default.Upgrade();
				Settings.Default.NeedUpdrade = false;
				Settings.Default.Save();
			}

			// Panel p holds ports p*10+1 to p*10+10. Every loop below maps port index n to
			// panels[n / 10] and slot n % 10.
			panels[0] = this.assignPanel1;
			panels[1] = this.assignPanel2;
			panels[2] = this.assignPanel3;

			this.txtUserName.Text = Settings.Default.AuthUser;
			this.txtPassword.Password = Settings.Default.PassWord;

			IPAddress address;
			if (IPAddress.TryParse(Settings.Default.LastHost, out address)) {
				byte[] bytes = address.GetAddressBytes();
				this.txtOctet1.Text = bytes[0].ToString();
				this.txtOctet2.Text = bytes[1].ToString();
				this.txtOctet3.Text = bytes[2].ToString();
				this.txtOctet4.Text = bytes[3].ToString();
			}
			// The assignment grid stays hidden until a Get has applied data.
			this.gridAssign.Visibility = Visibility.Hidden;
		}

		public string GetUnitVersion() {
			return version;
		}

		#region - Static Fields -
		/// <summary>
		/// Holds one brightness value per port, 30 in all. It is shared by every instance, is not
		/// shown in the panels, is replaced whole by Get and Import, and is read by
		/// GenerateCsvImage.
		/// </summary>
		private static int[] brightness = new int[30];
		#endregion


		#region - Fields -
		private AssignPanel[] panels = new AssignPanel[3];
		/// <summary>
		/// unitName and version are assigned only in GetClick and stay empty until a Get succeeds.
		/// </summary>
		private string unitName = string.Empty;
		private string version = string.Empty;
		#endregion

		#region - Event Handler -

		#region Get

		private void GetClick(object sender, RoutedEventArgs e) {
			// The address is joined from the octet boxes as typed. The same string is saved as
			// LastHost once data is applied.
			string host = this.txtOctet1.Text + "." + this.txtOctet2.Text + "." + this.txtOctet3.Text + "." + this.txtOctet4.Text;
			string user = this.txtUserName.Text;
			string pass = this.txtPassword.Password;

			// The grid, unit group and wait bar are restored in the final continuation, whether or
			// not the load worked.
			this.gridAssign.Visibility = Visibility.Hidden;
			this.grpUnit.IsEnabled = false;
			this.barWait.Visibility = Visibility.Visible;

			Task.Factory.StartNew<string>(() => {
				return this.LoadFile(host, user, pass);
			}).ContinueWith< DataTable > ((x) => {
				// LoadFile returns an empty string after a 401 reply. That empty string becomes
				// null here, so nothing is applied.
				if (!x.IsFaulted && x.Result.Length > 0) return ParseCSV(x.Result);
				return null;
			}).ContinueWith((x) => {
				if( !x.IsFaulted && x.Result != null ) {
					DataTable data = x.Result;

					this.unitName = data.UnitName;
					this.version = data.Version;
					// Replaced with the parsed copy, which already holds the old values for any
					// ports the CSV leaves out.
					brightness = data.Brightness;

					// パネル反映
					for (int p = 0; p < 3; p++) {
						// Panel p slot i reads CSV index n = p*10+i. For example, panel 2 slot 3
						// is index 23, which is GPI_Port24. A null entry means the key was absent,
						// and ?? keeps the panel's current value.
						AssignPanel panel = this.panels[p];
						panel.ChangeUnit(this.unitName, this.version);
						this.gridAssign.Visibility = Visibility.Visible;
						// This model has three input levels, so Level4 is set to -1 instead of
						// being read from index 3.
						if( this.unitName == "FA-10DCCRU" ) {
							for (int i = 0; i < 10; i++) {
								//---- FA-10DCCRU
								int n = (p * 10) + i;
								panel.InputPorts[i].Level1 = data.Input[n, 0] ?? panel.InputPorts[i].Level1;
								panel.InputPorts[i].Level2 = data.Input[n, 1] ?? panel.InputPorts[i].Level2;
								panel.InputPorts[i].Level3 = data.Input[n, 2] ?? panel.InputPorts[i].Level3;
								panel.InputPorts[i].Level4 = -1;
								panel.OutputPorts[i].Selected = data.Output[n] ?? panel.OutputPorts[i].Selected;
								panel.OutputPorts[i].Polarity = data.Polarity[n] ?? panel.OutputPorts[i].Polarity;
							}
						} else {
							for (int i = 0; i < 10; i++) {
								//---- FA-10RU
								int n = (p * 10) + i;
								panel.InputPorts[i].Level1 = data.Input[n, 0] ?? panel.InputPorts[i].Level1;
								panel.InputPorts[i].Level2 = data.Input[n, 1] ?? panel.InputPorts[i].Level2;
								panel.InputPorts[i].Level3 = data.Input[n, 2] ?? panel.InputPorts[i].Level3;
								panel.InputPorts[i].Level4 = data.Input[n, 3] ?? panel.InputPorts[i].Level4;
								panel.OutputPorts[i].Selected = data.Output[n] ?? panel.OutputPorts[i].Selected;
								panel.OutputPorts[i].Polarity = data.Polarity[n] ?? panel.OutputPorts[i].Polarity;
							}
						}
						panel.PatternReset();
					}

					// 途中変更したデータをSetting保存
					Settings.Default.AuthUser = user;
					Settings.Default.PassWord = pass;
					Settings.Default.LastHost = host;
					Settings.Default.Save();
				}

				this.grpUnit.IsEnabled = true;
				this.barWait.Visibility = Visibility.Hidden;
			}, TaskScheduler.FromCurrentSynchronizationContext());
		}

		#endregion

		#region Apply

		private void ApplyClick(object sender, RoutedEventArgs e) {
			string host = this.txtOctet1.Text + "." + this.txtOctet2.Text + "." + this.txtOctet3.Text + "." + this.txtOctet4.Text;
			// The CSV is built here on the UI thread, since it reads the panels. The worker only
			// sends the finished string.
			string csv = this.GenerateCsvImage();
			string user = this.txtUserName.Text;
			string pass = this.txtPassword.Password;

			// Re-enabled in the continuation, whatever the outcome.
			this.applyButton.IsEnabled = false;

			Task.Factory.StartNew(() => {
				try {
					string url = String.Format(Properties.Resources.PostUriFormat, host);

					HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
					req.Method = "POST";
					req.ProtocolVersion = HttpVersion.Version10;
					ContentType type = new ContentType();
					type.MediaType = "multipart/form-data";
					// The boundary is sixteen hyphens followed by the tick count. Body lines put
					// "--" before it, and the closing line adds "--" after it.
					type.Boundary = new string('-', 16) + Environment.TickCount;
					req.ContentType = type.ToString();
					req.Credentials = new NetworkCredential(user, pass);

					StringBuilder body = new StringBuilder();

					body.AppendFormat("--{0}\r\n", type.Boundary);
					// The form carries a field gpi with value 1, then the CSV as a file part named
					// param.csv.
					body.Append("Content-Disposition: form-data; name=\"gpi\"\r\n\r\n1\r\n");
					body.AppendFormat("--{0}\r\n", type.Boundary);
					body.Append("Content-Disposition: form-data; name=\"filename\"; filename=\"param.csv\"\r\n");
					body.Append("Content-Type: text/csv\r\n");
					body.Append("\r\n");
					body.Append(csv);
					body.Append("\r\n");
					body.AppendFormat("--{0}--\r\n", type.Boundary);

					// ContentLength must equal the number of bytes written, so it is taken from
					// the encoded array.
					byte[] bytes = Encoding.ASCII.GetBytes(body.ToString());
					req.ContentLength = bytes.Length;

					using (var stream = req.GetRequestStream()) {
						stream.Write(bytes, 0, bytes.Length);
					}

					// The response body is read and discarded. A failure here, or in any step
					// above, faults the task, and the continuation reports it as a failure.
					using (var res = req.GetResponse())
					using (var reader = new StreamReader(res.GetResponseStream())) {
						reader.ReadToEnd();
					}
				} catch (Exception) {
					throw;
				}

			}).ContinueWith((x) => {
				this.applyButton.IsEnabled = true;
				if (x.IsCompleted && !x.IsFaulted) MessageBox.Show(Messages.SucceedChanging);
				else MessageBox.Show(Messages.FailedChanging);
			}, TaskScheduler.FromCurrentSynchronizationContext());
		}

		#endregion

		#region Menu

		private void MenuAboutClick(object sender, RoutedEventArgs e) {
			var about = new AboutDialog();
			about.ShowDialog();
		}

		/// <summary>
		/// The Import command is available exactly when the Import menu item is enabled.
		/// </summary>
		private void ImportCanExecute(object sender, CanExecuteRoutedEventArgs e) {
			e.CanExecute = this.mnuImport.IsEnabled;
		}

		private void ImportExcecuted(object sender, ExecutedRoutedEventArgs e) {
			var dlg = new OpenFileDialog() {
				Filter = Properties.Resources.FileFilter,
				CheckPathExists = true,
				CheckFileExists = true,
				AddExtension = true,
				DefaultExt = ".csv",
				Multiselect = false
			};

			// ShowDialog returns bool?, and a null result counts as a cancel.
			if (dlg.ShowDialog() ?? false) {
				var fileName = dlg.FileName;

				// The file is read on a worker. An empty file parses to null and changes nothing.
				Task.Factory.StartNew<string>(() => {
					using (var reader = new StreamReader(fileName)) {
						return reader.ReadToEnd();
					}
				}).ContinueWith< DataTable > ((x) => {
					if (!x.IsFaulted && x.Result.Length > 0) return ParseCSV(x.Result);
					return null;
				}).ContinueWith((x) => {
					if (!x.IsFaulted && x.Result != null) {
						DataTable data = x.Result;

						// ParseCSV defaults the name to "NoName", and unitName is empty before a
						// Get. So an import is refused until a Get has loaded a unit whose name
						// matches the CSV's.
						if (data.UnitName != this.unitName) {
							string message = Properties.Resources.ImportUnitError;
							message += "\nUnit Name : " + this.unitName;
							message += "\nCSV  Unit : " + data.UnitName;
							MessageBox.Show(message);
							return;
						}

						// If the unit's own version does not parse, the import ends with no
						// message and no change.
						decimal accept;
						decimal csv;

						// The first four characters are compared as a decimal, so a version such
						// as "4.20..." compares as 4.20, and a shorter one is compared whole.
						if (!Utility.TryParseVersion(this.version, out accept)) return;

						// 20150206 読み込めるバージョン調査
						if (data.Version.Length > 0 && Utility.TryParseVersion(data.Version, out csv)) {
							// A CSV newer than the unit is refused, while an equal or older one is
							// accepted. For example, a unit at 4.10 refuses a CSV at 4.20. A CSV
							// with no version, or one that does not parse, skips this check.
							if (accept < csv) {
								string message = Properties.Resources.ImportVersionError;
								message += "\nUnit Version : " + this.version;
								message += "\nCSV  Version : " + data.Version;
								MessageBox.Show(message);
								return;
							}
						}

						// Brightness is replaced before the ports, even though it is not shown in
						// the panels.
						brightness = data.Brightness;

						// Any name other than FA-10RU takes the three-level branch, which leaves
						// each port's Level4 as it is.
						if ( data.UnitName == "FA-10RU" ) {
							// パネルに反映
							for (int u = 0; u < 3; u++) {
								AssignPanel panel = this.panels[u];
								for (int i = 0; i < 10; i++) {
									//----- FA-10RU
									// 20150203 CSVからの配列整理 
									int n = (u * 10) + i;
									panel.InputPorts[i].Level1 = data.Input[n, 0] ?? panel.InputPorts[i].Level1;
									panel.InputPorts[i].Level2 = data.Input[n, 1] ?? panel.InputPorts[i].Level2;
									panel.InputPorts[i].Level3 = data.Input[n, 2] ?? panel.InputPorts[i].Level3;
									panel.InputPorts[i].Level4 = data.Input[n, 3] ?? panel.InputPorts[i].Level4;
									panel.OutputPorts[i].Selected = data.Output[n] ?? panel.OutputPorts[i].Selected;
									panel.OutputPorts[i].Polarity = data.Polarity[n] ?? panel.OutputPorts[i].Polarity;
								}
							}
						} else {
							// パネルに反映
							for (int u = 0; u < 3; u++) {
								AssignPanel panel = this.panels[u];
								for (int i = 0; i < 10; i++) {
									//----- FA-10DCCRU
									// 20150203 CSVからの配列整理
									int n = (u * 10) + i;
									panel.InputPorts[i].Level1 = data.Input[n, 0] ?? panel.InputPorts[i].Level1;
									panel.InputPorts[i].Level2 = data.Input[n, 1] ?? panel.InputPorts[i].Level2;
									panel.InputPorts[i].Level3 = data.Input[n, 2] ?? panel.InputPorts[i].Level3;
									panel.OutputPorts[i].Selected = data.Output[n] ?? panel.OutputPorts[i].Selected;
									panel.OutputPorts[i].Polarity = data.Polarity[n] ?? panel.OutputPorts[i].Polarity;
								}
							}
						}
					}
				}, TaskScheduler.FromCurrentSynchronizationContext());
			}
		}

		private void ExportExecuted(object sender, ExecutedRoutedEventArgs e) {
			// The suggested name comes from the loaded unit, for example "FA-10RU GPIO.csv".
			var dlg = new SaveFileDialog() {
				Filter = Properties.Resources.FileFilter,
				AddExtension = true,
				DefaultExt = ".csv",
				FileName = this.unitName + " GPIO.csv",
				CheckPathExists = true,
			};

			if (dlg.ShowDialog() ?? false) {
				using (var writer = new StreamWriter(dlg.FileName, false)) {
					// A name line and a SoftVersion line come before the same settings body that
					// Apply sends. The file is written synchronously on the UI thread.
					writer.WriteLine(String.Format("<{0} Parameters>", this.unitName));
					writer.WriteLine(String.Format("SoftVersion, {0}", this.version));
					writer.WriteLine();
					writer.WriteLine(GenerateCsvImage());
				}
			}
		}

		private void CloseExecuted(object sender, ExecutedRoutedEventArgs e) {
			this.Close();
		}

		#endregion

		#endregion

		#region - Service I/O -
		private string LoadFile(string host, string user, string pass) {
			// The host is put into the GetUriFormat resource to form the download URL.
			string url = String.Format(Properties.Resources.GetUriFormat, host);

			using (var client = new WebClient()) {
				try {
					client.Credentials = new NetworkCredential(user, pass);
					return client.DownloadString(url);
				} catch (WebException exception) {
					// A 401 reply shows the authentication message and leaves the catch, so the
					// method returns an empty string. Every other failure shows its message and
					// rethrows, which faults the calling task. These message boxes are raised from
					// the worker thread that runs LoadFile.
					if (exception.Status == WebExceptionStatus.ProtocolError) {
						var httpResponse = exception.Response as HttpWebResponse;
						if (httpResponse != null && httpResponse.StatusCode == HttpStatusCode.Unauthorized) {
							MessageBox.Show(Messages.AuthenError);
						} else {
							MessageBox.Show(exception.Message);
							throw;
						}
					} else {
						MessageBox.Show(exception.Message);
						throw;
					}
				} catch (Exception exception) {
					MessageBox.Show(exception.Message);
					throw;
				}
			}
			return String.Empty;
		}

		/// <summary>
		/// The layout depends on model and version. The DCCRU model writes three levels. The RU
		/// model writes four, with "InLVL" key names below version 4.2 and "In_LVL" at 4.2 and
		/// above. As in ChangeUnit, only the first four characters of the RU version are parsed;
		/// if they do not parse as a decimal, only the header is produced.
		/// </summary>
		public string GenerateCsvImage() {
			var body = new StringBuilder();
			var newline = Environment.NewLine;
			// 20150203 CSV列序列順修正
			if (this.unitName == "FA-10DCCRU") {
				body.AppendFormat("<FA-10DCCRU GPI Settings>" + newline + newline);
				// Port index i runs from 0 to 29 and reads panels[i / 10] slot i % 10. Keys use
				// i+1, padded to two digits. For example, i = 12 writes "GPI_Port13InLVL1" from
				// panels[1] slot 2.
				for (int i = 0; i < 30; i++) {
					AssignPanel panel = this.panels[i / 10];
					int n = i % 10;

					// Math.Max writes any negative value as 0.
					body.AppendFormat("GPI_Port{0:D2}InLVL1,{1}" + newline, i + 1, Math.Max(0, panel.InputPorts[n].Level1));
					body.AppendFormat("GPI_Port{0:D2}InLVL2,{1}" + newline, i + 1, Math.Max(0, panel.InputPorts[n].Level2));
					body.AppendFormat("GPI_Port{0:D2}InLVL3,{1}" + newline, i + 1, Math.Max(0, panel.InputPorts[n].Level3));
					body.AppendFormat("GPI_Port{0:D2}OutSetting,{1}" + newline, i + 1, Math.Max(0, panel.OutputPorts[n].Selected));
					// A true Polarity is written as "Invert" and false as "Normal", the same text
					// ParseCSV reads back.
					body.AppendFormat("GPI_Port{0:D2}OutPolarity,{1}" + newline, i + 1, panel.OutputPorts[n].Polarity ? "Invert" : "Normal");
					body.AppendFormat("GPI_Port{0:D2}Brightness,{1}" + newline, i + 1, Math.Max(0, brightness[i]));
				}
			} else {
				body.AppendFormat("<FA-10RU GPI Settings>" + newline + newline);
				decimal x;
				if (Utility.TryParseVersion(this.version, out x)) {
					// For example, "4.10" parses to 4.10, which is below 4.2 and writes InLVL
					// keys. "4.20" writes In_LVL keys.
					if (x < 4.2M) {
						for (int i = 0; i < 30; i++) {
							AssignPanel panel = this.panels[i / 10];
							int n = i % 10;

							body.AppendFormat("GPI_Port{0:D2}InLVL1,{1}" + newline, i + 1, Math.Max(0, panel.InputPorts[n].Level1));
							body.AppendFormat("GPI_Port{0:D2}InLVL2,{1}" + newline, i + 1, Math.Max(0, panel.InputPorts[n].Level2));
							body.AppendFormat("GPI_Port{0:D2}InLVL3,{1}" + newline, i + 1, Math.Max(0, panel.InputPorts[n].Level3));
							body.AppendFormat("GPI_Port{0:D2}InLVL4,{1}" + newline, i + 1, Math.Max(0, panel.InputPorts[n].Level4));
							body.AppendFormat("GPI_Port{0:D2}OutSetting,{1}" + newline, i + 1, Math.Max(0, panel.OutputPorts[n].Selected));
							body.AppendFormat("GPI_Port{0:D2}OutPolarity,{1}" + newline, i + 1, panel.OutputPorts[n].Polarity ? "Invert" : "Normal");
							body.AppendFormat("GPI_Port{0:D2}Brightness,{1}" + newline, i + 1, Math.Max(0, brightness[i]));
						}
					} else {
						for (int i = 0; i < 30; i++) {
							AssignPanel panel = this.panels[i / 10];
							int n = i % 10;

							body.AppendFormat("GPI_Port{0:D2}In_LVL1,{1}" + newline, i + 1, Math.Max(0, panel.InputPorts[n].Level1));
							body.AppendFormat("GPI_Port{0:D2}In_LVL2,{1}" + newline, i + 1, Math.Max(0, panel.InputPorts[n].Level2));
							body.AppendFormat("GPI_Port{0:D2}In_LVL3,{1}" + newline, i + 1, Math.Max(0, panel.InputPorts[n].Level3));
							body.AppendFormat("GPI_Port{0:D2}In_LVL4,{1}" + newline, i + 1, Math.Max(0, panel.InputPorts[n].Level4));
							body.AppendFormat("GPI_Port{0:D2}OutSetting,{1}" + newline, i + 1, Math.Max(0, panel.OutputPorts[n].Selected));
							body.AppendFormat("GPI_Port{0:D2}OutPolarity,{1}" + newline, i + 1, panel.OutputPorts[n].Polarity ? "Invert" : "Normal");
							body.AppendFormat("GPI_Port{0:D2}Brightness,{1}" + newline, i + 1, Math.Max(0, brightness[i]));
						}
					}
				}
			}

			return body.ToString();
		}

		private static DataTable ParseCSV(string csvData) {
			// Empty or whitespace-only text gives null, and callers treat that as nothing to
			// apply.
			if (!String.IsNullOrWhiteSpace(csvData)) {
				// An entry left null means its key was absent, and the panels keep their current
				// value for that slot.
				var inputs = new int?[30, 4];
				var outputs = new int?[30];
				var polarities = new bool?[30];
				var brightnesses = (int[])brightness.Clone();
				// These defaults stand when the name or version pattern finds nothing.
				var unitName = "NoName";
				var version = String.Empty;

				var match = Utility.UnitNamePattern.Match(csvData);
				if (match.Groups.Count == 2) {
					// The first capture group of the first match becomes the unit name. The
					// version below is taken the same way.
					unitName = match.Groups[1].Value;
				}

				match = Utility.VersionPattern.Match(csvData);
				if (match.Groups.Count == 2) {
					version = match.Groups[1].Value;
				}

				foreach (var m in Utility.InputPattern.Matches(csvData).OfType<Match>()) {
					var g = m.Groups;
					if (g.Count == 4) {
						// Port and level numbers in the text start at 1. For example, port 5 level
						// 3 with value 7 sets inputs[4, 2] = 7. A port above 30 or a level above 4
						// throws, so the caller's continuation sees a fault and applies nothing.
						inputs[Int32.Parse(g[1].Value) - 1, Int32.Parse(g[2].Value) - 1] = Int32.Parse(g[3].Value);
					}
				}

				// Both key styles fill the same array, so either layout imports. If a slot appears
				// in both styles, this second loop's value wins.
				foreach (var m in Utility.InputPattern_RU420.Matches(csvData).OfType<Match>()) {
					var g = m.Groups;
					if (g.Count == 4) {
						inputs[Int32.Parse(g[1].Value) - 1, Int32.Parse(g[2].Value) - 1] = Int32.Parse(g[3].Value);
					}
				}

				foreach (var m in Utility.OutputPattern.Matches(csvData).OfType<Match>()) {
					var g = m.Groups;
					if (g.Count == 3) {
						outputs[Int32.Parse(g[1].Value) - 1] = Int32.Parse(g[2].Value);
					}
				}

				foreach (var m in Utility.PolarityPattern.Matches(csvData).OfType<Match>()) {
					var g = m.Groups;
					if (g.Count == 3) {
						// Any text other than exactly "Invert" gives false.
						polarities[Int32.Parse(g[1].Value) - 1] = (g[2].Value == "Invert");
					}
				}
				
				foreach (var m in Utility.BrightnessPattern.Matches(csvData).OfType<Match>()) {
					var g = m.Groups;
					if (g.Count == 3) {
						// Brightness starts from a copy of the static array shared by every window,
						// so a port the CSV leaves out keeps its current value. Callers store the
						// copy back only once the data is applied.
						brightnesses[Int32.Parse(g[1].Value) - 1] = Int32.Parse(g[2].Value);
					}
				}

				return new DataTable() {
					UnitName = unitName,
					Version = version,
					Input = inputs,
					Output = outputs,
					Polarity = polarities,
					Brightness = brightnesses,
				};
			} else {
				return null;
			}
		}
		#endregion

		/// <summary>
		/// Carries one parsed CSV. Input is indexed [port-1, level-1] and the other arrays by
		/// port-1, with null meaning the key was absent.
		/// </summary>
		private class DataTable {
			public string UnitName { get; set; }
			public string Version { get; set; }
			public int?[,] Input { get; set; }
			public int?[] Output { get; set; }
			public bool?[] Polarity { get; set; }
			public int[] Brightness { get; set; }
		}
	}
}
