using System;
using System.Text.RegularExpressions;

namespace FenveLia.FSAndTBC.GpioEditor
{
	/// <summary>
	/// CSV の読み取りパターン。ExportExecuted と GenerateCsvImage が書く行をそのまま読み戻す。
	/// </summary>
	internal static class Utility
	{
		/// <summary>
		/// "&lt;NAME Parameters&gt;" の NAME。本文の "&lt;NAME GPI Settings&gt;" には一致しない。
		/// </summary>
		public static readonly Regex UnitNamePattern = new Regex(@"<(\S+) Parameters>");

		/// <summary>
		/// "SoftVersion, VERSION" の VERSION。値の無い行には一致しない。
		/// </summary>
		public static readonly Regex VersionPattern = new Regex(@"SoftVersion,[ \t]*(\S+)");

		/// <summary>
		/// "GPI_PortNNInLVLk,v" のポート、レベル、値
		/// </summary>
		public static readonly Regex InputPattern = new Regex(@"GPI_Port(\d+)InLVL(\d+),(\d+)");

		/// <summary>
		/// "GPI_PortNNIn_LVLk,v" のポート、レベル、値 (FA-10RU 4.2 以降)
		/// </summary>
		public static readonly Regex InputPattern_RU420 = new Regex(@"GPI_Port(\d+)In_LVL(\d+),(\d+)");

		/// <summary>
		/// "GPI_PortNNOutSetting,v" のポートと値
		/// </summary>
		public static readonly Regex OutputPattern = new Regex(@"GPI_Port(\d+)OutSetting,(\d+)");

		/// <summary>
		/// "GPI_PortNNOutPolarity,Invert|Normal" のポートと値
		/// </summary>
		public static readonly Regex PolarityPattern = new Regex(@"GPI_Port(\d+)OutPolarity,(Invert|Normal)");

		/// <summary>
		/// "GPI_PortNNBrightness,v" のポートと値
		/// </summary>
		public static readonly Regex BrightnessPattern = new Regex(@"GPI_Port(\d+)Brightness,(\d+)");

		/// <summary>
		/// ユニットのバージョンを先頭 4 文字 (短ければ全体) の数値として読む。例: "4.20.1" は 4.20
		/// </summary>
		public static bool TryParseVersion(string version, out decimal value)
		{
			return decimal.TryParse(version.Substring(0, Math.Min(4, version.Length)), out value);
		}
	}
}
