using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using XnaFan.ImageComparison;

namespace test
{
    public partial class Form1 : Form
    {
        private static int[] pics = GlobalVar.globalPics;
        private int startRegion = 100;
        private int stopRegion = 828;
        private int MAX_TRIALS = GlobalVar.MAX_TRIALS;
        private int participant = GlobalVar.globalParticipant;
        private int currentFile = GlobalVar.globalCurrentFile; //most recent file participant was in
        private int trial = GlobalVar.globalTrial;
        private string myDirectory = GlobalVar.myDirectory;

        
        LinkedList<int> pix = new LinkedList<int>(pics);
        bool invalidTrial = false;
        float accuracy = 0;
        string canvasBackground; //image shown, which the trace is scored against
        Stopwatch stopwatch = new Stopwatch();

        bool canPaint = false;
        bool timerStarted = false;
        float trialTime = 0;
        int? prevX1 = null;
        int? prevY1 = null;

        Bitmap bmap1;
        Pen pen;
        Graphics g;

        public Form1()
        {
            InitializeComponent();
            canvasBackground = pictureBox1_CanvasBackground();

            // Create a Bitmap to draw into
            bmap1 = new Bitmap(pictureBox1.Width, pictureBox1.Height);
        }

        private void Form1_Load(object sender, EventArgs e)
        {

            using (Graphics graphics = Graphics.FromImage(bmap1))
            {
                // Draw the start and stop lines:
                pen = new Pen(Color.Blue, 4);
                graphics.DrawLine(pen, new Point(startRegion, 0), new Point(startRegion, bmap1.Height));
                graphics.DrawLine(pen, new Point(stopRegion, 0), new Point(stopRegion, bmap1.Height));
            }

        }

        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            canPaint = true;
            if (e.X >= startRegion)
            {
                invalidTrial = true;
            }

        }


        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            
            canPaint = false;
            if (e.X <= stopRegion)
            {
                invalidTrial = true;
            }

            prevX1 = null;
            prevY1 = null;

            if (invalidTrial == false)
            {
                updateParticipantInfo();
                trial++;
                GlobalVar.globalTrial = trial;
            }
            else
            {
                MessageBox.Show("I am sorry, that trial was invalid because you clicked out of bounds. Please try again.", "Invalid Trial");
            }

            if (trial == MAX_TRIALS + 1)
            {
                Finish form = new Finish();
                this.Hide();
                form.Show();
            }
            else
            {
                TrialOver form = new TrialOver();
                this.Hide();
                form.Show();
            }

        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (canPaint == true)
            {
                using (Graphics graphics = Graphics.FromImage(bmap1))
                {
                    pen = new Pen(Color.Black, 4);
                    graphics.DrawLine(pen, new Point(prevX1 ?? e.X, prevY1 ?? e.Y), new Point(e.X, e.Y));
                }

                prevX1 = e.X;
                prevY1 = e.Y;

                calcTime();
                pictureBox1.Invalidate();
            }

        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(bmap1, Point.Empty);
        }

        private string pictureBox1_CanvasBackground()
        {

            string[] pathNames = { myDirectory + "straightLine.bmp",
                myDirectory + "curvedLine.bmp", myDirectory + "jaggyLine.bmp" };

            Random rnd = new Random();

            pix.Remove(1);
            Console.WriteLine(pix.ElementAt(1));
            int randomIndex = rnd.Next(pathNames.Length);

            if (File.Exists(pathNames[randomIndex])) {
                pictureBox1.BackgroundImage = Image.FromFile(pathNames[randomIndex]);
                pictureBox1.BackgroundImageLayout = ImageLayout.Center;
            }

            return pathNames[randomIndex];
            
        }

        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            Cursor.Clip = pictureBox1.RectangleToScreen(pictureBox1.ClientRectangle);
        }

        private void calcTime()
        {
            //Runs while the cursor is between the start and stop lines
            if (prevX1 >= startRegion && prevX1 <= stopRegion) 
            {
                if (timerStarted == false)
                {
                    stopwatch.Start();
                    timerStarted = true;
                }

            }
            else 
            {
                if (timerStarted == true)
                {
                    stopwatch.Stop();
                    timerStarted = false;
                    trialTime = stopwatch.ElapsedMilliseconds;
                }
            }
        }

        private void updateParticipantInfo()
        {
            if (File.Exists(myDirectory + "Participant_" + participant + ".txt")) //True only if they've already finished a trial
            {
                if(participant == currentFile)
                {
                    saveBitmap();
                    logTrialData();
                }
                else
                {
                    participant++;
                    GlobalVar.globalParticipant = participant;
                    updateParticipantInfo();
                }
            }
            else
            {
                createFile();
            }


        }

        private void createFile()
        {
            string fileName = myDirectory + "Participant_" + participant + ".txt";

            saveBitmap();

            // Create new file
            using (StreamWriter sw = File.CreateText(fileName))
            {
                sw.WriteLine(participant + "," + trial + "," + accuracy + "," + trialTime);

            }

            currentFile = participant;
            GlobalVar.globalCurrentFile = participant;
        }

        private void logTrialData()
        {
            string fileName = myDirectory + "Participant_" + participant + ".txt";
            using (StreamWriter sw = File.AppendText(fileName))
            {
                sw.WriteLine(participant + "," + trial + "," + accuracy + "," + trialTime);
            }

        }

        private void saveBitmap()
        {

            string path1 = myDirectory + "Participant_" + participant + "." + trial + ".bmp";

            Bitmap bmap2 = new Bitmap(bmap1.Width, bmap1.Height); //the picture box paints bmap1, so it can't be drawn into
            pictureBox1.DrawToBitmap(bmap2, new Rectangle(0, 0, bmap1.Width, bmap1.Height));
            bmap2.Save(path1);

            imageComparison(canvasBackground, path1, 3);
        }

        private void imageComparison(string image1Path, string image2Path, byte threshold)
        {
            accuracy = ImageTool.GetPercentageDifference(image1Path, image2Path, threshold);
            accuracy = (float)Math.Round(accuracy, 3);
        }

    }
}
