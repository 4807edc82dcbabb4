/*
 * Modal text editor: the constructor copies the given string into str and the text box, and OK
 * copies the edited text back into str and closes with OK, while Cancel leaves str as passed.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form2 : System.Windows.Forms.Form
    {
        public string str = "";

        public Form2(ref string str, bool zenmen)
        {
            InitializeComponent();
            this.str = str;
            textBox1.Text = str;
            this.TopMost = zenmen;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            str = textBox1.Text;
            this.DialogResult = DialogResult.OK;
        }
    }
}
