/*
 * Sets the about dialog's caption and two labels from the application's product name and version
 * when it is constructed.
 */
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class AboutBox1 : System.Windows.Forms.Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            this.Text = "バージョン情報 " + Application.ProductName;
            label1.Text = Application.ProductName;
            label2.Text = "バージョン " + Application.ProductVersion;
        }
    }
}
