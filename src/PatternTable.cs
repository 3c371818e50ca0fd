/*
 * XmlSerializer shape for preset patterns. Each Unit holds versions keyed by a Number string, each
 * version lists named patterns, and each pattern lists per-port settings. ChangeUnit picks a Unit
 * by position and a version by Number, then binds that version's patterns to the pattern combo
 * box. PatternLoadClick copies the selected pattern's PortItem values into the input and output
 * ports in order.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace FenveLia.FSAndTBC.GpioEditor
{
	public class PatternTable
	{
		/// <summary>Unitノードを取得・設定します。</summary>
		/// <returns>Unitの値を返します。</returns>
		/// <remarks />
		[XmlElement]
		public PatternTable.UnitItem[] Unit { get; set; }

		public class UnitItem
		{
			/// <summary>Name属性を取得・設定します。</summary>
			/// <returns>Name属性を返します。</returns>
			/// <remarks />
			[XmlAttribute]
			[DefaultValue("")]
			public string Name { get; set; }

			/// <summary>Versionノードを取得・設定します。</summary>
			/// <returns>Versionを返します。</returns>
			/// <remarks />
			[XmlElement]
			public PatternTable.ItemList[] Version { get; set; }
		}

		public class ItemList
		{
			/// <summary>Number属性を取得・設定します。</summary>
			/// <returns>Number属性を返します。</returns>
			/// <remarks />
			[DefaultValue("")]
			[XmlAttribute]
			public string Number { get; set; }

			/// <summary>Pattern要素を取得・設定します。</summary>
			/// <returns>Pattern要素を返します。</returns>
			/// <remarks />
			[XmlElement]
			public PatternTable.Pattern[] Pattern { get; set; }
		}

		public class Pattern
		{
			/// <summary>Patternname要素を取得・設定します。</summary>
			/// <returns>Patternname要素を返します。</returns>
			/// <remarks />
			[XmlElement("Patternname")]
			[DefaultValue("")]
			public string Name { get; set; }

			/// <summary>
			/// Entry i sets port i of the panel; only the first ten are applied, and any beyond
			/// them are ignored.
			/// </summary>
			[XmlElement("Port")]
			public PatternTable.PortItem[] Port { get; set; }
		}

		/// <summary>
		/// Every field is an int, so a missing element reads as 0. A non-integer value makes
		/// deserialization fail, which DataBase catches, leaving the whole pattern table null.
		/// </summary>
		public class PortItem
		{
			/// <summary>Level1要素を取得・設定します。</summary>
			/// <returns>Level1要素を返します。</returns>
			/// <remarks />
			[DefaultValue(0)]
			[XmlElement("Level1")]
			public int InputLevel1 { get; set; }

			/// <summary>Level2要素を取得・設定します。</summary>
			/// <returns>Level2要素を返します。</returns>
			/// <remarks />
			[XmlElement("Level2")]
			[DefaultValue(0)]
			public int InputLevel2 { get; set; }

			/// <summary>Level3要素を取得・設定します。</summary>
			/// <returns>Level3要素を返します。</returns>
			/// <remarks />
			[DefaultValue(0)]
			[XmlElement("Level3")]
			public int InputLevel3 { get; set; }

			/// <summary>Level4要素を取得・設定します。</summary>
			/// <returns>Level4要素を返します。</returns>
			/// <remarks />
			[XmlElement("Level4")]
			[DefaultValue(0)]
			public int InputLevel4 { get; set; }

			/// <summary>Output要素を取得・設定します。</summary>
			/// <returns>Output要素を返します。</returns>
			/// <remarks />
			[XmlElement("Output")]
			[DefaultValue(0)]
			public int Output { get; set; }
		}
	}
}
