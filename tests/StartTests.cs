using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Cal9.Forms;
using Xunit;

namespace Cal9.Tests
{
    public class StartTests
    {
        [Fact]
        public void Main_shows_the_welcome_then_the_skinned_calculator_with_0_and_a_quote_until_File_Exit()
        {
            Ui.Run(() =>
            {
                string days = null, shown = null, quote = null;
                bool skin = false;
                File.Delete(Ui.Evaluation);
                Ui.When<FormWelcome>(welcome =>
                {
                    days = Ui.Get<Label>(welcome, "lbl_dayleft").Text;
                    Ui.Click(welcome, "but_next");
                });
                Ui.When<FormMainSmall>(calculator =>
                {
                    shown = Calculator.Display();
                    quote = Ui.Get<Label>(calculator, "quote_l1").Text + "|" + Ui.Get<Label>(calculator, "quote_l2").Text;
                    skin = Ui.Get<PureComponents.NicePanel.NicePanel>(calculator, "display_m").ContainerImage.Image != null;
                    Ui.Call(calculator, "mnuExit_Click", null, EventArgs.Empty);
                });
                Ui.Main();
                Assert.Equal("30", days);
                Assert.Equal("0", shown);
                Assert.True(skin);
                Assert.True(main.S.Bequal_p.Length > 0 && main.S.Badda_n.Length > 0);
                Assert.False(main.S.Visible);
                Assert.Contains(quote, XDocument.Load(Path.Combine(Ui.Folder, "quote.xml")).Root.Elements()
                    .Select(q => (string)q.Attribute("line1") + "|" + (string)q.Attribute("line2")));
            });
        }
    }
}
