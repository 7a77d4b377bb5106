namespace MP3AudioEdit
{
    partial class SetBookmark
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
            this.labelFileCaption = new System.Windows.Forms.Label();
            this.labelFile = new System.Windows.Forms.Label();
            this.labelPositionCaption = new System.Windows.Forms.Label();
            this.labelPosition = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelFileCaption
            // 
            this.labelFileCaption.AutoSize = true;
            this.labelFileCaption.Location = new System.Drawing.Point(12, 15);
            this.labelFileCaption.Name = "labelFileCaption";
            this.labelFileCaption.Text = "File:";
            // 
            // labelFile
            // 
            this.labelFile.AutoEllipsis = true;
            this.labelFile.Location = new System.Drawing.Point(70, 15);
            this.labelFile.Name = "labelFile";
            this.labelFile.Size = new System.Drawing.Size(300, 13);
            // 
            // labelPositionCaption
            // 
            this.labelPositionCaption.AutoSize = true;
            this.labelPositionCaption.Location = new System.Drawing.Point(12, 40);
            this.labelPositionCaption.Name = "labelPositionCaption";
            this.labelPositionCaption.Text = "Position:";
            // 
            // labelPosition
            // 
            this.labelPosition.AutoSize = true;
            this.labelPosition.Location = new System.Drawing.Point(70, 40);
            this.labelPosition.Name = "labelPosition";
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(110, 70);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "Ok";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(200, 70);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // SetBookmark
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(384, 106);
            this.Controls.Add(this.labelFileCaption);
            this.Controls.Add(this.labelFile);
            this.Controls.Add(this.labelPositionCaption);
            this.Controls.Add(this.labelPosition);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "SetBookmark";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Set Bookmark";
            this.Load += new System.EventHandler(this.SetBookmark_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelFileCaption;
        private System.Windows.Forms.Label labelFile;
        private System.Windows.Forms.Label labelPositionCaption;
        private System.Windows.Forms.Label labelPosition;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
    }
}
