/*
 * Checks the regular expressions in Utility against text laid out like an exported settings file.
 * One theory builds a 30-port file for each unit layout, reads it back match by match and compares
 * every field with what was written. One fact checks that a body heading and a version line with
 * no value give no name or version. Pairs turns each two-group match into a "port:value" string.
 */
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace FenveLia.FSAndTBC.GpioEditor
{
	public class UtilityTests
	{
		/// <summary>
		/// An exported file as ExportExecuted and GenerateCsvImage write it, in each of their
		/// layouts, read back with the patterns as ParseCSV uses them.
		/// </summary>
		[Theory]
		[InlineData("FA-10DCCRU", "1.00", "InLVL", 3)]
		[InlineData("FA-10RU", "4.10", "InLVL", 4)]
		[InlineData("FA-10RU", "4.20", "In_LVL", 4)]
		public void PatternsReadBackAnExportedFile(string unitName, string version, string inputKey, int levels)
		{
			var csv = new StringBuilder();
			csv.Append("<" + unitName + " Parameters>\r\nSoftVersion, " + version + "\r\n\r\n");
			csv.Append("<" + unitName + " GPI Settings>\r\n\r\n");
			for (int i = 0; i < 30; i++)
			{
				for (int k = 1; k <= levels; k++)
				{
					// Port numbers are two digits and level k of port i holds i + k; for example i
					// = 2 writes "GPI_Port03InLVL2,4" at level 2.
					csv.AppendFormat("GPI_Port{0:D2}{1}{2},{3}\r\n", i + 1, inputKey, k, i + k);
				}
				csv.AppendFormat("GPI_Port{0:D2}OutSetting,{1}\r\n", i + 1, i % 4);
				csv.AppendFormat("GPI_Port{0:D2}OutPolarity,{1}\r\n", i + 1, i % 2 == 1 ? "Invert" : "Normal");
				csv.AppendFormat("GPI_Port{0:D2}Brightness,{1}\r\n", i + 1, 30 - i);
			}
			string text = csv.ToString();

			var match = Utility.UnitNamePattern.Match(text);
			Assert.Equal(2, match.Groups.Count);
			Assert.Equal(unitName, match.Groups[1].Value);
			match = Utility.VersionPattern.Match(text);
			Assert.Equal(2, match.Groups.Count);
			Assert.Equal(version, match.Groups[1].Value);

			var inputs = new int?[30, 4];
			// Both input patterns run over every file, but neither matches the other's key, so
			// only the layout that was written fills the array.
			foreach (var pattern in new[] { Utility.InputPattern, Utility.InputPattern_RU420 })
			{
				foreach (var g in pattern.Matches(text).OfType<Match>().Select(m => m.Groups).Where(g => g.Count == 4))
				{
					inputs[int.Parse(g[1].Value) - 1, int.Parse(g[2].Value) - 1] = int.Parse(g[3].Value);
				}
			}
			for (int i = 0; i < 30; i++)
			{
				for (int k = 0; k < 4; k++)
				{
					// Levels above the written count must stay null, and the stored value i + k is
					// checked here as i + k + 1 because k now counts from 0.
					Assert.Equal(k < levels ? i + k + 1 : (int?)null, inputs[i, k]);
				}
			}
			Assert.Equal(Enumerable.Range(0, 30).Select(i => $"{i + 1:D2}:{i % 4}"), Pairs(Utility.OutputPattern, text));
			Assert.Equal(Enumerable.Range(0, 30).Select(i => $"{i + 1:D2}:{(i % 2 == 1 ? "Invert" : "Normal")}"), Pairs(Utility.PolarityPattern, text));
			Assert.Equal(Enumerable.Range(0, 30).Select(i => $"{i + 1:D2}:{30 - i}"), Pairs(Utility.BrightnessPattern, text));
		}

		/// <summary>
		/// The body's own heading is not the unit's name, and a version line with no value gives
		/// no version, so ParseCSV keeps its defaults.
		/// </summary>
		[Fact]
		public void HeadingAndEmptyVersionAreNotTakenForNameAndVersion()
		{
			string text = "SoftVersion, \r\n\r\n<FA-10RU GPI Settings>\r\n\r\nGPI_Port01In_LVL1,2\r\n";
			Assert.NotEqual(2, Utility.UnitNamePattern.Match(text).Groups.Count);
			Assert.NotEqual(2, Utility.VersionPattern.Match(text).Groups.Count);
			Assert.Empty(Utility.InputPattern.Matches(text));
		}

		private static string[] Pairs(Regex pattern, string text)
		{
			return pattern.Matches(text).OfType<Match>().Where(m => m.Groups.Count == 3)
				.Select(m => m.Groups[1].Value + ":" + m.Groups[2].Value).ToArray();
		}
	}
}
