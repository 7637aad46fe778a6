// Stands in for DocsPin's DocsRoot: loads the documents from TSV files in Start and reports to its object's load callbacks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

namespace DocsPin
{
	public class DocsRoot : MonoBehaviour
	{
		// Stand-in setting: the folder holding <name>.tsv and <name>.<Language>.tsv (the build copies src/Docs there).
		public static string DocsFolder = Path.Combine(AppContext.BaseDirectory, "Docs");

		static readonly Dictionary<string, DocsData> loaded = new Dictionary<string, DocsData>();
		static DocsRoot instance;

		public bool useForceLang;
		public SystemLanguage forceLang = SystemLanguage.English;
		// Stand-in setting (the scene's document list): the names to load; empty = every default *.tsv in DocsFolder.
		public string[] documentNames = new string[0];

		void Awake() { instance = this; }

		void OnDestroy() { if (instance == this) instance = null; }

		// Start runs after DocsPinSetting.Awake has set the language.
		void Start() { Load(useForceLang ? forceLang : Application.systemLanguage); }

		public static DocsData findData(string name)
		{
			DocsData doc;
			return name != null && loaded.TryGetValue(name, out doc) ? doc : null;
		}

		public static void reloadAll(SystemLanguage lang)
		{
			if (instance) instance.Load(lang);
			else Debug.LogError("DocsPin: no DocsRoot to reload");
		}

		void Load(SystemLanguage lang)
		{
			loaded.Clear();
			List<string> names = new List<string>(documentNames ?? new string[0]);
			if (names.Count == 0 && Directory.Exists(DocsFolder))
			{
				foreach (string f in Directory.GetFiles(DocsFolder, "*.tsv"))
				{
					string n = Path.GetFileNameWithoutExtension(f);
					if (n.IndexOf('.') < 0) names.Add(n);
				}
				names.Sort(StringComparer.Ordinal);
			}
			ArrayList files = new ArrayList(), success = new ArrayList(), fail = new ArrayList();
			foreach (string n in names) files.Add(new DocsData { name = n, documentName = n });
			int total = files.Count;
			Callback("onLoadStart", total, files);
			for (int i = 0; i < total; i++)
			{
				DocsData doc = (DocsData)files[i];
				string path = Path.Combine(DocsFolder, doc.documentName + "." + lang + ".tsv");
				if (!File.Exists(path)) path = Path.Combine(DocsFolder, doc.documentName + ".tsv");
				try
				{
					doc.Load(path);
					loaded[doc.documentName] = doc;
					success.Add(doc);
				}
				catch (Exception e)
				{
					Debug.LogError("DocsPin: " + doc.documentName + " failed to load: " + e.Message);
					fail.Add(doc);
				}
				Callback("onLoading", total, i, doc, i + 1 < total ? files[i + 1] : null);
			}
			Debug.Log("DocsPin: loaded " + success.Count + "/" + total + " documents (" + lang + ")");
			Callback("onLoadEnd", total, success, fail);
		}

		// The inspector-wired load events: every component on this object with a method of that name.
		void Callback(string method, params object[] args)
		{
			foreach (MonoBehaviour c in GetComponents<MonoBehaviour>())
			{
				if (!c) continue;
				MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m == null || m.GetParameters().Length != args.Length) continue;
				try { m.Invoke(c, args); }
				catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
			}
		}
	}
}
