/*
 * A test harness that shows Form1 the way the program does, reaches its private controls and
 * handlers by reflection, and writes PDF inputs into a per-instance temporary directory. Tests
 * drive the form through Tab, Drop, Key and Call, or by clicking buttons fetched with Get. Each
 * blocking message box is closed by a timer that records its text in Dialogs in the order the
 * boxes appeared. PageTexts reads output files back as one comma-joined string per page. Dispose
 * stops the timer, disposes the form and deletes the directory with every file the test made.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace DivPDF.Tests
{
    /// <summary>
    /// Form1 をプログラムと同じく表示し、開いたメッセージボックスを閉じてその文言を記録する。
    /// </summary>
    sealed class FormHarness : IDisposable
    {
        /// <summary>
        /// Only non-public instance members are matched, so Get and Call find Form1's private
        /// controls and handlers, not its public members.
        /// </summary>
        const BindingFlags ANY = BindingFlags.NonPublic | BindingFlags.Instance;

        public readonly Form1 Form = new Form1();
        public readonly List<string> Dialogs = new List<string>();
        /// <summary>
        /// A new GUID per harness keeps each test's inputs and outputs apart, and Dispose can then
        /// delete the whole directory.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "divpdf-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, even inside a modal message box's own
        /// message loop, so it can close the box and let the blocked call return.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 20 };

        public FormHarness()
        {
            Directory.CreateDirectory(Dir);
            timer.Tick += (s, e) => CloseDialogs();
            timer.Start();
            // DoEvents runs the queued load and show messages before any test reads or sets a
            // control.
            Form.Show();
            Application.DoEvents();
        }

        void CloseDialogs()
        {
            // Every open form other than Form is treated as a dialog. ToList takes a snapshot
            // because Close changes Application.OpenForms while the loop runs.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != Form).ToList())
            {
                // Mono の MessageBox は本文を msgbox_text に持つ
                Dialogs.Add(Convert.ToString(f.GetType().GetField("msgbox_text", ANY)?.GetValue(f) ?? f.Text));
                f.Close();
            }
        }

        public T Get<T>(string name)
        {
            // An unknown field name gives null and a NullReferenceException, and a wrong T throws
            // InvalidCastException.
            return (T)typeof(Form1).GetField(name, ANY).GetValue(Form);
        }

        public void Call(string name, params object[] args)
        {
            // An exception thrown by the handler reaches the test wrapped in
            // TargetInvocationException.
            typeof(Form1).GetMethod(name, ANY).Invoke(Form, args);
        }

        public void Tab(int tab)
        {
            // Selecting the tab raises the form's tab-change handling before the drop or key input
            // that follows.
            Get<TabControl>("tabControl1").SelectedIndex = tab;
            Application.DoEvents();
        }

        public void Drop(int tab, params string[] files)
        {
            Tab(tab);
            // The drop handler is called directly with Form as sender and a FileDrop payload of
            // the given paths, at position 0,0 with no modifier keys.
            Call("Form1_DragDrop", Form, new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
        }

        /// <summary>キー入力を、フォーカスのあるコントロールが受けたときと同じ経路で送る。</summary>
        public void Key(Control target, Keys key)
        {
            // Reading target.Handle creates the window handle if it does not exist yet, and the
            // key code is carried in wParam.
            Message m = Message.Create(target.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
            typeof(Control).GetMethod("ProcessKeyMessage", ANY).Invoke(target, new object[] { m });
        }

        /// <summary>テスト用の PDF を作る。各ページに「名前 n」、rotated に挙げたページは横向き（/Rotate 90）。</summary>
        public string MakePdf(string name, int pages, string title = null, params int[] rotated)
        {
            string sPath = Path.Combine(Dir, name);
            using (FileStream fs = new FileStream(sPath, FileMode.Create))
            {
                Document document = new Document(PageSize.A4);
                PdfWriter.GetInstance(document, fs);
                if (title != null)
                {
                    document.AddTitle(title);
                }
                for (int i = 1; i <= pages; i++)
                {
                    // The size must be set before Open or NewPage, because it applies to the page
                    // those calls start. For example, rotated = {5} makes only page 5 landscape.
                    document.SetPageSize(rotated.Contains(i) ? PageSize.A4.Rotate() : PageSize.A4);
                    if (i == 1) document.Open(); else document.NewPage();
                    // Each page says the file name without extension and the page number, such as
                    // "doc 3", which PageTexts later matches.
                    document.Add(new Paragraph(Path.GetFileNameWithoutExtension(name) + " " + i));
                }
                document.Close();
            }
            return sPath;
        }

        /// <summary>各ページに描かれた文字列（ページ本体と取り込まれたページの中身）。</summary>
        public static string[] PageTexts(string sPath)
        {
            PdfReader reader = new PdfReader(sPath);
            string[] texts = new string[reader.NumberOfPages];
            for (int i = 1; i <= reader.NumberOfPages; i++)
            {
                // Pages copied into an output are drawn as form XObjects, so the page stream alone
                // holds only stamped text such as page numbers. The loop below adds each XObject
                // stream after the page stream.
                StringBuilder sb = new StringBuilder(Encoding.ASCII.GetString(reader.GetPageContent(i)));
                PdfDictionary xobjects = reader.GetPageN(i).GetAsDict(PdfName.Resources).GetAsDict(PdfName.Xobject);
                foreach (PdfName key in xobjects?.Keys ?? new PdfName[0])
                {
                    sb.Append(Encoding.ASCII.GetString(PdfReader.GetStreamBytes((PrStream)PdfReader.GetPdfObject(xobjects.Get(key)))));
                }
                // Each literal string drawn with Tj is kept in stream order. A numbered page
                // therefore reads "5,doc 1": the stamp comes from the page stream and the copied
                // text from the XObject.
                texts[i - 1] = string.Join(",", Regex.Matches(sb.ToString(), @"\((.*?)\)\s*Tj").Cast<Match>().Select(m => m.Groups[1].Value));
            }
            reader.Close();
            return texts;
        }

        public void Dispose()
        {
            // The timer is stopped before the form is disposed, so no tick runs against a disposed
            // form. The directory is deleted last, after the form is gone.
            timer.Stop();
            timer.Dispose();
            Form.Dispose();
            Directory.Delete(Dir, true);
        }
    }
}
