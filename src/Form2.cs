using System;
using System.Windows.Forms;

namespace LPDDR
{
    // The splash screen. Form1's constructor runs it on its own thread and ends that thread.
    public partial class Form2 : Form
    {
        public Form2()
        {
            InitializeComponent();
        }
    }
}
