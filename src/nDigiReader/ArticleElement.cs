/*
 * Holds one article's fields; the constructor sets strings to empty, dates to DateTime.MinValue,
 * flags and bms to zero, uniqueId to -1 and unreadMode to Midoku.
 */
using System;

namespace nDigiReader
{
	internal class ArticleElement
	{
		public enum UnreadMode
		{
			Kidoku,
			Midoku,
			Star
		}

		public string title;
		public string link;
		public string description;
		public string mtitle;
		public DateTime date;
		public DateTime touchDate;
		public int Flags;
		public int Flags2;
		public int bms;
		public UnreadMode unreadMode;
		public long uniqueId;

		public ArticleElement()
		{
			uniqueId = -1;
			mtitle = "";
			title = "";
			link = "";
			description = "";

			touchDate = date = DateTime.MinValue;
			Flags = 0;
			unreadMode = UnreadMode.Midoku;
			Flags2 = 0;
			bms = 0;
		}
	}
}
