namespace DivPDF
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numDivNum = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.btnRefDivSrcFile = new System.Windows.Forms.Button();
            this.dgvDivPdfFile = new System.Windows.Forms.DataGridView();
            this.No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartPage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EndPage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PageNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDoDiv = new System.Windows.Forms.Button();
            this.txtDivSrcFile = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnClrCnctSrcFile = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnDoCnct = new System.Windows.Forms.Button();
            this.btnDelCnctSrcFile = new System.Windows.Forms.Button();
            this.btnRefCnctSrcFile = new System.Windows.Forms.Button();
            this.txtCnctDstFile = new System.Windows.Forms.TextBox();
            this.lstCnctPdfFile = new System.Windows.Forms.ListBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.gbxAddPageNo = new System.Windows.Forms.GroupBox();
            this.gbxAddPageNoPos = new System.Windows.Forms.GroupBox();
            this.rbtAddPageNoBottomCenter = new System.Windows.Forms.RadioButton();
            this.rbtAddPageNoBottomLeft = new System.Windows.Forms.RadioButton();
            this.rbtAddPageNoBottomRight = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtAddPageNoStartPage = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtAddPageNoEndPage = new System.Windows.Forms.TextBox();
            this.txtAddPageNoInitialPageNo = new System.Windows.Forms.TextBox();
            this.chkAddPageNo = new System.Windows.Forms.CheckBox();
            this.gbxRotation = new System.Windows.Forms.GroupBox();
            this.rbtRotate000 = new System.Windows.Forms.RadioButton();
            this.rbtRotate090 = new System.Windows.Forms.RadioButton();
            this.rbtRotate270 = new System.Windows.Forms.RadioButton();
            this.rbtRotate180 = new System.Windows.Forms.RadioButton();
            this.btnOtherProcExcec = new System.Windows.Forms.Button();
            this.btnOtherProcSrcFile = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtOtherProcDstFile = new System.Windows.Forms.TextBox();
            this.txtOtherProcSrcFile = new System.Windows.Forms.TextBox();
            this.btnAplExit = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDivNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDivPdfFile)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.gbxAddPageNo.SuspendLayout();
            this.gbxAddPageNoPos.SuspendLayout();
            this.gbxRotation.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(2, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(590, 428);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.numDivNum);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.btnRefDivSrcFile);
            this.tabPage1.Controls.Add(this.dgvDivPdfFile);
            this.tabPage1.Controls.Add(this.btnDoDiv);
            this.tabPage1.Controls.Add(this.txtDivSrcFile);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(582, 402);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "PDFファイルの分割";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(491, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "分割数(1～100)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(237, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "分割後のPDFファイル名と元ファイルの対応ページ";
            // 
            // numDivNum
            // 
            this.numDivNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numDivNum.Location = new System.Drawing.Point(493, 28);
            this.numDivNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numDivNum.Name = "numDivNum";
            this.numDivNum.Size = new System.Drawing.Size(75, 19);
            this.numDivNum.TabIndex = 2;
            this.numDivNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDivNum.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numDivNum.ValueChanged += new System.EventHandler(this.numDivNum_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "分割するPDFファイル名";
            // 
            // btnRefDivSrcFile
            // 
            this.btnRefDivSrcFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefDivSrcFile.Location = new System.Drawing.Point(422, 26);
            this.btnRefDivSrcFile.Name = "btnRefDivSrcFile";
            this.btnRefDivSrcFile.Size = new System.Drawing.Size(50, 23);
            this.btnRefDivSrcFile.TabIndex = 0;
            this.btnRefDivSrcFile.Text = "参照";
            this.btnRefDivSrcFile.UseVisualStyleBackColor = true;
            this.btnRefDivSrcFile.Click += new System.EventHandler(this.btnRefDivSrcFile_Click);
            // 
            // dgvDivPdfFile
            // 
            this.dgvDivPdfFile.AllowUserToAddRows = false;
            this.dgvDivPdfFile.AllowUserToDeleteRows = false;
            this.dgvDivPdfFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDivPdfFile.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDivPdfFile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDivPdfFile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.No,
            this.FileName,
            this.StartPage,
            this.EndPage,
            this.PageNo});
            this.dgvDivPdfFile.Location = new System.Drawing.Point(6, 81);
            this.dgvDivPdfFile.Name = "dgvDivPdfFile";
            this.dgvDivPdfFile.RowTemplate.Height = 21;
            this.dgvDivPdfFile.Size = new System.Drawing.Size(570, 287);
            this.dgvDivPdfFile.TabIndex = 3;
            this.dgvDivPdfFile.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvDivPdfFile_CellBeginEdit);
            this.dgvDivPdfFile.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDivPdfFile_CellValueChanged);
            // 
            // No
            // 
            this.No.HeaderText = "No";
            this.No.Name = "No";
            // 
            // FileName
            // 
            this.FileName.HeaderText = "ファイル名";
            this.FileName.Name = "FileName";
            // 
            // StartPage
            // 
            this.StartPage.HeaderText = "開始ページ";
            this.StartPage.Name = "StartPage";
            // 
            // EndPage
            // 
            this.EndPage.HeaderText = "終了ページ";
            this.EndPage.Name = "EndPage";
            // 
            // PageNo
            // 
            this.PageNo.HeaderText = "ページ数";
            this.PageNo.Name = "PageNo";
            // 
            // btnDoDiv
            // 
            this.btnDoDiv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDoDiv.Location = new System.Drawing.Point(493, 374);
            this.btnDoDiv.Name = "btnDoDiv";
            this.btnDoDiv.Size = new System.Drawing.Size(75, 23);
            this.btnDoDiv.TabIndex = 4;
            this.btnDoDiv.Text = "分割";
            this.btnDoDiv.UseVisualStyleBackColor = true;
            this.btnDoDiv.Click += new System.EventHandler(this.btnDoDiv_Click);
            // 
            // txtDivSrcFile
            // 
            this.txtDivSrcFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDivSrcFile.Location = new System.Drawing.Point(6, 28);
            this.txtDivSrcFile.Name = "txtDivSrcFile";
            this.txtDivSrcFile.Size = new System.Drawing.Size(410, 19);
            this.txtDivSrcFile.TabIndex = 1;
            this.txtDivSrcFile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDivSrcFile_KeyDown);
            this.txtDivSrcFile.Leave += new System.EventHandler(this.txtDivSrcFile_Leave);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnMoveDown);
            this.tabPage2.Controls.Add(this.btnMoveUp);
            this.tabPage2.Controls.Add(this.btnClrCnctSrcFile);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.btnDoCnct);
            this.tabPage2.Controls.Add(this.btnDelCnctSrcFile);
            this.tabPage2.Controls.Add(this.btnRefCnctSrcFile);
            this.tabPage2.Controls.Add(this.txtCnctDstFile);
            this.tabPage2.Controls.Add(this.lstCnctPdfFile);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(582, 402);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "PDFファイルの結合";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMoveDown.Location = new System.Drawing.Point(493, 143);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(75, 23);
            this.btnMoveDown.TabIndex = 4;
            this.btnMoveDown.Text = "下へ移動";
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMoveUp.Location = new System.Drawing.Point(493, 114);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(75, 23);
            this.btnMoveUp.TabIndex = 3;
            this.btnMoveUp.Text = "上へ移動";
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnClrCnctSrcFile
            // 
            this.btnClrCnctSrcFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClrCnctSrcFile.Location = new System.Drawing.Point(493, 201);
            this.btnClrCnctSrcFile.Name = "btnClrCnctSrcFile";
            this.btnClrCnctSrcFile.Size = new System.Drawing.Size(75, 23);
            this.btnClrCnctSrcFile.TabIndex = 5;
            this.btnClrCnctSrcFile.Text = "クリアー";
            this.btnClrCnctSrcFile.UseVisualStyleBackColor = true;
            this.btnClrCnctSrcFile.Click += new System.EventHandler(this.btnClrCnctSrcFile_Click);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 334);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(119, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "結合後のPDFファイル名";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(116, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "結合するPDFファイル名";
            // 
            // btnDoCnct
            // 
            this.btnDoCnct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDoCnct.Location = new System.Drawing.Point(493, 374);
            this.btnDoCnct.Name = "btnDoCnct";
            this.btnDoCnct.Size = new System.Drawing.Size(75, 23);
            this.btnDoCnct.TabIndex = 7;
            this.btnDoCnct.Text = "結合";
            this.btnDoCnct.UseVisualStyleBackColor = true;
            this.btnDoCnct.Click += new System.EventHandler(this.btnDoCnct_Click);
            // 
            // btnDelCnctSrcFile
            // 
            this.btnDelCnctSrcFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelCnctSrcFile.Location = new System.Drawing.Point(493, 56);
            this.btnDelCnctSrcFile.Name = "btnDelCnctSrcFile";
            this.btnDelCnctSrcFile.Size = new System.Drawing.Size(75, 23);
            this.btnDelCnctSrcFile.TabIndex = 2;
            this.btnDelCnctSrcFile.Text = "削除";
            this.btnDelCnctSrcFile.UseVisualStyleBackColor = true;
            this.btnDelCnctSrcFile.Click += new System.EventHandler(this.btnDelCnctSrcFile_Click);
            // 
            // btnRefCnctSrcFile
            // 
            this.btnRefCnctSrcFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefCnctSrcFile.Location = new System.Drawing.Point(493, 27);
            this.btnRefCnctSrcFile.Name = "btnRefCnctSrcFile";
            this.btnRefCnctSrcFile.Size = new System.Drawing.Size(75, 23);
            this.btnRefCnctSrcFile.TabIndex = 0;
            this.btnRefCnctSrcFile.Text = "参照";
            this.btnRefCnctSrcFile.UseVisualStyleBackColor = true;
            this.btnRefCnctSrcFile.Click += new System.EventHandler(this.btnRefCnctSrcFile_Click);
            // 
            // txtCnctDstFile
            // 
            this.txtCnctDstFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCnctDstFile.Location = new System.Drawing.Point(6, 349);
            this.txtCnctDstFile.Name = "txtCnctDstFile";
            this.txtCnctDstFile.Size = new System.Drawing.Size(472, 19);
            this.txtCnctDstFile.TabIndex = 6;
            // 
            // lstCnctPdfFile
            // 
            this.lstCnctPdfFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstCnctPdfFile.FormattingEnabled = true;
            this.lstCnctPdfFile.HorizontalScrollbar = true;
            this.lstCnctPdfFile.ItemHeight = 12;
            this.lstCnctPdfFile.Location = new System.Drawing.Point(6, 27);
            this.lstCnctPdfFile.Name = "lstCnctPdfFile";
            this.lstCnctPdfFile.Size = new System.Drawing.Size(472, 292);
            this.lstCnctPdfFile.TabIndex = 1;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.gbxAddPageNo);
            this.tabPage3.Controls.Add(this.gbxRotation);
            this.tabPage3.Controls.Add(this.btnOtherProcExcec);
            this.tabPage3.Controls.Add(this.btnOtherProcSrcFile);
            this.tabPage3.Controls.Add(this.label7);
            this.tabPage3.Controls.Add(this.label6);
            this.tabPage3.Controls.Add(this.txtOtherProcDstFile);
            this.tabPage3.Controls.Add(this.txtOtherProcSrcFile);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(582, 402);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "その他の処理";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // gbxAddPageNo
            // 
            this.gbxAddPageNo.Controls.Add(this.gbxAddPageNoPos);
            this.gbxAddPageNo.Controls.Add(this.label8);
            this.gbxAddPageNo.Controls.Add(this.label9);
            this.gbxAddPageNo.Controls.Add(this.txtAddPageNoStartPage);
            this.gbxAddPageNo.Controls.Add(this.label12);
            this.gbxAddPageNo.Controls.Add(this.label10);
            this.gbxAddPageNo.Controls.Add(this.txtAddPageNoEndPage);
            this.gbxAddPageNo.Controls.Add(this.txtAddPageNoInitialPageNo);
            this.gbxAddPageNo.Controls.Add(this.chkAddPageNo);
            this.gbxAddPageNo.Location = new System.Drawing.Point(200, 15);
            this.gbxAddPageNo.Name = "gbxAddPageNo";
            this.gbxAddPageNo.Size = new System.Drawing.Size(350, 165);
            this.gbxAddPageNo.TabIndex = 4;
            this.gbxAddPageNo.TabStop = false;
            this.gbxAddPageNo.Text = "ページ番号の追加";
            // 
            // gbxAddPageNoPos
            // 
            this.gbxAddPageNoPos.Controls.Add(this.rbtAddPageNoBottomCenter);
            this.gbxAddPageNoPos.Controls.Add(this.rbtAddPageNoBottomLeft);
            this.gbxAddPageNoPos.Controls.Add(this.rbtAddPageNoBottomRight);
            this.gbxAddPageNoPos.Location = new System.Drawing.Point(6, 40);
            this.gbxAddPageNoPos.Name = "gbxAddPageNoPos";
            this.gbxAddPageNoPos.Size = new System.Drawing.Size(289, 40);
            this.gbxAddPageNoPos.TabIndex = 1;
            this.gbxAddPageNoPos.TabStop = false;
            this.gbxAddPageNoPos.Text = "ページ番号の位置";
            // 
            // rbtAddPageNoBottomCenter
            // 
            this.rbtAddPageNoBottomCenter.AutoSize = true;
            this.rbtAddPageNoBottomCenter.Checked = true;
            this.rbtAddPageNoBottomCenter.Location = new System.Drawing.Point(74, 18);
            this.rbtAddPageNoBottomCenter.Name = "rbtAddPageNoBottomCenter";
            this.rbtAddPageNoBottomCenter.Size = new System.Drawing.Size(71, 16);
            this.rbtAddPageNoBottomCenter.TabIndex = 0;
            this.rbtAddPageNoBottomCenter.TabStop = true;
            this.rbtAddPageNoBottomCenter.Text = "中央下部";
            this.rbtAddPageNoBottomCenter.UseVisualStyleBackColor = true;
            // 
            // rbtAddPageNoBottomLeft
            // 
            this.rbtAddPageNoBottomLeft.AutoSize = true;
            this.rbtAddPageNoBottomLeft.Location = new System.Drawing.Point(19, 18);
            this.rbtAddPageNoBottomLeft.Name = "rbtAddPageNoBottomLeft";
            this.rbtAddPageNoBottomLeft.Size = new System.Drawing.Size(47, 16);
            this.rbtAddPageNoBottomLeft.TabIndex = 2;
            this.rbtAddPageNoBottomLeft.Text = "左下";
            this.rbtAddPageNoBottomLeft.UseVisualStyleBackColor = true;
            // 
            // rbtAddPageNoBottomRight
            // 
            this.rbtAddPageNoBottomRight.AutoSize = true;
            this.rbtAddPageNoBottomRight.Location = new System.Drawing.Point(154, 18);
            this.rbtAddPageNoBottomRight.Name = "rbtAddPageNoBottomRight";
            this.rbtAddPageNoBottomRight.Size = new System.Drawing.Size(47, 16);
            this.rbtAddPageNoBottomRight.TabIndex = 0;
            this.rbtAddPageNoBottomRight.Text = "右下";
            this.rbtAddPageNoBottomRight.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(23, 108);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 12);
            this.label8.TabIndex = 16;
            this.label8.Text = "開始ページ";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(168, 108);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 12);
            this.label9.TabIndex = 17;
            this.label9.Text = "終了ページ";
            // 
            // txtAddPageNoStartPage
            // 
            this.txtAddPageNoStartPage.Location = new System.Drawing.Point(87, 105);
            this.txtAddPageNoStartPage.Name = "txtAddPageNoStartPage";
            this.txtAddPageNoStartPage.Size = new System.Drawing.Size(60, 19);
            this.txtAddPageNoStartPage.TabIndex = 2;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 88);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(175, 12);
            this.label12.TabIndex = 20;
            this.label12.Text = "ページ番号を追加するページの範囲";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 133);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(170, 12);
            this.label10.TabIndex = 18;
            this.label10.Text = "追加するページ番号の最初の番号";
            // 
            // txtAddPageNoEndPage
            // 
            this.txtAddPageNoEndPage.Location = new System.Drawing.Point(233, 105);
            this.txtAddPageNoEndPage.Name = "txtAddPageNoEndPage";
            this.txtAddPageNoEndPage.Size = new System.Drawing.Size(60, 19);
            this.txtAddPageNoEndPage.TabIndex = 3;
            // 
            // txtAddPageNoInitialPageNo
            // 
            this.txtAddPageNoInitialPageNo.Location = new System.Drawing.Point(184, 133);
            this.txtAddPageNoInitialPageNo.Name = "txtAddPageNoInitialPageNo";
            this.txtAddPageNoInitialPageNo.Size = new System.Drawing.Size(60, 19);
            this.txtAddPageNoInitialPageNo.TabIndex = 4;
            // 
            // chkAddPageNo
            // 
            this.chkAddPageNo.AutoSize = true;
            this.chkAddPageNo.Location = new System.Drawing.Point(10, 18);
            this.chkAddPageNo.Name = "chkAddPageNo";
            this.chkAddPageNo.Size = new System.Drawing.Size(130, 16);
            this.chkAddPageNo.TabIndex = 0;
            this.chkAddPageNo.Text = "ページ番号を追加する";
            this.chkAddPageNo.UseVisualStyleBackColor = true;
            this.chkAddPageNo.CheckedChanged += new System.EventHandler(this.chkAddPageNo_CheckedChanged);
            // 
            // gbxRotation
            // 
            this.gbxRotation.Controls.Add(this.rbtRotate000);
            this.gbxRotation.Controls.Add(this.rbtRotate090);
            this.gbxRotation.Controls.Add(this.rbtRotate270);
            this.gbxRotation.Controls.Add(this.rbtRotate180);
            this.gbxRotation.Location = new System.Drawing.Point(12, 15);
            this.gbxRotation.Name = "gbxRotation";
            this.gbxRotation.Size = new System.Drawing.Size(180, 112);
            this.gbxRotation.TabIndex = 3;
            this.gbxRotation.TabStop = false;
            this.gbxRotation.Text = "PDFファイルの回転";
            // 
            // rbtRotate000
            // 
            this.rbtRotate000.AutoSize = true;
            this.rbtRotate000.Checked = true;
            this.rbtRotate000.Location = new System.Drawing.Point(10, 18);
            this.rbtRotate000.Name = "rbtRotate000";
            this.rbtRotate000.Size = new System.Drawing.Size(106, 16);
            this.rbtRotate000.TabIndex = 0;
            this.rbtRotate000.TabStop = true;
            this.rbtRotate000.Text = "  0度（回転無し）";
            this.rbtRotate000.UseVisualStyleBackColor = true;
            // 
            // rbtRotate090
            // 
            this.rbtRotate090.AutoSize = true;
            this.rbtRotate090.Location = new System.Drawing.Point(10, 40);
            this.rbtRotate090.Name = "rbtRotate090";
            this.rbtRotate090.Size = new System.Drawing.Size(123, 16);
            this.rbtRotate090.TabIndex = 7;
            this.rbtRotate090.Text = " 90度（90度右回転）";
            this.rbtRotate090.UseVisualStyleBackColor = true;
            // 
            // rbtRotate270
            // 
            this.rbtRotate270.AutoSize = true;
            this.rbtRotate270.Location = new System.Drawing.Point(10, 84);
            this.rbtRotate270.Name = "rbtRotate270";
            this.rbtRotate270.Size = new System.Drawing.Size(125, 16);
            this.rbtRotate270.TabIndex = 9;
            this.rbtRotate270.Text = "270度（90度左回転）";
            this.rbtRotate270.UseVisualStyleBackColor = true;
            // 
            // rbtRotate180
            // 
            this.rbtRotate180.AutoSize = true;
            this.rbtRotate180.Location = new System.Drawing.Point(10, 62);
            this.rbtRotate180.Name = "rbtRotate180";
            this.rbtRotate180.Size = new System.Drawing.Size(113, 16);
            this.rbtRotate180.TabIndex = 8;
            this.rbtRotate180.Text = "180度（上下反転）";
            this.rbtRotate180.UseVisualStyleBackColor = true;
            // 
            // btnOtherProcExcec
            // 
            this.btnOtherProcExcec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOtherProcExcec.Location = new System.Drawing.Point(493, 373);
            this.btnOtherProcExcec.Name = "btnOtherProcExcec";
            this.btnOtherProcExcec.Size = new System.Drawing.Size(75, 23);
            this.btnOtherProcExcec.TabIndex = 5;
            this.btnOtherProcExcec.Text = "実行";
            this.btnOtherProcExcec.UseVisualStyleBackColor = true;
            this.btnOtherProcExcec.Click += new System.EventHandler(this.btnOtherProcExcec_Click);
            // 
            // btnOtherProcSrcFile
            // 
            this.btnOtherProcSrcFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOtherProcSrcFile.Location = new System.Drawing.Point(493, 265);
            this.btnOtherProcSrcFile.Name = "btnOtherProcSrcFile";
            this.btnOtherProcSrcFile.Size = new System.Drawing.Size(75, 23);
            this.btnOtherProcSrcFile.TabIndex = 0;
            this.btnOtherProcSrcFile.Text = "参照";
            this.btnOtherProcSrcFile.UseVisualStyleBackColor = true;
            this.btnOtherProcSrcFile.Click += new System.EventHandler(this.btnOtherProcSrcFile_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 300);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(119, 12);
            this.label7.TabIndex = 3;
            this.label7.Text = "変更後のPDFファイル名";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 250);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(95, 12);
            this.label6.TabIndex = 2;
            this.label6.Text = "元のPDFファイル名";
            // 
            // txtOtherProcDstFile
            // 
            this.txtOtherProcDstFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOtherProcDstFile.Location = new System.Drawing.Point(12, 315);
            this.txtOtherProcDstFile.Name = "txtOtherProcDstFile";
            this.txtOtherProcDstFile.Size = new System.Drawing.Size(466, 19);
            this.txtOtherProcDstFile.TabIndex = 2;
            // 
            // txtOtherProcSrcFile
            // 
            this.txtOtherProcSrcFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOtherProcSrcFile.Location = new System.Drawing.Point(12, 265);
            this.txtOtherProcSrcFile.Name = "txtOtherProcSrcFile";
            this.txtOtherProcSrcFile.Size = new System.Drawing.Size(466, 19);
            this.txtOtherProcSrcFile.TabIndex = 1;
            this.txtOtherProcSrcFile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOtherProcSrcFile_KeyDown);
            this.txtOtherProcSrcFile.Leave += new System.EventHandler(this.txtOtherProcSrcFile_Leave);
            // 
            // btnAplExit
            // 
            this.btnAplExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAplExit.Location = new System.Drawing.Point(499, 436);
            this.btnAplExit.Name = "btnAplExit";
            this.btnAplExit.Size = new System.Drawing.Size(75, 23);
            this.btnAplExit.TabIndex = 1;
            this.btnAplExit.Text = "終了";
            this.btnAplExit.UseVisualStyleBackColor = true;
            this.btnAplExit.Click += new System.EventHandler(this.btnAplExit_Click);
            // 
            // Form1
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 466);
            this.Controls.Add(this.btnAplExit);
            this.Controls.Add(this.tabControl1);
            this.MinimumSize = new System.Drawing.Size(608, 505);
            this.Name = "Form1";
            this.Text = "DivPDF（Ver 1.10）";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form1_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form1_DragEnter);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDivNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDivPdfFile)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.gbxAddPageNo.ResumeLayout(false);
            this.gbxAddPageNo.PerformLayout();
            this.gbxAddPageNoPos.ResumeLayout(false);
            this.gbxAddPageNoPos.PerformLayout();
            this.gbxRotation.ResumeLayout(false);
            this.gbxRotation.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.NumericUpDown numDivNum;
        private System.Windows.Forms.Button btnRefDivSrcFile;
        private System.Windows.Forms.TextBox txtDivSrcFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnDoDiv;
        private System.Windows.Forms.DataGridView dgvDivPdfFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn No;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn StartPage;
        private System.Windows.Forms.DataGridViewTextBoxColumn EndPage;
        private System.Windows.Forms.DataGridViewTextBoxColumn PageNo;
        private System.Windows.Forms.Button btnAplExit;
        private System.Windows.Forms.ListBox lstCnctPdfFile;
        private System.Windows.Forms.TextBox txtCnctDstFile;
        private System.Windows.Forms.Button btnRefCnctSrcFile;
        private System.Windows.Forms.Button btnDoCnct;
        private System.Windows.Forms.Button btnDelCnctSrcFile;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnClrCnctSrcFile;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TextBox txtOtherProcDstFile;
        private System.Windows.Forms.TextBox txtOtherProcSrcFile;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnOtherProcExcec;
        private System.Windows.Forms.Button btnOtherProcSrcFile;
        private System.Windows.Forms.RadioButton rbtRotate270;
        private System.Windows.Forms.RadioButton rbtRotate180;
        private System.Windows.Forms.RadioButton rbtRotate090;
        private System.Windows.Forms.RadioButton rbtRotate000;
        private System.Windows.Forms.GroupBox gbxRotation;
        private System.Windows.Forms.CheckBox chkAddPageNo;
        private System.Windows.Forms.GroupBox gbxAddPageNo;
        private System.Windows.Forms.TextBox txtAddPageNoStartPage;
        private System.Windows.Forms.TextBox txtAddPageNoInitialPageNo;
        private System.Windows.Forms.TextBox txtAddPageNoEndPage;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.RadioButton rbtAddPageNoBottomLeft;
        private System.Windows.Forms.RadioButton rbtAddPageNoBottomCenter;
        private System.Windows.Forms.RadioButton rbtAddPageNoBottomRight;
        private System.Windows.Forms.GroupBox gbxAddPageNoPos;
    }
}
