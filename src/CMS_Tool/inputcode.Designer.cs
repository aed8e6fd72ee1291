namespace CMS_Tool
{
    partial class inputcode
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pic_code = new System.Windows.Forms.PictureBox();
            this.txt_code = new System.Windows.Forms.TextBox();
            this.code_ok = new System.Windows.Forms.Button();
            this.code_status = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pic_code)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_code
            // 
            this.pic_code.Location = new System.Drawing.Point(12, 12);
            this.pic_code.Name = "pic_code";
            this.pic_code.Size = new System.Drawing.Size(160, 60);
            this.pic_code.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_code.TabIndex = 0;
            this.pic_code.TabStop = false;
            // 
            // txt_code
            // 
            this.txt_code.Location = new System.Drawing.Point(12, 82);
            this.txt_code.Name = "txt_code";
            this.txt_code.Size = new System.Drawing.Size(160, 25);
            this.txt_code.TabIndex = 1;
            // 
            // code_ok
            // 
            this.code_ok.Location = new System.Drawing.Point(180, 80);
            this.code_ok.Name = "code_ok";
            this.code_ok.Size = new System.Drawing.Size(75, 28);
            this.code_ok.TabIndex = 2;
            this.code_ok.Text = "确定";
            this.code_ok.UseVisualStyleBackColor = true;
            this.code_ok.Click += new System.EventHandler(this.code_ok_Click);
            // 
            // code_status
            // 
            this.code_status.AutoSize = true;
            this.code_status.Location = new System.Drawing.Point(180, 30);
            this.code_status.Name = "code_status";
            this.code_status.Size = new System.Drawing.Size(75, 15);
            this.code_status.TabIndex = 3;
            this.code_status.Text = "请输入验证码";
            // 
            // inputcode
            // 
            this.AcceptButton = this.code_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(270, 120);
            this.Controls.Add(this.code_status);
            this.Controls.Add(this.code_ok);
            this.Controls.Add(this.txt_code);
            this.Controls.Add(this.pic_code);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "inputcode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "搜狗验证码";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.inputcode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic_code)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pic_code;
        private System.Windows.Forms.TextBox txt_code;
        private System.Windows.Forms.Button code_ok;
        private System.Windows.Forms.Label code_status;
    }
}
