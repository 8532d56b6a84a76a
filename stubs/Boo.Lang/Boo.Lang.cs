// Stand-in for the Boo runtime (Boo.Lang), which no registry here serves: only what BooYaml uses.
using System;
using System.Collections;

namespace Boo.Lang
{
	[Serializable]
	public class Hash : Hashtable
	{
	}

	[Serializable]
	public class List : ArrayList
	{
		public string Join(string separator)
		{
			return string.Join(separator, ToArray());
		}

		public override string ToString()
		{
			return "[" + Join(",") + "]";
		}
	}

	public class DuckTypedAttribute : Attribute
	{
	}
}

namespace Boo.Lang.Runtime
{
	/// <summary>
	/// Empty here, unlike Boo's RuntimeServices.
	/// </summary>
	public static class RuntimeServices
	{
	}
}
