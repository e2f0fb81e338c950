using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace test.Tests
{
    // Drives Form1 through its mouse handlers, in a temporary folder with copies of the three images.
    public class TrialTests : IDisposable
    {
        private readonly string directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;

        public TrialTests()
        {
            Directory.CreateDirectory(directory);
            foreach (string image in new[] { "straightLine.bmp", "curvedLine.bmp", "jaggyLine.bmp" })
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, image), directory + image);
            }
            GlobalVar.myDirectory = directory;
            GlobalVar.globalParticipant = 1;
            GlobalVar.globalCurrentFile = 0;
            GlobalVar.globalTrial = 1;
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            Directory.Delete(directory, true);
        }

        private static void Mouse(Form1 form, string handler, Point point)
        {
            typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0) });
        }

        // Shows a Form1 and traces through the points: pressed at the first, released at the last.
        private static Form1 Trace(params Point[] points)
        {
            Form1 form = new Form1();
            form.Show();
            Mouse(form, "pictureBox1_MouseDown", points[0]);
            foreach (Point point in points)
            {
                Mouse(form, "pictureBox1_MouseMove", point);
            }
            Mouse(form, "pictureBox1_MouseUp", points.Last());
            return form;
        }

        private static readonly Point[] Across = { new Point(50, 289), new Point(464, 289), new Point(900, 289) };

        private static T Shown<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Single(form => form.Visible);
        }

        [Fact]
        public void StartShowsAnImageAndTheStartAndStopLines()
        {
            Form1 form = new Form1();
            form.Show();
            PictureBox pictureBox = form.Controls.OfType<PictureBox>().Single();
            Assert.NotNull(pictureBox.BackgroundImage);
            using (Bitmap shown = new Bitmap(pictureBox.Width, pictureBox.Height))
            {
                pictureBox.DrawToBitmap(shown, new Rectangle(Point.Empty, shown.Size));
                Assert.Equal(Color.Blue.ToArgb(), shown.GetPixel(100, 10).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), shown.GetPixel(828, 10).ToArgb());
            }
        }

        [Fact]
        public void ValidTrialIsSavedAndLoggedAndTrialOverStartsTheNext()
        {
            Trace(Across);
            Assert.True(File.Exists(directory + "Participant_1.txt"));
            Assert.True(File.Exists(directory + "Participant_1.1.bmp"));
            Shown<TrialOver>().Controls.OfType<Button>().Single().PerformClick();
            Assert.Equal(2, typeof(Form1).GetField("trial", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Shown<Form1>()));
        }

        [Fact]
        public void LastTrialShowsFinish()
        {
            GlobalVar.globalTrial = GlobalVar.MAX_TRIALS;
            Trace(Across);
            Shown<Finish>();
        }
    }
}
