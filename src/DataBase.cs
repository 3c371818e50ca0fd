/*
 * Loads three XML resource strings once, in the static constructor that runs on first use of the
 * class. The input and pattern tables go through XmlSerializer, and the output table goes through
 * LINQ to XML into a map from unit name to its function names. A failed input or pattern load is
 * swallowed and leaves that property null. An exception from the output load escapes the static
 * constructor, and every later use of the type then throws TypeInitializationException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using FenveLia.FSAndTBC.GpioEditor.Properties;

namespace FenveLia.FSAndTBC.GpioEditor
{
	internal static class DataBase
	{
		#region プロパティ

		public static Input Input { get; private set; }

		public static Dictionary<string, string[]> OutputData { get; private set; }

		public static PatternTable Pattern { get; private set; }

		#endregion

		/// <summary>
		/// 静的初期化子
		/// </summary>
		static DataBase()
		{
			LoadInput();
			LoadOutput();
			LoadPattern();
		}

		/// <summary>
		/// 入力ポート情報をロードする
		/// </summary>
		private static void LoadInput()
		{
			try
			{
				Input = LoadXml<Input>("http://tempuri.org/Input.xsd", Resources.InputTable);
			}
			catch (Exception)
			{
				// ロードが失敗しても今の所何もしない
			}
		}

		/// <summary>
		/// 出力ポート情報をロードする
		/// </summary>
		private static void LoadOutput()
		{
			// 出力ポート情報を読み込む
			var outputData = XElement.Parse(Resources.OutputTable);
			var ns = (XNamespace)"http://tempuri.org/Output.xsd";
			// Each Unit needs a Name element and a unique name; a missing Name throws, and a
			// duplicate makes ToDictionary throw.
			OutputData = outputData
				.Descendants(ns + "Unit")
				.Select(x => new
				{
					Name = x.Element(ns + "Name").Value,
					Functions = x.Elements(ns + "Function").Select(z => z.Value).ToArray()
				})
				.ToDictionary(x => x.Name, x => x.Functions);
		}

		/// <summary>
		/// パターン情報をロードする
		/// </summary>
		private static void LoadPattern()
		{
			try
			{
				Pattern = LoadXml<PatternTable>("http://tempuri.org/PatternTable.xsd", Resources.PatternTable);
			}
			catch (Exception)
			{
				// ロードが失敗しても今の所何もしない
			}
		}

		/// <summary>
		/// XMLリソースを読み込む
		/// </summary>
		/// <typeparam name="TResult">結果型</typeparam>
		/// <param name="xmlNamespace">名前空間</param>
		/// <param name="xmlString">XML文字列</param>
		/// <returns></returns>
		private static TResult LoadXml<TResult>(string xmlNamespace, string xmlString)
			where TResult : class
		{
			try
			{
				// The namespace is the default for the root element, so the XML must declare it or
				// deserialization fails.
				var serializer = new XmlSerializer(typeof(TResult), xmlNamespace);
				using (var reader = new System.IO.StringReader(xmlString))
				{
					return serializer.Deserialize(reader) as TResult;
				}
			}
			catch (InvalidOperationException)
			{
				// 不正アクセス
				throw;
			}
			catch (Exception)
			{
				// 未定義の例外
				throw;
			}
		}
	}
}
