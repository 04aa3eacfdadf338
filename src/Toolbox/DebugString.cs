/*
 * Wraps strings in Unity rich-text tags for coloured or bold debug output, writing colours as RGB
 * hex without alpha.
 */
using UnityEngine;

namespace Toolbox
{
	public static class DebugString
	{
		public static string Color(string str, Color color)
		{
			string arg = ColorUtility.ToHtmlStringRGB(color);
			return RichText(str, $"<color=#{arg}>", "</color>");
		}

		public static string Bold(string str)
		{
			return RichText(str, "<b>", "</b>");
		}

		public static string RichText(string str, string open, string close)
		{
			return open + str + close;
		}
	}
}
