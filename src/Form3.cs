/*
 * Small prompt dialog whose mode, fixed at construction, picks the caption, the prompt and whether
 * the text box is shown. On OK the entered text is exposed through txt for the caller to read once
 * the dialog has closed with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form3 : System.Windows.Forms.Form
    {
        public string txt = "";
        int mode = 0;

        /// <param name="mode">0:新規カテゴリ名 1:カテゴリ名の変更 2:登録か名称変更か 3:ライセンスキー</param>
        public Form3(int mode, bool zenmen, string text)
        {
            InitializeComponent();
            this.mode = mode;
            this.TopMost = zenmen;
            textBox1.Text = text;
            // Modes 0 and 1 differ only in caption; any value other than 0, 1 or 2 falls to the
            // default branch.
            switch (mode)
            {
                case 0:
                    this.Text = "カテゴリの新規登録";
                    label1.Text = "新しいカテゴリ名を入力してください。";
                    break;
                case 1:
                    this.Text = "カテゴリ名の変更";
                    label1.Text = "新しいカテゴリ名を入力してください。";
                    break;
                case 2:
                    this.Text = "カテゴリ";
                    label1.Text = "「" + text + "」を新規カテゴリに登録しますか？\r\n" +
                                  "キャンセルで今のカテゴリ名を変更します。";
                    // Mode 2 is a yes/no question, so the box is hidden and the choice is OK
                    // versus Cancel; txt still receives the prefilled text.
                    textBox1.Visible = false;
                    break;
                default:
                    this.Text = "ライセンス";
                    label1.Text = "カテゴリは4つまでです。\r\nライセンスキーを入力してください。";
                    break;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Empty input is refused only when mode is below 2, and the dialog then stays open;
            // other modes accept empty text.
            if (mode < 2 && textBox1.Text == string.Empty)
            {
                MessageBox.Show("カテゴリ名を入力してください。");
                return;
            }
            txt = textBox1.Text;
            this.DialogResult = DialogResult.OK;
        }
    }
}
