using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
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
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                shown = Application.OpenForms.OfType<frmMain>().Single();
                visible = shown.Visible;
                string[] names = { "picTitle", "picIcon", "pictureBox1" };
                for (int i = 0; i < names.Length; i++)
                {
                    images[i] = ((PictureBox)typeof(frmMain).GetField(names[i], BindingFlags.NonPublic | BindingFlags.Instance).GetValue(shown)).Image;
                }
                shown.Close();
            };
            timer.Start();

            typeof(frmMain).Assembly.GetType("J2M.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

            timer.Dispose();
            Assert.True(visible);
            Assert.Equal(new[] { new Size(150, 100), new Size(32, 32), new Size(175, 23) }, images.Select(image => image.Size));
            Assert.Equal(32, shown.Icon.Width);
        }
    }
}
