using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Cal9.Tests
{
    public class StyleMenuTests
    {
        static string InFolder(params string[] parts) { return Path.Combine(new[] { Ui.Folder }.Concat(parts).ToArray()); }

        static byte[] Red()
        {
            using (Bitmap picture = new Bitmap(35, 28))
            using (Graphics g = Graphics.FromImage(picture))
            using (MemoryStream jpeg = new MemoryStream())
            {
                g.Clear(Color.Red);
                picture.Save(jpeg, ImageFormat.Jpeg);
                return jpeg.ToArray();
            }
        }

        // skin/second.zip: the standard skin's files under second/, with a red B0 and minus and other colours.
        static byte[] MakeSecondSkin()
        {
            byte[] red = Red();
            using (ZipArchive standard = ZipFile.OpenRead(InFolder("skin", "standard.zip")))
            using (ZipArchive second = ZipFile.Open(InFolder("skin", "second.zip"), ZipArchiveMode.Create))
                foreach (ZipArchiveEntry entry in standard.Entries.Where(e => e.Name != ""))
                    using (Stream from = entry.Open())
                    using (Stream to = second.CreateEntry("second" + entry.FullName.Substring("standard".Length)).Open())
                    {
                        if (entry.Name == "B0_p.jpg" || entry.Name == "Bminus_p.jpg")
                            to.Write(red, 0, red.Length);
                        else if (entry.Name == "skinpanel.xml")
                            using (StreamWriter xml = new StreamWriter(to))
                                xml.Write(new StreamReader(from).ReadToEnd().Replace("\"standard\"", "\"second\"").Replace("\"BackColorR\" value=\"0\"", "\"BackColorR\" value=\"200\""));
                        else
                            from.CopyTo(to);
                    }
            return red;
        }

        static void Choose(string handler, string item)
        {
            Ui.Call(main.S, handler, new MenuItem(item), EventArgs.Empty);
        }

        [Fact]
        public void Skin_choice_loads_its_pictures_and_colours_and_is_kept_for_the_next_start()
        {
            Ui.Run(() =>
            {
                Ui.Start();
                byte[] red = MakeSecondSkin();
                Choose("mnuSkinLoad_Click", "second");
                Assert.Equal(red, new BinaryReader(main.S.B0_p).ReadBytes(red.Length + 1));
                Assert.Equal(red, main.S.Bminus_p.ToArray());
                Assert.NotEqual(red, main.S.Bmminus_p.ToArray());
                Assert.Equal(200, main.displayer._BackColorR);
                Assert.Contains("\"skin_pick\" value=\"second\"", File.ReadAllText(InFolder("skinpanel.xml")));
                Choose("mnuSkinLoad_Click", "standard");
                Assert.NotEqual(red, main.S.B0_p.ToArray());
                Assert.Equal(0, main.displayer._BackColorR);
                Assert.Contains("\"skin_pick\" value=\"standard\"", File.ReadAllText(InFolder("skinpanel.xml")));
            });
        }

        [Fact]
        public void Sound_choice_unzips_the_key_sound_and_Off_leaves_the_keys_silent()
        {
            Ui.Run(() =>
            {
                Calculator.Fresh();
                Choose("mnuSoundLoad_Click", "standard");
                Assert.True(File.Exists(main.sound.memsound));
                Assert.EndsWith("standard.wav", main.sound.memsound);
                Ui.Call(main.S, "mnuSoundOff_Click", null, EventArgs.Empty);
                Assert.False(File.Exists(main.sound.memsound));
                Calculator.Mouse("B4", "B2");
                Assert.Equal("42", Calculator.Display());
                Choose("mnuSoundLoad_Click", "duck");
                Assert.True(File.Exists(main.sound.memsound));
            });
        }

        static Menu.MenuItemCollection StyleMenu(int index)
        {
            return Ui.Get<ContextMenu>(main.S, "context_mnu_style").MenuItems[index].MenuItems;
        }

        [Fact]
        public void Load_New_copies_a_skin_or_a_sound_zip_into_its_folder_and_the_Style_menu_lists_it()
        {
            Ui.Run(() =>
            {
                Ui.Start();
                string picked = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(picked);
                File.Copy(InFolder("skin", "standard.zip"), Path.Combine(picked, "blue.zip"));
                File.Copy(InFolder("sound", "standard.zip"), Path.Combine(picked, "chirp.zip"));
                // the third: a skin already in skin/, which stays as it is
                foreach (string[] load in new[] { new[] { "mnu_skin_loadnew_Click", "blue.zip" }, new[] { "mnuSoundLoadNew_Click", "chirp.zip" }, new[] { "mnu_skin_loadnew_Click", InFolder("skin", "standard.zip") } })
                {
                    Ui.When<FormLoadFile>(form =>
                    {
                        Ui.Get<TextBox>(form, "txt_file").Text = Path.Combine(picked, load[1]);
                        Ui.Click(form, "but_ok");
                    });
                    Ui.Call(main.S, load[0], null, EventArgs.Empty);
                }
                Assert.True(File.Exists(InFolder("skin", "blue.zip")));
                Assert.True(File.Exists(InFolder("sound", "chirp.zip")));
                Assert.Equal(File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "skin", "standard.zip")), File.ReadAllBytes(InFolder("skin", "standard.zip")));
                Assert.Contains("blue", StyleMenu(0).Cast<MenuItem>().Select(item => item.Text));
                Assert.Contains("chirp", StyleMenu(4).Cast<MenuItem>().Select(item => item.Text));
            });
        }

        [Fact]
        public void Load_New_with_no_file_chosen_says_so_and_Cancel_changes_nothing()
        {
            Ui.Run(() =>
            {
                Ui.Start();
                string message = null;
                string[] skins = Directory.GetFiles(InFolder("skin"));
                Ui.When<FormLoadFile>(form =>
                {
                    Ui.WhenMessage(text => message = text);
                    Ui.Click(form, "but_ok");
                    Ui.Click(form, "but_cancel");
                });
                Ui.Call(main.S, "mnu_skin_loadnew_Click", null, EventArgs.Empty);
                Assert.Contains("choose", message);
                Assert.Equal(skins, Directory.GetFiles(InFolder("skin")));
            });
        }
    }
}
