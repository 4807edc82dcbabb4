/*
 * Shows a settings dialog that loads the values passed to the constructor into its controls,
 * previews the replace list live, and on OK copies the controls back into the public fields,
 * rebuilds the caller's search and replace lists and writes every value under the registry key.
 * The public fields are not set by the constructor; they keep their defaults until button1_Click
 * succeeds, so read them only after the dialog returns OK. f_tikan and r_tikan are the caller's
 * list objects, so the Clear and Add calls in button1_Click change the caller's lists directly.
 * tikan_dekinai links the preview to OK: tikan_check sets it and button1_Click refuses to close
 * while it is true.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;

namespace WindowsApplication1
{
    public partial class Form5 : System.Windows.Forms.Form
    {
        public bool kido;
        public bool zenmen;
        public bool clipB;
        public bool hyper_link;
        public string[] subtitle_split;
        public string pass;
        public string replace_list;
        public string replace_check;
        public bool replace_seiki;
        public bool file_kido;
        public bool opendoji;
        public string openfilename2;
        public bool jyotyu;
        public int list_max;
        public string key;
        /// <summary>
        /// Caller-owned search list, filled in step with r_tikan so that index a of each forms one
        /// rule.
        /// </summary>
        List<string> f_tikan;
        List<string> r_tikan;
        string[] delimiter3 = new string[] { " -> " };
        /// <summary>
        /// Set by tikan_check when a rule throws; checked by button1_Click before anything is
        /// saved.
        /// </summary>
        bool tikan_dekinai = false;

        public Form5(bool kido, bool zenmen, bool clipB, bool hyper_link, string[] subtitle_split, string pass, string replace_list,
                     string replace_check, ref List<string> f_tikan, ref List<string> r_tikan, bool replace_seiki, bool file_kido,
                     bool opendoji, string openfilename2, bool jyotyu, int list_max, string key)
        {
            InitializeComponent();
            // Only the reference is kept, so later Clear and Add calls reach the caller's list.
            this.f_tikan = f_tikan;
            this.r_tikan = r_tikan;
            this.TopMost = zenmen;
            checkBox1.Checked = kido;
            checkBox2.Checked = jyotyu;
            checkBox3.Checked = zenmen;
            checkBox4.Checked = clipB;
            checkBox5.Checked = hyper_link;
            textBox1.Text = string.Join(",", subtitle_split);
            textBox2.Text = pass;
            // The list is kept with LF line ends but a multiline TextBox needs CRLF; "a -> b\nc ->
            // d" shows as two lines here and button1_Click strips the CR again.
            textBox3.Text = replace_list.Replace("\n", "\r\n");
            checkBox6.Checked = replace_seiki;
            textBox4.Text = replace_check;
            checkBox7.Checked = file_kido;
            radioButton1.Checked = opendoji;
            radioButton2.Checked = !opendoji;
            textBox7.Text = openfilename2;
            textBox6.Text = list_max.ToString();
            textBox8.Text = key;
            // Run once here so the preview and tikan_dekinai already reflect the loaded list, and
            // a stored list that cannot be applied blocks OK even when nothing is edited.
            tikan_check(this, EventArgs.Empty);
        }

        //置換リストを検索と置換に分ける
        private void tikan_bunkatsu(string list, List<string> f, List<string> r)
        {
            // Both lists are emptied first, so a call replaces the rules rather than appending to
            // them.
            f.Clear();
            r.Clear();
            // The input must already be LF-only; callers strip "\r", otherwise every replacement
            // would end with a stray CR.
            foreach (string item in list.Split('\n'))
            {
                // The delimiter includes both spaces, so "a->b" does not split and is skipped;
                // with None an empty side is kept, so " -> x" gives an empty search string.
                string[] ary = item.Split(delimiter3, StringSplitOptions.None);
                // Lines with no delimiter, including blank ones, add no rule; for "a -> b -> c"
                // only "a" and "b" are used.
                if (ary.Length > 1)
                {
                    f.Add(ary[0]);
                    r.Add(ary[1]);
                }
            }
        }

        //置換の確認
        private void tikan_check(object sender, EventArgs e)
        {
            // The sample text from textBox4 is rewritten by every rule in turn, as the stored
            // lists would be applied.
            string str = textBox4.Text;
            List<string> f = new List<string>();
            List<string> r = new List<string>();
            tikan_bunkatsu(textBox3.Text.Replace("\r", ""), f, r);
            tikan_dekinai = false;
            try
            {
                // Rules run in list order, each on the previous result: "o -> 0" then "0 -> x"
                // turns "one" into "xne".
                for (int a = 0; a < f.Count; a++)
                {
                    // Regex mode lets the replacement use group references such as $1; plain mode
                    // replaces every literal occurrence.
                    str = checkBox6.Checked ? Regex.Replace(str, f[a], r[a]) : str.Replace(f[a], r[a]);
                }
            }
            catch (ArgumentException)
            {
                // The preview shows a fixed message instead of a partly replaced text, and the
                // flag blocks saving.
                str = "置換できません。";
                tikan_dekinai = true;
            }
            textBox5.Text = str;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            short max;
            // short.TryParse accepts only 1 to 32767 here; "0", "-3", "abc" and "40000" are all
            // refused before any field changes.
            if (!short.TryParse(textBox6.Text, out max) || max < 1)
            {
                MessageBox.Show("リストの最大行数には1以上の数字を入力してください。");
                return;
            }
            // Checked after the line count, so with both wrong only the line count message
            // appears.
            if (tikan_dekinai)
            {
                MessageBox.Show("置換リストに置換できない行があります。");
                return;
            }
            kido = checkBox1.Checked;
            jyotyu = checkBox2.Checked;
            zenmen = checkBox3.Checked;
            clipB = checkBox4.Checked;
            hyper_link = checkBox5.Checked;
            // An empty box gives a one-element array holding an empty string, not an empty array.
            subtitle_split = textBox1.Text.Split(',');
            pass = textBox2.Text;
            replace_list = textBox3.Text.Replace("\r", "");
            replace_check = textBox4.Text;
            replace_seiki = checkBox6.Checked;
            file_kido = checkBox7.Checked;
            opendoji = radioButton1.Checked;
            openfilename2 = textBox7.Text;
            list_max = max;
            key = textBox8.Text;

            // Refills the caller's lists from the LF-only text saved above.
            tikan_bunkatsu(replace_list, f_tikan, r_tikan);

            // CreateSubKey opens the key or creates it, so a first run also saves.
            RegistryKey regKey = Registry.CurrentUser.CreateSubKey("Software\\まとめてコピペ２");
            if (regKey != null)
            {
                // Bool values pass through SetValue as strings, while list_max, an int, is stored
                // as a number.
                regKey.SetValue("kido", kido);
                regKey.SetValue("jyotyu", jyotyu);
                regKey.SetValue("zenmen", zenmen);
                regKey.SetValue("clip", clipB);
                regKey.SetValue("hyper_link", hyper_link);
                regKey.SetValue("subtitle_split", string.Join(",", subtitle_split));
                regKey.SetValue("pass", pass);
                regKey.SetValue("replace_list", replace_list);
                regKey.SetValue("replace_check", replace_check);
                regKey.SetValue("replace_seiki", replace_seiki);
                regKey.SetValue("file_kido", file_kido);
                regKey.SetValue("opendoji", opendoji);
                regKey.SetValue("openfilename2", openfilename2);
                regKey.SetValue("list_max", list_max);
                regKey.SetValue("lisencekey", key);
                regKey.Close();
            }
            // Setting DialogResult is what closes the dialog; both early returns leave it open for
            // correction.
            this.DialogResult = DialogResult.OK;
        }
    }
}
