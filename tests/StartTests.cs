/*
 * Startup checks. The form opens visible without any dialog, shows its caption, and has exactly
 * the three tab titles for split, merge and other processing. The exit button disposes the window.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DivPDF.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartPassesTheLibraryCheckAndShowsThreeTabs()
        {
            using (FormHarness h = new FormHarness())
            {
                Assert.True(h.Form.Visible);
                // Any dialog shown during startup would have been recorded here, so an empty list
                // means the startup checks passed.
                Assert.Empty(h.Dialogs);
                Assert.Equal("DivPDF（Ver 1.10）", h.Form.Text);
                Assert.Equal(new[] { "PDFファイルの分割", "PDFファイルの結合", "その他の処理" },
                    h.Get<TabControl>("tabControl1").TabPages.Cast<TabPage>().Select(p => p.Text));
            }
        }

        [Fact]
        public void ExitButtonClosesTheWindow()
        {
            using (FormHarness h = new FormHarness())
            {
                // Clicking exit is expected to close the form, which leaves it disposed.
                h.Get<Button>("btnAplExit").PerformClick();
                Assert.True(h.Form.IsDisposed);
            }
        }
    }
}
