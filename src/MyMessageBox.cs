using System;
using System.Windows.Forms;

namespace LPDDR
{
    // A modal message box whose label sizes to the text that the caller pads.
    public partial class MyMessageBox : Form
    {
        public MyMessageBox()
        {
            InitializeComponent();
        }

        public static void ShowBox(string text, string caption)
        {
            using (MyMessageBox box = new MyMessageBox())
            {
                box.Text = caption;
                box.label1.Text = text;
                box.ShowDialog();
            }
        }
    }
}
