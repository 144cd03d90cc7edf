/*
 * Splits one PDF into page ranges, joins several PDFs in list order, and rewrites a PDF with extra
 * rotation and optional page numbers, each on its own tab and each through iTextSharp. Every way
 * of choosing a file (dialog, drop, Enter key, leaving the text box, changing the split count)
 * runs filePathCheck first, which checks existence, the .pdf extension and edit permission, and
 * then fills in defaults: the split grid through dispDivPdfFileData, the "_CNCT" join name, or the
 * "_NEW" output name and page-number fields. The field sfPageNo is set by dispDivPdfFileData and
 * bounds every page value the grid handlers accept. The two save buffers are written in
 * CellBeginEdit and read back in CellValueChanged to undo a rejected edit. The split and rotate
 * paths redraw each source page as an imported template through a rotation matrix onto an
 * unrotated output page, while the join path copies pages as they are.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using iTextSharp;
using iTextSharp.text;
using iTextSharp.text.pdf;


namespace DivPDF
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 分割するPDFファイルのページ数
        /// </summary>
        int sfPageNo = 0;

        /// <summary>
        /// ドキュメント情報に保存可能なフィールド情報
        /// </summary>
        const string PE_TITLE = "Title"; //タイトル
        /// <summary>
        /// These keys are compared case-sensitively with the keys of the source Info dictionary in
        /// all three writers; only entries named by these five constants are carried into the new
        /// file, and any other entry, such as dates, is not copied.
        /// </summary>
        const string PE_SUBJECT = "Subject"; //件名
        const string PE_AUTHOR = "Author"; //作成者
        const string PE_KEYWORDS = "Keywords"; //キーワード
        const string PE_CREATOR = "Creator"; //アプリケーション

        /// <summary>
        /// DataGridView 値変更用：セル値変更前の文字列バッファ
        /// </summary>
        string dgvPathStrSav = "abcdefg.pdf";

        /// <summary>
        /// DataGridView 値変更用：セル値変更前の数値バッファ
        /// </summary>
        int dgvPageValSav = 1;

        /// <summary>
        /// InitializeComponent must run first, because the lines after it use controls that it
        /// creates.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            // キー操作を有効にする
            KeyPreview = true;
            // KeyPreview lets Form1_KeyDown see F1 even while a child control has focus; this
            // handler is attached here and not in the designer code.
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);

            // lstCnctPdfFile にて複数選択を可能に設定する
            lstCnctPdfFile.SelectionMode = SelectionMode.MultiExtended;

        }

        /// <summary>
        /// Checks for the iTextSharp assembly next to the executable before any PDF work can be
        /// started, and ends the process if it is not there.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // exeファイルと同じフォルダに、dllが存在するかを確認する
            const string DLL_NAME_ITEXTSHARP = "iTextSharp.LGPLv2.Core.dll";  //PDF編集用

            if (System.IO.File.Exists(Path.Combine(Application.StartupPath, DLL_NAME_ITEXTSHARP)) == false)
            {
                MessageBox.Show("同じフォルダ内に " + DLL_NAME_ITEXTSHARP + " が見つかりません。\nプログラムを終了します。", "DivPDF", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Environment.Exit ends the process at once with exit code 0, without going
                // through the form's normal Close path.
                System.Environment.Exit(0);     //プログラムを終了する
            }
        }

        /// <summary>
        /// Only file drops are accepted. Setting the effect to None for other data keeps DragDrop
        /// from being raised for them, and AllowDrop on the form is what enables dragging at all.
        /// </summary>
        private void Form1_DragEnter(object sender, DragEventArgs e)
        {
            //ドラッグされたデータ形式を調べ、ファイルならばドラッグ中のカーソルを変更
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.All;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Routes dropped files by the selected tab: index 0 is split, 1 is join, 2 is other
        /// processing. The split and other tabs use only the first dropped path and ignore the
        /// rest, while the join tab adds, in drop order, every path that passes filePathCheck.
        /// </summary>
        private void Form1_DragDrop(object sender, DragEventArgs e)
        {
            // Form上でのファイルのドロップ処理
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            if (tabControl1.SelectedIndex == 0)
            {
                //[分割するPDFファイル] を設定する
                if (filePathCheck(files[0]) == true)
                {
                    txtDivSrcFile.Text = files[0];
                    // Convert.ToInt32 turns the NumericUpDown decimal into the split count.
                    // Loading a file rebuilds the whole grid, so any earlier manual edits are
                    // replaced.
                    dispDivPdfFileData(txtDivSrcFile.Text, Convert.ToInt32(numDivNum.Value));
                }

            }
            else if (tabControl1.SelectedIndex == 1)
            {
                //[結合するPDFファイル] を複数設定する
                for (int i = 0; i < files.Length; i++)
                {
                    if (filePathCheck(files[i]) == true)
                    {
                        // No duplicate check is made, so the same file dropped twice is joined
                        // twice.
                        lstCnctPdfFile.Items.Add(files[i]);

                        if (lstCnctPdfFile.Items.Count == 1)
                        {
                            // The output name is derived only when the list goes from empty to one
                            // item, so a name already shown is kept when more files are added.
                            // Example: dir\x.pdf gives dir\x_CNCT.pdf.
                            txtCnctDstFile.Text = sMakeCnctDstFilePath(files[i]);
                        }
                    }
                }

            }
            else if (tabControl1.SelectedIndex == 2)
            {
                //[元のPDFファイル] を設定する
                if (filePathCheck(files[0]) == true)
                {
                    txtOtherProcSrcFile.Text = files[0];
                    // The output path is always rederived from the dropped file, replacing
                    // whatever the box held.
                    txtOtherProcDstFile.Text = sMakeOtherProcDstFilePath(files[0]);

                    //[ページ番号の追加] チェック状態の場合は、関連デフォルト設定を行う
                    if (chkAddPageNo.Checked == true)
                    {
                        // The page-number fields are refilled only while the checkbox is ticked,
                        // and this overwrites values typed earlier.
                        setDefaultSettingForAddPageNoProc(txtOtherProcSrcFile.Text);
                    }
                }
            }
        }

        private void btnRefDivSrcFile_Click(object sender, EventArgs e)
        {
            //「参照」ボタン

            //OpenFileDialogクラスのインスタンスを作成
            OpenFileDialog ofd = new OpenFileDialog();

            //ダイアログのタイトル
            ofd.Title = "分割するPDFファイルを選択してください。";
            //[ファイルの種類]ボックス
            ofd.Filter = "PDFファイル(*.pdf)|*.pdf";

            //ダイアログを表示する
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // filePathCheck shows its own warning, so a rejected file leaves the text box and
                // grid unchanged.
                if (filePathCheck(ofd.FileName) == true)
                {
                    txtDivSrcFile.Text = ofd.FileName;
                    dispDivPdfFileData(txtDivSrcFile.Text, Convert.ToInt32(numDivNum.Value));
                }
            }
        }

        /// <summary>
        /// Returns true only when the file exists, has a .pdf extension in any letter case, and
        /// IsPdfEditable accepts it. Each failed test shows its own warning naming the path and
        /// stops the remaining tests.
        /// </summary>
        private bool filePathCheck(string sFilePath)
        {
            //------------------
            //ファイル情報の確認
            //------------------
            if (System.IO.File.Exists(sFilePath) == false)
            {
                MessageBox.Show("指定されたファイルが見つかりません。\n" + sFilePath, "DivPDF", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // ToLower lets ".PDF" pass. A path with no extension gives an empty string and is
            // rejected.
            if (Path.GetExtension(sFilePath).ToLower() != ".pdf")
            {
                MessageBox.Show("PDFファイルを指定してください。\n" + sFilePath, "DivPDF", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // This opens and parses the file with PdfReader, and it runs again on every Enter,
            // focus loss, count change and button press that calls filePathCheck.
            if (!IsPdfEditable(sFilePath))
            {
                MessageBox.Show(
                    "選択されたPDFファイルは編集できません。パスワード保護または編集権限がない可能性があります。\n" + sFilePath,
                    "DivPDF",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true at the first of three tests that passes: the file is not encrypted, it was
        /// opened with full owner permissions, or its permission flags contain both the
        /// modify-contents bit and the assembly bit. Each property read is wrapped so that an
        /// exception falls through to the next test. An exception from the PdfReader constructor,
        /// for example when the file cannot be opened, gives false.
        /// </summary>
        private bool IsPdfEditable(string sFilePath)
        {
            PdfReader reader = null;

            try
            {
                reader = new PdfReader(sFilePath);

                // 1) 暗号化されていない
                // 2) ownerで開けている
                try
                {
                    if (reader.IsEncrypted() == false)
                        return true;
                }
                catch
                {
                    // 取得できない場合は無視
                }

                try
                {
                    if (reader.IsOpenedWithFullPermissions)
                        return true;
                }
                catch
                {
                    // 取得できない場合は無視
                }

                // ここまで取れない場合は Permissions で判定
                int permissions = 0;
                try
                {
                    permissions = reader.Permissions;
                }
                catch
                {
                    // A failure to read the flags counts as no permissions, so the required-bits
                    // test below fails.
                    permissions = 0;
                }

                // 内容編集と文書の組み立ての両方の権限を持っていること
                int required = PdfWriter.ALLOW_MODIFY_CONTENTS | PdfWriter.ALLOW_ASSEMBLY;
                // Both bits must be set. For example, flags that allow content modification but
                // not assembly hold only one of the two and give false.
                return (permissions & required) == required;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (reader != null)
                {
                    // Exceptions from Close are swallowed so that they cannot replace the value
                    // already being returned from the try block.
                    try { reader.Close(); } catch { }
                }
            }
        }

        private void txtDivSrcFile_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter reloads. The empty-text test comes before filePathCheck, so an empty box
            // shows no "not found" warning.
            if (e.KeyCode == Keys.Return)
            {
                if ((txtDivSrcFile.Text != "") && (filePathCheck(txtDivSrcFile.Text) == true))
                {
                    dispDivPdfFileData(txtDivSrcFile.Text, Convert.ToInt32(numDivNum.Value));
                }
            }
        }

        private void txtDivSrcFile_Leave(object sender, System.EventArgs e)
        {
            // Leaving the box with a valid path rebuilds the grid, so edits made in the grid are
            // replaced each time this box loses focus.
            if ((txtDivSrcFile.Text != "") && (filePathCheck(txtDivSrcFile.Text) == true))
            {
                dispDivPdfFileData(txtDivSrcFile.Text, Convert.ToInt32(numDivNum.Value));
            }
        }

        private void numDivNum_ValueChanged(object sender, System.EventArgs e)
        {
            // This handler also runs when dispDivPdfFileData lowers numDivNum.Value itself. In
            // that case it rebuilds the grid with the lowered count before the outer call goes on
            // and rebuilds it again.
            if ((txtDivSrcFile.Text != "") && (filePathCheck(txtDivSrcFile.Text) == true))
            {
                dispDivPdfFileData(txtDivSrcFile.Text, Convert.ToInt32(numDivNum.Value));
            }
        }

        /// <summary>
        /// Reads the page count into sfPageNo, lowers divNum to that count if needed, and fills the
        /// grid with divNum rows of consecutive page ranges. Each row's output path is the source
        /// path with "_i" added before the extension. Every range gets floor(pages / divNum) pages
        /// and the last row also takes the remainder: 10 pages in 3 parts gives a size of 3 and the
        /// ranges 1-3, 4-6 and 7-10.
        /// </summary>
        private void dispDivPdfFileData(string srcFilePath, int divNum)
        {

            //読み込んだPDFファイルのページ数
            PdfReader pdfReader = null;
            try
            {
                pdfReader = new PdfReader(srcFilePath);

                // sfPageNo is the upper bound that the grid edit handlers check page values
                // against.
                sfPageNo = pdfReader.NumberOfPages;

            }
            catch (Exception ex)
            {
                // The error is only reported, and sfPageNo keeps the value it had before this
                // call.
                MessageBox.Show("エラーが発生しました。\n" + ex.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Stop);

            }
            finally
            {
                if (pdfReader != null)
                {
                    pdfReader.Close();
                }
            }


            //----------------------------
            //dgvDivPdfFile への値のセット
            //----------------------------
            if (divNum > sfPageNo)
            {
                MessageBox.Show("指定された分割数がページ数を超えているため、分割数を変更します。", "DivPDF", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The count is lowered to the page count, or to 100 for files with more pages, in
                // line with the 1 to 100 range shown on the label. Setting Value raises
                // numDivNum_ValueChanged.
                if (sfPageNo > 100)
                {
                    numDivNum.Value = 100;
                    divNum = 100;
                }
                else
                {
                    numDivNum.Value = sfPageNo;
                    divNum = sfPageNo;
                }
            }

            string sFilePath = Path.GetDirectoryName(srcFilePath);
            string sFileNameOnly = Path.GetFileNameWithoutExtension(srcFilePath);
            string extension = Path.GetExtension(srcFilePath);
            string sFileNameTmp = Path.Combine(sFilePath, sFileNameOnly);
            int iTmpPageNo = 0;

            // Integer division truncates. Because divNum is at most sfPageNo after the check
            // above, the range size here is at least 1.
            iTmpPageNo = sfPageNo / divNum; //切り捨て

            //DataGridView1 の行の追加を一旦クリアする
            dgvDivPdfFile.Rows.Clear();

            //DataGridViewへの値のセット
            for (int i = 1; i <= divNum; i++)
            {
                // With a range size of 3, row 2 starts at 3 * 1 + 1 = 4 and ends at 3 * 2 = 6.
                // Only the last row's end is replaced, by sfPageNo.
                int iTmpStartPage = iTmpPageNo * (i - 1) + 1;
                int iTmpEndPage = iTmpPageNo * i;
                if (i == divNum)
                {
                    iTmpEndPage = sfPageNo;
                }

                // Example: dir\a.pdf split in two gives dir\a_1.pdf and dir\a_2.pdf. The extension
                // keeps its original letter case.
                string sTmpFilePath = sFileNameTmp + "_" + i.ToString() + extension;
                // 行はセルを埋めてからグリッドに加える（Mono では Rows.Add(値…) がセルごとに CellValueChanged を起こすため）
                DataGridViewRow row = new DataGridViewRow();
                // The cells are given in column order No, file name, start page, end page and page
                // count, all as strings. CellValueChanged and btnDoDiv_Click convert them back
                // with Convert.ToInt32.
                row.CreateCells(dgvDivPdfFile, i.ToString(), sTmpFilePath, iTmpStartPage.ToString(), iTmpEndPage.ToString(), (iTmpEndPage - iTmpStartPage + 1).ToString());
                dgvDivPdfFile.Rows.Add(row);

            }

        }

        /// <summary>
        /// Saves the value a cell holds before it is edited, so that CellValueChanged can put it
        /// back if the new value is rejected: column 1 goes into dgvPathStrSav, and columns 2 to 4
        /// go into dgvPageValSav. Column 0 (No) is not saved, and nothing is saved before a file
        /// has been loaded, while sfPageNo is still 0.
        /// </summary>
        private void dgvDivPdfFile_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int iColIndex = e.ColumnIndex;
            int iRowIndex = e.RowIndex;

            // The row bound uses numDivNum.Value, which matches the grid's row count after
            // dispDivPdfFileData has run.
            if ((sfPageNo != 0) && (0 <= iRowIndex) && (iRowIndex < numDivNum.Value))
            {
                if ((1 <= iColIndex) && (iColIndex <= 4))
                {
                    if (iColIndex == 1)
                    {
                        // [ファイル名] の設定部分
                        dgvPathStrSav = Convert.ToString(dgvDivPdfFile.Rows[iRowIndex].Cells[iColIndex].Value);
                    }

                    if ((2 <= iColIndex) && (iColIndex <= 4))
                    {
                        // [開始ページ, 終了ページ, ページ数] の設定部分
                        dgvPageValSav = Convert.ToInt32(dgvDivPdfFile.Rows[iRowIndex].Cells[iColIndex].Value);
                    }
                }
            }
        }

        /// <summary>
        /// Checks an edited cell against sfPageNo and the other values in its row, keeps the page
        /// count consistent with start and end, and on rejection warns and writes back the value
        /// saved in CellBeginEdit. An edit to the start or end page recomputes the page count, and
        /// an edit to the page count moves the end page. Rows are not checked against each other,
        /// so ranges may overlap or leave gaps.
        /// </summary>
        private void dgvDivPdfFile_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int iColIndex = e.ColumnIndex;
            int iRowIndex = e.RowIndex;

            if ((sfPageNo != 0) && (0 <= iRowIndex) && (iRowIndex < numDivNum.Value))
            {
                if ((1 <= iColIndex) && (iColIndex <= 4))
                {
                    //-----------------------------------
                    //設定値が範囲内にあるかのチェックと
                    //「ページ数」を自動設定する
                    //-----------------------------------
                    string sMessage;
                    if (iColIndex == 1)
                    {
                        // [ファイル名] の設定部分
                        string fileNameVal = Convert.ToString(dgvDivPdfFile.Rows[iRowIndex].Cells[1].Value);
                        // Only an empty name is rejected, and Convert.ToString turns a cleared
                        // (null) cell into an empty string as well. Any other text is accepted as
                        // the output path, including text without ".pdf".
                        if (fileNameVal == "")
                        {
                            sMessage = string.Format("Cell[{0}, {1}] : {2}", iRowIndex, iColIndex, fileNameVal);
                            MessageBox.Show("[ファイル名] に指定された値が不正です。\n" + sMessage, "DivPDF", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            dgvDivPdfFile.Rows[iRowIndex].Cells[iColIndex].Value = dgvPathStrSav;
                        }
                    }

                    if (iColIndex == 2)
                    {
                        // [開始ページ] の設定部分
                        int startPageVal = Convert.ToInt32(dgvDivPdfFile.Rows[iRowIndex].Cells[2].Value);
                        int endPageVal = Convert.ToInt32(dgvDivPdfFile.Rows[iRowIndex].Cells[3].Value);
                        // The start page must lie in 1..sfPageNo and must not exceed the row's end
                        // page. Example: start 4 with end 6 sets the page count to 3, while start
                        // 7 with end 6 is rejected.
                        if ((1 <= startPageVal) && (startPageVal <= sfPageNo) && (startPageVal <= endPageVal))
                        {
                            dgvDivPdfFile.Rows[iRowIndex].Cells[4].Value = endPageVal - startPageVal + 1;
                        }
                        else
                        {
                            sMessage = string.Format("Cell[{0}, {1}] : {2}", iRowIndex, iColIndex, startPageVal);
                            MessageBox.Show("[開始ページ] に指定された値が不正です。\n" + sMessage, "DivPDF", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            dgvDivPdfFile.Rows[iRowIndex].Cells[iColIndex].Value = dgvPageValSav;
                        }
                    }

                    if (iColIndex == 3)
                    {
                        // [終了ページ] の設定部分
                        int startPageVal = Convert.ToInt32(dgvDivPdfFile.Rows[iRowIndex].Cells[2].Value);
                        int endPageVal = Convert.ToInt32(dgvDivPdfFile.Rows[iRowIndex].Cells[3].Value);
                        // Same rule for the end page: with start 4, an end of 8 sets the page
                        // count to 5 when 8 ≤ sfPageNo, and an end of 3 is rejected.
                        if ((1 <= endPageVal) && (endPageVal <= sfPageNo) && (startPageVal <= endPageVal))
                        {
                            dgvDivPdfFile.Rows[iRowIndex].Cells[4].Value = endPageVal - startPageVal + 1;
                        }
                        else
                        {
                            sMessage = string.Format("Cell[{0}, {1}] : {2}", iRowIndex, iColIndex, endPageVal);
                            MessageBox.Show("[終了ページ] に指定された値が不正です。\n" + sMessage, "DivPDF", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            dgvDivPdfFile.Rows[iRowIndex].Cells[iColIndex].Value = dgvPageValSav;
                        }
                    }

                    if (iColIndex == 4)
                    {
                        // [ページ数] の設定部分
                        int startPageVal = Convert.ToInt32(dgvDivPdfFile.Rows[iRowIndex].Cells[2].Value);
                        int endPageVal = Convert.ToInt32(dgvDivPdfFile.Rows[iRowIndex].Cells[3].Value);
                        int pageNoVal = Convert.ToInt32(dgvDivPdfFile.Rows[iRowIndex].Cells[4].Value);
                        // A page count edit keeps the start and moves the end: start 4 with count
                        // 5 gives end 4 + 5 - 1 = 8, which is accepted only if 8 ≤ sfPageNo.
                        if ((1 <= pageNoVal) && (pageNoVal <= sfPageNo) && (startPageVal + pageNoVal - 1 <= sfPageNo))
                        {
                            dgvDivPdfFile.Rows[iRowIndex].Cells[3].Value = startPageVal + pageNoVal - 1;
                        }
                        else
                        {
                            sMessage = string.Format("Cell[{0}, {1}] : {2}", iRowIndex, iColIndex, pageNoVal);
                            MessageBox.Show("[ページ数] に指定された値が不正です。\n" + sMessage, "DivPDF", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // dgvPageValSav holds the value this cell had when editing began, so
                            // the cell returns to exactly that value.
                            dgvDivPdfFile.Rows[iRowIndex].Cells[iColIndex].Value = dgvPageValSav;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks the source again, then writes one file per grid row by passing that row's path
        /// and inclusive page range to fnCreateSplitPdfFile. Rows are read by index up to
        /// numDivNum.Value, which relies on the grid holding that many rows, as dispDivPdfFileData
        /// leaves it. A row that fails shows its own error inside fnCreateSplitPdfFile, the loop
        /// carries on with the next row, and the closing message follows the loop.
        /// </summary>
        private void btnDoDiv_Click(object sender, EventArgs e)
        {
            //[分割実行] ボタンの押下

            //------------------------------------
            //入力内容チェック
            //------------------------------------
            if ((txtDivSrcFile.Text == "") || (filePathCheck(txtDivSrcFile.Text) == false) || (dgvDivPdfFile.Rows.Count < 1))
            {
                MessageBox.Show("[分割するPDFファイル名] を指定してください。", "DivPDF", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // [分割数] に従って処理を繰り返す
            for (int i = 0; i < numDivNum.Value; i++)
            {
                // Column 4 (page count) is derived from these and is not read here.
                string sDstFilePath = Convert.ToString(dgvDivPdfFile.Rows[i].Cells[1].Value); //分割後のファイル名
                int iStartPageNum = Convert.ToInt32(dgvDivPdfFile.Rows[i].Cells[2].Value); //開始ページ番号
                int iEndPageNum = Convert.ToInt32(dgvDivPdfFile.Rows[i].Cells[3].Value); //終了ページ番号

                // Each call opens the source again, so n rows mean n separate reads of the source
                // file.
                fnCreateSplitPdfFile(
                    txtDivSrcFile.Text, //読み込みPDFファイルのフルパス
                    sDstFilePath,
                    iStartPageNum,
                    iEndPageNum
                    );
            }

            MessageBox.Show("PDFファイルの分割が終了しました。", "DivPDF");
        }

        /// <summary>
        /// Copies pages iStartPageNumber..iEndPageNumber of the source into a new file. Each output
        /// page gets the size of the source page's visible box, with width and height swapped for a
        /// 90 or 270 rotation, and the imported page is drawn through a matrix that applies the
        /// source rotation, so the rotation ends up in the page content. Errors are shown in a
        /// message box and not rethrown, and the reader, document and output stream are all closed
        /// in finally.
        /// </summary>
        private void fnCreateSplitPdfFile(string sSrcFilePath, string sDestFilePath, int iStartPageNumber, int iEndPageNumber)
        {
            //iTextSharpのVersion5対応

            Document document = null;
            System.IO.FileStream fsDst = null; //出力ファイル（iTextSharp.LGPLv2.Core は document.Close() で閉じないため、finally で閉じる）
            PdfReader reader = null;

            try
            {
                reader = new PdfReader(sSrcFilePath);

                // The starting size comes from the start page with its rotation applied, and the
                // loop sets the size again before each page.
                document = new Document(reader.GetPageSizeWithRotation(iStartPageNumber));

                // Create copy
                PdfWriter writer = PdfWriter.GetInstance(document,
                    fsDst = new System.IO.FileStream(sDestFilePath, System.IO.FileMode.Create));

                // Open comes after PdfWriter.GetInstance, so the writer is already attached to the
                // document and the output stream when pages begin.
                document.Open();


                //ドキュメント情報の再現
                if (reader.Info.Count > 0)
                {
                    //調べた限りでは、以下のフィールド情報（ドキュメント情報）が保存できそうです。
                    // Title (タイトル)
                    // Subject (件名)
                    // Author (作成者)
                    // Keywords (キーワード)
                    // Creator (アプリケーション)
                    foreach (string sKey in reader.Info.Keys)
                    {
                        if (sKey == PE_TITLE)
                        {
                            document.AddTitle(reader.Info[sKey]);
                        }
                        if (sKey == PE_SUBJECT)
                        {
                            document.AddSubject(reader.Info[sKey]);
                        }
                        if (sKey == PE_AUTHOR)
                        {
                            document.AddAuthor(reader.Info[sKey]);
                        }
                        if (sKey == PE_KEYWORDS)
                        {
                            document.AddKeywords(reader.Info[sKey]);
                        }
                        if (sKey == PE_CREATOR)
                        {
                            document.AddCreator(reader.Info[sKey]);
                        }
                    }
                }

                // DirectContent draws straight onto the current output page. AddTemplate below
                // places the whole imported page on it in one step.
                PdfContentByte cb = writer.DirectContent;

                for (int pageNo = iStartPageNumber; pageNo <= iEndPageNumber; pageNo++)
                {
                    // Get the current PDF page
                    Rectangle rect = GetVisibleBoxOrPageSize(reader, pageNo);

                    // The rotation value of the page is taken modulo 360, so 360 becomes 0. Only
                    // 90, 180 and 270 choose a rotating matrix below, and any other value takes
                    // the unrotated branch.
                    int rotation = reader.GetPageRotation(pageNo) % 360;
                    // Example: a 595 x 842 visible box on a page rotated 90 becomes an 842 x 595
                    // output page.
                    Rectangle newSize = (rotation == 90 || rotation == 270)
                        ? new Rectangle(rect.Height, rect.Width)
                        : new Rectangle(rect.Width, rect.Height);

                    // SetPageSize affects the page that NewPage starts, so it has to come first.
                    document.SetPageSize(newSize);
                    document.NewPage();


                    PdfImportedPage page = writer.GetImportedPage(reader, pageNo);

                    //Compute the translation needed for the imported page
                    float a, b, c, d, e, f;
                    // Select the proper translation matrix based on rotation.
                    // Note: PDF content is stored without rotation; the '/Rotate' value tells
                    // the renderer how to rotate the original media box.
                    if (rotation == 90)  // Rotated 90 deg clockwise
                    {
                        // AddTemplate maps (x, y) to (a*x + c*y + e, b*x + d*y + f). Here that is
                        // (y, H - x), with H the new height: the source's left edge moves to the
                        // top and its top edge to the right, a clockwise quarter turn.
                        a = 0; b = -1; c = 1; d = 0; e = 0; f = newSize.Height;
                    }
                    else if (rotation == 180) // Upside down
                    {
                        // Maps (x, y) to (W - x, H - y), which turns the page half way within the
                        // same width W and height H.
                        a = -1; b = 0; c = 0; d = -1; e = newSize.Width; f = newSize.Height;
                    }
                    else if (rotation == 270) // Rotated 90 degrees left
                    {
                        // Maps (x, y) to (W - y, x): the source's top edge moves to the left, a
                        // counterclockwise quarter turn.
                        a = 0; b = 1; c = -1; d = 0; e = newSize.Width; f = 0;
                    }
                    else // Unrotated
                    {
                        a = 1; b = 0; c = 0; d = 1; e = 0; f = 0;
                    }

                    //調整部分
                    float g, h;
                    // Shifts the placement by the visible box's lower-left corner (rect.Left,
                    // rect.Bottom), so a box that does not start at the origin still lands inside
                    // the output page. Example: unrotated, with the box starting at (10, 20), g =
                    // -10 and h = -20, which moves that corner to (0, 0).
                    if (rotation == 90 || rotation == 270)
                    {
                        g = e + (a * rect.Left + b * rect.Bottom);
                        h = f + (c * rect.Left + d * rect.Bottom);
                    }
                    else
                    {
                        g = e - (a * rect.Left + b * rect.Bottom);
                        h = f - (c * rect.Left + d * rect.Bottom);
                    }
                    // newSize is built without any rotation, so the output page shows the turn
                    // only through this placement matrix.
                    cb.AddTemplate(page, a, b, c, d, g, h);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("エラーが発生しました。\n" + ex.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                //ページを書き出す前に失敗すると document.Close() が例外になるため、ここで閉じる（finally の Close は何もしない）
                if (document != null)
                {
                    try { document.Close(); } catch { }
                }
            }
            finally
            {
                //document.Close();でdocument.Closeを一回のみ呼ぶようにした

                if (reader != null)
                {
                    reader.Close();
                }
                if (document != null)
                {
                    document.Close();
                }
                if (fsDst != null)
                {
                    fsDst.Close();
                }
            }
        }

        /// <summary>
        /// Returns the page's crop box, then the trim box, then the media box, taking the first
        /// that the reader gives without an exception and not null. The rectangle is taken as
        /// stored, so the callers apply the page rotation and swap width and height themselves.
        /// </summary>
        private iTextSharp.text.Rectangle GetVisibleBoxOrPageSize(iTextSharp.text.pdf.PdfReader reader, int pageNum)
        {
            Rectangle baseRect = null;

            // 1) まず印刷/表示の際によく使われる crop box を優先（なければ media box にフォールバック）
            try { baseRect = reader.GetBoxSize(pageNum, "crop"); } catch { baseRect = null; }

            // 2) crop が取れなければ trim を試す
            if (baseRect == null)
            {
                try { baseRect = reader.GetBoxSize(pageNum, "trim"); } catch { baseRect = null; }
            }

            // 3) どうしても取れなければ getPageSize（MediaBox）を返す
            if (baseRect == null)
                baseRect = reader.GetPageSize(pageNum);

            return baseRect;
        }



        /// <summary>
        /// Adds each chosen file that passes filePathCheck to the end of the list, in the order the
        /// dialog returns them. There is no duplicate check.
        /// </summary>
        private void btnRefCnctSrcFile_Click(object sender, EventArgs e)
        {
            //「参照」ボタン

            //ダイアログボックスを表示する
            OpenFileDialog ofd = new OpenFileDialog();

            // Multiselect lets several files be added in one dialog, with FileNames holding all of
            // them.
            ofd.Multiselect = true;

            //ダイアログのタイトル
            ofd.Title = "結合するPDFファイルを選択してください。";
            //[ファイルの種類]ボックス
            ofd.Filter = "PDFファイル(*.pdf)|*.pdf";

            //ダイアログを表示する
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                foreach (string sPath in ofd.FileNames)
                {
                    if (filePathCheck(sPath) == true)
                    {
                        lstCnctPdfFile.Items.Add(sPath);

                        //[結合後のPDFファイル] の自動設定
                        if (lstCnctPdfFile.Items.Count == 1)
                        {
                            // As with a drop, the name is derived only from the file that makes
                            // the list one entry long.
                            txtCnctDstFile.Text = sMakeCnctDstFilePath(sPath);
                        }

                    }
                }

            }
        }

        /// <summary>
        /// Builds the join output path next to the source. Example: dir\report.pdf gives
        /// dir\report_CNCT.pdf.
        /// </summary>
        private string sMakeCnctDstFilePath(string sCnctSrcFilePath)
        {
            //結合後のPDFファイル名を作る

            string sFilePath = Path.GetDirectoryName(sCnctSrcFilePath);
            string sFileNameOnly = Path.GetFileNameWithoutExtension(sCnctSrcFilePath);
            string sExtension = Path.GetExtension(sCnctSrcFilePath);

            return Path.Combine(sFilePath, sFileNameOnly) + "_CNCT" + sExtension;

        }

        /// <summary>
        /// Removes every selected entry. SelectedIndices is in ascending order and is read again
        /// after each RemoveAt, so working from the last selected index back keeps the earlier ones
        /// valid: with 1 and 3 selected, 3 is removed first, then 1. The output name is cleared
        /// only when the list becomes empty, so removing the first entry keeps the name derived
        /// from it.
        /// </summary>
        private void btnDelCnctSrcFile_Click(object sender, EventArgs e)
        {
            //「削除」ボタン

            if (lstCnctPdfFile.SelectedIndices.Count >= 1)
            {
                //ListBoxの下側の項目から削除する
                for (int i = lstCnctPdfFile.SelectedIndices.Count - 1; i >= 0; i--)
                {
                    lstCnctPdfFile.Items.RemoveAt(lstCnctPdfFile.SelectedIndices[i]);

                    //[結合後のPDFファイル] のクリア
                    if (lstCnctPdfFile.Items.Count == 0)
                    {
                        txtCnctDstFile.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// Moves every selected entry up by one, taking the selected indices from the top down so
        /// that each swap sees neighbours that have already moved. Nothing moves if the first entry
        /// is selected. The selection flags of each swapped pair are exchanged so the selection
        /// follows the entries. Example: A B C D with B and C selected becomes B C A D, with B and
        /// C still selected.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            //「上へ移動」ボタン

            //先頭の項目が選択されている場合は移動しない
            if ((lstCnctPdfFile.SelectedIndices.Count >= 1) && (lstCnctPdfFile.SelectedIndices[0] != 0))
            {
                //アイテムを移動するインデックスを調べる
                int[] idxs = new int[lstCnctPdfFile.SelectedIndices.Count];
                // A copy is needed because SetSelected changes SelectedIndices while the loop
                // runs.
                lstCnctPdfFile.SelectedIndices.CopyTo(idxs, 0);
                //移動先からインデックスが若い順に処理する
                //処理後の選択状態（下のものはそのまま、上のものはクリア）
                //１：対象が選択状態なら、対象は選択状態のまま
                //２：対象の前が選択状態なら、対象の前は上まで一つずつ全部選択状態に、それ以外はクリア
                for (int i = 0; i < idxs.Length; i++)
                {
                    int iTmpIndex = idxs[i];

                    if (iTmpIndex > 0)
                    {
                        //選択状態の確認
                        bool[] bSelected = new bool[2];

                        // Both flags are read before the swap, so they describe the two entries as
                        // they were before being exchanged.
                        if (lstCnctPdfFile.GetSelected(iTmpIndex - 1) == true)
                        {
                            bSelected[0] = true;
                        }

                        if (lstCnctPdfFile.GetSelected(iTmpIndex) == true)
                        {
                            bSelected[1] = true;
                        }

                        //アイテムの入れ替え
                        string sSrcFileName = (string)lstCnctPdfFile.Items[iTmpIndex];
                        lstCnctPdfFile.Items[iTmpIndex] = lstCnctPdfFile.Items[iTmpIndex - 1];
                        lstCnctPdfFile.Items[iTmpIndex - 1] = sSrcFileName;

                        //選択状態の変更
                        if (bSelected[0] == true)
                        {
                            lstCnctPdfFile.SetSelected(iTmpIndex, true);
                        }
                        else
                        {
                            lstCnctPdfFile.SetSelected(iTmpIndex, false);
                        }
                        if (bSelected[1] == true)
                        {
                            lstCnctPdfFile.SetSelected(iTmpIndex - 1, true);
                        }
                        else
                        {
                            lstCnctPdfFile.SetSelected(iTmpIndex - 1, false);
                        }

                        //[結合後のPDFファイル] の自動設定
                        if (iTmpIndex - 1 == 0)
                        {
                            txtCnctDstFile.Text = sMakeCnctDstFilePath((string)lstCnctPdfFile.Items[iTmpIndex - 1]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of btnMoveUp_Click: indices are taken from the bottom up, and nothing moves if
        /// the last entry is selected. Example: A B C with A selected becomes B A C with A still
        /// selected, and since the entry at index 0 changed, the output name is derived from B.
        /// </summary>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            //「下へ移動」ボタン

            //最後の項目が選択されている場合は移動しない
            if ((lstCnctPdfFile.SelectedIndices.Count >= 1) && (lstCnctPdfFile.SelectedIndices[lstCnctPdfFile.SelectedIndices.Count - 1] != lstCnctPdfFile.Items.Count - 1))
            {
                //アイテムを移動するインデックスを調べる
                int[] idxs = new int[lstCnctPdfFile.SelectedIndices.Count];
                // A copy is needed for the same reason as in btnMoveUp_Click: the selection
                // changes during the loop.
                lstCnctPdfFile.SelectedIndices.CopyTo(idxs, 0);
                //移動元からインデックスが多い順に処理する
                //処理後の選択状態（上のものはそのまま、下のものはクリア）
                //１：対象が選択状態なら、対象は選択状態のまま
                //２：対象の下が選択状態なら、対象の下は下まで一つずつ全部選択状態に、それ以外はクリア
                for (int i = idxs.Length - 1; i >= 0; i--)
                {
                    int iTmpIndex = idxs[i];

                    if (iTmpIndex < lstCnctPdfFile.Items.Count - 1)
                    {
                        //選択状態の確認
                        bool[] bSelected = new bool[2];

                        if (lstCnctPdfFile.GetSelected(iTmpIndex) == true)
                        {
                            bSelected[0] = true;
                        }

                        if (lstCnctPdfFile.GetSelected(iTmpIndex + 1) == true)
                        {
                            bSelected[1] = true;
                        }

                        //アイテムの入れ替え
                        string sSrcFileName = (string)lstCnctPdfFile.Items[iTmpIndex];
                        lstCnctPdfFile.Items[iTmpIndex] = lstCnctPdfFile.Items[iTmpIndex + 1];
                        lstCnctPdfFile.Items[iTmpIndex + 1] = sSrcFileName;

                        //選択状態の変更
                        if (bSelected[0] == true)
                        {
                            lstCnctPdfFile.SetSelected(iTmpIndex + 1, true);
                        }
                        else
                        {
                            lstCnctPdfFile.SetSelected(iTmpIndex + 1, false);
                        }
                        if (bSelected[1] == true)
                        {
                            lstCnctPdfFile.SetSelected(iTmpIndex, true);
                        }
                        else
                        {
                            lstCnctPdfFile.SetSelected(iTmpIndex, false);
                        }

                        //[結合後のPDFファイル] の自動設定
                        if (iTmpIndex == 0)
                        {
                            // After the swap, index 0 holds the entry that moved up to the top,
                            // and the output name is derived from it.
                            txtCnctDstFile.Text = sMakeCnctDstFilePath((string)lstCnctPdfFile.Items[iTmpIndex]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the list and the output name together, so the next added file derives a new name.
        /// </summary>
        private void btnClrCnctSrcFile_Click(object sender, EventArgs e)
        {
            //「クリアー」ボタン

            lstCnctPdfFile.Items.Clear();

            //[結合後のPDFファイル] のクリア
            txtCnctDstFile.Text = "";
        }

        /// <summary>
        /// Needs at least two list entries and a non-empty output path, then passes the paths in
        /// list order to fnJoinPdf. The entries were checked with filePathCheck when they were
        /// added and are not checked again here.
        /// </summary>
        private void btnDoCnct_Click(object sender, EventArgs e)
        {
            //「結合」ボタン

            //------------------------------------
            //入力内容チェック
            //------------------------------------
            if (lstCnctPdfFile.Items.Count < 2)
            {
                MessageBox.Show("[結合するPDFファイル名] を2個以上指定してください。", "DivPDF", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (txtCnctDstFile.Text == "")
            {
                MessageBox.Show("[結合後のPDFファイル名] を指定してください。", "DivPDF", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //------------------------------------
            //ファイル結合
            //------------------------------------
            string[] arySrcFilePath = new string[lstCnctPdfFile.Items.Count];
            for (int i = 0; i < lstCnctPdfFile.Items.Count; i++)
            {
                arySrcFilePath[i] = (string)lstCnctPdfFile.Items[i];
            }

            // fnJoinPdf has already shown its error message when it returns false, so this only
            // skips the closing message.
            if (fnJoinPdf(
                    arySrcFilePath, //読み込みPDFファイルのフルパスが格納された文字列配列
                    txtCnctDstFile.Text //結合後のPDFファイルのフルパス
                    ) == false)
            {
                return;
            }

            MessageBox.Show("PDFファイルの結合が終了しました。", "DivPDF");

        }

        /// <summary>
        /// Appends every page of each source, in array order, through one PdfSmartCopy, which can
        /// share identical resources between pages. The document, the writer and the output stream
        /// are created from the first source only, and only that file's Info entries are copied. A
        /// failure at any file shows the error and returns false.
        /// </summary>
        private bool fnJoinPdf(string[] arySrcFilePath, string sJoinFilePath)
        {
            //PDFファイルの結合
            //使用プログラム：iTextSharp

            iTextSharp.text.Document document = null;
            System.IO.FileStream fsDst = null; //出力ファイル（iTextSharp.LGPLv2.Core は document.Close() で閉じないため、finally で閉じる）
            iTextSharp.text.pdf.PdfSmartCopy writer = null;
            iTextSharp.text.pdf.PdfReader reader = null;

            try
            {
                for (int i = 0; i < arySrcFilePath.Length; i++)
                {
                    reader = new iTextSharp.text.pdf.PdfReader(arySrcFilePath[i]);

                    //最初のファイルから書き出し設定を開始する
                    if (i == 0)
                    {
                        // A PdfCopy-based writer takes each page's size and rotation from the
                        // imported page itself, so this size only sets up the document.
                        document = new iTextSharp.text.Document(reader.GetPageSizeWithRotation(1)); //１ページ目に従う

                        // Create copy
                        writer = new iTextSharp.text.pdf.PdfSmartCopy(document,
                            fsDst = new System.IO.FileStream(sJoinFilePath, System.IO.FileMode.Create));

                        document.Open();

                        //ドキュメント情報の再現
                        if (reader.Info.Count > 0)
                        {
                            //調べた限りでは、以下のフィールド情報（ドキュメント情報）が保存できそうです。
                            // Title (タイトル)
                            // Subject (件名)
                            // Author (作成者)
                            // Keywords (キーワード)
                            // Creator (アプリケーション)

                            foreach (string sKey in reader.Info.Keys)
                            {
                                if (sKey == PE_TITLE)
                                {
                                    document.AddTitle(reader.Info[sKey]);
                                }
                                if (sKey == PE_SUBJECT)
                                {
                                    document.AddSubject(reader.Info[sKey]);
                                }
                                if (sKey == PE_AUTHOR)
                                {
                                    document.AddAuthor(reader.Info[sKey]);
                                }
                                if (sKey == PE_KEYWORDS)
                                {
                                    document.AddKeywords(reader.Info[sKey]);
                                }
                                if (sKey == PE_CREATOR)
                                {
                                    document.AddCreator(reader.Info[sKey]);
                                }
                            }
                        }
                    }

                    // Pages are copied with their own rotation kept as a page attribute, unlike
                    // the split and rotate paths, which redraw them.
                    for (int pageNumber = 1; pageNumber <= reader.NumberOfPages; pageNumber++)
                    {
                        iTextSharp.text.pdf.PdfImportedPage page = writer.GetImportedPage(reader, pageNumber);
                        writer.AddPage(page);
                    }
                    // Form fields are copied from each source that has an AcroForm.
                    if (reader.AcroForm != null)
                    {
                        writer.CopyAcroForm(reader);
                    }


                    // Each reader is closed once its pages are copied, so the files do not all
                    // stay open until the end of the join.
                    reader.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("エラーが発生しました。\n" + ex.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);

                //ページを書き出す前に失敗すると writer.Close() が例外になるため、ここで閉じる
                if (writer != null)
                {
                    try { writer.Close(); } catch { }
                    // Setting writer to null keeps finally from closing it a second time.
                    writer = null;
                }
                // The return in catch still runs finally before the method exits.
                return false;
            }
            finally
            {
                //document.Close();でdocument.Closeを一回のみ呼ぶようにした

                if (writer != null)
                {
                    writer.Close();
                }

                if (document != null)
                {
                    document.Close();
                }
                if (fsDst != null)
                {
                    fsDst.Close();
                }
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// Sets the source and always rederives the "_NEW" output path. The page-number fields are
        /// refilled only while the checkbox is ticked.
        /// </summary>
        private void btnOtherProcSrcFile_Click(object sender, EventArgs e)
        {
            //「参照」ボタン

            //OpenFileDialogクラスのインスタンスを作成
            OpenFileDialog ofd = new OpenFileDialog();

            //ダイアログのタイトル
            ofd.Title = "元のPDFファイルを選択してください。";
            //[ファイルの種類]ボックス
            ofd.Filter = "PDFファイル(*.pdf)|*.pdf";

            //ダイアログを表示する
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                if (filePathCheck(ofd.FileName) == true)
                {
                    txtOtherProcSrcFile.Text = ofd.FileName;
                    txtOtherProcDstFile.Text = sMakeOtherProcDstFilePath(ofd.FileName);

                    //[ページ番号の追加] チェック状態の場合は、関連デフォルト設定を行う
                    if (chkAddPageNo.Checked == true)
                    {
                        setDefaultSettingForAddPageNoProc(txtOtherProcSrcFile.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the output path next to the source. Example: dir\a.pdf gives dir\a_NEW.pdf.
        /// </summary>
        private string sMakeOtherProcDstFilePath(string sOtherProcSrcFilePath)
        {
            //変更後のPDFファイル名を作る

            string sFilePath = Path.GetDirectoryName(sOtherProcSrcFilePath);
            string sFileNameOnly = Path.GetFileNameWithoutExtension(sOtherProcSrcFilePath);
            string sExtension = Path.GetExtension(sOtherProcSrcFilePath);

            return Path.Combine(sFilePath, sFileNameOnly) + "_NEW" + sExtension;

        }

        private void txtOtherProcSrcFile_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same steps as the dialog and a drop. The empty-text test comes before
            // filePathCheck, so an empty box shows no warning.
            if (e.KeyCode == Keys.Return)
            {
                if ((txtOtherProcSrcFile.Text != "") && (filePathCheck(txtOtherProcSrcFile.Text) == true))
                {
                    txtOtherProcDstFile.Text = sMakeOtherProcDstFilePath(txtOtherProcSrcFile.Text);

                    //[ページ番号の追加] チェック状態の場合は、関連デフォルト設定を行う
                    if (chkAddPageNo.Checked == true)
                    {
                        setDefaultSettingForAddPageNoProc(txtOtherProcSrcFile.Text);
                    }
                }
            }
        }

        private void txtOtherProcSrcFile_Leave(object sender, System.EventArgs e)
        {
            // Leaving the box with a valid path also rederives the output path, replacing any name
            // typed there.
            if ((txtOtherProcSrcFile.Text != "") && (filePathCheck(txtOtherProcSrcFile.Text) == true))
            {
                txtOtherProcDstFile.Text = sMakeOtherProcDstFilePath(txtOtherProcSrcFile.Text);

                //[ページ番号の追加] チェック状態の場合は、関連デフォルト設定を行う
                if (chkAddPageNo.Checked == true)
                {
                    setDefaultSettingForAddPageNoProc(txtOtherProcSrcFile.Text);
                }
            }
        }

        /// <summary>
        /// Only ticking the box fills in defaults. Unticking leaves the fields as they are, and
        /// btnOtherProcExcec_Click does not read them then.
        /// </summary>
        private void chkAddPageNo_CheckedChanged(object sender, System.EventArgs e)
        {
            //[ページ番号の追加] チェック

            if (chkAddPageNo.Checked == true)
            {
                if ((txtOtherProcSrcFile.Text != "") && (filePathCheck(txtOtherProcSrcFile.Text) == true))
                {
                    setDefaultSettingForAddPageNoProc(txtOtherProcSrcFile.Text);
                }
            }
        }

        /// <summary>
        /// Sets the start page and the first number to 1 and the end page to the source's page
        /// count, so by default every page is numbered from 1: a 12-page file gets the range 1 to
        /// 12. If the file cannot be read, the end page keeps its earlier text after the error
        /// message.
        /// </summary>
        private void setDefaultSettingForAddPageNoProc(string srcFilePath)
        {
            //元のPDFファイル指定時の
            //ページ番号追加の開始ページ、終了ページ、最初ページ番号、
            //全体のページ数の設定

            txtAddPageNoStartPage.Text = "1";
            txtAddPageNoInitialPageNo.Text = "1";

            PdfReader pdfReader = null;
            try
            {
                pdfReader = new PdfReader(srcFilePath);

                int intPageNum = pdfReader.NumberOfPages;

                txtAddPageNoEndPage.Text = intPageNum.ToString();

            }
            catch (Exception ex)
            {
                MessageBox.Show("エラーが発生しました。\n" + ex.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Stop);

            }
            finally
            {
                if (pdfReader != null)
                {
                    pdfReader.Close();
                }
            }

        }

        /// <summary>
        /// Checks the paths and, when numbering is on, the three number fields, then copies every
        /// source page into a new file. Each page's own rotation is added to the chosen extra
        /// rotation, and a page number is optionally stamped near the bottom. Numbering covers only
        /// pages inside the start..end range, beginning at the first-number field and rising by one
        /// per stamped page. Errors are shown and not rethrown, and the streams are closed in
        /// finally.
        /// </summary>
        private void btnOtherProcExcec_Click(object sender, EventArgs e)
        {
            //------------------------------------
            //入力値の取得
            //------------------------------------
            int intAddPageNoStartPage = 1;
            // The values of 1 stand only when numbering is off, and they are not read in that
            // case.
            int intAddPageNoEndPage = 1;
            int intAddPageNoInitialPageNo = 1;

            //入力内容チェック
            if ((txtOtherProcSrcFile.Text == "") || (filePathCheck(txtOtherProcSrcFile.Text) == false))
            {
                MessageBox.Show("[元のPDFファイル名] を指定してください。", "DivPDF", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (txtOtherProcDstFile.Text == "")
            {
                MessageBox.Show("[変更後のPDFファイル名] を指定してください。", "DivPDF", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (chkAddPageNo.Checked == true)
            {
                //     [ページ番号の追加する] チェック状態の場合
                if (Int32.TryParse(txtAddPageNoStartPage.Text, out intAddPageNoStartPage) == false)
                {
                    MessageBox.Show("[開始ページ] 部分の値が数値（半角）ではありません。", "DivPDF", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (Int32.TryParse(txtAddPageNoEndPage.Text, out intAddPageNoEndPage) == false)
                {
                    MessageBox.Show("[終了ページ] 部分の値が数値（半角）ではありません。", "DivPDF", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Start and end are not compared with the page count, so a range that reaches past
                // the file simply stamps fewer pages, or none.
                if (intAddPageNoStartPage > intAddPageNoEndPage)
                {
                    MessageBox.Show("[開始ページ] と [終了ページ] の大小関係が不正です。\n[開始ページ] <= [終了ページ] となるように指定してください。", "DivPDF", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The first number may be any integer, including 0 or a negative one.
                if (Int32.TryParse(txtAddPageNoInitialPageNo.Text, out intAddPageNoInitialPageNo) == false)
                {
                    MessageBox.Show("[追加するページ番号の最初の番号] 部分の値が数値（半角）ではありません。", "DivPDF", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            //------------------------------------
            //処理実行
            //------------------------------------
            iTextSharp.text.Document document = null;
            System.IO.FileStream fsDst = null; //出力ファイル（iTextSharp.LGPLv2.Core は document.Close() で閉じないため、finally で閉じる）
            iTextSharp.text.pdf.PdfReader reader = null;

            try
            {
                reader = new iTextSharp.text.pdf.PdfReader(txtOtherProcSrcFile.Text);

                int startPageNo = 1;
                // Every page is copied; the page-number range limits only the stamping.
                int endPageNo = reader.NumberOfPages;

                {
                    document = new iTextSharp.text.Document(reader.GetPageSizeWithRotation(startPageNo)); //開始ページに従う

                    // Create copy
                    iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(
                        document,
                        fsDst = new System.IO.FileStream(txtOtherProcDstFile.Text, System.IO.FileMode.Create));

                    document.Open();

                    //ドキュメント情報の再現
                    if (reader.Info.Count > 0)
                    {
                        //調べた限りでは、以下のフィールド情報（ドキュメント情報）が保存できそうです。
                        // Title (タイトル)
                        // Subject (件名)
                        // Author (作成者)
                        // Keywords (キーワード)
                        // Creator (アプリケーション)

                        foreach (string sKey in reader.Info.Keys)
                        {
                            if (sKey == PE_TITLE)
                            {
                                document.AddTitle(reader.Info[sKey]);
                            }
                            if (sKey == PE_SUBJECT)
                            {
                                document.AddSubject(reader.Info[sKey]);
                            }
                            if (sKey == PE_AUTHOR)
                            {
                                document.AddAuthor(reader.Info[sKey]);
                            }
                            if (sKey == PE_KEYWORDS)
                            {
                                document.AddKeywords(reader.Info[sKey]);
                            }
                            if (sKey == PE_CREATOR)
                            {
                                document.AddCreator(reader.Info[sKey]);
                            }
                        }
                    }


                    iTextSharp.text.pdf.PdfContentByte cb = writer.DirectContent;

                    for (int pageNo = startPageNo; pageNo <= endPageNo; pageNo++)
                    {
                        //--------------------------------
                        //ページの複製
                        //--------------------------------
                        // Get the current PDF page
                        Rectangle rect = GetVisibleBoxOrPageSize(reader, pageNo);
                        iTextSharp.text.pdf.PdfImportedPage page = writer.GetImportedPage(reader, pageNo);

                        //--------------------------------
                        //ページの回転（変更前の絶対回転）
                        //--------------------------------
                        int intTotalRotation = reader.GetPageSizeWithRotation(pageNo).Rotation;
                        // The combined rotation is the page's own rotation plus the chosen extra.
                        // Example: a page already rotated 90 with the 270 option gives 360 % 360 =
                        // 0, so it is drawn unrotated. With the 0 option the page's own rotation
                        // is applied, just as in fnCreateSplitPdfFile.
                        if (rbtRotate090.Checked)
                        {
                            intTotalRotation += 90;
                        }else if (rbtRotate180.Checked)
                        {
                            intTotalRotation += 180;
                        }else if (rbtRotate270.Checked)
                        {
                            intTotalRotation += 270;
                        }
                        intTotalRotation = intTotalRotation % 360;

                        // ※注意
                        // POINT: PDF は回転を「属性」として保持し、内容ストリームは回転前提で座標が決まる。
                        //        従ってこちらが回転させた matrix の逆を “置き直し” て見た目の回転を出す。

                        Rectangle newSize;
                        // For 90 or 270 the visible box's width and height are swapped for the new
                        // page.
                        switch (intTotalRotation)
                        {
                            case 90:
                            case 270:
                                newSize = new Rectangle(rect.Height, rect.Width);
                                document.SetPageSize(newSize);
                                break;

                            default:
                                newSize = new Rectangle(rect.Width, rect.Height);
                                document.SetPageSize(newSize);
                                break;
                        }

                        document.NewPage();


                        //Compute the translation needed for the imported page
                        float a, b, c, d, tx, ty;
                        // Select the proper translation matrix based on rotation.
                        // Note: PDF content is stored without rotation; the '/Rotate' value tells
                        // the renderer how to rotate the original media box.
                        if (intTotalRotation == 90)  // Rotated 90 deg clockwise
                        {
                            // Same matrices and corner shift as in fnCreateSplitPdfFile, driven by
                            // the combined rotation and not by the page's own rotation alone.
                            a = 0; b = -1; c = 1; d = 0; tx = 0; ty = newSize.Height;
                        }
                        else if (intTotalRotation == 180) // Upside down
                        {
                            a = -1; b = 0; c = 0; d = -1; tx = newSize.Width; ty = newSize.Height;
                        }
                        else if (intTotalRotation == 270) // Rotated 90 degrees left
                        {
                            a = 0; b = 1; c = -1; d = 0; tx = newSize.Width; ty = 0;
                        }
                        else // Unrotated
                        {
                            a = 1; b = 0; c = 0; d = 1; tx = 0; ty = 0;
                        }

                        //調整部分
                        float g, h;
                        if (intTotalRotation == 90 || intTotalRotation == 270)
                        {
                            g = tx + (a * rect.Left + b * rect.Bottom);
                            h = ty + (c * rect.Left + d * rect.Bottom);
                        }
                        else
                        {
                            g = tx - (a * rect.Left + b * rect.Bottom);
                            h = ty - (c * rect.Left + d * rect.Bottom);
                        }
                        cb.AddTemplate(page, a, b, c, d, g, h);


                        //--------------------------------
                        //ページ番号の追加
                        //--------------------------------
                        if (chkAddPageNo.Checked == true)
                        {
                            // pageNo counts source pages, so the range fields refer to source page
                            // numbers. The stamped text comes from the separate counter: the range
                            // 3..5 with first number 1 stamps 1, 2 and 3 on pages 3, 4 and 5.
                            if ((intAddPageNoStartPage <= pageNo) && (pageNo <= intAddPageNoEndPage))
                            {
                                string strText = intAddPageNoInitialPageNo.ToString();

                                //--------------------------------
                                //ページ番号の書式設定
                                //--------------------------------
                                // Create a font
                                iTextSharp.text.pdf.BaseFont bf = iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, false);

                                // The font is the standard Helvetica with CP1252 encoding and no
                                // embedding, and it is created again for each stamped page.
                                float fontSize = 10;

                                cb.BeginText();
                                cb.SetFontAndSize(bf, fontSize);

                                // Positions use document.PageSize, the size set for this output
                                // page, so they follow the rotated size: 30 points in from the
                                // left or right edge and 20 above the bottom, or centred. Example:
                                // on a page 595 wide the centre x is 297.5.
                                if (rbtAddPageNoBottomLeft.Checked)
                                {
                                    //左下回転0度
                                    cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_LEFT, strText,
                                        document.PageSize.Left + 30, document.PageSize.Bottom + 20, 0);
                                }
                                else if (rbtAddPageNoBottomCenter.Checked)
                                {
                                    cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_CENTER, strText,
                                        (document.PageSize.Right + document.PageSize.Left) / 2, document.PageSize.Bottom + 20, 0);
                                }
                                else if (rbtAddPageNoBottomRight.Checked)
                                {
                                    cb.ShowTextAligned(iTextSharp.text.pdf.PdfContentByte.ALIGN_RIGHT, strText,
                                        document.PageSize.Right - 30, document.PageSize.Bottom + 20, 0);
                                }
                                // The counter advances only for stamped pages, so pages outside
                                // the range do not use up numbers.
                                intAddPageNoInitialPageNo++;

                                // EndText closes the text block opened by BeginText before the
                                // next page's content is drawn.
                                cb.EndText();
                            }
                        }

                    }


                }

                // Reached only when every page was written without an exception.
                MessageBox.Show("PDFファイルの処理が終了しました。", "DivPDF");

            }
            catch (Exception ex)
            {
                MessageBox.Show("エラーが発生しました。\n" + ex.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                //ページを書き出す前に失敗すると document.Close() が例外になるため、ここで閉じる（finally の Close は何もしない）
                if (document != null)
                {
                    try { document.Close(); } catch { }
                }
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
                if (document != null)
                {
                    document.Close();
                }
                if (fsDst != null)
                {
                    fsDst.Close();
                }
            }
        }

        /// <summary>
        /// F1 opens the help page stored next to the executable. SuppressKeyPress keeps the focused
        /// control from also receiving the key.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            // フォームで入力キー操作があったときの処理

            if (e.KeyCode == Keys.F1)
            {
                //F1キー押下
                e.SuppressKeyPress = true;

                // exeファイルと同じフォルダにヘルプファイルが存在するかを確認する
                const string HELP_FILE_NAME = "DivPdfHelp.html";  //ヘルプファイル

                if (System.IO.File.Exists(Path.Combine(Application.StartupPath, HELP_FILE_NAME)) == false)
                {
                    MessageBox.Show("ヘルプファイルが見つかりません。\n" + Path.Combine(Application.StartupPath, HELP_FILE_NAME), "DivPDF", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // ブラウザでヘルプファイルを開く
                    try
                    {
                        // UseShellExecute lets the shell open the .html file with the program
                        // registered for that type, since the path is not an executable.
                        Process.Start(new ProcessStartInfo(Path.Combine(Application.StartupPath, HELP_FILE_NAME)) { UseShellExecute = true });
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("エラーが発生しました。\n" + ex.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
            }
        }

        /// <summary>
        /// Form1 is the form passed to Application.Run, so closing it ends the message loop and the
        /// application.
        /// </summary>
        private void btnAplExit_Click(object sender, System.EventArgs e)
        {
            //「終了」ボタン

            // アプリケーションを終了します
            Close();
        }

    }
}
