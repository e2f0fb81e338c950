/*
 * Completion window; closing it calls Application.Exit, which closes every open form.
 */
using System.Windows.Forms;

namespace test
{
    public partial class Finish : Form
    {
        public Finish()
        {
            InitializeComponent();
        }

        private void Finish_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }
    }
}
