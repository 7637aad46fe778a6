// Stands in for esLibs (the hack detector that comes with DocsPin): its event data and observer interface.
using System.Collections;

namespace esLibs
{
	public class esHashtable : Hashtable
	{
		// The value under key as T; missing or of another type gives default(T).
		public T get<T>(string key)
		{
			object v = this[key];
			return v is T ? (T)v : default(T);
		}
	}
}

namespace esLibs.Detector.Util
{
	public interface IHackEvent
	{
		void onAttackHacking(esLibs.esHashtable data);
	}
}
