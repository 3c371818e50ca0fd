/*
 * Shows ten input ports and ten output ports, numbers them from StartPort, fills their choices
 * from the version-matched tables in DataBase, and copies a chosen preset pattern into them.
 * StartPort is coerced to 0–2, and its change callback renumbers both port arrays, so the arrays
 * must be filled before the callback runs. ChangeUnit swaps the port data sources and the pattern
 * list for a unit and version. PatternLoadClick then copies the selected pattern's per-port levels
 * and output into the controls.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using FenveLia.FSAndTBC.GpioEditor.Properties;

namespace FenveLia.FSAndTBC.GpioEditor
{
	/// <summary>
	/// AssignPanel.xaml の相互作用ロジック
	/// </summary>
	public partial class AssignPanel : UserControl
	{
		#region 公開プロパティ

		/// <summary>
		/// 開始ポート番号の依存関係プロパティ
		/// </summary>
		public static readonly DependencyProperty StartPortProperty =
			DependencyProperty.Register("StartPort", typeof(int), typeof(AssignPanel),
			new FrameworkPropertyMetadata(
				0,
				new PropertyChangedCallback((d, e) =>
				{
					// 開始ポートの値が更新された
					var self = d as AssignPanel;
					if (self != null)
					{
						int startPort = ClipValue((int)e.NewValue, 0, 2);
						for (int i = 0; i < 10; i++)
						{
							// Ports are numbered in blocks of ten: StartPort 0 gives 1–10, 1 gives
							// 11–20 and 2 gives 21–30.
							self.InputPorts[i].Port = (startPort * 10) + 1 + i;
							self.OutputPorts[i].Port = (startPort * 10) + 1 + i;
						}
					}
				}),
				new CoerceValueCallback((d, baseValue) =>
				{
					// A boxed int unboxes through the as cast; any other value is returned
					// unchanged.
					var value = baseValue as int?;
					if (value != null)
					{
						return ClipValue(value.Value, 0, 2);
					}
					return baseValue;
				})));

		/// <summary>
		/// 入力部コントロールを取得する
		/// </summary>
		public InputPort[] InputPorts { get; private set; }

		/// <summary>
		/// 出力部コントロールを取得する
		/// </summary>
		public OutputPort[] OutputPorts { get; private set; }

		/// <summary>
		/// 開始ポート番号
		/// </summary>
		public int StartPort
		{
			get { return (int)this.GetValue(StartPortProperty); }
			set { this.SetValue(StartPortProperty, value); }
		}

		#endregion

		public AssignPanel()
		{
			this.InitializeComponent();

			// 入力・出力ポート参照をリストに格納する
			InputPorts = new InputPort[10];
			// The array order fixes which port number and which pattern entry each control
			// receives.
			InputPorts[0] = this.inputPort1;
			InputPorts[1] = this.inputPort2;
			InputPorts[2] = this.inputPort3;
			InputPorts[3] = this.inputPort4;
			InputPorts[4] = this.inputPort5;
			InputPorts[5] = this.inputPort6;
			InputPorts[6] = this.inputPort7;
			InputPorts[7] = this.inputPort8;
			InputPorts[8] = this.inputPort9;
			InputPorts[9] = this.inputPort10;
			OutputPorts = new OutputPort[10];
			OutputPorts[0] = this.outputPort1;
			OutputPorts[1] = this.outputPort2;
			OutputPorts[2] = this.outputPort3;
			OutputPorts[3] = this.outputPort4;
			OutputPorts[4] = this.outputPort5;
			OutputPorts[5] = this.outputPort6;
			OutputPorts[6] = this.outputPort7;
			OutputPorts[7] = this.outputPort8;
			OutputPorts[8] = this.outputPort9;
			OutputPorts[9] = this.outputPort10;

			// 既定値 0 のままでは変更コールバックが呼ばれないため、ここで一度番号を振る
			StartPortProperty.GetMetadata(this).PropertyChangedCallback(this, new DependencyPropertyChangedEventArgs(StartPortProperty, 0, this.StartPort));

			// Selects index 0 when the combo box has items, otherwise -1; either way
			// PatternSelectionChanged leaves the Load button disabled.
			PatternReset();
		}

		private void PatternLoadClick(object sender, RoutedEventArgs e)
		{
			var btn = sender as Button;
			if (btn == null)
			{
				return;
			}

			// SelectedValue must be a PortItem array; anything else, including null, leaves the
			// ports unchanged. Only the first ten entries are copied, and a shorter array leaves
			// the remaining ports as they were.
			var data = this.cmbPattern.SelectedValue as PatternTable.PortItem[];
			if (data != null)
			{
				for (int i = 0; (i < 10) && (i < data.Length); i++)
				{
					this.InputPorts[i].Level1 = data[i].InputLevel1;
					this.InputPorts[i].Level2 = data[i].InputLevel2;
					this.InputPorts[i].Level3 = data[i].InputLevel3;
					this.InputPorts[i].Level4 = data[i].InputLevel4;
					this.OutputPorts[i].Selected = data[i].Output;
				}
			}
		}

		private void PatternSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Index 0 and -1 (no selection) both disable loading.
			btnLoadPattern.IsEnabled = 0 < cmbPattern.SelectedIndex;
		}

		public void PatternReset()
		{
			this.cmbPattern.SelectedIndex = this.cmbPattern.Items.Count < 1 ? -1 : 0;
		}

		private static int ClipValue(int value, int min, int max)
		{
			return Math.Min(Math.Max(value, min), max);
		}

		/// <summary>
		/// Rebinds every port and the pattern list for a fenvelia unit. "FA-10RU" uses table entry 1 and
		/// any other name uses entry 0. All output selections reset to 0.
		/// </summary>
		public void ChangeUnit(string unitName, string version)
		{
			int i;
			int count;
			int index = 0;
			decimal currentVer = 0;
			decimal nextVer = 0;

			// Only the first four characters are parsed with the current culture, e.g. "1.20a"
			// gives 1.20; a shorter string is parsed whole. A non-numeric prefix returns with
			// nothing changed.
			if (!Utility.TryParseVersion(version, out currentVer))
			{
				return;
			}

			// Ordinal, case-sensitive comparison; null or any other name takes the else branch.
			if (string.Equals(unitName, "FA-10RU"))
			{
				index = 0;
				// Keeps the last entry whose Number parses and is not above the device version, so
				// entries must be in ascending order. For example, Numbers 1.00, 1.10 and 1.20
				// with version 1.15 select index 1; if none qualifies, index 0 is used. If a table
				// failed to load, its property is null and this lookup throws.
				count = DataBase.Input.Unit[1].Version.GetLength(0);
				for (i = 0; i < count; i++)
				{
					if (decimal.TryParse(DataBase.Input.Unit[1].Version[i].Number, out nextVer) &&
						(nextVer <= currentVer))
					{
						index = i;
					}
				}
				foreach (var port in this.InputPorts)
				{
					port.ItemsSource = DataBase.Input.Unit[1].Version[index].Level1;
				}
				foreach (var port in this.OutputPorts)
				{
					// Throws KeyNotFoundException if the output table has no unit with this name.
					port.ItemsSource = DataBase.OutputData["FA-10RU"];
					port.Selected = 0;
				}

				// パターンテーブル情報を変更する
				index = 0;
				nextVer = 0;
				count = DataBase.Pattern.Unit[1].Version.GetLength(0);
				// The pattern version is matched on its own, so it may resolve to a different
				// index than the input table.
				for (i = 0; i < count; i++)
				{
					if (decimal.TryParse(DataBase.Pattern.Unit[1].Version[i].Number, out nextVer) &&
						(nextVer <= currentVer))
					{
						index = i;
					}
				}
				cmbPattern.ItemsSource = DataBase.Pattern.Unit[1].Version[index].Pattern;
			}
			else
			{
				index = 0;
				// Same version selection as above, against table entry 0.
				count = DataBase.Input.Unit[0].Version.GetLength(0);
				for (i = 0; i < count; i++)
				{
					if (decimal.TryParse(DataBase.Input.Unit[0].Version[i].Number, out nextVer) &&
						(nextVer <= currentVer))
					{
						index = i;
					}
				}
				foreach (var port in this.InputPorts)
				{
					port.ItemsSource = DataBase.Input.Unit[0].Version[index].Level1;
				}
				foreach (var port in this.OutputPorts)
				{
					port.ItemsSource = DataBase.OutputData["FA-10DCCRU"];
					port.Selected = 0;
				}

				// パターンテーブル情報を変更する
				index = 0;
				nextVer = 0;
				count = DataBase.Pattern.Unit[0].Version.GetLength(0);
				for (i = 0; i < count; i++)
				{
					if (decimal.TryParse(DataBase.Pattern.Unit[0].Version[i].Number, out nextVer) &&
						(nextVer <= currentVer))
					{
						index = i;
					}
				}
				cmbPattern.ItemsSource = DataBase.Pattern.Unit[0].Version[index].Pattern;
			}
		}
	}
}
