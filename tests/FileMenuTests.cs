using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Cal9.Tests
{
    public class FileMenuTests
    {
        static RichTextBox Tape { get { return Ui.Get<RichTextBox>(main.S, "paper_tape"); } }

        static Color ColourOf(string line)
        {
            Tape.Select(Tape.Text.LastIndexOf(line), line.Length);
            Color colour = Tape.SelectionColor;
            Tape.Select(Tape.TextLength, 0);
            return colour;
        }

        [Fact]
        public void Help_and_About_open_and_close()
        {
            Ui.Run(() =>
            {
                Ui.Start();
                string help = null, about = null;
                Ui.When<FormHelp>(form => { help = Ui.Get<Label>(form, "lbl_help").Text; Ui.Click(form, "but_close"); });
                Ui.Call(main.S, "mnuHelp_Click", null, EventArgs.Empty);
                Ui.When<FormAbout>(form => { about = Ui.Get<Label>(form, "lbl_about").Text; Ui.Click(form, "but_ok"); });
                Ui.Call(main.S, "mnuAbout_Click", null, EventArgs.Empty);
                Assert.Contains("M+  M-", help);
                Assert.Contains("Copyright (C) 2006 Sample Soft Co.,Ltd.", about);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), form => form.Visible);
            });
        }

        [Fact]
        public void Paper_tape_writes_each_operation_in_its_colour_and_clears()
        {
            Ui.Run(() =>
            {
                Calculator.Fresh();
                Ui.Call(main.S, "mnuPaperClear_Click", null, EventArgs.Empty);
                Calculator.Mouse("B1", "B2", "Bplus", "B3", "Bequal", "Bc", "B5", "Bminus", "B8", "Bequal", "B7", "Bmultiply", "B6", "Bequal");
                Assert.Equal(new[] { "12", "+ 3", "= 15", "", "", "5", "- 8", "= -3", "7", "X 6", "= 42" }, Tape.Lines.Skip(1).ToArray());
                Assert.Equal(Color.Black, ColourOf("+ 3"));
                Assert.Equal(Color.Blue, ColourOf("= 15"));
                Assert.Equal(Color.Red, ColourOf("= -3"));
                Ui.Call(main.S, "mnuPaperClear_Click", null, EventArgs.Empty);
                Assert.Equal("", Tape.Text);
            });
        }

        [Fact]
        public void Paper_tape_saves_as_RTF_and_prints_from_its_preview()
        {
            Ui.Run(() =>
            {
                Calculator.Fresh();
                Ui.Call(main.S, "mnuPaperClear_Click", null, EventArgs.Empty);
                Calculator.Mouse("B7", "Bmultiply", "B6", "Bequal");
                string saved = Path.Combine(Ui.Folder, "tape.rtf");
                Ui.When(form => form.GetType().Name == "DialogForm", form =>
                {
                    SaveFileDialog dialog = Ui.Get<SaveFileDialog>(form, "owner");
                    Ui.Get<ComboBox>(dialog, "fileNameComboBox").Text = saved;
                    Ui.Get<Button>(dialog, "openSaveButton").PerformClick();
                });
                Ui.Call(main.S, "mnuPaperSave_Click", null, EventArgs.Empty);
                Assert.StartsWith("{\\rtf", File.ReadAllText(saved));
                Assert.Contains("= 42", File.ReadAllText(saved));

                string pdfs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PDF");
                int printed = Directory.Exists(pdfs) ? Directory.GetFiles(pdfs).Length : 0;
                string[] previewed = null;
                Ui.When<PrintPreviewDialog>(preview =>
                {
                    previewed = Ui.Get<string[]>(main.S, "lines");
                    preview.Close();
                }, preview => Ui.Get<string[]>(main.S, "lines") != null);
                Ui.Call(main.S, "mnuPaperPrint_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "", "7", "X 6", "= 42" }, previewed);
                // What the preview's Print button does in .NET; Mono 6.8 leaves that button empty and the preview's
                // controller on the document.
                PrintDocument document = Ui.Get<PrintDocument>(main.S, "printDocument1");
                document.PrintController = new StandardPrintController();
                document.Print();
                for (int wait = 0; wait < 100 && (!Directory.Exists(pdfs) || Directory.GetFiles(pdfs).Length == printed); wait++)
                    Thread.Sleep(100);
                Assert.True(Directory.GetFiles(pdfs).Length > printed);
            });
        }
    }
}
