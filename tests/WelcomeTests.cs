/*
 * Each test runs the program's Main inside Ui.Run with steps for the welcome window, and a handler
 * that exits the calculator should it open. It then checks what the window showed, what it wrote
 * to disk and whether the calculator appeared.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Cal9.Forms;
using Xunit;

namespace Cal9.Tests
{
    public class WelcomeTests
    {
        // Runs Main with the welcome window answered by the steps; true when the calculator opened.
        static bool Start(Action<FormWelcome> steps)
        {
            bool opened = false;
            // Registered before Main, so its timer is ready when the program's message loop
            // starts.
            Ui.When(steps);
            // The using disposes this timer when the calculator never opened, so it cannot fire
            // during a later test's Main.
            using (Timer calculator = Ui.When<FormMainSmall>(c => { opened = true; Ui.Call(c, "mnuExit_Click", null, EventArgs.Empty); }))
                Ui.Main();
            return opened;
        }

        [Fact]
        public void Cancel_ends_9Cal()
        {
            Ui.Run(() =>
            {
                bool exit = false;
                FormWelcome shown = null;
                // Exit is read after the Cancel click, so it reflects what Cancel set.
                Assert.False(Start(welcome => { shown = welcome; Ui.Click(welcome, "bu_cancel"); exit = welcome.Exit; }));
                Assert.True(exit);
                // Left undisposed, Mono finalizes its controls after the X11 driver has gone and 9Cal ends with 255.
                Assert.True(shown.IsDisposed);
            });
        }

        [Fact]
        public void On_day_31_of_the_trial_it_has_expired_and_the_calculator_does_not_open()
        {
            Ui.Run(() =>
            {
                // Both lines hold the date 30 days back, which the test expects to show as 0 days
                // left with the expired title visible.
                string day = DateTime.Today.AddDays(-30).ToString("yyyy-MM-dd");
                Directory.CreateDirectory(Path.GetDirectoryName(Ui.Evaluation));
                File.WriteAllLines(Ui.Evaluation, new[] { day, day });
                string days = null;
                bool expired = false, exit = false;
                // The finally removes the file even when Start throws, so later tests begin a
                // fresh trial.
                try
                {
                    Assert.False(Start(welcome =>
                    {
                        days = Ui.Get<Label>(welcome, "lbl_dayleft").Text;
                        expired = Ui.Get<Label>(welcome, "lbl_title2").Visible;
                        Ui.Click(welcome, "but_next");
                        // Exit is read between Next and Cancel, so it records the state Next left
                        // behind.
                        exit = welcome.Exit;
                        Ui.Click(welcome, "bu_cancel");
                    }));
                }
                finally
                {
                    File.Delete(Ui.Evaluation);
                }
                Assert.Equal("0", days);
                Assert.True(expired);
                Assert.True(exit);
            });
        }

        [Fact]
        public void A_software_key_is_written_to_MyApp_lic_and_refused()
        {
            Ui.Run(() =>
            {
                string message = null;
                // Any evaluation file left over would change which steps the welcome window takes.
                File.Delete(Ui.Evaluation);
                Assert.False(Start(welcome =>
                {
                    Ui.Get<RadioButton>(welcome, "rdb_chk3").PerformClick();
                    Ui.Get<TextBox>(welcome, "txt_key").Text = "9CAL-1234-5678";
                    // Registered before Next, because the box it waits for is opened by that
                    // click.
                    Ui.WhenMessage(text => message = text);
                    Ui.Click(welcome, "but_next");
                }));
                // MyApp.lic is looked up in Ui.Folder, the current directory the program runs in.
                Assert.Equal("9CAL-1234-5678", File.ReadAllText(Path.Combine(Ui.Folder, "MyApp.lic")));
                Assert.Equal("Not correct license!", message);
            });
        }
    }
}
