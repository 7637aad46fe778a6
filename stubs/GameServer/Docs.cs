// Plain stand-in for the game's login and game server: reads the game's own documents (src/Docs/*.tsv).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace GameServer
{
	// One TSV per document: first row the column names, first column the row key. Missing files, rows or
	// columns read as empty (0).
	public class Docs
	{
		class Table { public List<string> keys = new List<string>(); public Dictionary<string, Dictionary<string, string>> rows = new Dictionary<string, Dictionary<string, string>>(); }

		public readonly string Dir;
		readonly Dictionary<string, Table> tables = new Dictionary<string, Table>();

		public Docs(string dir) { Dir = dir; }

		Table Get(string doc)
		{
			if (tables.TryGetValue(doc, out Table t)) return t;
			t = new Table();
			string path = Path.Combine(Dir, doc + ".tsv");
			if (File.Exists(path))
			{
				string[] lines = File.ReadAllLines(path);
				string[] head = lines.Length > 0 ? lines[0].Split('\t') : new string[0];
				foreach (string line in lines.Skip(1))
				{
					string[] cells = line.TrimEnd('\r').Split('\t');
					if (cells[0].Length == 0 || t.rows.ContainsKey(cells[0])) continue;
					var row = new Dictionary<string, string>();
					for (int i = 0; i < head.Length && i < cells.Length; i++) row[head[i].Trim()] = cells[i];
					t.keys.Add(cells[0]);
					t.rows[cells[0]] = row;
				}
			}
			else Console.WriteLine("[GameServer] missing document " + path);
			tables[doc] = t;
			return t;
		}

		public List<string> Keys(string doc) { return Get(doc).keys; }
		public bool Has(string doc, object key) { return Get(doc).rows.ContainsKey(key.ToString()); }

		public string Str(string doc, object key, string col)
		{
			return Get(doc).rows.TryGetValue(key.ToString(), out var row) && row.TryGetValue(col, out string v) ? v : "";
		}

		public float Float(string doc, object key, string col)
		{
			return float.TryParse(Str(doc, key, col), NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0f;
		}

		public int Int(string doc, object key, string col) { return (int)Float(doc, key, col); }

		// CommonData: rows of (name, value).
		public int Common(string name)
		{
			string key = Keys("CommonData").FirstOrDefault(k => Str("CommonData", k, "name") == name);
			return key == null ? 0 : Int("CommonData", key, "value");
		}

		// Upgrade tables: cost of going up from level `level`; -1 at the last row (the maximum).
		public int UpgradeCost(string doc, int level)
		{
			List<string> keys = Keys(doc);
			return level >= 0 && level < keys.Count - 1 ? Int(doc, level, "cost") : -1;
		}

		// GradeTable position (sorted by point) reached with `pvpCount` matches.
		public int GradeIndex(int pvpCount)
		{
			var grades = Keys("GradeTable").OrderBy(k => Int("GradeTable", k, "point")).ToList();
			int index = 0;
			for (int i = 0; i < grades.Count; i++)
				if (Int("GradeTable", grades[i], "accum_point") <= pvpCount) index = i;
			return index;
		}

		// AiTable row of a campaign chapter level (key chapter*100+level, found by its columns).
		public string AiRow(int chapter, int level)
		{
			return Keys("AiTable").FirstOrDefault(k => Int("AiTable", k, "chapter") == chapter && Int("AiTable", k, "level") == level);
		}

		public int ChapterLevels(int chapter) { return Keys("AiTable").Count(k => Int("AiTable", k, "chapter") == chapter); }
	}
}
