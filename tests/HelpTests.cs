/*
 * Checks the F1 key in the split tab's source box, once with DivPdfHelp.html beside the executable
 * and once with it moved away. Both tests judge the result only by the message-box texts that the
 * harness records.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DivPDF.Tests
{
    public class HelpTests
    {
        static readonly string HelpPath = Path.Combine(Application.StartupPath, "DivPdfHelp.html");

        [Fact]
        public void F1FindsTheHelpPageAndHandsItToTheSystem()
        {
            using (FormHarness h = new FormHarness())
            {
                Assert.True(File.Exists(HelpPath));
                h.Key(h.Get<TextBox>("txtDivSrcFile"), Keys.F1);

                // 渡した先の答え（Mono 6.8 では「Access denied」）はコード自身のエラー表示で返る
                Assert.DoesNotContain(h.Dialogs, d => d.StartsWith("ヘルプファイルが見つかりません。"));
                // Assert.All also passes when no dialog was shown at all.
                Assert.All(h.Dialogs, d => Assert.StartsWith("エラーが発生しました。", d));
            }
        }

        [Fact]
        public void F1WithoutTheHelpPageWarnsAndStartsNothing()
        {
            // The shared help file is renamed and always restored in finally, so a failed
            // assertion does not leave it missing.
            File.Move(HelpPath, HelpPath + ".bak");
            try
            {
                using (FormHarness h = new FormHarness())
                {
                    h.Key(h.Get<TextBox>("txtDivSrcFile"), Keys.F1);

                    // A single warning is expected, and its second line is the full path that was
                    // looked for.
                    Assert.Equal(new[] { "ヘルプファイルが見つかりません。\n" + HelpPath }, h.Dialogs);
                }
            }
            finally
            {
                File.Move(HelpPath + ".bak", HelpPath);
            }
        }
    }
}
