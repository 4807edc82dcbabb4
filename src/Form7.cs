/*
 * A small dialog that shows the key it is given in textBox1 and, when OK is pressed, copies the
 * edited text back into the public key field before closing with OK; Cancel leaves the field as
 * passed in.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form7 : System.Windows.Forms.Form
    {
        public string key = "";

        public Form7(string key)
        {
            InitializeComponent();
            this.key = key;
            textBox1.Text = key;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            key = textBox1.Text;
            this.DialogResult = DialogResult.OK;
        }
    }
}
