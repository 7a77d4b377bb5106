namespace MP3AudioEdit
{
    partial class Welcome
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
            this.labelRecent = new System.Windows.Forms.Label();
            this.listBoxRecent = new System.Windows.Forms.ListBox();
            this.buttonOpenRecent = new System.Windows.Forms.Button();
            this.buttonClear = new System.Windows.Forms.Button();
            this.buttonNew = new System.Windows.Forms.Button();
            this.buttonOpen = new System.Windows.Forms.Button();
            this.buttonRecord = new System.Windows.Forms.Button();
            this.checkBoxShowStartUp = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // labelRecent
            // 
            this.labelRecent.AutoSize = true;
            this.labelRecent.Location = new System.Drawing.Point(12, 12);
            this.labelRecent.Name = "labelRecent";
            this.labelRecent.Text = "Recent files:";
            // 
            // listBoxRecent
            // 
            this.listBoxRecent.HorizontalScrollbar = true;
            this.listBoxRecent.Location = new System.Drawing.Point(12, 30);
            this.listBoxRecent.Name = "listBoxRecent";
            this.listBoxRecent.Size = new System.Drawing.Size(360, 186);
            this.listBoxRecent.TabIndex = 0;
            this.listBoxRecent.DoubleClick += new System.EventHandler(this.listBoxRecent_DoubleClick);
            // 
            // buttonOpenRecent
            // 
            this.buttonOpenRecent.Location = new System.Drawing.Point(12, 224);
            this.buttonOpenRecent.Name = "buttonOpenRecent";
            this.buttonOpenRecent.Size = new System.Drawing.Size(100, 23);
            this.buttonOpenRecent.TabIndex = 1;
            this.buttonOpenRecent.Text = "Open Recent";
            this.buttonOpenRecent.Click += new System.EventHandler(this.buttonOpenRecent_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(118, 224);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(100, 23);
            this.buttonClear.TabIndex = 2;
            this.buttonClear.Text = "Clear List";
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // buttonNew
            // 
            this.buttonNew.Location = new System.Drawing.Point(384, 30);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(110, 30);
            this.buttonNew.TabIndex = 3;
            this.buttonNew.Text = "New File";
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonOpen
            // 
            this.buttonOpen.Location = new System.Drawing.Point(384, 68);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(110, 30);
            this.buttonOpen.TabIndex = 4;
            this.buttonOpen.Text = "Open File";
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // buttonRecord
            // 
            this.buttonRecord.Location = new System.Drawing.Point(384, 106);
            this.buttonRecord.Name = "buttonRecord";
            this.buttonRecord.Size = new System.Drawing.Size(110, 30);
            this.buttonRecord.TabIndex = 5;
            this.buttonRecord.Text = "New Record";
            this.buttonRecord.Click += new System.EventHandler(this.buttonRecord_Click);
            // 
            // checkBoxShowStartUp
            // 
            this.checkBoxShowStartUp.AutoSize = true;
            this.checkBoxShowStartUp.Location = new System.Drawing.Point(12, 258);
            this.checkBoxShowStartUp.Name = "checkBoxShowStartUp";
            this.checkBoxShowStartUp.TabIndex = 6;
            this.checkBoxShowStartUp.Text = "Show at start-up";
            // 
            // Welcome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(506, 286);
            this.Controls.Add(this.labelRecent);
            this.Controls.Add(this.listBoxRecent);
            this.Controls.Add(this.buttonOpenRecent);
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.buttonOpen);
            this.Controls.Add(this.buttonRecord);
            this.Controls.Add(this.checkBoxShowStartUp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Welcome";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Welcome";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelRecent;
        private System.Windows.Forms.ListBox listBoxRecent;
        private System.Windows.Forms.Button buttonOpenRecent;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.Button buttonNew;
        private System.Windows.Forms.Button buttonOpen;
        private System.Windows.Forms.Button buttonRecord;
        private System.Windows.Forms.CheckBox checkBoxShowStartUp;
    }
}
