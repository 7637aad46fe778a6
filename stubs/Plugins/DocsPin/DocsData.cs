// Stands in for DocsPin's DocsData: one spreadsheet document (a keyed table of strings) read from a TSV file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

namespace DocsPin
{
	public class DocsData : ScriptableObject
	{
		public string documentName;
		readonly ArrayList mRowKeys = new ArrayList();
		readonly Dictionary<string, Dictionary<string, string>> mRows = new Dictionary<string, Dictionary<string, string>>();

		// UTF-8, first row the column names, first column the row key, tab-separated; "\n" in a cell is a line break.
		internal void Load(string path)
		{
			mRowKeys.Clear();
			mRows.Clear();
			string[] lines = File.ReadAllLines(path);
			if (lines.Length == 0) return;
			string[] header = lines[0].TrimEnd('\r').Split('\t');
			for (int i = 1; i < lines.Length; i++)
			{
				string line = lines[i].TrimEnd('\r');
				if (line.Length == 0) continue;
				string[] cells = line.Split('\t');
				Dictionary<string, string> row = new Dictionary<string, string>();
				for (int c = 1; c < header.Length; c++)
					row[header[c]] = c < cells.Length ? cells[c].Replace("\\n", "\n") : "";
				mRows.Add(cells[0], row);
				mRowKeys.Add(cells[0]);
			}
		}

		public ArrayList getRowKeyList() { return new ArrayList(mRowKeys); }

		// The file read is already the one for the active language, so its keys are the localized ones.
		public ArrayList getLocalizeRowKeyList() { return new ArrayList(mRowKeys); }

		// The cell converted to T; a missing row or column or an empty cell gives default(T).
		public T get<T>(string rowKey, string colKey)
		{
			Dictionary<string, string> row;
			string cell;
			if (rowKey == null || colKey == null || !mRows.TryGetValue(rowKey, out row) || !row.TryGetValue(colKey, out cell))
			{
				Debug.LogWarning("DocsPin: " + documentName + " has no cell [" + rowKey + ", " + colKey + "]");
				return default(T);
			}
			return (T)Convert(cell.Trim(), typeof(T), cell);
		}

		static object Convert(string s, Type type, string raw)
		{
			CultureInfo inv = CultureInfo.InvariantCulture;
			if (type == typeof(string)) return raw;
			if (s.Length == 0) return type.IsValueType ? Activator.CreateInstance(type) : null;
			if (type == typeof(bool)) return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
			if (type == typeof(int)) { int i; return int.TryParse(s, NumberStyles.Integer, inv, out i) ? i : (int)double.Parse(s, inv); }
			if (type == typeof(long)) { long l; return long.TryParse(s, NumberStyles.Integer, inv, out l) ? l : (long)double.Parse(s, inv); }
			if (type == typeof(float)) return float.Parse(s, NumberStyles.Float, inv);
			if (type == typeof(double)) return double.Parse(s, NumberStyles.Float, inv);
			if (type.IsEnum) return Enum.Parse(type, s);
			return System.Convert.ChangeType(s, type, inv);
		}
	}
}
