/*
 * Tests the tracing form by calling its private mouse handlers through reflection, each test in a
 * fresh temporary folder holding copies of the three images. Static GlobalVar fields are reset per
 * test to participant 1, file 0 and trial 1. Trace turns a list of points into a press, moves and
 * a release. Tests then check the participant text and bitmap files written to the folder and
 * which follow-up window is visible. Dispose closes every open form and deletes the folder.
 */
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
        private static readonly string[] Images = { "straightLine.bmp", "curvedLine.bmp", "jaggyLine.bmp" };
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own random folder; the
        /// trailing separator lets file names be appended by plain concatenation.
        /// </summary>
        private readonly string directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;

        public TrialTests()
        {
            Directory.CreateDirectory(directory);
            foreach (string image in Images)
            {
                File.Copy(Original(image), directory + image);
            }
            // GlobalVar is static and forms change it, so it must be reset before every test.
            GlobalVar.myDirectory = directory;
            GlobalVar.globalParticipant = 1;
            GlobalVar.globalCurrentFile = 0;
            GlobalVar.globalTrial = 1;
        }

        public void Dispose()
        {
            // The list is copied first so that disposing forms does not change the collection
            // being enumerated.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            Directory.Delete(directory, true);
        }

        private static string Original(string image)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, image);
        }

        private static void Mouse(Form1 form, string handler, Point point)
        {
            // The handlers are private, so they are called by reflection with a null sender and a
            // left click at the point with no wheel delta.
            typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0) });
        }

        // Shows the form and traces through the points: pressed at the first, released at the last.
        private static void Trace(Form1 form, params Point[] points)
        {
            form.Show();
            Mouse(form, "pictureBox1_MouseDown", points[0]);
            // The first and last points also get a move, so the stroke covers every point between
            // press and release.
            foreach (Point point in points)
            {
                Mouse(form, "pictureBox1_MouseMove", point);
            }
            Mouse(form, "pictureBox1_MouseUp", points.Last());
        }

        /// <summary>
        /// These points run from x 50 to 900, across the start line at x 100 and the stop line at x
        /// 828 that the first test checks.
        /// </summary>
        private static readonly Point[] Across = { new Point(50, 289), new Point(464, 289), new Point(900, 289) };

        private static readonly Point[] Far = { new Point(50, 520), new Point(900, 520) };

        private static T Shown<T>() where T : Form
        {
            // A hidden TrialOver or earlier Form1 may still be open, so only the visible one
            // counts; Single throws if none or several are visible.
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
            Trace(new Form1(), Across);
            Assert.True(File.Exists(directory + "Participant_1.txt"));
            Assert.True(File.Exists(directory + "Participant_1.1.bmp"));
            Shown<TrialOver>().Controls.OfType<Button>().Single().PerformClick();
            // The new Form1 shown by the Next Trial button is expected to hold trial 2 in its
            // private field.
            Assert.Equal(2, typeof(Form1).GetField("trial", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Shown<Form1>()));
        }

        [Fact]
        public void LastTrialShowsFinish()
        {
            GlobalVar.globalTrial = GlobalVar.MAX_TRIALS;
            Trace(new Form1(), Across);
            // Shown throws unless exactly one Finish window is visible, so this line is the
            // assertion.
            Shown<Finish>();
        }
        [Fact]
        public void LaterTrialsOfARunAppendToTheParticipantsFile()
        {
            Trace(new Form1(), Across);
            Trace(new Form1(), Across);
            // The first four characters of each line hold participant and trial.
            Assert.Equal(new[] { "1,1,", "1,2," }, File.ReadLines(directory + "Participant_1.txt").Select(line => line.Substring(0, 4)));
            Assert.True(File.Exists(directory + "Participant_1.2.bmp"));
        }

        [Fact]
        public void NewRunMovesOnToTheFirstParticipantWithoutAFile()
        {
            File.WriteAllText(directory + "Participant_1.txt", "1,1,0,0");
            File.WriteAllText(directory + "Participant_2.txt", "2,1,0,0");
            Trace(new Form1(), Across);
            Assert.Equal("1,1,0,0", File.ReadAllText(directory + "Participant_1.txt"));
            // Participants 1 and 2 already have files, so the run is expected to use participant 3
            // and leave file 1 untouched.
            Assert.StartsWith("3,1,", File.ReadAllText(directory + "Participant_3.txt"));
        }

        [Fact]
        public void InvalidTrialWritesNothingAndRepeatsTheTrial()
        {
            // A Windows Forms timer ticks on this thread, so it can close a window titled Invalid
            // Trial only while a message loop runs, such as a modal dialog's.
            Timer closer = new Timer { Interval = 100 };
            closer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Text == "Invalid Trial")?.Close();
            closer.Start();
            // Pressed at x 150, right of the start line at 100, then released at x 700, left of
            // the stop line at 828.
            Trace(new Form1(), new Point(150, 289), new Point(900, 289));
            Trace(new Form1(), new Point(50, 289), new Point(700, 289));
            closer.Stop();
            Assert.Empty(Directory.GetFiles(directory, "Participant_*"));
            Assert.Equal(1, GlobalVar.globalTrial);
        }

        [Fact]
        public void TraceAlongTheShownLineScoresCloserThanOneFarFromIt()
        {
            foreach (string image in Images)
            {
                Assert.True(Score(image, true) < Score(image, false), image);
            }
        }

        // Shows the image, then leaves it only under the name shown, so that the score can be taken against no other.
        private float Score(string image, bool alongTheLine)
        {
            foreach (string name in Images)
            {
                File.Copy(Original(image), directory + name, true);
            }
            Form1 form = new Form1();
            form.Show();
            string shown = (string)typeof(Form1).GetField("canvasBackground", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            foreach (string name in Images.Where(name => directory + name != shown))
            {
                File.Delete(directory + name);
            }
            Trace(form, alongTheLine ? LinePoints(image, form) : Far);
            // The third field of the last log line is the score, and a lower score means a closer
            // trace.
            return float.Parse(File.ReadLines(directory + "Participant_1.txt").Last().Split(',')[2]);
        }

        // The image's line where the picture box shows it (centred), led in from left of the start line and out right of the stop line.
        private static Point[] LinePoints(string image, Form1 form)
        {
            PictureBox pictureBox = form.Controls.OfType<PictureBox>().Single();
            // The image is taken as 928 by 578; its centring offset is half the spare width and
            // height.
            Size offset = new Size((pictureBox.Width - 928) / 2, (pictureBox.Height - 578) / 2);
            using (Bitmap line = new Bitmap(Original(image)))
            {
                // Columns 100, 104, up to 824 are sampled; each point sits at the mean row of the
                // pixels whose red is 0, and Average throws if a column has none.
                Point[] points = Enumerable.Range(25, 182).Select(column => column * 4).Select(x => new Point(x,
                    (int)Enumerable.Range(0, 578).Where(y => line.GetPixel(x, y).R == 0).Average()) + offset).ToArray();
                // Lead-in at x 50 and lead-out at x 900 at the end heights, matching the ends of
                // Across.
                return points.Concat(new[] { new Point(900, points.Last().Y) }).Prepend(new Point(50, points[0].Y)).ToArray();
            }
        }
    }
}
