namespace MP3AudioEdit
{
    partial class ImportAudioFromVideo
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
            this.labelVideo = new System.Windows.Forms.Label();
            this.textBoxVideo = new System.Windows.Forms.TextBox();
            this.buttonBrowseVideo = new System.Windows.Forms.Button();
            this.labelAudio = new System.Windows.Forms.Label();
            this.textBoxAudio = new System.Windows.Forms.TextBox();
            this.buttonBrowseAudio = new System.Windows.Forms.Button();
            this.buttonConvert = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelVideo
            // 
            this.labelVideo.AutoSize = true;
            this.labelVideo.Location = new System.Drawing.Point(12, 18);
            this.labelVideo.Name = "labelVideo";
            this.labelVideo.Text = "Video file:";
            // 
            // textBoxVideo
            // 
            this.textBoxVideo.Location = new System.Drawing.Point(80, 15);
            this.textBoxVideo.Name = "textBoxVideo";
            this.textBoxVideo.Size = new System.Drawing.Size(280, 20);
            this.textBoxVideo.TabIndex = 0;
            // 
            // buttonBrowseVideo
            // 
            this.buttonBrowseVideo.Location = new System.Drawing.Point(366, 13);
            this.buttonBrowseVideo.Name = "buttonBrowseVideo";
            this.buttonBrowseVideo.Size = new System.Drawing.Size(75, 23);
            this.buttonBrowseVideo.TabIndex = 1;
            this.buttonBrowseVideo.Text = "Browse...";
            this.buttonBrowseVideo.Click += new System.EventHandler(this.buttonBrowseVideo_Click);
            // 
            // labelAudio
            // 
            this.labelAudio.AutoSize = true;
            this.labelAudio.Location = new System.Drawing.Point(12, 50);
            this.labelAudio.Name = "labelAudio";
            this.labelAudio.Text = "Audio file:";
            // 
            // textBoxAudio
            // 
            this.textBoxAudio.Location = new System.Drawing.Point(80, 47);
            this.textBoxAudio.Name = "textBoxAudio";
            this.textBoxAudio.Size = new System.Drawing.Size(280, 20);
            this.textBoxAudio.TabIndex = 2;
            // 
            // buttonBrowseAudio
            // 
            this.buttonBrowseAudio.Location = new System.Drawing.Point(366, 45);
            this.buttonBrowseAudio.Name = "buttonBrowseAudio";
            this.buttonBrowseAudio.Size = new System.Drawing.Size(75, 23);
            this.buttonBrowseAudio.TabIndex = 3;
            this.buttonBrowseAudio.Text = "Browse...";
            this.buttonBrowseAudio.Click += new System.EventHandler(this.buttonBrowseAudio_Click);
            // 
            // buttonConvert
            // 
            this.buttonConvert.Location = new System.Drawing.Point(285, 84);
            this.buttonConvert.Name = "buttonConvert";
            this.buttonConvert.Size = new System.Drawing.Size(75, 23);
            this.buttonConvert.TabIndex = 4;
            this.buttonConvert.Text = "Convert";
            this.buttonConvert.Click += new System.EventHandler(this.buttonConvert_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(366, 84);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 5;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // ImportAudioFromVideo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(454, 120);
            this.Controls.Add(this.labelVideo);
            this.Controls.Add(this.textBoxVideo);
            this.Controls.Add(this.buttonBrowseVideo);
            this.Controls.Add(this.labelAudio);
            this.Controls.Add(this.textBoxAudio);
            this.Controls.Add(this.buttonBrowseAudio);
            this.Controls.Add(this.buttonConvert);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ImportAudioFromVideo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import Audio from Video";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelVideo;
        private System.Windows.Forms.TextBox textBoxVideo;
        private System.Windows.Forms.Button buttonBrowseVideo;
        private System.Windows.Forms.Label labelAudio;
        private System.Windows.Forms.TextBox textBoxAudio;
        private System.Windows.Forms.Button buttonBrowseAudio;
        private System.Windows.Forms.Button buttonConvert;
        private System.Windows.Forms.Button buttonClose;
    }
}
