/*
 * Starts the application through its own Main method and checks the main window's pictures and
 * icon, then checks that clicking the homepage link runs xdg-open with the link's URL. Parallel
 * test runs are switched off for the whole assembly, because these tests share
 * Application.OpenForms, the message loop and the process PATH.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace J2M.Tests
{
    public class StartTests
    {
        [Fact]
        public void Main_shows_the_main_window_with_its_pictures_and_icon()
        {
            frmMain shown = null;
            bool visible = false;
            var images = new Image[3];
            // The timer fires inside the message loop that Main runs, and stops itself first so
            // that it acts only once.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                // Single fails if Main showed no main form or more than one.
                shown = Application.OpenForms.OfType<frmMain>().Single();
                visible = shown.Visible;
                string[] names = { "picTitle", "picIcon", "pictureBox1" };
                for (int i = 0; i < names.Length; i++)
                {
                    images[i] = MainWindow.Field<PictureBox>(shown, names[i]).Image;
                }
                // The test relies on closing the form to end Main, so that the Invoke call below
                // returns.
                shown.Close();
            };
            timer.Start();

            // Main is found by reflection as a non-public static method and invoked without
            // arguments.
            typeof(frmMain).Assembly.GetType("J2M.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

            timer.Dispose();
            Assert.True(visible);
            // The expected sizes follow the order of the names array: title, icon, then
            // pictureBox1.
            Assert.Equal(new[] { new Size(150, 100), new Size(32, 32), new Size(175, 23) }, images.Select(image => image.Size));
            Assert.Equal(32, shown.Icon.Width);
        }

        [Fact]
        public void Homepage_link_hands_its_url_to_xdg_open()
        {
            using (var window = new MainWindow())
            {
                string opener = window.File("xdg-open", "#!/bin/sh\nprintf '%s' \"$1\" > \"$0.tmp\" && mv \"$0.tmp\" \"$0.url\"\n");
                Process.Start("chmod", "+x " + opener).WaitForExit();
                string path = Environment.GetEnvironmentVariable("PATH");
                // The test folder goes first in PATH, with a Unix colon separator, so this script
                // is found before any real xdg-open.
                Environment.SetEnvironmentVariable("PATH", window.Folder + ":" + path);
                try
                {
                    var link = window.Get<LinkLabel>("lnkHP");
                    MainWindow.Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
                    // Polls for up to 100 × 50 ms, about five seconds, because the opener runs as
                    // a separate process.
                    for (int i = 0; i < 100 && !File.Exists(opener + ".url"); i++)
                    {
                        Thread.Sleep(50);
                    }
                }
                finally
                {
                    // PATH is restored even if raising the click throws.
                    Environment.SetEnvironmentVariable("PATH", path);
                }

                Assert.Equal("http://product.xyz.example/blogmove/", File.ReadAllText(opener + ".url"));
            }
        }
    }
}
