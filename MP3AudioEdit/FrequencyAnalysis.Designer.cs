namespace MP3AudioEdit
{
    partial class FrequencyAnalysis
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.spectrumAnalyzer = new WindowsFormsSoundControlLibrary.SpectrumAnalyzer();
            this.SuspendLayout();
            // 
            // spectrumAnalyzer
            // 
            this.spectrumAnalyzer.BarCount = 256;
            this.spectrumAnalyzer.DispRuler = false;
            this.spectrumAnalyzer.HorizontalGap = 0;
            this.spectrumAnalyzer.Location = new System.Drawing.Point(-2, -2);
            this.spectrumAnalyzer.Name = "spectrumAnalyzer";
            this.spectrumAnalyzer.SampleRate = 22050;
            this.spectrumAnalyzer.Size = new System.Drawing.Size(553, 318);
            this.spectrumAnalyzer.TabIndex = 0;
            // 
            // FrequencyAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(551, 316);
            this.Controls.Add(this.spectrumAnalyzer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrequencyAnalysis";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Frequency Analysis";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrequencyAnalysis_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrequencyAnalysis_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion

        private WindowsFormsSoundControlLibrary.SpectrumAnalyzer spectrumAnalyzer;
    }
}
