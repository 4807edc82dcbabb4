/*
 * Find-and-replace dialog over the lines of a caller's list box. In replace mode (0), OK validates
 * the pattern and publishes it, the replacement and the regex flag through public fields for the
 * caller to apply. In any other mode, each find-next press scans the list box itself, then selects
 * and scrolls to the next match, remembering where it stopped.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form4 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Last searched text; if it differs from the box, the next search restarts at the range
        /// start.
        /// </summary>
        public string kensaku = "";
        public bool seiki = false;
        public bool search_flag = false;
        /// <summary>
        /// Index of the last hit; the next search begins one line after it.
        /// </summary>
        public int search_line = 0;
        public string tikanmae = "";
        public string tikango = "";
        public int cate_no = 0;
        public int subcate_no = 0;
        /// <summary>
        /// Inclusive search range, used only when subcate_no is positive.
        /// </summary>
        public int sub_start = 0;
        public int sub_end = 0;
        ListBox listBox1;

        public Form4()
        {
            InitializeComponent();
        }

        /// <param name="mode">0:置換 1:検索</param>
        public Form4(ref List<string> cate_main, int cate_no, int subcate_no, ref string[] subtitle_split,
                     ref ListBox listBox1, ref ListBox listBox2, ref SplitContainer splitContainer1, ref int sub_size,
                     ref ToolStripComboBox toolStripComboBox1, int mode, bool zenmen, ref int sub_start, ref int sub_end)
        {
            InitializeComponent();
            this.cate_no = cate_no;
            this.subcate_no = subcate_no;
            this.listBox1 = listBox1;
            this.sub_start = sub_start;
            this.sub_end = sub_end;
            this.TopMost = zenmen;
            // Any nonzero mode gives search, which makes find-next the accept button.
            if (mode == 0)
            {
                this.Text = "置換";
                button3.Visible = false;
            }
            else
            {
                this.Text = "検索";
                label2.Visible = false;
                textBox2.Visible = false;
                button1.Visible = false;
                button2.Text = "閉じる";
                this.AcceptButton = button3;
            }
        }

        /// <summary>
        /// Shared guard: rejects empty search text and, with regex on, any pattern the Regex
        /// constructor rejects.
        /// </summary>
        private bool seiki_check()
        {
            if (textBox1.Text == string.Empty)
            {
                MessageBox.Show("検索する文字列を入力してください。");
                return false;
            }
            if (checkBox1.Checked)
            {
                try
                {
                    new Regex(textBox1.Text);
                }
                catch (ArgumentException)
                {
                    MessageBox.Show("正規表現が正しくありません。");
                    return false;
                }
            }
            return true;
        }

        //置換
        private void button1_Click(object sender, EventArgs e)
        {
            if (!seiki_check()) return;
            tikanmae = textBox1.Text;
            tikango = textBox2.Text;
            seiki = checkBox1.Checked;
            this.DialogResult = DialogResult.OK;
        }

        //次を検索
        private void button3_Click(object sender, EventArgs e)
        {
            if (!seiki_check()) return;
            int start = 0;
            // With subcate_no above zero, the range narrows to sub_start and sub_end, with end
            // capped at the last item.
            int end = listBox1.Items.Count - 1;
            if (subcate_no > 0)
            {
                start = sub_start;
                if (sub_end < end) end = sub_end;
            }
            int line = search_line + 1;
            if (textBox1.Text != kensaku || checkBox1.Checked != seiki) line = start;
            kensaku = textBox1.Text;
            seiki = checkBox1.Checked;
            // One pass visits every line once. For example, with start 0, end 9 and search_line 7,
            // it checks 8, 9, then wraps to 0 through 7.
            for (int i = 0; i <= end - start; i++, line++)
            {
                // Also pulls a stale index outside the range back to start.
                if (line > end || line < start) line = start;
                string moji = listBox1.Items[line].ToString();
                if (seiki ? Regex.IsMatch(moji, kensaku) : moji.Contains(kensaku))
                {
                    search_line = line;
                    search_flag = true;
                    listBox1.ClearSelected();
                    listBox1.SetSelected(line, true);
                    listBox1.TopIndex = line;
                    listBox1.Refresh();
                    return;
                }
            }
            listBox1.Refresh();
            MessageBox.Show("「" + kensaku + "」が見つかりませんでした。");
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Form4_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing kensaku makes the next search restart from the range start.
            kensaku = "";
            listBox1.Refresh();
        }
    }
}
