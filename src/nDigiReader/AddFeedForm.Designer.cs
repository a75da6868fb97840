namespace nDigiReader
{
	partial class AddFeedForm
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
			this.xmlUrlLabel = new System.Windows.Forms.Label();
			this.xmlUrlBox = new System.Windows.Forms.TextBox();
			this.htmlUrlLabel = new System.Windows.Forms.Label();
			this.htmlUrlBox = new System.Windows.Forms.TextBox();
			this.titleLabel = new System.Windows.Forms.Label();
			this.titleBox = new System.Windows.Forms.TextBox();
			this.testButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// xmlUrlLabel
			// 
			this.xmlUrlLabel.AutoSize = true;
			this.xmlUrlLabel.Location = new System.Drawing.Point(12, 15);
			this.xmlUrlLabel.Name = "xmlUrlLabel";
			this.xmlUrlLabel.Size = new System.Drawing.Size(80, 12);
			this.xmlUrlLabel.TabIndex = 0;
			this.xmlUrlLabel.Text = "フィードURL(&U):";
			// 
			// xmlUrlBox
			// 
			this.xmlUrlBox.Location = new System.Drawing.Point(110, 12);
			this.xmlUrlBox.Name = "xmlUrlBox";
			this.xmlUrlBox.Size = new System.Drawing.Size(340, 19);
			this.xmlUrlBox.TabIndex = 1;
			// 
			// htmlUrlLabel
			// 
			this.htmlUrlLabel.AutoSize = true;
			this.htmlUrlLabel.Location = new System.Drawing.Point(12, 44);
			this.htmlUrlLabel.Name = "htmlUrlLabel";
			this.htmlUrlLabel.Size = new System.Drawing.Size(80, 12);
			this.htmlUrlLabel.TabIndex = 2;
			this.htmlUrlLabel.Text = "サイトURL(&S):";
			// 
			// htmlUrlBox
			// 
			this.htmlUrlBox.Location = new System.Drawing.Point(110, 41);
			this.htmlUrlBox.Name = "htmlUrlBox";
			this.htmlUrlBox.Size = new System.Drawing.Size(340, 19);
			this.htmlUrlBox.TabIndex = 3;
			// 
			// titleLabel
			// 
			this.titleLabel.AutoSize = true;
			this.titleLabel.Location = new System.Drawing.Point(12, 73);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(80, 12);
			this.titleLabel.TabIndex = 4;
			this.titleLabel.Text = "タイトル(&T):";
			// 
			// titleBox
			// 
			this.titleBox.Location = new System.Drawing.Point(110, 70);
			this.titleBox.Name = "titleBox";
			this.titleBox.Size = new System.Drawing.Size(340, 19);
			this.titleBox.TabIndex = 5;
			// 
			// testButton
			// 
			this.testButton.Location = new System.Drawing.Point(12, 104);
			this.testButton.Name = "testButton";
			this.testButton.Size = new System.Drawing.Size(90, 23);
			this.testButton.TabIndex = 6;
			this.testButton.Text = "テスト(&E)";
			this.testButton.UseVisualStyleBackColor = true;
			this.testButton.Click += new System.EventHandler(this.testButton_Click);
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(284, 104);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(80, 23);
			this.okButton.TabIndex = 7;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(370, 104);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(80, 23);
			this.cancelButton.TabIndex = 8;
			this.cancelButton.Text = "キャンセル";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// AddFeedForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(462, 139);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.testButton);
			this.Controls.Add(this.titleBox);
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.htmlUrlBox);
			this.Controls.Add(this.htmlUrlLabel);
			this.Controls.Add(this.xmlUrlBox);
			this.Controls.Add(this.xmlUrlLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddFeedForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "フィードの追加";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label xmlUrlLabel;
		private System.Windows.Forms.TextBox xmlUrlBox;
		private System.Windows.Forms.Label htmlUrlLabel;
		private System.Windows.Forms.TextBox htmlUrlBox;
		private System.Windows.Forms.Label titleLabel;
		private System.Windows.Forms.TextBox titleBox;
		private System.Windows.Forms.Button testButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
	}
}
