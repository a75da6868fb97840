using System;
using Xunit;

namespace nDigiReader.Tests
{
	public class TextTests
	{
		[Theory]
		[InlineData("Mon, 14 Dec 2026 03:52:37 +0900", "2026-12-13T18:52:37Z")]
		[InlineData("Mon, 14 Dec 2026 03:52:37 GMT", "2026-12-14T03:52:37Z")]
		[InlineData("Tue, 01 Dec 2026 03:52:37 PST", "2026-12-01T11:52:37Z")]
		[InlineData("2026-12-14T03:52:37Z", "2026-12-14T03:52:37Z")]
		[InlineData("2026-12-14T03:52:37.5-05:00", "2026-12-14T08:52:37.5Z")]
		public void Text2DateTimeReadsFeedDatesAsLocalTime(string text, string utc)
		{
			DateTime expected = DateTime.Parse(utc, null, System.Globalization.DateTimeStyles.AdjustToUniversal);
			Assert.Equal(expected, taldeviaLib.Text2DateTime(text).ToUniversalTime());
		}

		[Fact]
		public void Text2DateTimeKeepsStoredTextAndRejectsOthers()
		{
			DateTime local = new DateTime(2026, 12, 14, 3, 52, 37);
			Assert.Equal(local, taldeviaLib.Text2DateTime(local.ToString("s")));
			Assert.Equal(DateTime.MinValue, taldeviaLib.Text2DateTime("yesterday"));
			Assert.Equal(DateTime.MinValue, taldeviaLib.Text2DateTime(""));
		}

		[Fact]
		public void WordBankKeepsFrequentWordsMostFrequentFirst()
		{
			WordBank bank = new WordBank();
			foreach (string title in new[] { "Mono 新版 リリース", "Mono と Debian", "Debian と Mono ニュース", "ニュース ニュース", "the cat, the cat", "iPhone iPhone", "Once" })
				bank.AddText(title);
			bank.CleanUp(30);

			string[] words = new string[bank.GetWordsCount()];
			for (int i = 0; i < words.Length; i++)
				words[i] = bank.GetWord(i);
			Assert.Equal(new[] { "Mono", "Debian", "iPhone" }, words);
		}
	}
}
