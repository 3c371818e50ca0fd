/*
 * XmlSerializer shape for the input table. Each Unit holds versions keyed by a Number string, and
 * each version holds a four-level tree of named Level1, Level2 and Level3 nodes ending in Level4
 * strings. AssignPanel picks a Unit by its position, not by its Name, and binds one version's
 * Level1 array to every input port.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace FenveLia.FSAndTBC.GpioEditor
{
	public class Input
	{
		/// <summary>Unitノードを取得・設定します。</summary>
		/// <returns>Unitの値を返します。</returns>
		/// <remarks />
		[XmlElement]
		public UnitItem[] Unit { get; set; }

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
			public ItemList[] Version { get; set; }
		}

		/// <summary>
		/// ChangeUnit parses Number with decimal.TryParse and skips entries that fail to parse.
		/// Repeated Version elements sit directly inside their Unit because the array is marked
		/// XmlElement.
		/// </summary>
		public class ItemList
		{
			/// <summary>Number属性を取得・設定します。</summary>
			/// <returns>Number属性を返します。</returns>
			/// <remarks />
			[DefaultValue("")]
			[XmlAttribute]
			public string Number { get; set; }

			/// <summary>Level1要素を取得・設定します。</summary>
			/// <returns>Level1要素を返します。</returns>
			/// <remarks />
			[XmlElement]
			public Level1[] Level1 { get; set; }
		}

		public class Level1
		{
			/// <summary>Nameプロパティを取得・設定します。</summary>
			/// <returns>Nameプロパティを返します。</returns>
			/// <remarks />
			[XmlAttribute("Name")]
			public string Name { get; set; }

			/// <summary>Level2要素を取得・設定します。</summary>
			/// <returns>Level2要素を返します。</returns>
			/// <remarks />
			[XmlElement]
			public Level2[] Level2 { get; set; }
		}

		public class Level2
		{
			/// <summary>Nameプロパティを取得・設定します。</summary>
			/// <returns>Nameプロパティを返します。</returns>
			/// <remarks />
			[XmlAttribute("Name")]
			public string Name { get; set; }

			/// <summary>Level3要素を取得・設定します。</summary>
			/// <returns>Level3要素を返します。</returns>
			/// <remarks />
			[XmlElement]
			public Level3[] Level3 { get; set; }
		}

		/// <summary>
		/// Level4 is the leaf: a list of plain strings with no further children.
		/// </summary>
		public class Level3
		{
			/// <summary>Nameプロパティを取得・設定します。</summary>
			/// <returns>Nameプロパティを返します。</returns>
			/// <remarks />
			[XmlAttribute("Name")]
			public string Name { get; set; }

			/// <summary>Level4要素を取得・設定します。</summary>
			/// <returns>Level4要素を返します。</returns>
			/// <remarks />
			[XmlElement]
			public string[] Level4 { get; set; }
		}
	}
}
