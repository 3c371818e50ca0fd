using System.Linq;
using Xunit;

namespace FenveLia.FSAndTBC.GpioEditor
{
	public class DataBaseTests
	{
		[Fact]
		public void TablesLoadFromResourcesWithUnitsWhereChangeUnitLooks()
		{
			Assert.NotNull(DataBase.Input);
			Assert.NotNull(DataBase.Pattern);
			Assert.Equal(new[] { "FA-10DCCRU", "FA-10RU" }, DataBase.Input.Unit.Select(u => u.Name));
			Assert.Equal(new[] { "FA-10DCCRU", "FA-10RU" }, DataBase.Pattern.Unit.Select(u => u.Name));
			Assert.NotEmpty(DataBase.OutputData["FA-10RU"]);
			Assert.NotEmpty(DataBase.OutputData["FA-10DCCRU"]);
		}

		/// <summary>
		/// ChangeUnit keeps the last version not above the unit's, and the panels hold index 0 of
		/// every list when nothing was chosen; FA-10RU uses four levels, FA-10DCCRU three.
		/// </summary>
		[Fact]
		public void InputVersionsAscendAndEveryLevelHasAnEntryZero()
		{
			for (int u = 0; u < 2; u++)
			{
				var versions = DataBase.Input.Unit[u].Version;
				var numbers = versions.Select(v => decimal.Parse(v.Number, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
				Assert.Equal(numbers.OrderBy(n => n), numbers);
				foreach (var level3 in versions.SelectMany(v => v.Level1).SelectMany(l1 => l1.Level2).SelectMany(l2 => l2.Level3))
				{
					Assert.Equal(u == 1, level3.Level4 != null && level3.Level4.Length > 0);
				}
				Assert.All(versions, v => Assert.NotEmpty(v.Level1));
				Assert.All(versions.SelectMany(v => v.Level1), l1 => Assert.NotEmpty(l1.Level2));
				Assert.All(versions.SelectMany(v => v.Level1).SelectMany(l1 => l1.Level2), l2 => Assert.NotEmpty(l2.Level3));
			}
		}

		/// <summary>
		/// The first pattern is the placeholder that Load stays disabled on; the others write
		/// indexes that must exist in the input and output lists of the same unit and version.
		/// </summary>
		[Fact]
		public void PatternsAfterThePlaceholderPointAtExistingItems()
		{
			string[] names = { "FA-10DCCRU", "FA-10RU" };
			for (int u = 0; u < 2; u++)
			{
				var outputs = DataBase.OutputData[names[u]];
				foreach (var version in DataBase.Pattern.Unit[u].Version)
				{
					var input = DataBase.Input.Unit[u].Version.Single(v => v.Number == version.Number);
					Assert.Null(version.Pattern[0].Port);
					Assert.True(version.Pattern.Length >= 3);
					foreach (var port in version.Pattern.Skip(1).SelectMany(p => p.Port))
					{
						var level2 = input.Level1[port.InputLevel1].Level2[port.InputLevel2];
						var level3 = level2.Level3[port.InputLevel3];
						if (u == 1)
						{
							Assert.InRange(port.InputLevel4, 0, level3.Level4.Length - 1);
						}
						Assert.InRange(port.Output, 0, outputs.Length - 1);
					}
				}
			}
		}
	}
}
