/*
 * Fetches one feed over HTTP, parses RSS 2.0, RSS1-style and Atom-style documents into an
 * in-memory list of recent articles, and stores that list in a SQLite file. GetArt or
 * DoLoadArticlesFromFile clears and refills articles through DoLoadArticlesFromXML. That method
 * keeps only dated, titled items within timeLimit and passes each description through
 * securityFilter. DoSaveArticlesToDB then inserts the list on a connection the caller opens. The
 * static methods manage the shared database file named by DbFileName, and CreateDB must run before
 * CreateIndex, DeleteOldArticles or any save, since only CreateDB creates the article table.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.IO;
using System.Collections;
using System.Xml;
using System.Net;
using System.Threading;
using System.Text.RegularExpressions;

namespace nDigiReader
{
    internal class RssElement
    {
        /// <summary>
        /// Age window shared by parsing and cleanup: an item dated 15 days ago gives now - date of
        /// 15 days, which exceeds 14, so it is skipped, and stored rows older than this are removed
        /// by DeleteOldArticles; being static, a change affects every feed.
        /// </summary>
        public static TimeSpan timeLimit = TimeSpan.FromDays(14.0);
        /// <summary>
        /// Relative path, so the file is resolved against the process's current directory; every
        /// static method builds its connection string from this same name.
        /// </summary>
        public const string DbFileName = "nDigiReader006.dat";

        /// <summary>
        /// Feed title; DoSaveArticlesToDB stores it as mtitle on each row, and the
        /// unrecognised-layout message includes it.
        /// </summary>
        public string title;
        public string htmlurl;
        public string xmlurl;
        public string type;
        public DateTime date;
        /// <summary>
        /// ArrayList of ArticleElement, cleared and refilled by each parse and read by
        /// DoSaveArticlesToDB.
        /// </summary>
        public ArrayList articles; 
        
        public RssElement()
        {
            title = "";
            htmlurl = "";
            xmlurl = "";
            type = "";
            date = DateTime.MinValue;
            articles = new ArrayList();
        }

        /// <summary>
        /// Stores a fresh copy holding only date, description, link and title, so every other field
        /// of the stored copy keeps the ArticleElement constructor defaults.
        /// </summary>
        private void addArticle(ArticleElement art)
        {
            ArticleElement temp = new ArticleElement();
            temp.date = art.date;
            temp.description = art.description;
            temp.link = art.link;
            temp.title = art.title;
            articles.Add(temp);
        }

        /// <summary>
        /// Returns the trimmed text unchanged, including the empty case, unless it contains one of
        /// the listed patterns; then the whole description is replaced by a short error label, and
        /// the checks run in order so the first hit decides the label.
        /// </summary>
        private string securityFilter(string val)
        {
            val = val.Trim();
            if (val == "")
            {
                return val;
            }

            if (val.IndexOf("<script", StringComparison.CurrentCultureIgnoreCase) != -1)
            {
                return "ERR#1 script";
            }

            if (val.IndexOf("<object", StringComparison.CurrentCultureIgnoreCase) != -1)
            {
                return "ERR#3 object";
            }

            if (val.IndexOf("<iframe", StringComparison.CurrentCultureIgnoreCase) != -1)
            {
                return "ERR#4 iframe";
            }

            if (val.IndexOf("http-equiv", StringComparison.CurrentCultureIgnoreCase) != -1)
            {
                return "ERR#5 http-equiv";
            }

            if (val.IndexOf("(javascript", StringComparison.CurrentCultureIgnoreCase) != -1)
            {
                return "ERR#6 script";
            }

            if (val.IndexOf("onload=", StringComparison.CurrentCultureIgnoreCase) != -1)
            {
                return "ERR#7 onload event";
            }

            if (val.IndexOf("expression(", StringComparison.CurrentCultureIgnoreCase) != -1)
            {
                return "ERR#8 expression";
            }

            if (val.IndexOf("background-image:url", StringComparison.CurrentCultureIgnoreCase) != -1)
            {
                return "ERR#9 background-image";
            }

            if (val.IndexOf("<frameset", StringComparison.CurrentCultureIgnoreCase) != -1)
            {
                return "ERR#10 frameset";
            }

            if (val.IndexOf("<noframe", StringComparison.CurrentCultureIgnoreCase) != -1)
            {
                return "ERR#11 noframe";
            }

            // Catches event-handler attributes inside a tag: "<img src=x onerror=y>" passes every
            // earlier check, but here "<img src=x" followed by " onerror=" matches, giving "ERR#12
            // event".
            if (Regex.IsMatch(val, @"<[^>]*[\s/""']on[a-z]+\s*=", RegexOptions.IgnoreCase))
            {
                return "ERR#12 event";
            }

            // Catches javascript: or vbscript: URLs after a '<' within the same tag, in any letter
            // case, such as href="JavaScript:...".
            if (Regex.IsMatch(val, @"<[^>]*(java|vb)script\s*:", RegexOptions.IgnoreCase))
            {
                return "ERR#13 script link";
            }

            return val;
        }

        /// <summary>
        /// Clears articles, detects the feed layout and refills the list; returns true when a known
        /// layout was found, even if every item was filtered out, and false when the root has no
        /// child elements or its first child is unrecognised.
        /// </summary>
        private bool DoLoadArticlesFromXML(XmlDocument xml)
        {
            articles.Clear();
            DateTime now = DateTime.Now;
            XmlNodeList list = null;

            // for RSS2
            list = xml.SelectNodes("/rss/channel/item");
            if (list.Count != 0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    XmlNodeList subnodes = list[i].ChildNodes;
                    if (subnodes.Count > 0)
                    {
                        ArticleElement article = new ArticleElement();
                        // Items without a date element keep this default, one hour old, so they
                        // pass the age check; a date element overwrites it.
                        article.date = now - TimeSpan.FromHours(1);
                        // When an item has several matching children, the later one in document
                        // order wins, so a content:encoded after description replaces it.
                        for (int j = 0; j < subnodes.Count; j++)
                        {
                            if (subnodes[j].Name == "title")
                            {
                                article.title = subnodes[j].InnerText;
                            }
                            else if (subnodes[j].Name == "link")
                            {
                                article.link = subnodes[j].InnerText;
                            }
                            else if (subnodes[j].Name == "description")
                            {
                                article.description = subnodes[j].InnerText;
                            }
                            else if (subnodes[j].Name == "content")
                            {
                                article.description = subnodes[j].InnerText;
                            }
                            else if (subnodes[j].Name == "content:encoded")
                            {
                                article.description = subnodes[j].InnerText;
                            }
                            else if (subnodes[j].Name == "pubDate" || subnodes[j].Name == "dc:date" || subnodes[j].Name == "date")
                            {
                                // If the parsed result is DateTime.MinValue, the item is rejected
                                // by the check below.
                                article.date = taldeviaLib.Text2DateTime(subnodes[j].InnerText);
                            }
                        }

                        // Keeps only items with a usable date inside timeLimit, a non-empty title
                        // and no "AD:" title prefix.
                        if (article.date != DateTime.MinValue && now - article.date <= timeLimit && !article.title.StartsWith("AD:") && article.title != "")
                        {
                            // Strips a literal CDATA wrapper left in the text, e.g.
                            // "<![CDATA[abc]]>" loses its first 9 and last 3 characters and
                            // becomes "abc".
                            if (article.description.StartsWith("<![CDATA["))
                            {
                                article.description = article.description.Substring(9);
                            }

                            if (article.description.EndsWith("]]>"))
                            {
                                article.description = article.description.Substring(0, article.description.Length - 3);
                            }

                            // Filtering runs after unwrapping so the patterns see the inner
                            // markup.
                            article.description = securityFilter(article.description);

                            addArticle(article);
                        }
                    }
                }

                return true;
            }

            // for RSS1 and RSS OTHERS
            list = xml.SelectNodes("/*/*");
            if (list.Count == 0)
            {
                return false;
            }

            // A first child named channel marks the RSS1-style layout, where items are siblings of
            // the channel rather than nested inside it.
            if (list[0].Name == "channel")
            {
                for (int i = 0; i < list.Count; i++)
                {
                    XmlNodeList subnodes = list[i].ChildNodes;
                    if (subnodes.Count > 0)
                    {
                        ArticleElement article = new ArticleElement();
                        article.date = now - TimeSpan.FromHours(1);
                        for (int j = 0; j < subnodes.Count; j++)
                        {
                            // All subnodes share list[i] as parent, so this skips every child of
                            // any element that is not an item, such as the channel.
                            if (subnodes[j].ParentNode.Name != "item")
                            {
                                continue;
                            }

                            if (subnodes[j].Name == "title")
                            {
                                article.title = subnodes[j].InnerText;
                            }
                            else if (subnodes[j].Name == "link")
                            {
                                article.link = subnodes[j].InnerText;
                            }
                            else if (subnodes[j].Name == "description")
                            {
                                article.description = subnodes[j].InnerText;
                            }
                            else if (subnodes[j].Name == "content")
                            {
                                article.description = subnodes[j].InnerText;
                            }
                            else if (subnodes[j].Name == "content:encoded")
                            {
                                article.description = subnodes[j].InnerText;
                            }
                            else if (subnodes[j].Name == "dc:date" || subnodes[j].Name == "date")
                            {
                                article.date = taldeviaLib.Text2DateTime(subnodes[j].InnerText);
                            }
                        }

                        // The i != 0 test also excludes the first element, which is the channel
                        // itself.
                        if (article.date != DateTime.MinValue && now - article.date <= timeLimit && !article.title.StartsWith("AD:") && (i != 0) && article.title != "")
                        {
                            if (article.description.StartsWith("<![CDATA["))
                            {
                                article.description = article.description.Substring(9);
                            }

                            if (article.description.EndsWith("]]>"))
                            {
                                article.description = article.description.Substring(0, article.description.Length - 3);
                            }

                            article.description = securityFilter(article.description);

                            addArticle(article);
                        }
                    }
                }
            }
            else if (list[0].Name == "title" || list[0].Name == "id" || list[0].Name == "link")
            {
                for (int i = 0; i < list.Count; i++)
                {
                    XmlNodeList subnodes = list[i].ChildNodes;
                    if (subnodes.Count > 0)
                    {
                        ArticleElement article = new ArticleElement();
                        article.date = now - TimeSpan.FromHours(1);
                        for (int j = 0; j < subnodes.Count; j++)
                        {
                            if (subnodes[j].ParentNode.Name != "entry")
                            {
                                continue;
                            }

                            if (subnodes[j].Name == "title")
                            {
                                article.title = subnodes[j].InnerText;
                            }
                            else if (subnodes[j].Name == "link")
                            {
                                // Only links without rel or with rel="alternate" set the article
                                // link, taken from the href attribute; with several such links the
                                // last one wins.
                                if (subnodes[j].Attributes["rel"] == null || subnodes[j].Attributes["rel"].InnerText == "alternate")
                                {
                                    article.link = subnodes[j].Attributes["href"].InnerText;
                                }
                            }
                            else if (subnodes[j].Name == "summary")
                            {
                                article.description = subnodes[j].InnerText;
                            }
                            else if (subnodes[j].Name == "content")
                            {
                                article.description = subnodes[j].InnerText;
                            }
                            else if (subnodes[j].Name == "content:encoded")
                            {
                                article.description = subnodes[j].InnerText;
                            }
                            else if (subnodes[j].Name == "published" || subnodes[j].Name == "modified" || subnodes[j].Name == "issued")
                            {
                                article.date = taldeviaLib.Text2DateTime(subnodes[j].InnerText);
                            }
                        }

                        // Atom-style entries additionally need a non-empty link to be kept.
                        if (article.date != DateTime.MinValue && now - article.date <= timeLimit && !article.title.StartsWith("AD:") && article.link != "" && article.title != "")
                        {
                            if (article.description.StartsWith("<![CDATA["))
                            {
                                article.description = article.description.Substring(9);
                            }

                            if (article.description.EndsWith("]]>"))
                            {
                                article.description = article.description.Substring(0, article.description.Length - 3);
                            }

                            article.description = securityFilter(article.description);

                            addArticle(article);
                        }
                    }
                }
            }
            else
            {
                // An unrecognised layout is reported on the console with the feed title, first
                // element name and URL.
                Console.WriteLine("\nERROR  [" + title + " " + list[0].Name + "] " + xmlurl);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Parses a local feed file through the same parser; the reader is closed even if Load
        /// throws, and that exception reaches the caller.
        /// </summary>
        private bool DoLoadArticlesFromFile(string fileName)
        {
            XmlTextReader reader = new XmlTextReader(fileName);
            // A null resolver stops the reader from fetching external DTDs or entities.
            reader.XmlResolver = null;
            XmlDocument xml = new XmlDocument();
            try
            {
                xml.Load(reader);
            }
            finally
            {
                reader.Close();
            }

            return DoLoadArticlesFromXML(xml);
        }

        /// <summary>
        /// Builds one text block with every article's title, date, description and link and shows
        /// it in a message box.
        /// </summary>
        public void Test_ShowArticles()
        {
            string text = "";
            for (int i = 0; i < articles.Count; i++)
            {
                ArticleElement article = (ArticleElement)articles[i];
                text += "TITLE:" + article.title + "\nDate:" + article.date.ToString() + "\nDesc:" + article.description + "\nLink:" + article.link + "\n\n";
            }
            MessageBox.Show(text);
        }

        public bool Test_article()
        {
            Test_ShowArticles();

            return true;
        }

        /// <summary>
        /// Downloads xmlurl and parses it into articles; returns false with errorText set when the
        /// request throws or parsing fails, and false with an empty errorText when the status is
        /// anything other than 200.
        /// </summary>
        public bool GetArt(out string errorText)
        {
            bool val = true;
            errorText = "";

            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(xmlurl);
            // Timeout is in milliseconds, so 10 seconds.
            request.Timeout = 10 * 1000;

            XmlDocument xml = null;
            HttpWebResponse res = null;

            try
            {
                // HttpWebRequest throws WebException for error statuses such as 404, so those end
                // in the catch below with the exception message.
                res = (HttpWebResponse)request.GetResponse();
            }
            catch (Exception ex)
            {
                errorText = "HTTP ERROR: " + ex.Message + "\n\n";
                return false;
            }

            XmlTextReader textReader;

            if (res.StatusCode == HttpStatusCode.OK)
            {
                try
                {
                    textReader = new XmlTextReader(res.GetResponseStream());
                    textReader.XmlResolver = null;
                    xml = new XmlDocument();
                    xml.Load(textReader);

                    val = DoLoadArticlesFromXML(xml);

                    // A false result here means the layout was not recognised.
                    if (!val)
                    {
                        errorText = "UNKNOWN ERROR: \n\n";
                    }
                }
                catch (Exception ex)
                {
                    errorText = "XML ERROR:  " + ex.Message + "\n\n";
                    val = false;
                }
            }
            else
            {
                val = false;
            }

            // Reached on every path that obtained a response, including parse failures caught
            // above.
            res.Close();
            return val;
        }

        /// <summary>
        /// Returns true when the file is absent or was deleted, and false when File.Delete threw.
        /// </summary>
        public static bool DeleteDB()
        {
            if (!File.Exists(RssElement.DbFileName))
            {
                return true;
            }

            bool val = true;

            try
            {
                File.Delete(RssElement.DbFileName);
            }
            catch
            {
                val = false;
            }

            return val;
        }

        /// <summary>
        /// An existing file is taken as ready without checking its schema; otherwise opening the
        /// connection creates the file and the article table is made in it.
        /// </summary>
        public static bool CreateDB()
        {
            if (File.Exists(RssElement.DbFileName))
            {
                return true;
            }

            SQLiteConnection con1 = new SQLiteConnection();
            con1.ConnectionString = "Data Source=" + RssElement.DbFileName;

            con1.Open();

            // UNIQUE ON CONFLICT IGNORE on link turns an insert of an already stored link into a
            // silent no-op instead of an error, which keeps repeated fetches from adding
            // duplicates.
            SQLiteCommand cmd1 = new SQLiteCommand("create table article(id integer PRIMARY KEY, link char UNIQUE ON CONFLICT IGNORE, mtitle text, title text, desc text, modified text, flags int, unread int, flags2 int, tag text, bms int, added text);", con1);
            cmd1.ExecuteNonQuery();
            cmd1.Dispose();

            con1.Close();
            con1.Dispose();

            return true;
        }

        /// <summary>
        /// Needs the article table from CreateDB; IF NOT EXISTS makes repeated calls harmless.
        /// </summary>
        public static void CreateIndex()
        {
            SQLiteConnection con1 = new SQLiteConnection();
            con1.ConnectionString = "Data Source=" + RssElement.DbFileName;

            con1.Open();

            SQLiteCommand cmd1 = new SQLiteCommand("CREATE INDEX IF NOT EXISTS mod_idx ON article (modified DESC);", con1);
            cmd1.ExecuteNonQuery();
            cmd1.Dispose();

            con1.Close();
            con1.Dispose();
        }

        /// <summary>
        /// Removes rows whose modified value is older than now minus timeLimit, except rows whose
        /// unread is '2'; any SQL error is swallowed.
        /// </summary>
        public static void DeleteOldArticles()
        {
            SQLiteConnection con1 = new SQLiteConnection();
            con1.ConnectionString = "Data Source=" + RssElement.DbFileName;

            con1.Open();

            DateTime limitDate = DateTime.Now - RssElement.timeLimit;

            // The "s" format gives yyyy-MM-ddTHH:mm:ss, the same format DoSaveArticlesToDB writes,
            // so string comparison orders rows by time.
            SQLiteCommand cmd1 = new SQLiteCommand("DELETE FROM article WHERE unread<>'2' AND modified < '" + limitDate.ToString("s") + "';", con1);
            try
            {
                cmd1.ExecuteNonQuery();
            }
            catch
            {
            }

            cmd1.Dispose();

            con1.Close();
            con1.Dispose();
        }

        /// <summary>
        /// Inserts the current articles on a connection the caller opens and keeps ownership of;
        /// returns how many rows were actually added.
        /// </summary>
        public int DoSaveArticlesToDB(SQLiteConnection con1)
        {
            SQLiteCommand cmd1 = new SQLiteCommand(con1);
            int count = 0;

            for (int i = 0; i < articles.Count; i++)
            {
                ArticleElement art = (ArticleElement)articles[i];

                // A NULL id lets SQLite assign the key; the literals give each new row flags 0,
                // unread 1, flags2 0, an empty tag and bms 0.
                cmd1.CommandText = "INSERT INTO article values(NULL, @link, @mtitle, @title, @desc, @modified, '0', '1', '0', '', '0', @added);";
                cmd1.Parameters.Clear();
                cmd1.Parameters.AddWithValue("@link", art.link);
                cmd1.Parameters.AddWithValue("@mtitle", title);
                cmd1.Parameters.AddWithValue("@title", art.title);
                cmd1.Parameters.AddWithValue("@desc", art.description.Trim());
                cmd1.Parameters.AddWithValue("@modified", art.date.ToString("s"));
                cmd1.Parameters.AddWithValue("@added", DateTime.Now.ToString("s"));
                try
                {
                    // A duplicate link is ignored by the table constraint and yields 0, so saving
                    // 10 articles of which 7 are already stored adds 3 to count.
                    count += cmd1.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // Other failures are logged and the loop continues with the next article.
                    Console.WriteLine(ex.ToString());
                }
            }

            cmd1.Dispose();

            return count;
        }

        /// <summary>
        /// Empties the in-memory list only; stored rows are untouched.
        /// </summary>
        public void ClearArticles()
        {
            articles.Clear();
        }
    }
}
