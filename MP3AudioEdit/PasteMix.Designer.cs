namespace MP3AudioEdit
{
    partial class PasteMix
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxAudio2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxSelectPart = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButtonInsertSilence = new System.Windows.Forms.RadioButton();
            this.radioButtonIncrease = new System.Windows.Forms.RadioButton();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxAudio2);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBoxSelectPart);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(263, 88);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Mix Volume";
            // 
            // textBoxAudio2
            // 
            this.textBoxAudio2.Location = new System.Drawing.Point(133, 53);
            this.textBoxAudio2.Name = "textBoxAudio2";
            this.textBoxAudio2.Size = new System.Drawing.Size(100, 20);
            this.textBoxAudio2.TabIndex = 3;
            this.textBoxAudio2.Text = "100";
            this.textBoxAudio2.TextChanged += new System.EventHandler(this.textBoxAudio2_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Audio in the buffer(%):";
            // 
            // textBoxSelectPart
            // 
            this.textBoxSelectPart.Location = new System.Drawing.Point(133, 17);
            this.textBoxSelectPart.Name = "textBoxSelectPart";
            this.textBoxSelectPart.Size = new System.Drawing.Size(100, 20);
            this.textBoxSelectPart.TabIndex = 1;
            this.textBoxSelectPart.Text = "100";
            this.textBoxSelectPart.TextChanged += new System.EventHandler(this.textBoxSelectPart_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select Part(%):";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButtonInsertSilence);
            this.groupBox2.Controls.Add(this.radioButtonIncrease);
            this.groupBox2.Location = new System.Drawing.Point(13, 107);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(262, 93);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "If mix audio is longer than selection:";
            // 
            // radioButtonInsertSilence
            // 
            this.radioButtonInsertSilence.AutoSize = true;
            this.radioButtonInsertSilence.Enabled = false;
            this.radioButtonInsertSilence.Location = new System.Drawing.Point(18, 61);
            this.radioButtonInsertSilence.Name = "radioButtonInsertSilence";
            this.radioButtonInsertSilence.Size = new System.Drawing.Size(89, 17);
            this.radioButtonInsertSilence.TabIndex = 1;
            this.radioButtonInsertSilence.Text = "Insert Silence";
            this.radioButtonInsertSilence.UseVisualStyleBackColor = true;
            this.radioButtonInsertSilence.Visible = false;
            this.radioButtonInsertSilence.Click += new System.EventHandler(this.radiobuttonInsertSilence_Click);
            // 
            // radioButtonIncrease
            // 
            this.radioButtonIncrease.AutoSize = true;
            this.radioButtonIncrease.Checked = true;
            this.radioButtonIncrease.Location = new System.Drawing.Point(18, 29);
            this.radioButtonIncrease.Name = "radioButtonIncrease";
            this.radioButtonIncrease.Size = new System.Drawing.Size(111, 17);
            this.radioButtonIncrease.TabIndex = 0;
            this.radioButtonIncrease.TabStop = true;
            this.radioButtonIncrease.Text = "Increase selection";
            this.radioButtonIncrease.UseVisualStyleBackColor = true;
            this.radioButtonIncrease.Click += new System.EventHandler(this.radioButtonIncrease_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(63, 221);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(154, 221);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // PasteMix
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(289, 256);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasteMix";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Paste Mix";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBoxAudio2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxSelectPart;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButtonInsertSilence;
        private System.Windows.Forms.RadioButton radioButtonIncrease;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;


    }
}
