/*
 * Attached properties that limit a TextBox to digit keys and, when it loses focus, rewrite its
 * text as an integer clamped to Minimum and Maximum. Setting IsNumeric hooks or unhooks the
 * KeyDown and LostFocus handlers. Minimum and Maximum default to 0 and 100 and are read on each
 * focus loss, so a change takes effect at the next one.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace FenveLia.FSAndTBC.GpioEditor.Behavior
{
	internal static class NumericInputBehavior
	{
		#region 内部定数宣言

		/// <summary>
		/// Also the starting value for empty or unparseable text, before clamping.
		/// </summary>
		private const int MINIMUM = 0;
		private const int MAXIMUM = 100;

		#endregion

		#region 内部依存関係プロパティ

		public static readonly DependencyProperty MinimumProperty =
			DependencyProperty.RegisterAttached(
			"Minimum",
			typeof(int),
			typeof(NumericInputBehavior),
			new UIPropertyMetadata(MINIMUM)
		);

		public static readonly DependencyProperty MaximumProperty =
			DependencyProperty.RegisterAttached(
			"Maximum",
			typeof(int),
			typeof(NumericInputBehavior),
			new UIPropertyMetadata(MAXIMUM)
		);

		public static readonly DependencyProperty IsNumericProperty =
			DependencyProperty.RegisterAttached(
			"IsNumeric",
			typeof(bool),
			typeof(NumericInputBehavior),
			new UIPropertyMetadata(false, IsNumericChanged)
		);

		#endregion

		#region 公開プロパティ

		// Minimum
		[AttachedPropertyBrowsableForType(typeof(TextBox))]
		public static int GetMinimum(DependencyObject obj)
		{
			return (int)obj.GetValue(MinimumProperty);
		}
		[AttachedPropertyBrowsableForType(typeof(TextBox))]
		public static void SetMinimum(DependencyObject obj, int value)
		{
			obj.SetValue(MinimumProperty, value);
		}

		// Maximum
		[AttachedPropertyBrowsableForType(typeof(TextBox))]
		public static int GetMaximum(DependencyObject obj)
		{
			return (int)obj.GetValue(MaximumProperty);
		}
		[AttachedPropertyBrowsableForType(typeof(TextBox))]
		public static void SetMaximum(DependencyObject obj, int value)
		{
			obj.SetValue(MaximumProperty, value);
		}

		// IsNumeric
		[AttachedPropertyBrowsableForType(typeof(TextBox))]
		public static bool GetIsNumeric(DependencyObject obj)
		{
			return (bool)obj.GetValue(IsNumericProperty);
		}
		[AttachedPropertyBrowsableForType(typeof(TextBox))]
		public static void SetIsNumeric(DependencyObject obj, bool value)
		{
			obj.SetValue(IsNumericProperty, value);
		}

		#endregion

		/// <summary>
		/// 数値入力プロパティの値が変更された
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private static void IsNumericChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			TextBox textBox = sender as TextBox;
			if (textBox != null)
			{
				// Handlers are removed before being added, so repeated true values never attach
				// twice and false leaves none attached; targets that are not TextBoxes are
				// ignored.
				textBox.KeyDown -= OnKeyDown;
				textBox.LostFocus -= OnLostFocus;
				if ((bool)e.NewValue)
				{
					textBox.KeyDown += OnKeyDown;
					textBox.LostFocus += OnLostFocus;
				}
			}
		}

		/// <summary>
		/// キー押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		static void OnKeyDown(object sender, KeyEventArgs e)
		{
			TextBox textBox = sender as TextBox;
			if (textBox != null)
			{
				// Starts as suppressed; only the digit row, the numeric keypad, Delete, Backspace
				// and Tab clear it, so letters, arrows and all other keys are swallowed.
				bool isControl = true;

				// 数値キー入力制限
				if ((Key.D0 <= e.Key) && (e.Key <= Key.D9))
				{
					isControl = false;
				}

				// 数値キー入力制限
				if ((Key.NumPad0 <= e.Key) && (e.Key <= Key.NumPad9))
				{
					isControl = false;
				}

				// 特定キー入力制限対象外
				if ((Key.Delete == e.Key) ||
					(Key.Back == e.Key) ||
					(Key.Tab == e.Key))
				{
					isControl = false;
				}

				// 上記以外は入力を無効にする
				e.Handled = isControl;
			}
		}

		/// <summary>
		/// フォーカス消失
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private static void OnLostFocus(object sender, RoutedEventArgs e)
		{
			TextBox textBox = sender as TextBox;
			if (textBox != null)
			{
				// Limits are read per TextBox. With min 5 and max 100, empty text or a number
				// beyond int range becomes 5, 250 becomes 100, and 42 stays 42.
				int max = GetMaximum(textBox);
				int min = GetMinimum(textBox);
				int value;

				// 既定値を設定
				int number = Clip(MINIMUM, min, max);
				
				// テキスト値が存在しテキストを数値型に変換可能
				if (!string.IsNullOrEmpty(textBox.Text) && int.TryParse(textBox.Text, out value))
				{
					// 制限値を有効
					number = Clip(value, min, max);
					textBox.Text = Clip(value, min, max).ToString();
				}

				// 新値を設定
				textBox.Text = number.ToString();
			}
		}

		/// <summary>
		/// 値を制限
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="minimum">最小値</param>
		/// <param name="maximum">最大値</param>
		/// <returns></returns>
		private static int Clip(int value, int minimum, int maximum)
		{
			// Maximum wins when the limits cross: min 10, max 5 and value 7 give 5.
			return Math.Min(maximum, Math.Max(minimum, value));
		}
	}
}
