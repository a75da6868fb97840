/*
 * Builds a short list of frequent terms from text. AddText breaks text into runs of Latin letters,
 * katakana (with the long-vowel mark and middle dot) and a range of kanji, and stores each run
 * longer than three characters. CleanUp then replaces those raw words with the words seen at least
 * twice, ordered by falling count, minus a fixed stop list and Latin words that contain no capital
 * letter. GetWordsCount and GetWord read whichever list the bank holds at that moment.
 */
using System;
using System.Collections.Generic;

namespace nDigiReader
{
    class WordBankElement
    {
        public string word;
        public WordBankElement()
        {
            word = "";
        }
    }
    class WordBank
    {
        /// <summary>
        /// Holds the raw words after AddText, and the ranked result after CleanUp.
        /// </summary>
        List<string> bank;
        public WordBank()
        {
            bank = new List<string>();
        }
        public int GetWordsCount() { return bank.Count; }
        public string GetWord(int idx) { return bank[idx]; }
        bool IsExistWord(string wrd)
        {
            wrd = wrd.ToUpper();
            for (int idx = 0; idx < bank.Count; idx++)
            {
                if (bank[idx].ToUpper() == wrd) return true;
            }
            return false;
        }
        void AddWord(string wrd)
        {
            bank.Add(wrd);
        }
        public void AddText(string text)
        {
            string[] words = Text2Words(text);
            for (int idx = 0; idx < words.Length; idx++)
            {
                // This also drops the empty strings that Split yields between adjacent separators.
                if (words[idx].Length <= 3) continue;
                //意味を持たない３文字以下の単語はスキップ

                AddWord(words[idx]);
            }
        }
        string[] Text2Words(string text)
        {
            // Each character outside the accepted ranges becomes a space, so runs of accepted
            // characters are left as the words.
            string words2text = "";
            for (int idx = 0; idx < text.Length; idx++)
            {
                char c = text[idx];

                bool valid = false;
                if (c >= 'A' && c <= 'Z') valid = true;
                else if (c >= 'a' && c <= 'z') valid = true;
                else if (c >= 12449 && c <= 12534) valid = true;
    //カタカナ
                else if (c == 12540 || c == 12539) valid = true;
    //「ー」「・」
                else if (c >= 20124 && c <= 40864) valid = true;
    //漢字
                if (valid) words2text += c;
                else words2text += ' ';
            }
            char[] sep = { ' ' };
            // For example, "Hello, 東京!" becomes "Hello  東京 " and splits into "Hello", "", "東京" and
            // "".
            string[] words = words2text.Split(sep);
            return words;
        }
        public void CleanUp(int max)
        {
            // Sorting puts equal words next to each other, so the loop below can count each run in
            // one pass.
            bank.Sort();
            string[] array = new string[bank.Count];
            bank.CopyTo(array);
            bank.Clear();
            for (int idx = 0; idx < array.Length; ++idx)
            {
                // For a sorted bank of Apple, Apple, Apple, Tokyo, Tokyo, Zebra, the runs give
                // 99996Apple and 99997Tokyo, while Zebra, seen only once, is dropped.
                int cnt = 0;
                int idx2 = idx;
                for (; idx2 < array.Length; idx2++)
                {
                    // The match is exact and case-sensitive, so Apple and apple are counted
                    // separately.
                    if (array[idx] != array[idx2]) break;
                    cnt++;
                }
                //頻出単語のみ登録
                if (cnt >= 2)
                    bank.Add(((99999 - cnt).ToString("D5") + array[idx]));

                idx = idx2; idx--;//for文のidx++がnext位置+1にしてしまうので補正
            }
            // The prefix falls as the count rises, so this sort puts the most frequent words first
            // and orders ties by the word itself.
            bank.Sort();
            string[] array2 = new string[bank.Count];
            bank.CopyTo(array2);
            bank.Clear();

            //ダメワード辞書
            for (int idx = 0; idx < array2.Length; idx++)
            {
                // Removing the five-digit prefix leaves the word, which has at least four
                // characters, so s[0] below always exists.
                string s = array2[idx].Substring(5);
                if (s == "ニュース") continue;
                if (s == "リリース") continue;
                if (s == "サービス") continue;
                if (s == "レポート") continue;
                if (s == "シリーズ") continue;
                if (s == "スタート") continue;
                if (s == "ユーザー") continue;
                if (s == "システム") continue;
                if (s == "オンライン") continue;
                if (s == "キャンペーン") continue;
                if (s == "デザイン") continue;
                if (s == "Google") continue;
                if (s == "Yahoo") continue;
                if (s == "Japan") continue;
                if (s == "News") continue;
                if (s == "オープン") continue;
                if (s == "イベント") continue;
                if (s == "ビジネス") continue;
                if (s == "アピール") continue;
                if (s == "ソフトウェア") continue;
                if (s == "モバイル") continue;
                if (s == "ランキング") continue;
                if (s == "インターネット") continue;
                if (s == "コンテンツ") continue;
                if (s == "ケータイ") continue;
                if (s == "チェック") continue;
                if (s == "エンジン") continue;
                if (s == "デジタル") continue;
                if (s == "ウィルス") continue;
                if (s == "セキュリティ") continue;
                if (s == "ファイル") continue;
                if (s == "Japanese") continue;

                // A word that starts with a lowercase Latin letter is kept only if it contains a
                // capital letter somewhere.
                if (s[0] >= 'a' && s[0] <= 'z')
                {
                    bool upperLetter = false;
                    for (int i = 0; i < s.Length; i++)
                    {
                        if (s[i] >= 'A' && s[i] <= 'Z')
                            upperLetter = true;
                    }
                    if (!upperLetter)
                        continue;
                }

                // The count is checked after adding, so a max of zero or less still keeps one
                // word.
                bank.Add(s);
                // At most max words are kept.
                if (bank.Count >= max) break;
            }
        }

    }
}
