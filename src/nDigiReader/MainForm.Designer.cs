namespace nDigiReader
{
	partial class MainForm
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.importMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fileSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.feedMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.crawlMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cancelCrawlMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.feedSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.addFeedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteFeedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteAllFeedsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.feedSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.refetchFaviconMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openSiteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.articleMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.starMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.midokuMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.articleSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.readListedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.readAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.articleSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.deleteDBMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.displayPastMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sortNewerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.searchLabel = new System.Windows.Forms.ToolStripLabel();
			this.searchBox = new System.Windows.Forms.ToolStripTextBox();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.crawlProgressBar = new System.Windows.Forms.ToolStripProgressBar();
			this.splitMain = new System.Windows.Forms.SplitContainer();
			this.splitLeft = new System.Windows.Forms.SplitContainer();
			this.feedList = new System.Windows.Forms.ListView();
			this.feedIcons = new System.Windows.Forms.ImageList(this.components);
			this.wordList = new System.Windows.Forms.ListBox();
			this.splitRight = new System.Windows.Forms.SplitContainer();
			this.articleList = new System.Windows.Forms.ListView();
			this.titleColumn = new System.Windows.Forms.ColumnHeader();
			this.feedColumn = new System.Windows.Forms.ColumnHeader();
			this.dateColumn = new System.Windows.Forms.ColumnHeader();
			this.stateColumn = new System.Windows.Forms.ColumnHeader();
			this.webBrowser = new System.Windows.Forms.WebBrowser2();
			this.crawlWorker = new System.ComponentModel.BackgroundWorker();
			this.openOpmlDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveOpmlDialog = new System.Windows.Forms.SaveFileDialog();
			this.menuStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.splitMain.Panel1.SuspendLayout();
			this.splitMain.Panel2.SuspendLayout();
			this.splitMain.SuspendLayout();
			this.splitLeft.Panel1.SuspendLayout();
			this.splitLeft.Panel2.SuspendLayout();
			this.splitLeft.SuspendLayout();
			this.splitRight.Panel1.SuspendLayout();
			this.splitRight.Panel2.SuspendLayout();
			this.splitRight.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileMenu,
			this.feedMenu,
			this.articleMenu,
			this.viewMenu});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(900, 27);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileMenu
			// 
			this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.importMenuItem,
			this.exportMenuItem,
			this.fileSeparator,
			this.exitMenuItem});
			this.fileMenu.Name = "fileMenu";
			this.fileMenu.Text = "ファイル(&F)";
			// 
			// importMenuItem
			// 
			this.importMenuItem.Name = "importMenuItem";
			this.importMenuItem.Text = "OPMLをインポート(&I)...";
			this.importMenuItem.Click += new System.EventHandler(this.importMenuItem_Click);
			// 
			// exportMenuItem
			// 
			this.exportMenuItem.Name = "exportMenuItem";
			this.exportMenuItem.Text = "OPMLをエクスポート(&E)...";
			this.exportMenuItem.Click += new System.EventHandler(this.exportMenuItem_Click);
			// 
			// fileSeparator
			// 
			this.fileSeparator.Name = "fileSeparator";
			// 
			// exitMenuItem
			// 
			this.exitMenuItem.Name = "exitMenuItem";
			this.exitMenuItem.Text = "終了(&X)";
			this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
			// 
			// feedMenu
			// 
			this.feedMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.crawlMenuItem,
			this.cancelCrawlMenuItem,
			this.feedSeparator1,
			this.addFeedMenuItem,
			this.deleteFeedMenuItem,
			this.deleteAllFeedsMenuItem,
			this.feedSeparator2,
			this.refetchFaviconMenuItem,
			this.openSiteMenuItem});
			this.feedMenu.Name = "feedMenu";
			this.feedMenu.Text = "フィード(&D)";
			// 
			// crawlMenuItem
			// 
			this.crawlMenuItem.Name = "crawlMenuItem";
			this.crawlMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.crawlMenuItem.Text = "巡回(&C)";
			this.crawlMenuItem.Click += new System.EventHandler(this.crawlMenuItem_Click);
			// 
			// cancelCrawlMenuItem
			// 
			this.cancelCrawlMenuItem.Name = "cancelCrawlMenuItem";
			this.cancelCrawlMenuItem.Text = "巡回を中止(&S)";
			this.cancelCrawlMenuItem.Click += new System.EventHandler(this.cancelCrawlMenuItem_Click);
			// 
			// feedSeparator1
			// 
			this.feedSeparator1.Name = "feedSeparator1";
			// 
			// addFeedMenuItem
			// 
			this.addFeedMenuItem.Name = "addFeedMenuItem";
			this.addFeedMenuItem.Text = "フィードを追加(&A)...";
			this.addFeedMenuItem.Click += new System.EventHandler(this.addFeedMenuItem_Click);
			// 
			// deleteFeedMenuItem
			// 
			this.deleteFeedMenuItem.Name = "deleteFeedMenuItem";
			this.deleteFeedMenuItem.Text = "フィードを削除(&D)";
			this.deleteFeedMenuItem.Click += new System.EventHandler(this.deleteFeedMenuItem_Click);
			// 
			// deleteAllFeedsMenuItem
			// 
			this.deleteAllFeedsMenuItem.Name = "deleteAllFeedsMenuItem";
			this.deleteAllFeedsMenuItem.Text = "すべてのフィードを削除(&L)";
			this.deleteAllFeedsMenuItem.Click += new System.EventHandler(this.deleteAllFeedsMenuItem_Click);
			// 
			// feedSeparator2
			// 
			this.feedSeparator2.Name = "feedSeparator2";
			// 
			// refetchFaviconMenuItem
			// 
			this.refetchFaviconMenuItem.Name = "refetchFaviconMenuItem";
			this.refetchFaviconMenuItem.Text = "Faviconを再取得(&F)";
			this.refetchFaviconMenuItem.Click += new System.EventHandler(this.refetchFaviconMenuItem_Click);
			// 
			// openSiteMenuItem
			// 
			this.openSiteMenuItem.Name = "openSiteMenuItem";
			this.openSiteMenuItem.Text = "サイトを開く(&O)";
			this.openSiteMenuItem.Click += new System.EventHandler(this.openSiteMenuItem_Click);
			// 
			// articleMenu
			// 
			this.articleMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.starMenuItem,
			this.midokuMenuItem,
			this.articleSeparator1,
			this.readListedMenuItem,
			this.readAllMenuItem,
			this.articleSeparator2,
			this.deleteDBMenuItem});
			this.articleMenu.Name = "articleMenu";
			this.articleMenu.Text = "記事(&A)";
			// 
			// starMenuItem
			// 
			this.starMenuItem.Name = "starMenuItem";
			this.starMenuItem.Text = "スターを付ける(&S)";
			this.starMenuItem.Click += new System.EventHandler(this.starMenuItem_Click);
			// 
			// midokuMenuItem
			// 
			this.midokuMenuItem.Name = "midokuMenuItem";
			this.midokuMenuItem.Text = "未読にする(&U)";
			this.midokuMenuItem.Click += new System.EventHandler(this.midokuMenuItem_Click);
			// 
			// articleSeparator1
			// 
			this.articleSeparator1.Name = "articleSeparator1";
			// 
			// readListedMenuItem
			// 
			this.readListedMenuItem.Name = "readListedMenuItem";
			this.readListedMenuItem.Text = "表示中の記事を既読にする(&R)";
			this.readListedMenuItem.Click += new System.EventHandler(this.readListedMenuItem_Click);
			// 
			// readAllMenuItem
			// 
			this.readAllMenuItem.Name = "readAllMenuItem";
			this.readAllMenuItem.Text = "すべての記事を既読にする(&M)";
			this.readAllMenuItem.Click += new System.EventHandler(this.readAllMenuItem_Click);
			// 
			// articleSeparator2
			// 
			this.articleSeparator2.Name = "articleSeparator2";
			// 
			// deleteDBMenuItem
			// 
			this.deleteDBMenuItem.Name = "deleteDBMenuItem";
			this.deleteDBMenuItem.Text = "記事データベースを削除(&B)";
			this.deleteDBMenuItem.Click += new System.EventHandler(this.deleteDBMenuItem_Click);
			// 
			// viewMenu
			// 
			this.viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.displayPastMenuItem,
			this.sortNewerMenuItem});
			this.viewMenu.Name = "viewMenu";
			this.viewMenu.Text = "表示(&V)";
			// 
			// displayPastMenuItem
			// 
			this.displayPastMenuItem.CheckOnClick = true;
			this.displayPastMenuItem.Name = "displayPastMenuItem";
			this.displayPastMenuItem.Text = "既読の記事も表示(&P)";
			this.displayPastMenuItem.Click += new System.EventHandler(this.optionMenuItem_Click);
			// 
			// sortNewerMenuItem
			// 
			this.sortNewerMenuItem.Checked = true;
			this.sortNewerMenuItem.CheckOnClick = true;
			this.sortNewerMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.sortNewerMenuItem.Name = "sortNewerMenuItem";
			this.sortNewerMenuItem.Text = "新しい順(&N)";
			this.sortNewerMenuItem.Click += new System.EventHandler(this.optionMenuItem_Click);
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.searchLabel,
			this.searchBox});
			this.toolStrip1.Location = new System.Drawing.Point(0, 27);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(900, 25);
			this.toolStrip1.TabIndex = 3;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// searchLabel
			// 
			this.searchLabel.Name = "searchLabel";
			this.searchLabel.Text = "検索:";
			// 
			// searchBox
			// 
			this.searchBox.Name = "searchBox";
			this.searchBox.Size = new System.Drawing.Size(200, 23);
			this.searchBox.TextChanged += new System.EventHandler(this.searchBox_TextChanged);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.crawlProgressBar});
			this.statusStrip1.Location = new System.Drawing.Point(0, 578);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(900, 22);
			this.statusStrip1.TabIndex = 2;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// crawlProgressBar
			// 
			this.crawlProgressBar.Name = "crawlProgressBar";
			this.crawlProgressBar.Size = new System.Drawing.Size(200, 16);
			// 
			// splitMain
			// 
			this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitMain.Location = new System.Drawing.Point(0, 52);
			this.splitMain.Name = "splitMain";
			// 
			// splitMain.Panel1
			// 
			this.splitMain.Panel1.Controls.Add(this.splitLeft);
			// 
			// splitMain.Panel2
			// 
			this.splitMain.Panel2.Controls.Add(this.splitRight);
			this.splitMain.Size = new System.Drawing.Size(900, 526);
			this.splitMain.SplitterDistance = 220;
			this.splitMain.TabIndex = 1;
			// 
			// splitLeft
			// 
			this.splitLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitLeft.Location = new System.Drawing.Point(0, 0);
			this.splitLeft.Name = "splitLeft";
			this.splitLeft.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitLeft.Panel1
			// 
			this.splitLeft.Panel1.Controls.Add(this.feedList);
			// 
			// splitLeft.Panel2
			// 
			this.splitLeft.Panel2.Controls.Add(this.wordList);
			this.splitLeft.Size = new System.Drawing.Size(220, 551);
			this.splitLeft.SplitterDistance = 350;
			this.splitLeft.TabIndex = 0;
			// 
			// feedList
			// 
			this.feedList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.feedList.HideSelection = false;
			this.feedList.Location = new System.Drawing.Point(0, 0);
			this.feedList.MultiSelect = false;
			this.feedList.Name = "feedList";
			this.feedList.Size = new System.Drawing.Size(220, 350);
			this.feedList.SmallImageList = this.feedIcons;
			this.feedList.TabIndex = 0;
			this.feedList.UseCompatibleStateImageBehavior = false;
			this.feedList.View = System.Windows.Forms.View.List;
			this.feedList.SelectedIndexChanged += new System.EventHandler(this.feedList_SelectedIndexChanged);
			// 
			// feedIcons
			// 
			this.feedIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.feedIcons.ImageSize = new System.Drawing.Size(16, 16);
			// 
			// wordList
			// 
			this.wordList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wordList.FormattingEnabled = true;
			this.wordList.Location = new System.Drawing.Point(0, 0);
			this.wordList.Name = "wordList";
			this.wordList.Size = new System.Drawing.Size(220, 197);
			this.wordList.TabIndex = 1;
			this.wordList.Click += new System.EventHandler(this.wordList_Click);
			// 
			// splitRight
			// 
			this.splitRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitRight.Location = new System.Drawing.Point(0, 0);
			this.splitRight.Name = "splitRight";
			this.splitRight.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitRight.Panel1
			// 
			this.splitRight.Panel1.Controls.Add(this.articleList);
			// 
			// splitRight.Panel2
			// 
			this.splitRight.Panel2.Controls.Add(this.webBrowser);
			this.splitRight.Size = new System.Drawing.Size(676, 551);
			this.splitRight.SplitterDistance = 250;
			this.splitRight.TabIndex = 0;
			// 
			// articleList
			// 
			this.articleList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.titleColumn,
			this.feedColumn,
			this.dateColumn,
			this.stateColumn});
			this.articleList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.articleList.FullRowSelect = true;
			this.articleList.HideSelection = false;
			this.articleList.Location = new System.Drawing.Point(0, 0);
			this.articleList.MultiSelect = false;
			this.articleList.Name = "articleList";
			this.articleList.Size = new System.Drawing.Size(676, 250);
			this.articleList.TabIndex = 0;
			this.articleList.UseCompatibleStateImageBehavior = false;
			this.articleList.View = System.Windows.Forms.View.Details;
			this.articleList.SelectedIndexChanged += new System.EventHandler(this.articleList_SelectedIndexChanged);
			this.articleList.DoubleClick += new System.EventHandler(this.articleList_DoubleClick);
			// 
			// titleColumn
			// 
			this.titleColumn.Text = "タイトル";
			this.titleColumn.Width = 330;
			// 
			// feedColumn
			// 
			this.feedColumn.Text = "フィード";
			this.feedColumn.Width = 140;
			// 
			// dateColumn
			// 
			this.dateColumn.Text = "日付";
			this.dateColumn.Width = 120;
			// 
			// stateColumn
			// 
			this.stateColumn.Text = "状態";
			this.stateColumn.Width = 60;
			// 
			// webBrowser
			// 
			this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser.Location = new System.Drawing.Point(0, 0);
			this.webBrowser.Name = "webBrowser";
			this.webBrowser.Size = new System.Drawing.Size(676, 297);
			this.webBrowser.TabIndex = 1;
			// 
			// crawlWorker
			// 
			this.crawlWorker.WorkerReportsProgress = true;
			this.crawlWorker.WorkerSupportsCancellation = true;
			this.crawlWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.crawlWorker_DoWork);
			this.crawlWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.crawlWorker_ProgressChanged);
			this.crawlWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.crawlWorker_RunWorkerCompleted);
			// 
			// openOpmlDialog
			// 
			this.openOpmlDialog.Filter = "OPML (*.opml)|*.opml|すべてのファイル (*.*)|*.*";
			// 
			// saveOpmlDialog
			// 
			this.saveOpmlDialog.Filter = "OPML (*.opml)|*.opml|すべてのファイル (*.*)|*.*";
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(900, 600);
			this.Controls.Add(this.splitMain);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "MainForm";
			this.Text = "nDigiReader";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.splitMain.Panel1.ResumeLayout(false);
			this.splitMain.Panel2.ResumeLayout(false);
			this.splitMain.ResumeLayout(false);
			this.splitLeft.Panel1.ResumeLayout(false);
			this.splitLeft.Panel2.ResumeLayout(false);
			this.splitLeft.ResumeLayout(false);
			this.splitRight.Panel1.ResumeLayout(false);
			this.splitRight.Panel2.ResumeLayout(false);
			this.splitRight.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileMenu;
		private System.Windows.Forms.ToolStripMenuItem importMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportMenuItem;
		private System.Windows.Forms.ToolStripSeparator fileSeparator;
		private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
		private System.Windows.Forms.ToolStripMenuItem feedMenu;
		private System.Windows.Forms.ToolStripMenuItem crawlMenuItem;
		private System.Windows.Forms.ToolStripMenuItem cancelCrawlMenuItem;
		private System.Windows.Forms.ToolStripSeparator feedSeparator1;
		private System.Windows.Forms.ToolStripMenuItem addFeedMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteFeedMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteAllFeedsMenuItem;
		private System.Windows.Forms.ToolStripSeparator feedSeparator2;
		private System.Windows.Forms.ToolStripMenuItem refetchFaviconMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openSiteMenuItem;
		private System.Windows.Forms.ToolStripMenuItem articleMenu;
		private System.Windows.Forms.ToolStripMenuItem starMenuItem;
		private System.Windows.Forms.ToolStripMenuItem midokuMenuItem;
		private System.Windows.Forms.ToolStripSeparator articleSeparator1;
		private System.Windows.Forms.ToolStripMenuItem readListedMenuItem;
		private System.Windows.Forms.ToolStripMenuItem readAllMenuItem;
		private System.Windows.Forms.ToolStripSeparator articleSeparator2;
		private System.Windows.Forms.ToolStripMenuItem deleteDBMenuItem;
		private System.Windows.Forms.ToolStripMenuItem viewMenu;
		private System.Windows.Forms.ToolStripMenuItem displayPastMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sortNewerMenuItem;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripLabel searchLabel;
		private System.Windows.Forms.ToolStripTextBox searchBox;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripProgressBar crawlProgressBar;
		private System.Windows.Forms.SplitContainer splitMain;
		private System.Windows.Forms.SplitContainer splitLeft;
		private System.Windows.Forms.ListView feedList;
		private System.Windows.Forms.ImageList feedIcons;
		private System.Windows.Forms.ListBox wordList;
		private System.Windows.Forms.SplitContainer splitRight;
		private System.Windows.Forms.ListView articleList;
		private System.Windows.Forms.ColumnHeader titleColumn;
		private System.Windows.Forms.ColumnHeader feedColumn;
		private System.Windows.Forms.ColumnHeader dateColumn;
		private System.Windows.Forms.ColumnHeader stateColumn;
		private System.Windows.Forms.WebBrowser2 webBrowser;
		private System.ComponentModel.BackgroundWorker crawlWorker;
		private System.Windows.Forms.OpenFileDialog openOpmlDialog;
		private System.Windows.Forms.SaveFileDialog saveOpmlDialog;
	}
}
