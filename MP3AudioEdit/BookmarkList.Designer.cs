namespace MP3AudioEdit
{
    partial class BookmarkList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listBoxBookmarks = new System.Windows.Forms.ListBox();
            this.buttonGo = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBoxBookmarks
            // 
            this.listBoxBookmarks.HorizontalScrollbar = true;
            this.listBoxBookmarks.Location = new System.Drawing.Point(12, 12);
            this.listBoxBookmarks.Name = "listBoxBookmarks";
            this.listBoxBookmarks.Size = new System.Drawing.Size(400, 186);
            this.listBoxBookmarks.TabIndex = 0;
            this.listBoxBookmarks.DoubleClick += new System.EventHandler(this.listBoxBookmarks_DoubleClick);
            // 
            // buttonGo
            // 
            this.buttonGo.Location = new System.Drawing.Point(246, 208);
            this.buttonGo.Name = "buttonGo";
            this.buttonGo.Size = new System.Drawing.Size(75, 23);
            this.buttonGo.TabIndex = 1;
            this.buttonGo.Text = "Go";
            this.buttonGo.Click += new System.EventHandler(this.buttonGo_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(337, 208);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // BookmarkList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(424, 243);
            this.Controls.Add(this.listBoxBookmarks);
            this.Controls.Add(this.buttonGo);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "BookmarkList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bookmarks";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox listBoxBookmarks;
        private System.Windows.Forms.Button buttonGo;
        private System.Windows.Forms.Button buttonClose;
    }
}
