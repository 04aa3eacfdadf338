/*
 * String helpers that insert a space at each lowercase-to-uppercase boundary, with one helper
 * capitalising the first letter beforehand.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

public static class ExtensionsString
{
	public static string ReplaceAtIndex(this string str, int index, char c)
	{
		StringBuilder stringbuilder = new StringBuilder(str);
		stringbuilder[index] = c;
		return stringbuilder.ToString();
	}

	public static string CamalToTitleCase(this string str)
	{
		// The string must be non-empty because index 0 is read; "myValue" becomes "My Value".
		str = str.ReplaceAtIndex(0, char.ToUpper(str[0]));
		return str.PascalToSentenceCase();
	}

	public static string PascalToSentenceCase(this string str)
	{
		return Regex.Replace(str, "[a-z][A-Z]", m => $"{m.Value[0]} {m.Value[1]}");
	}
}
