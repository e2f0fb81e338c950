/*
 * Between-trial window whose button hides it and shows a new Form1, so the hidden window stays in
 * the open forms.
 */
using System;
using System.Windows.Forms;

namespace test
{
    public partial class TrialOver : Form
    {
        public TrialOver()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Form1 form = new Form1();
            this.Hide();
            form.Show();
        }
    }
}
