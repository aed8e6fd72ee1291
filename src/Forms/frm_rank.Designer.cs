namespace CMS_Tool
{
    partial class frm_rank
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_rank));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.skinGroupBox1 = new CCWin.SkinControl.SkinGroupBox();
            this.save_excel = new CCWin.SkinControl.SkinButton();
            this.duoxc = new CCWin.SkinControl.SkinNumericUpDown();
            this.skinLabel2 = new CCWin.SkinControl.SkinLabel();
            this.rank_stop = new CCWin.SkinControl.SkinButton();
            this.rank_start = new CCWin.SkinControl.SkinButton();
            this.chk_bing = new CCWin.SkinControl.SkinCheckBox();
            this.chk_soso = new CCWin.SkinControl.SkinCheckBox();
            this.chk_sogou = new CCWin.SkinControl.SkinCheckBox();
            this.chk_youdao = new CCWin.SkinControl.SkinCheckBox();
            this.chk_360 = new CCWin.SkinControl.SkinCheckBox();
            this.chk_google = new CCWin.SkinControl.SkinCheckBox();
            this.chk_baidu = new CCWin.SkinControl.SkinCheckBox();
            this.skinButton3 = new CCWin.SkinControl.SkinButton();
            this.skinButton2 = new CCWin.SkinControl.SkinButton();
            this.skinButton1 = new CCWin.SkinControl.SkinButton();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.skinLabel1 = new CCWin.SkinControl.SkinLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.progressBar1 = new CCWin.SkinControl.SkinProgressBar();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.chk_baidu_m = new CCWin.SkinControl.SkinCheckBox();
            this.chk_360_m = new CCWin.SkinControl.SkinCheckBox();
            this.chk_sogou_m = new CCWin.SkinControl.SkinCheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.skinGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.duoxc)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 290F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.skinGroupBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tabControl1, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(880, 480);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // skinGroupBox1
            // 
            this.skinGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.skinGroupBox1.BorderColor = System.Drawing.Color.DarkSlateBlue;
            this.skinGroupBox1.Controls.Add(this.chk_sogou_m);
            this.skinGroupBox1.Controls.Add(this.chk_360_m);
            this.skinGroupBox1.Controls.Add(this.chk_baidu_m);
            this.skinGroupBox1.Controls.Add(this.save_excel);
            this.skinGroupBox1.Controls.Add(this.duoxc);
            this.skinGroupBox1.Controls.Add(this.skinLabel2);
            this.skinGroupBox1.Controls.Add(this.rank_stop);
            this.skinGroupBox1.Controls.Add(this.rank_start);
            this.skinGroupBox1.Controls.Add(this.chk_bing);
            this.skinGroupBox1.Controls.Add(this.chk_soso);
            this.skinGroupBox1.Controls.Add(this.chk_sogou);
            this.skinGroupBox1.Controls.Add(this.chk_youdao);
            this.skinGroupBox1.Controls.Add(this.chk_360);
            this.skinGroupBox1.Controls.Add(this.chk_google);
            this.skinGroupBox1.Controls.Add(this.chk_baidu);
            this.skinGroupBox1.Controls.Add(this.skinButton3);
            this.skinGroupBox1.Controls.Add(this.skinButton2);
            this.skinGroupBox1.Controls.Add(this.skinButton1);
            this.skinGroupBox1.Controls.Add(this.richTextBox1);
            this.skinGroupBox1.Controls.Add(this.skinLabel1);
            this.skinGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinGroupBox1.ForeColor = System.Drawing.Color.Black;
            this.skinGroupBox1.Location = new System.Drawing.Point(3, 3);
            this.skinGroupBox1.Name = "skinGroupBox1";
            this.skinGroupBox1.Radius = 12;
            this.skinGroupBox1.RectBackColor = System.Drawing.Color.White;
            this.skinGroupBox1.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinGroupBox1.Size = new System.Drawing.Size(284, 474);
            this.skinGroupBox1.TabIndex = 0;
            this.skinGroupBox1.TabStop = false;
            this.skinGroupBox1.Text = "排名查询";
            this.skinGroupBox1.TitleBorderColor = System.Drawing.Color.Transparent;
            this.skinGroupBox1.TitleRectBackColor = System.Drawing.Color.White;
            this.skinGroupBox1.TitleRoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinGroupBox1.Enter += new System.EventHandler(this.skinGroupBox1_Enter);
            // 
            // save_excel
            // 
            this.save_excel.BackColor = System.Drawing.Color.Transparent;
            this.save_excel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.save_excel.DownBack = null;
            this.save_excel.Location = new System.Drawing.Point(190, 426);
            this.save_excel.MouseBack = null;
            this.save_excel.Name = "save_excel";
            this.save_excel.NormlBack = null;
            this.save_excel.Size = new System.Drawing.Size(88, 30);
            this.save_excel.TabIndex = 16;
            this.save_excel.Text = "导出";
            this.save_excel.UseVisualStyleBackColor = true;
            this.save_excel.Click += new System.EventHandler(this.save_excel_Click);
            // 
            // duoxc
            // 
            this.duoxc.Location = new System.Drawing.Point(71, 390);
            this.duoxc.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.duoxc.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.duoxc.Name = "duoxc";
            this.duoxc.Size = new System.Drawing.Size(45, 25);
            this.duoxc.TabIndex = 15;
            this.duoxc.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // skinLabel2
            // 
            this.skinLabel2.AutoSize = true;
            this.skinLabel2.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel2.BorderColor = System.Drawing.Color.White;
            this.skinLabel2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel2.Location = new System.Drawing.Point(9, 392);
            this.skinLabel2.Name = "skinLabel2";
            this.skinLabel2.Size = new System.Drawing.Size(58, 20);
            this.skinLabel2.TabIndex = 14;
            this.skinLabel2.Text = "多线程:";
            // 
            // rank_stop
            // 
            this.rank_stop.BackColor = System.Drawing.Color.Transparent;
            this.rank_stop.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rank_stop.DownBack = null;
            this.rank_stop.Location = new System.Drawing.Point(99, 426);
            this.rank_stop.MouseBack = null;
            this.rank_stop.Name = "rank_stop";
            this.rank_stop.NormlBack = null;
            this.rank_stop.Size = new System.Drawing.Size(88, 30);
            this.rank_stop.TabIndex = 13;
            this.rank_stop.Text = "停止";
            this.rank_stop.UseVisualStyleBackColor = true;
            this.rank_stop.Click += new System.EventHandler(this.rank_stop_Click);
            // 
            // rank_start
            // 
            this.rank_start.BackColor = System.Drawing.Color.Transparent;
            this.rank_start.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rank_start.DownBack = null;
            this.rank_start.Location = new System.Drawing.Point(9, 426);
            this.rank_start.MouseBack = null;
            this.rank_start.Name = "rank_start";
            this.rank_start.NormlBack = null;
            this.rank_start.Size = new System.Drawing.Size(88, 30);
            this.rank_start.TabIndex = 12;
            this.rank_start.Text = "开始查询";
            this.rank_start.UseVisualStyleBackColor = true;
            this.rank_start.Click += new System.EventHandler(this.rank_start_Click);
            // 
            // chk_bing
            // 
            this.chk_bing.AutoSize = true;
            this.chk_bing.BackColor = System.Drawing.Color.Transparent;
            this.chk_bing.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.chk_bing.DownBack = null;
            this.chk_bing.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk_bing.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chk_bing.Location = new System.Drawing.Point(149, 354);
            this.chk_bing.MouseBack = null;
            this.chk_bing.Name = "chk_bing";
            this.chk_bing.NormlBack = null;
            this.chk_bing.SelectedDownBack = null;
            this.chk_bing.SelectedMouseBack = null;
            this.chk_bing.SelectedNormlBack = null;
            this.chk_bing.Size = new System.Drawing.Size(56, 24);
            this.chk_bing.TabIndex = 11;
            this.chk_bing.Text = "必应";
            this.chk_bing.UseVisualStyleBackColor = true;
            // 
            // chk_soso
            // 
            this.chk_soso.AutoSize = true;
            this.chk_soso.BackColor = System.Drawing.Color.Transparent;
            this.chk_soso.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.chk_soso.DownBack = null;
            this.chk_soso.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk_soso.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chk_soso.Location = new System.Drawing.Point(79, 354);
            this.chk_soso.MouseBack = null;
            this.chk_soso.Name = "chk_soso";
            this.chk_soso.NormlBack = null;
            this.chk_soso.SelectedDownBack = null;
            this.chk_soso.SelectedMouseBack = null;
            this.chk_soso.SelectedNormlBack = null;
            this.chk_soso.Size = new System.Drawing.Size(56, 24);
            this.chk_soso.TabIndex = 10;
            this.chk_soso.Text = "搜搜";
            this.chk_soso.UseVisualStyleBackColor = true;
            // 
            // chk_sogou
            // 
            this.chk_sogou.AutoSize = true;
            this.chk_sogou.BackColor = System.Drawing.Color.Transparent;
            this.chk_sogou.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.chk_sogou.DownBack = null;
            this.chk_sogou.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk_sogou.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chk_sogou.Location = new System.Drawing.Point(9, 354);
            this.chk_sogou.MouseBack = null;
            this.chk_sogou.Name = "chk_sogou";
            this.chk_sogou.NormlBack = null;
            this.chk_sogou.SelectedDownBack = null;
            this.chk_sogou.SelectedMouseBack = null;
            this.chk_sogou.SelectedNormlBack = null;
            this.chk_sogou.Size = new System.Drawing.Size(56, 24);
            this.chk_sogou.TabIndex = 9;
            this.chk_sogou.Text = "搜狗";
            this.chk_sogou.UseVisualStyleBackColor = true;
            // 
            // chk_youdao
            // 
            this.chk_youdao.AutoSize = true;
            this.chk_youdao.BackColor = System.Drawing.Color.Transparent;
            this.chk_youdao.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.chk_youdao.DownBack = null;
            this.chk_youdao.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk_youdao.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chk_youdao.Location = new System.Drawing.Point(149, 324);
            this.chk_youdao.MouseBack = null;
            this.chk_youdao.Name = "chk_youdao";
            this.chk_youdao.NormlBack = null;
            this.chk_youdao.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chk_youdao.SelectedDownBack = null;
            this.chk_youdao.SelectedMouseBack = null;
            this.chk_youdao.SelectedNormlBack = null;
            this.chk_youdao.Size = new System.Drawing.Size(56, 24);
            this.chk_youdao.TabIndex = 8;
            this.chk_youdao.Text = "有道";
            this.chk_youdao.UseVisualStyleBackColor = true;
            // 
            // chk_360
            // 
            this.chk_360.AutoSize = true;
            this.chk_360.BackColor = System.Drawing.Color.Transparent;
            this.chk_360.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.chk_360.DownBack = null;
            this.chk_360.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk_360.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chk_360.Location = new System.Drawing.Point(79, 324);
            this.chk_360.MouseBack = null;
            this.chk_360.Name = "chk_360";
            this.chk_360.NormlBack = null;
            this.chk_360.SelectedDownBack = null;
            this.chk_360.SelectedMouseBack = null;
            this.chk_360.SelectedNormlBack = null;
            this.chk_360.Size = new System.Drawing.Size(53, 24);
            this.chk_360.TabIndex = 7;
            this.chk_360.Text = "360";
            this.chk_360.UseVisualStyleBackColor = true;
            // 
            // chk_google
            // 
            this.chk_google.AutoSize = true;
            this.chk_google.BackColor = System.Drawing.Color.Transparent;
            this.chk_google.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.chk_google.DownBack = null;
            this.chk_google.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk_google.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chk_google.Location = new System.Drawing.Point(131, 390);
            this.chk_google.MouseBack = null;
            this.chk_google.Name = "chk_google";
            this.chk_google.NormlBack = null;
            this.chk_google.SelectedDownBack = null;
            this.chk_google.SelectedMouseBack = null;
            this.chk_google.SelectedNormlBack = null;
            this.chk_google.Size = new System.Drawing.Size(56, 24);
            this.chk_google.TabIndex = 6;
            this.chk_google.Text = "谷歌";
            this.chk_google.UseVisualStyleBackColor = true;
            this.chk_google.Visible = false;
            // 
            // chk_baidu
            // 
            this.chk_baidu.AutoSize = true;
            this.chk_baidu.BackColor = System.Drawing.Color.Transparent;
            this.chk_baidu.Checked = true;
            this.chk_baidu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_baidu.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.chk_baidu.DownBack = null;
            this.chk_baidu.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk_baidu.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chk_baidu.Location = new System.Drawing.Point(9, 324);
            this.chk_baidu.MouseBack = null;
            this.chk_baidu.Name = "chk_baidu";
            this.chk_baidu.NormlBack = null;
            this.chk_baidu.SelectedDownBack = null;
            this.chk_baidu.SelectedMouseBack = null;
            this.chk_baidu.SelectedNormlBack = null;
            this.chk_baidu.Size = new System.Drawing.Size(56, 24);
            this.chk_baidu.TabIndex = 5;
            this.chk_baidu.Text = "百度";
            this.chk_baidu.UseVisualStyleBackColor = true;
            // 
            // skinButton3
            // 
            this.skinButton3.BackColor = System.Drawing.Color.Transparent;
            this.skinButton3.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton3.DownBack = null;
            this.skinButton3.Location = new System.Drawing.Point(190, 283);
            this.skinButton3.MouseBack = null;
            this.skinButton3.Name = "skinButton3";
            this.skinButton3.NormlBack = null;
            this.skinButton3.Size = new System.Drawing.Size(88, 30);
            this.skinButton3.TabIndex = 4;
            this.skinButton3.Text = "清除";
            this.skinButton3.UseVisualStyleBackColor = true;
            this.skinButton3.Click += new System.EventHandler(this.skinButton3_Click);
            // 
            // skinButton2
            // 
            this.skinButton2.BackColor = System.Drawing.Color.Transparent;
            this.skinButton2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton2.DownBack = null;
            this.skinButton2.Location = new System.Drawing.Point(99, 283);
            this.skinButton2.MouseBack = null;
            this.skinButton2.Name = "skinButton2";
            this.skinButton2.NormlBack = null;
            this.skinButton2.Size = new System.Drawing.Size(88, 30);
            this.skinButton2.TabIndex = 3;
            this.skinButton2.Text = "在线导入";
            this.skinButton2.UseVisualStyleBackColor = true;
            this.skinButton2.Click += new System.EventHandler(this.skinButton2_Click);
            // 
            // skinButton1
            // 
            this.skinButton1.BackColor = System.Drawing.Color.Transparent;
            this.skinButton1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton1.DownBack = null;
            this.skinButton1.Location = new System.Drawing.Point(9, 283);
            this.skinButton1.MouseBack = null;
            this.skinButton1.Name = "skinButton1";
            this.skinButton1.NormlBack = null;
            this.skinButton1.Size = new System.Drawing.Size(88, 30);
            this.skinButton1.TabIndex = 2;
            this.skinButton1.Text = "本地导入";
            this.skinButton1.UseVisualStyleBackColor = true;
            this.skinButton1.Click += new System.EventHandler(this.skinButton1_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(9, 41);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(269, 236);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "";
            // 
            // skinLabel1
            // 
            this.skinLabel1.AutoSize = true;
            this.skinLabel1.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel1.BorderColor = System.Drawing.Color.White;
            this.skinLabel1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel1.ForeColor = System.Drawing.Color.Black;
            this.skinLabel1.Location = new System.Drawing.Point(82, 18);
            this.skinLabel1.Name = "skinLabel1";
            this.skinLabel1.Size = new System.Drawing.Size(84, 20);
            this.skinLabel1.TabIndex = 0;
            this.skinLabel1.Text = "关键词列表";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ImageList = this.imageList1;
            this.tabControl1.Location = new System.Drawing.Point(293, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(584, 474);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.ImageIndex = 0;
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(576, 445);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "结果";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            this.dataGridView1.Location = new System.Drawing.Point(6, 67);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 27;
            this.dataGridView1.Size = new System.Drawing.Size(564, 373);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dataGridView1_SortCompare);
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "序号";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "关键词";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "排名";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "搜索引擎";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.HeaderText = "操作";
            this.Column5.Name = "Column5";
            this.Column5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.progressBar1);
            this.groupBox1.Location = new System.Drawing.Point(6, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(564, 58);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "进度信息";
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Back = null;
            this.progressBar1.BackColor = System.Drawing.Color.Transparent;
            this.progressBar1.BarBack = null;
            this.progressBar1.BarRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.progressBar1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.progressBar1.ForeColor = System.Drawing.Color.Purple;
            this.progressBar1.FormatString = "{0:0.0 %}";
            this.progressBar1.Location = new System.Drawing.Point(6, 24);
            this.progressBar1.Maximum = 1000;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.progressBar1.Size = new System.Drawing.Size(552, 23);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.richTextBox2);
            this.tabPage2.ImageIndex = 1;
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(576, 445);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "提示";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // richTextBox2
            // 
            this.richTextBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox2.HideSelection = false;
            this.richTextBox2.Location = new System.Drawing.Point(3, 3);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.Size = new System.Drawing.Size(570, 439);
            this.richTextBox2.TabIndex = 0;
            this.richTextBox2.Text = "";
            this.richTextBox2.TextChanged += new System.EventHandler(this.richTextBox2_TextChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "books.png");
            this.imageList1.Images.SetKeyName(1, "flashlight.png");
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 4000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Enabled = true;
            this.timer3.Interval = 1000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // chk_baidu_m
            // 
            this.chk_baidu_m.AutoSize = true;
            this.chk_baidu_m.BackColor = System.Drawing.Color.Transparent;
            this.chk_baidu_m.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.chk_baidu_m.DownBack = null;
            this.chk_baidu_m.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk_baidu_m.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chk_baidu_m.Location = new System.Drawing.Point(216, 324);
            this.chk_baidu_m.MouseBack = null;
            this.chk_baidu_m.Name = "chk_baidu_m";
            this.chk_baidu_m.NormlBack = null;
            this.chk_baidu_m.SelectedDownBack = null;
            this.chk_baidu_m.SelectedMouseBack = null;
            this.chk_baidu_m.SelectedNormlBack = null;
            this.chk_baidu_m.Size = new System.Drawing.Size(70, 24);
            this.chk_baidu_m.TabIndex = 17;
            this.chk_baidu_m.Text = "百度m";
            this.toolTip1.SetToolTip(this.chk_baidu_m, "百度移动端");
            this.chk_baidu_m.UseVisualStyleBackColor = true;
            // 
            // chk_360_m
            // 
            this.chk_360_m.AutoSize = true;
            this.chk_360_m.BackColor = System.Drawing.Color.Transparent;
            this.chk_360_m.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.chk_360_m.DownBack = null;
            this.chk_360_m.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk_360_m.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chk_360_m.Location = new System.Drawing.Point(216, 354);
            this.chk_360_m.MouseBack = null;
            this.chk_360_m.Name = "chk_360_m";
            this.chk_360_m.NormlBack = null;
            this.chk_360_m.SelectedDownBack = null;
            this.chk_360_m.SelectedMouseBack = null;
            this.chk_360_m.SelectedNormlBack = null;
            this.chk_360_m.Size = new System.Drawing.Size(67, 24);
            this.chk_360_m.TabIndex = 18;
            this.chk_360_m.Text = "360m";
            this.toolTip1.SetToolTip(this.chk_360_m, "360移动端");
            this.chk_360_m.UseVisualStyleBackColor = true;
            // 
            // chk_sogou_m
            // 
            this.chk_sogou_m.AutoSize = true;
            this.chk_sogou_m.BackColor = System.Drawing.Color.Transparent;
            this.chk_sogou_m.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.chk_sogou_m.DownBack = null;
            this.chk_sogou_m.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk_sogou_m.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chk_sogou_m.Location = new System.Drawing.Point(216, 389);
            this.chk_sogou_m.MouseBack = null;
            this.chk_sogou_m.Name = "chk_sogou_m";
            this.chk_sogou_m.NormlBack = null;
            this.chk_sogou_m.SelectedDownBack = null;
            this.chk_sogou_m.SelectedMouseBack = null;
            this.chk_sogou_m.SelectedNormlBack = null;
            this.chk_sogou_m.Size = new System.Drawing.Size(70, 24);
            this.chk_sogou_m.TabIndex = 19;
            this.chk_sogou_m.Text = "搜狗m";
            this.toolTip1.SetToolTip(this.chk_sogou_m, "搜狗移动端");
            this.chk_sogou_m.UseVisualStyleBackColor = true;
            // 
            // frm_rank
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(880, 480);
            this.Controls.Add(this.tableLayoutPanel1);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frm_rank";
            this.Text = "frm_rank";
            this.Load += new System.EventHandler(this.frm_rank_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.skinGroupBox1.ResumeLayout(false);
            this.skinGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.duoxc)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private CCWin.SkinControl.SkinGroupBox skinGroupBox1;
        private CCWin.SkinControl.SkinLabel skinLabel1;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private CCWin.SkinControl.SkinButton skinButton3;
        private CCWin.SkinControl.SkinButton skinButton2;
        private CCWin.SkinControl.SkinButton skinButton1;
        private CCWin.SkinControl.SkinCheckBox chk_bing;
        private CCWin.SkinControl.SkinCheckBox chk_soso;
        private CCWin.SkinControl.SkinCheckBox chk_sogou;
        private CCWin.SkinControl.SkinCheckBox chk_youdao;
        private CCWin.SkinControl.SkinCheckBox chk_360;
        private CCWin.SkinControl.SkinCheckBox chk_google;
        private CCWin.SkinControl.SkinCheckBox chk_baidu;
        private CCWin.SkinControl.SkinButton rank_stop;
        private CCWin.SkinControl.SkinButton rank_start;
        private CCWin.SkinControl.SkinNumericUpDown duoxc;
        private CCWin.SkinControl.SkinLabel skinLabel2;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox1;
        private CCWin.SkinControl.SkinProgressBar progressBar1;
        private System.Windows.Forms.RichTextBox richTextBox2;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewLinkColumn Column5;
        private System.Windows.Forms.Timer timer3;
        private CCWin.SkinControl.SkinButton save_excel;
        private CCWin.SkinControl.SkinCheckBox chk_sogou_m;
        private CCWin.SkinControl.SkinCheckBox chk_360_m;
        private CCWin.SkinControl.SkinCheckBox chk_baidu_m;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
