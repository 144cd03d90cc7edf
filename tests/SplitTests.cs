/*
 * Tests for the split tab, tab index 0. Loading a source, by Return in txtDivSrcFile or by a drop,
 * fills dgvDivPdfFile with one row per part. The row cells are part number, output path, start
 * page, end page and page count. Rows turns each row into a "|"-joined string, and Edit commits a
 * cell value the way a user would. Encrypted writes two-page encrypted PDFs for the checks on
 * files that cannot be edited or imported.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;

namespace DivPDF.Tests
{
    public class SplitTests
    {
        static string[] Rows(FormHarness h)
        {
            // Each cell's Value is joined with "|". A null Value becomes an empty field.
            return h.Get<DataGridView>("dgvDivPdfFile").Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
        }

        static void Load(FormHarness h, string sPath)
        {
            TextBox txt = h.Get<TextBox>("txtDivSrcFile");
            txt.Text = sPath;
            h.Key(txt, Keys.Return);
        }

        /// <summary>利用者と同じく、セルを編集して確定し、編集を抜ける。</summary>
        static void Edit(FormHarness h, int iRow, int iCol, string sValue)
        {
            DataGridView dgv = h.Get<DataGridView>("dgvDivPdfFile");
            // The cell must be current before BeginEdit can open its editor.
            dgv.CurrentCell = dgv.Rows[iRow].Cells[iCol];
            dgv.BeginEdit(false);
            dgv.EditingControl.Text = sValue;
            // EndEdit commits the value, which runs the form's cell checks. If the value is
            // refused and the cell stays in edit mode, CancelEdit drops the edit so the next call
            // can move CurrentCell.
            dgv.EndEdit();
            dgv.CancelEdit();
        }

        [Fact]
        public void SplitWritesEachPartWithItsPagesRotationAndTitle()
        {
            using (FormHarness h = new FormHarness())
            {
                string src = h.MakePdf("doc.pdf", 10, "Title10", 5);
                h.Get<NumericUpDown>("numDivNum").Value = 3;
                Load(h, src);

                string sBase = Path.Combine(h.Dir, "doc_");
                // Ten pages in three parts give three pages each to the first two parts (1-3 and
                // 4-6). The last part takes the rest, 7-10, which is 4 pages.
                Assert.Equal(new[] { "1|" + sBase + "1.pdf|1|3|3", "2|" + sBase + "2.pdf|4|6|3", "3|" + sBase + "3.pdf|7|10|4" }, Rows(h));

                h.Get<Button>("btnDoDiv").PerformClick();

                Assert.Equal(new[] { "PDFファイルの分割が終了しました。" }, h.Dialogs);
                Assert.Equal(new[] { "doc 1", "doc 2", "doc 3" }, FormHarness.PageTexts(sBase + "1.pdf"));
                Assert.Equal(new[] { "doc 4", "doc 5", "doc 6" }, FormHarness.PageTexts(sBase + "2.pdf"));
                Assert.Equal(new[] { "doc 7", "doc 8", "doc 9", "doc 10" }, FormHarness.PageTexts(sBase + "3.pdf"));
                PdfReader reader = new PdfReader(sBase + "2.pdf");
                // Each part carries the source's title.
                Assert.Equal("Title10", reader.Info["Title"]);
                // 元の 5 ページ目（/Rotate 90）は回転を描き込んだ横長のページになる
                Assert.Equal(0, reader.GetPageRotation(2));
                Assert.Equal(842f, reader.GetPageSize(2).Width);
                Assert.Equal(595f, reader.GetPageSize(2).Height);
                // Part 2's first page, source page 4, stays portrait.
                Assert.Equal(595f, reader.GetPageSize(1).Width);
                reader.Close();
            }
        }

        [Fact]
        public void SplitAgainOverwritesTheParts()
        {
            using (FormHarness h = new FormHarness())
            {
                // A dropped four-page file gives two parts, 1-2 and 3-4, as the drop test below
                // also shows.
                h.Drop(0, h.MakePdf("doc.pdf", 4));
                h.Get<Button>("btnDoDiv").PerformClick();
                // The end of part 1 is changed to 3, so the second split writes a three-page
                // doc_1.pdf over the first one.
                Edit(h, 0, 3, "3");
                h.Get<Button>("btnDoDiv").PerformClick();

                Assert.Equal(new[] { "PDFファイルの分割が終了しました。", "PDFファイルの分割が終了しました。" }, h.Dialogs);
                Assert.Equal(new[] { "doc 1", "doc 2", "doc 3" }, FormHarness.PageTexts(Path.Combine(h.Dir, "doc_1.pdf")));
            }
        }

        [Fact]
        public void MorePartsThanPagesLowersThePartCount()
        {
            using (FormHarness h = new FormHarness())
            {
                string src = h.MakePdf("three.pdf", 3);
                // The part count 5 is more than the 3 pages, so loading warns and lowers the count
                // to 3, one page per part.
                h.Get<NumericUpDown>("numDivNum").Value = 5;
                Load(h, src);

                Assert.Contains("指定された分割数がページ数を超えているため、分割数を変更します。", h.Dialogs);
                Assert.Equal(3, h.Get<NumericUpDown>("numDivNum").Value);
                Assert.Equal(new[] { "1", "2", "3" }, Rows(h).Select(r => r.Split('|')[2]));
            }
        }

        [Fact]
        public void GridEditsAreCheckedAndRefusedValuesComeBack()
        {
            using (FormHarness h = new FormHarness())
            {
                // Ten pages at the default count give two rows, 1-5 and 6-10.
                string src = h.MakePdf("doc.pdf", 10);
                Load(h, src);
                string sName = Path.Combine(h.Dir, "doc_1.pdf");

                // 99 is beyond page 10 and is refused. The message names the cell as [row, column]
                // and the value, and the old end page 5 comes back.
                Edit(h, 0, 3, "99");
                Assert.Equal(new[] { "[終了ページ] に指定された値が不正です。\nCell[0, 3] : 99" }, h.Dialogs);
                Assert.Equal("1|" + sName + "|1|5|5", Rows(h)[0]);

                // A start of 6 would come after the end page 5, so it is refused.
                Edit(h, 0, 2, "6");
                Assert.Equal("[開始ページ] に指定された値が不正です。\nCell[0, 2] : 6", h.Dialogs.Last());
                Assert.Equal("1|" + sName + "|1|5|5", Rows(h)[0]);

                // Row 1 starts at 6, so a count of 6 would end at 11, past page 10.
                Edit(h, 1, 4, "6");
                Assert.Equal("[ページ数] に指定された値が不正です。\nCell[1, 4] : 6", h.Dialogs.Last());
                Assert.Equal("6|10|5", string.Join("|", Rows(h)[1].Split('|').Skip(2)));

                // An empty output name is refused too. That makes four refusals, with row 0
                // unchanged throughout.
                Edit(h, 0, 1, "");
                Assert.StartsWith("[ファイル名] に指定された値が不正です。", h.Dialogs.Last());
                Assert.Equal("1|" + sName + "|1|5|5", Rows(h)[0]);
                Assert.Equal(4, h.Dialogs.Count);

                // Accepted edits recompute the row: end 4 gives count 4 (4-1+1). Start 5 in row 1
                // gives 5-10, count 6. Count 2 then gives end 5+2-1=6. No new dialog appears.
                Edit(h, 0, 3, "4");
                Assert.Equal("1|" + sName + "|1|4|4", Rows(h)[0]);
                Edit(h, 1, 2, "5");
                Assert.Equal("5|10|6", string.Join("|", Rows(h)[1].Split('|').Skip(2)));
                Edit(h, 1, 4, "2");
                Assert.Equal("5|6|2", string.Join("|", Rows(h)[1].Split('|').Skip(2)));
                Assert.Equal(4, h.Dialogs.Count);
            }
        }

        [Fact]
        public void FileCheckRefusesMissingNonPdfAndLockedFiles()
        {
            using (FormHarness h = new FormHarness())
            {
                string sText = Path.Combine(h.Dir, "a.txt");
                // The text file is given PDF-like content, but it is still expected to be refused
                // as not being a PDF.
                File.WriteAllText(sText, "%PDF-");
                Load(h, Path.Combine(h.Dir, "none.pdf"));
                Load(h, sText);
                // One file needs a user password and one lacks the assembly permission. Both get
                // the "cannot be edited" message.
                Load(h, Encrypted(h, "user.pdf", "u", PdfWriter.ALLOW_MODIFY_CONTENTS | PdfWriter.ALLOW_ASSEMBLY));
                Load(h, Encrypted(h, "noassembly.pdf", "", PdfWriter.ALLOW_MODIFY_CONTENTS));

                Assert.Equal(new[] { "指定されたファイルが見つかりません。", "PDFファイルを指定してください。", "選択されたPDFファイルは編集できません。", "選択されたPDFファイルは編集できません。" },
                    h.Dialogs.Select(d => d.Split('。')[0] + "。"));
                // No refused file puts any rows in the grid.
                Assert.Equal(0, h.Get<DataGridView>("dgvDivPdfFile").Rows.Count);

                // 編集と組み立てが許された PDF と、大文字の拡張子は通る
                Load(h, Encrypted(h, "allowed.PDF", "", PdfWriter.ALLOW_MODIFY_CONTENTS | PdfWriter.ALLOW_ASSEMBLY));
                Assert.Equal(4, h.Dialogs.Count);
                // The two-page file loads with no new dialog and fills two rows.
                Assert.Equal(2, h.Get<DataGridView>("dgvDivPdfFile").Rows.Count);
            }
        }

        internal static string Encrypted(FormHarness h, string sName, string sUserPassword, int iPermissions)
        {
            string sPath = Path.Combine(h.Dir, sName);
            using (FileStream fs = new FileStream(sPath, FileMode.Create))
            {
                Document document = new Document();
                // The first argument asks iTextSharp for strong (128-bit) encryption. A fixed
                // owner password is set, and iPermissions decides which operations the file
                // allows.
                PdfWriter.GetInstance(document, fs).SetEncryption(true, sUserPassword, "owner", iPermissions);
                document.Open();
                // Two one-page paragraphs give a two-page file, which fills two grid rows when
                // loaded.
                document.Add(new Paragraph("1"));
                document.NewPage();
                document.Add(new Paragraph("2"));
                document.Close();
            }
            return sPath;
        }

        [Fact]
        public void SplitWithoutSourceWarnsAndWritesNothing()
        {
            using (FormHarness h = new FormHarness())
            {
                h.Get<Button>("btnDoDiv").PerformClick();

                Assert.Equal(new[] { "[分割するPDFファイル名] を指定してください。" }, h.Dialogs);
                // The warning comes before any file is written, so the test directory stays empty.
                Assert.Empty(Directory.GetFiles(h.Dir));
            }
        }

        [Fact]
        public void DroppedFileBecomesTheSourceAndFillsTheGrid()
        {
            using (FormHarness h = new FormHarness())
            {
                string src = h.MakePdf("doc.pdf", 4);
                h.Drop(0, src);

                Assert.Equal(src, h.Get<TextBox>("txtDivSrcFile").Text);
                // The dropped path fills the source box. Four pages give rows 1-2 and 3-4,
                // compared from the start-page column on, so the output paths are not part of the
                // check.
                Assert.Equal(new[] { "1|2|2", "3|4|2" }, Rows(h).Select(r => string.Join("|", r.Split('|').Skip(2))));
            }
        }

        [Fact]
        public void SourceWhosePagesCannotBeImportedIsReportedAndTheSplitFinishes()
        {
            using (FormHarness h = new FormHarness())
            {
                // 編集と組み立てが許された暗号化 PDF はチェックを通るが、オーナーパスワードなしではページを取り込めない
                h.Drop(0, Encrypted(h, "locked.pdf", "", PdfWriter.ALLOW_MODIFY_CONTENTS | PdfWriter.ALLOW_ASSEMBLY));
                h.Get<Button>("btnDoDiv").PerformClick();

                // The import error is shown first, and the split still ends with the completion
                // message.
                Assert.StartsWith("エラーが発生しました。", h.Dialogs[0]);
                Assert.Equal("PDFファイルの分割が終了しました。", h.Dialogs.Last());
            }
        }
    }
}
