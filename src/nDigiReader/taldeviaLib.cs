using System;
using System.Globalization;
using System.IO;
using System.Security;

namespace nDigiReader
{
	/// <summary>
	/// ファイル名・日付・XMLの小道具
	/// </summary>
	static class taldeviaLib
	{
		/// <summary>
		/// 実行ファイルのフォルダ（末尾の区切り文字なし）
		/// </summary>
		public static readonly string exePath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');

		// RFC 822 zone names, turned into the numeric offsets the parser reads.
		static readonly string[,] zoneNames = {
			{ "GMT", "+0000" }, { "UT", "+0000" }, { "EST", "-0500" }, { "EDT", "-0400" }, { "CST", "-0600" },
			{ "CDT", "-0500" }, { "MST", "-0700" }, { "MDT", "-0600" }, { "PST", "-0800" }, { "PDT", "-0700" } };

		/// <summary>
		/// ファイル名に使えない文字を'_'にする
		/// </summary>
		public static string EscapeForFileName(string name)
		{
			foreach (char c in "\\/:*?\"<>|")
				name = name.Replace(c, '_');
			return name;
		}

		public static void MakeZeroBytesFile(string path)
		{
			File.WriteAllBytes(path, new byte[0]);
		}

		/// <summary>
		/// RFC 822, ISO 8601 (W3CDTF)の日付を読んでローカル時刻にする。読めなければDateTime.MinValue
		/// </summary>
		public static DateTime Text2DateTime(string text)
		{
			text = text.Trim();
			// The weekday is dropped: it adds nothing, and a wrong one would fail the parse.
			int comma = text.IndexOf(',');
			if (comma != -1)
				text = text.Substring(comma + 1).Trim();
			for (int i = 0; i < zoneNames.GetLength(0); i++)
			{
				if (text.EndsWith(" " + zoneNames[i, 0]))
				{
					text = text.Substring(0, text.Length - zoneNames[i, 0].Length) + zoneNames[i, 1];
					break;
				}
			}
			DateTime dt;
			// A zoned text comes back as local time; the database's "s" text has no zone and is local already.
			if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out dt))
				return dt;
			return DateTime.MinValue;
		}

		public static string xmlEscape(string text)
		{
			return SecurityElement.Escape(text);
		}
	}
}
