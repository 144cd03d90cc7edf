/*
 * Tests for the third tab, tab index 2, which turns pages and can stamp page numbers into an
 * output named "<source>_NEW.pdf". Run fills the start page, end page and first number fields and
 * clicks the execute button. Size reads the page size after the page's rotation is applied.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using Xunit;

namespace DivPDF.Tests
{
    public class OtherProcTests
    {
        static void Run(FormHarness h, string sStart, string sEnd, string sInitial)
        {
            h.Get<TextBox>("txtAddPageNoStartPage").Text = sStart;
            h.Get<TextBox>("txtAddPageNoEndPage").Text = sEnd;
            h.Get<TextBox>("txtAddPageNoInitialPageNo").Text = sInitial;
            h.Get<Button>("btnOtherProcExcec").PerformClick();
        }

        static float[] Size(string sPath, int iPage)
        {
            PdfReader reader = new PdfReader(sPath);
            // For a page turned 90 or 270 degrees, width and height are swapped, so A4 595 x 842
            // reads as 842 x 595.
            iTextSharp.text.Rectangle rect = reader.GetPageSizeWithRotation(iPage);
            reader.Close();
            return new[] { rect.Width, rect.Height };
        }

        [Fact]
        public void RotateAndNumberWritesTurnedPagesWithNumbers()
        {
            using (FormHarness h = new FormHarness())
            {
                string src = h.MakePdf("doc.pdf", 3);
                h.Tab(2);
                TextBox txtSrc = h.Get<TextBox>("txtOtherProcSrcFile");
                txtSrc.Text = src;
                // Return in the source box loads the file and fills in the output path.
                h.Key(txtSrc, Keys.Return);
                string sDst = Path.Combine(h.Dir, "doc_NEW.pdf");
                Assert.Equal(sDst, h.Get<TextBox>("txtOtherProcDstFile").Text);

                h.Get<CheckBox>("chkAddPageNo").Checked = true;
                // Ticking the check box fills the defaults: start page 1, end page equal to the
                // page count (3), and first number 1.
                Assert.Equal(new[] { "1", "3", "1" }, new[] { "txtAddPageNoStartPage", "txtAddPageNoEndPage", "txtAddPageNoInitialPageNo" }.Select(s => h.Get<TextBox>(s).Text));
                h.Get<RadioButton>("rbtRotate090").Checked = true;
                h.Get<RadioButton>("rbtAddPageNoBottomRight").Checked = true;
                Run(h, "1", "3", "5");

                Assert.Equal(new[] { "PDFファイルの処理が終了しました。" }, h.Dialogs);
                // Numbering from 5 over pages 1 to 3 stamps 5, 6 and 7 ahead of each page's own
                // text. The 90-degree turn makes page 3 landscape.
                Assert.Equal(new[] { "5,doc 1", "6,doc 2", "7,doc 3" }, FormHarness.PageTexts(sDst));
                Assert.Equal(new[] { 842f, 595f }, Size(sDst, 3));
            }
        }

        [Fact]
        public void BadPageNumberFieldsWarnAndWriteNothing()
        {
            using (FormHarness h = new FormHarness())
            {
                h.Drop(2, h.MakePdf("doc.pdf", 3));
                h.Get<CheckBox>("chkAddPageNo").Checked = true;
                // Each call breaks one field: a non-numeric start, a non-numeric end, a start
                // after the end (3 > 2), and a non-numeric first number. Each gives its own
                // warning, in that order.
                Run(h, "a", "3", "1");
                Run(h, "1", "b", "1");
                Run(h, "3", "2", "1");
                Run(h, "1", "3", "c");

                Assert.Equal(new[] { "[開始ページ] 部分の値が数値（半角）ではありません。", "[終了ページ] 部分の値が数値（半角）ではありません。",
                    "[開始ページ] と [終了ページ] の大小関係が不正です。", "[追加するページ番号の最初の番号] 部分の値が数値（半角）ではありません。" },
                    h.Dialogs.Select(d => d.Split('\n')[0]));
                // Only the source PDF remains, which shows that none of the four runs wrote an
                // output.
                Assert.Single(Directory.GetFiles(h.Dir));
            }
        }

        [Fact]
        public void HalfTurnWithoutNumbersKeepsThePageSizeAndStampsNothing()
        {
            using (FormHarness h = new FormHarness())
            {
                h.Drop(2, h.MakePdf("doc.pdf", 2));
                h.Get<RadioButton>("rbtRotate180").Checked = true;
                // 2 回目は同じ出力ファイルを上書きする
                h.Get<Button>("btnOtherProcExcec").PerformClick();
                // The second run writes over the existing doc_NEW.pdf.
                h.Get<Button>("btnOtherProcExcec").PerformClick();

                Assert.Equal(new[] { "PDFファイルの処理が終了しました。", "PDFファイルの処理が終了しました。" }, h.Dialogs);

                string sDst = Path.Combine(h.Dir, "doc_NEW.pdf");
                Assert.Equal(new[] { "doc 1", "doc 2" }, FormHarness.PageTexts(sDst));
                // A half turn leaves A4 portrait as 595 x 842, and with numbering off the page
                // texts are unchanged.
                Assert.Equal(new[] { 595f, 842f }, Size(sDst, 2));
            }
        }

        [Fact]
        public void DroppedFileIsTheSourceAndOnlyPagesInTheRangeAreNumbered()
        {
            using (FormHarness h = new FormHarness())
            {
                h.Tab(2);
                // The check box is ticked before the drop, so the drop itself sets the end page to
                // the page count, 4.
                h.Get<CheckBox>("chkAddPageNo").Checked = true;
                string src = h.MakePdf("doc.pdf", 4);
                h.Drop(2, src);
                Assert.Equal(src, h.Get<TextBox>("txtOtherProcSrcFile").Text);
                Assert.Equal(Path.Combine(h.Dir, "doc_NEW.pdf"), h.Get<TextBox>("txtOtherProcDstFile").Text);
                Assert.Equal("4", h.Get<TextBox>("txtAddPageNoEndPage").Text);

                // Range 2 to 3 starting at 1 numbers page 2 as "1" and page 3 as "2". Pages 1 and
                // 4 get no stamp.
                Run(h, "2", "3", "1");

                Assert.Equal(new[] { "doc 1", "1,doc 2", "2,doc 3", "doc 4" }, FormHarness.PageTexts(Path.Combine(h.Dir, "doc_NEW.pdf")));
            }
        }

        [Fact]
        public void SourceWhosePagesCannotBeImportedIsReportedOnce()
        {
            using (FormHarness h = new FormHarness())
            {
                h.Drop(2, SplitTests.Encrypted(h, "locked.pdf", "", PdfWriter.ALLOW_MODIFY_CONTENTS | PdfWriter.ALLOW_ASSEMBLY));
                h.Get<Button>("btnOtherProcExcec").PerformClick();

                // The failure is expected as one error dialog, not one per page.
                Assert.Equal(new[] { "エラーが発生しました。" }, h.Dialogs.Select(d => d.Split('\n')[0]));
            }
        }
    }
}
