/*
 * Tests for the merge tab, tab index 1. Files are dropped into the lstCnctPdfFile list, reordered
 * or removed with the buttons, and merged with btnDoCnct. The tests then check the order of the
 * list, the output path derived from the first item, the pages and title written, and the dialogs.
 * The List, Names and Select helpers read and set the list through the harness.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using Xunit;

namespace DivPDF.Tests
{
    public class MergeTests
    {
        static ListBox List(FormHarness h)
        {
            return h.Get<ListBox>("lstCnctPdfFile");
        }

        static string[] Names(FormHarness h)
        {
            // Items are expected to hold full paths as strings. For example, ".../a.pdf" is
            // compared as "a".
            return List(h).Items.Cast<string>().Select(Path.GetFileNameWithoutExtension).ToArray();
        }

        static void Select(FormHarness h, params int[] indices)
        {
            // Clearing first makes the selection exactly the given indices. Each index must be
            // within Items.
            List(h).ClearSelected();
            foreach (int i in indices)
            {
                List(h).SetSelected(i, true);
            }
        }

        /// <summary>a, b, c, d の 4 ファイルを結合タブに落とす。</summary>
        static void DropFour(FormHarness h)
        {
            // Four one-page files are dropped in the order a, b, c, d.
            h.Drop(1, new[] { "a", "b", "c", "d" }.Select(s => h.MakePdf(s + ".pdf", 1)).ToArray());
        }

        [Fact]
        public void MergeWritesAllPagesInListOrderWithTheFirstFilesInfo()
        {
            using (FormHarness h = new FormHarness())
            {
                h.Drop(1, h.MakePdf("first.pdf", 3, "FirstTitle"), h.MakePdf("second.pdf", 2, "SecondTitle"));
                // The output path is the first file's name with "_CNCT.pdf" added, in the same
                // directory.
                string sDst = Path.Combine(h.Dir, "first_CNCT.pdf");
                Assert.Equal(sDst, h.Get<TextBox>("txtCnctDstFile").Text);

                // 2 回目は同じ出力ファイルを上書きする
                h.Get<Button>("btnDoCnct").PerformClick();
                h.Get<Button>("btnDoCnct").PerformClick();

                Assert.Equal(new[] { "PDFファイルの結合が終了しました。", "PDFファイルの結合が終了しました。" }, h.Dialogs);
                // All five pages are expected: first.pdf's three, then second.pdf's two, in list
                // order.
                Assert.Equal(new[] { "first 1", "first 2", "first 3", "second 1", "second 2" }, FormHarness.PageTexts(sDst));
                PdfReader reader = new PdfReader(sDst);
                // Only the first file's title is carried into the output.
                Assert.Equal("FirstTitle", reader.Info["Title"]);
                reader.Close();
            }
        }

        [Fact]
        public void MergeNeedsTwoFilesAndAnOutputName()
        {
            using (FormHarness h = new FormHarness())
            {
                h.Drop(1, h.MakePdf("a.pdf", 1));
                // With only one file in the list, the first click gives the "two or more files"
                // warning.
                h.Get<Button>("btnDoCnct").PerformClick();
                h.Drop(1, h.MakePdf("b.pdf", 1));
                h.Get<TextBox>("txtCnctDstFile").Text = "";
                // Two files are now listed, but the output name is empty, so the second warning
                // follows.
                h.Get<Button>("btnDoCnct").PerformClick();

                Assert.Equal(new[] { "[結合するPDFファイル名] を2個以上指定してください。", "[結合後のPDFファイル名] を指定してください。" }, h.Dialogs);
                // Only a.pdf and b.pdf exist, which shows that neither refused click wrote an
                // output.
                Assert.Equal(2, Directory.GetFiles(h.Dir).Length);
            }
        }

        [Fact]
        public void MoveUpAndDownMoveTheSelectedBlockAndTheOutputNameFollowsTheFirstFile()
        {
            using (FormHarness h = new FormHarness())
            {
                DropFour(h);
                TextBox txtDst = h.Get<TextBox>("txtCnctDstFile");

                // Moving b and c (indices 1 and 2) up swaps the block with a, giving b, c, a, d.
                // The selection follows to 0 and 1, and the output name follows the new first
                // file, b.
                Select(h, 1, 2);
                h.Get<Button>("btnMoveUp").PerformClick();
                Assert.Equal(new[] { "b", "c", "a", "d" }, Names(h));
                Assert.Equal(new[] { 0, 1 }, List(h).SelectedIndices.Cast<int>());
                Assert.Equal(Path.Combine(h.Dir, "b_CNCT.pdf"), txtDst.Text);

                // The block is already at the top, so the order stays the same.
                h.Get<Button>("btnMoveUp").PerformClick();
                Assert.Equal(new[] { "b", "c", "a", "d" }, Names(h));

                // Moving the block down gives a, b, c, d again, with the selection at 1 and 2 and
                // the output name back to a.
                h.Get<Button>("btnMoveDown").PerformClick();
                Assert.Equal(new[] { "a", "b", "c", "d" }, Names(h));
                Assert.Equal(new[] { 1, 2 }, List(h).SelectedIndices.Cast<int>());
                Assert.Equal(Path.Combine(h.Dir, "a_CNCT.pdf"), txtDst.Text);

                // c and d are already at the bottom, so moving them down changes nothing. None of
                // these moves opens a dialog.
                Select(h, 2, 3);
                h.Get<Button>("btnMoveDown").PerformClick();
                Assert.Equal(new[] { "a", "b", "c", "d" }, Names(h));
                Assert.Empty(h.Dialogs);
            }
        }

        [Fact]
        public void DeleteAndClearEmptyTheListAndTheOutputName()
        {
            using (FormHarness h = new FormHarness())
            {
                DropFour(h);
                TextBox txtDst = h.Get<TextBox>("txtCnctDstFile");

                // Removing b and d (indices 1 and 3) leaves a and c. The output name still follows
                // a.
                Select(h, 1, 3);
                h.Get<Button>("btnDelCnctSrcFile").PerformClick();
                Assert.Equal(new[] { "a", "c" }, Names(h));
                Assert.Equal(Path.Combine(h.Dir, "a_CNCT.pdf"), txtDst.Text);

                Select(h, 0, 1);
                // Once the list is empty, the output name is cleared as well.
                h.Get<Button>("btnDelCnctSrcFile").PerformClick();
                Assert.Empty(Names(h));
                Assert.Equal("", txtDst.Text);

                DropFour(h);
                // The clear button empties the list in one step, with the same effect on the
                // output name.
                h.Get<Button>("btnClrCnctSrcFile").PerformClick();
                Assert.Empty(Names(h));
                Assert.Equal("", txtDst.Text);
            }
        }

        [Fact]
        public void DroppedFilesAreEachCheckedAndTheFailingOnesLeftOut()
        {
            using (FormHarness h = new FormHarness())
            {
                string sText = Path.Combine(h.Dir, "x.txt");
                File.WriteAllText(sText, "");
                // The text file and the missing path are each refused with one dialog, so there
                // are two dialogs. The two valid PDFs stay, in the order they were dropped.
                h.Drop(1, sText, h.MakePdf("a.pdf", 1), Path.Combine(h.Dir, "none.pdf"), h.MakePdf("b.pdf", 1));

                Assert.Equal(new[] { "a", "b" }, Names(h));
                Assert.Equal(Path.Combine(h.Dir, "a_CNCT.pdf"), h.Get<TextBox>("txtCnctDstFile").Text);
                Assert.Equal(2, h.Dialogs.Count);
            }
        }

        [Fact]
        public void FirstFileWhosePagesCannotBeImportedIsReportedOnce()
        {
            using (FormHarness h = new FormHarness())
            {
                // 最初のファイルで失敗し、ページが 1 枚も書かれない
                h.Drop(1, SplitTests.Encrypted(h, "locked.pdf", "", PdfWriter.ALLOW_MODIFY_CONTENTS | PdfWriter.ALLOW_ASSEMBLY), h.MakePdf("a.pdf", 1));
                h.Get<Button>("btnDoCnct").PerformClick();

                // Only the first line of each dialog is compared, and exactly one error is
                // expected, not one per file.
                Assert.Equal(new[] { "エラーが発生しました。" }, h.Dialogs.Select(d => d.Split('\n')[0]));
            }
        }
    }
}
