/*
 * Adds seven titles to a WordBank and calls CleanUp(30). It expects exactly Mono, Debian and
 * iPhone, most frequent first, so every other word, repeated ones included, must be dropped.
 */
using System;
using Xunit;

namespace nDigiReader.Tests
{
	public class WordBankTests
	{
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
