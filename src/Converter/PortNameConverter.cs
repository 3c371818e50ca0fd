/*
 * Formats a bound port number as "Port N" clamped to 1–30, shows any non-int value as Port 1, and
 * throws NotSupportedException when converting back.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace FenveLia.FSAndTBC.GpioEditor.Converter
{
	class PortNameConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			int num = value is int ? (int)value : 1;
			return "Port " + Math.Min(30, Math.Max(1, num));
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}

}
