/*
 * Extension methods that flatten a list or dictionary into one string for logging, joining each
 * element's text with a separator.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalmeNo.Tools.Lists
{
	public static class CollectionsUtils
	{
		public static string ToLogString<T>(this List<T> list, string separator = ", ")
		{
			return String.Join(separator, list);
		}
		
		public static string ToLogString<T, TK>(this Dictionary<T, TK> list, string separator = "\n")
		{
			// Each pair prints as Key:Value, one per line with the default separator, after a
			// header line.
			return "Dictionary:\n"+String.Join(separator, list.Select(item => $"{item.Key}:{item.Value}"));
		}
	}
}
