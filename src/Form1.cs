/*
 * Collects clipboard text into a list. The form joins the clipboard-viewer chain, splits each new
 * clipboard text into lines in listBox1, and puts selected lines back on the clipboard after
 * applying the configured replacements. Lines that begin with a subheading marker also go into
 * listBox2, and selecting one of them narrows listBox1 to that heading's block through sub_start
 * and sub_end. Several named lists live in cate_main, parallel to the combo box items; the shown
 * list is written back into its slot before switching, saving or creating a category, as henko
 * records. Settings and window placement persist in the registry, and all categories save to and
 * load from an XML file, with plain text as a fallback.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic; 
using System.Text.RegularExpressions;
using System.Xml;
using Microsoft.Win32;
using System.ComponentModel;
using WindowsApplication1.Properties;

namespace WindowsApplication1
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        //**********************************************
        //ボックス
        //**********************************************
        int ho_max = 0;
        /// <summary>
        /// True when listBox1 holds edits not yet written back into cate_main[cate_no]. Switching
        /// category and saving copy the list into that slot only when this is set, and closing or
        /// New ask to save when it or henko2 is set.
        /// </summary>
        bool henko = false;

        /// <summary>
        /// Marks changes outside listBox1, such as renamed, added or deleted categories or a failed
        /// save; only a successful save, a load or New clear it.
        /// </summary>
        bool henko2 = false;
        /// <summary>
        /// Raised while the edit dialog is open, so clipboard notifications during editing are not
        /// captured into the list.
        /// </summary>
        bool hensyutyu = false;
        /// <summary>
        /// Left true when listbox2_tyosei could not apply its layout because the container was too
        /// narrow; splitContainer1_Resize then retries on each resize until it succeeds.
        /// </summary>
        bool tyosei_flag = false;
        public bool hide = true;
        /// <summary>
        /// Set on session end so FormClosing skips the save prompt and the hide path and goes
        /// straight to saving settings.
        /// </summary>
        bool windows_end = false;
        /// <summary>
        /// Set by allClose; it makes closing take the real close path with a save prompt instead of
        /// hiding the form.
        /// </summary>
        public bool allclose = false;
        /// <summary>
        /// Index of the shown category, both in cate_main and in toolStripComboBox1.Items; slot 0
        /// cannot be deleted.
        /// </summary>
        int cate_no = 0;
        /// <summary>
        /// Selected index in listBox2; 0 is the "ALL" entry, meaning the whole list is shown and
        /// captured lines are appended at its end.
        /// </summary>
        int subcate_no = 0;
        /// <summary>
        /// First and last listBox1 row of the selected heading's block, inclusive; they matter only
        /// when subcate_no is above 0 and are copied into form4_copy whenever they change.
        /// </summary>
        int sub_start = 0;
        int sub_end = 0;
        int sub_size = 80;    //サブリストのサイズ
        /// <summary>
        /// sw and sh are the largest X and Y at which a saved window position is accepted in
        /// Form1_Load; sx and sy hold the position read from the registry.
        /// </summary>
        int sw = 0;
        int sh = 0;
        int sx = 0;
        int sy = 0;
        /// <summary>
        /// Cap checked by every loading loop: a line is added only while the list holds no more
        /// than list_max rows, so with 50 the list can reach 51 rows.
        /// </summary>
        int list_max = 50;

        #region '変数
        /// <summary>
        /// クリップボードビュアーが置き換えられる前のハンドル。<br />
        /// WM_DRAWCLIPBOARDを受け取ったら<br />
        /// その人にメッセージを中継しないといけないのです。<br />
        /// これを実装するとき、2番目に考慮すべき点はコードが落ちるバグを修正すること。<br />
        /// ビューアーのハンドルが無効になっているプログラムが落ちたとき<br />
        /// ビューアーに登録しているこのプロジェクトも<br />
        /// ハンドルが無効になっているので、終了するときハンドルを直さないといけません<br />
        /// </summary>
        private IntPtr NextHandle;
        /// <summary>
        /// クリップボードビュアーは<br />
        /// WM_DRAWCLIPBOARDなどのWM_から始まるメッセージが必要です。<br />
        /// メッセージを受け取るためにOverrideします。<br />
        /// </summary>

        [DllImport("user32", EntryPoint = "SetClipboardViewer")]
        public static extern IntPtr SetClipboardViewer(IntPtr hWndNewViewer);
        /// <summary>
        /// Standard Win32 message numbers handled in WndProc: clipboard change, viewer-chain change
        /// and session-end query.
        /// </summary>
        const int WM_DRAWCLIPBOARD = 0x0308;
        const int WM_CHANGECBCHAIN = 0x030D;
        const int WM_QUERYENDSESSION = 0x0011;

        //***全面表示***
        bool zenmen = true;
        //form4_coppyで使ってるお
        string[] subtitle_split = { "//" };
        /// <summary>
        /// Having "\r\n" as a separator lets CRLF text split without a stray "\r" left on each
        /// line, while bare LF text still splits on "\n".
        /// </summary>
        string[] delimiter2 = new string[] { "\r\n", "\n" };
        /// <summary>
        /// Separator between the find and replace parts of one replace_list line, e.g. "abc -&gt;
        /// xyz".
        /// </summary>
        string[] delimiter3 = new string[] { " -> " };
        /// <summary>
        /// One string per category, its rows joined with "\r\n"; index i belongs to
        /// toolStripComboBox1.Items[i], so the two are added to and removed from together.
        /// </summary>
        List<string> cate_main = new List<string>();
        /// <summary>
        /// Parallel lists of patterns and replacements applied in order to every copy made from the
        /// list; they are used only when both have the same count.
        /// </summary>
        List<string> f_tikan = new List<string>();
        List<string> r_tikan = new List<string>();
        /// <summary>
        /// Text this form last put on the clipboard; WndProc ignores a notification whose text
        /// equals it, so copying from the list does not capture the same lines again.
        /// </summary>
        string clip_str = "";
        string start_str = "";

        /// <summary>
        /// Prefix that masks a row: such rows are drawn as the prefix plus asterisks in red.
        /// </summary>
        string pass = ">>";
        string replace_list = "";
        string replace_check = "";
        //クリップボードビュアーに登録する
        [DllImport("user32", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);


        [DllImport("user32", EntryPoint = "ChangeClipboardChain")]
        private static extern IntPtr ChangeClipboardChain(IntPtr hWndRemove, IntPtr hWndNewNext);
        /// <summary>
        /// While true, WndProc does not capture clipboard text; it is raised around this form's own
        /// clipboard writes and row rewrites, and WndProc lowers it after each notification it
        /// handles.
        /// </summary>
        bool start = true;

        protected override void WndProc(ref System.Windows.Forms.Message msg)
        {
            switch (msg.Msg)
            {
                case WM_DRAWCLIPBOARD:
                    // Capture needs the setting on, no edit dialog open, no own write in progress
                    // and text different from the last own copy.
                    if (clipB && !hensyutyu && !start && Clipboard.GetText() != clip_str)
                    {
                        // When the form is hidden, capture first switches to the first category,
                        // so lines gathered in the background land in slot 0.
                        if (this.Visible == false) toolStripComboBox1.SelectedIndex = 0;
                        this.TopMost = true;
                        string clipStr = Clipboard.GetText();
                        // wari counts headings inserted from this clipboard text; it offsets each
                        // later listBox2 insertion after the selected heading and stops sub_end
                        // growing once a new heading has started.
                        int wari = 0;
                        if (clipStr != String.Empty)
                        {
                            // With a heading selected, lines go right after its block. Example:
                            // block "//a" covers rows 1..2 (sub_end 2); text "p\n//q\nr" puts "p"
                            // at row 3 and sub_end becomes 3, "//q" at row 4 and at listBox2 index
                            // subcate_no+1, and "r" at row 5 while sub_end stays 3, since "r" now
                            // belongs under "//q".
                            int insert_page = sub_end + 1;
                            foreach (string line in clipStr.Split(delimiter2, StringSplitOptions.None))
                            {
                                // Once the list holds more than list_max rows, the rest of this
                                // clipboard text is dropped.
                                if (listBox1.Items.Count > list_max) break;
                                string sub_str = "";
                                foreach (string hyoki in subtitle_split)
                                {
                                    if (line.StartsWith(hyoki) && hyoki != string.Empty)
                                    {
                                        //List Subの文章がかぶる場合の対応
                                        int ss = 1;
                                        // Subheading names must be unique in listBox2 because sub
                                        // ranges are found with IndexOf; a duplicate gets a
                                        // counter suffix, e.g. "//a" already present becomes
                                        // "//a2", then "//a3".
                                        while (listBox2.Items.IndexOf(line + sub_str) >= 0)
                                        {
                                            ss++;
                                            sub_str = ss.ToString();
                                        }
                                        // With "ALL" selected the heading is appended, matching
                                        // its place at the end of listBox1.
                                        if (subcate_no == 0)
                                        {
                                            listBox2.Items.Add(line + sub_str);
                                        }
                                        else
                                        {
                                            listBox2.Items.Insert(subcate_no + wari + 1, line + sub_str);
                                        }
                                        wari++;
                                    }
                                }

                                if (subcate_no == 0)
                                {
                                    listBox1.Items.Add(line + sub_str);
                                }
                                else if (insert_page >= 0 && insert_page <= listBox1.Items.Count)
                                {
                                    listBox1.Items.Insert(insert_page++, line + sub_str);
                                    if (wari == 0) sub_end++;
                                }
                            }

                            // Form4 keeps its own copy of the block end for searching, so it is
                            // refreshed after the block grows.
                            form4_copy.sub_end = sub_end;

                            henko = true;

                            // Opens the heading pane if this text added the first heading.
                            listbox2_tyosei();

                        }
                    }
                    // The notification is passed on to the next viewer whether or not it was
                    // captured here.
                    if (NextHandle != IntPtr.Zero)
                    {
                        SendMessage(NextHandle, msg.Msg, msg.WParam, msg.LParam);
                    }
                    start = false;
                    break;

                case WM_QUERYENDSESSION:	//恐ろしいたった一文のバグとりを見よ
                    // Session end closes at once; windows_end makes FormClosing skip the prompt
                    // and the hide path.
                    windows_end = true;
                    this.Close();
                    break;
                case WM_CHANGECBCHAIN:
                    // Chain repair: if the window leaving the chain is the one after this form,
                    // the form links to the window after it; otherwise the message is passed on
                    // down the chain.
                    if (msg.WParam == NextHandle)
                    {
                        NextHandle = msg.LParam;
                    }
                    else if (NextHandle != IntPtr.Zero)
                    {
                        SendMessage(NextHandle, msg.Msg, msg.WParam, msg.LParam);
                    }
                    break;
            }
            // Base processing still runs for every message, handled ones included.
            base.WndProc(ref msg);
        }

        /// <summary>
        /// clipB turns capture on or off, hyper_link enables link drawing and opening, and
        /// replace_seiki makes the replacement pairs regular expressions instead of literal text.
        /// </summary>
        bool clipB = true;
        bool hyper_link = true;
        bool start2 = true;
        bool replace_seiki = true;
        bool kido = true;
        #endregion
        /// <summary>
        /// file_kido reopens a file at start-up and opendoji picks which one; jyotyu is resident
        /// mode, in which closing hides the form and an autorun entry is written on close.
        /// </summary>
        bool file_kido = false;
        bool opendoji = true;
        bool jyotyu = true;
        String openfilename2 = "";
        String openfilename = "";
        string key = "";
        string lisencepass = "LICENSE_KEY_PLACEHOLDER";

        #region '起動
        /// <summary>
        /// Stores the tray icon and uc1, builds the controls, starts with one empty category "無題",
        /// reads settings from the registry, optionally reopens a file and joins the
        /// clipboard-viewer chain last, so every setting read here is in effect for any
        /// notification that follows.
        /// </summary>
        public Form1(ref NotifyIcon notifyIcon, bool start, bool kido, bool jyotyu, UserControl1 uc1)
        {
            
            this.notifyIcon = notifyIcon;

            start2 = start;
            // When start is true, the notification that follows joining the chain is not captured,
            // so text already on the clipboard stays out of the list; Form1_Load clears the flag.
            this.start = start;

            this.kido = kido;
            this.jyotyu = jyotyu;
            this.uc1 = uc1;

            InitializeComponent();
            start_str = System.Windows.Forms.Clipboard.GetText();

            cate_main.Add("");
            toolStripComboBox1.Items.Add("無題");
            toolStripComboBox1.Text = "無題";

            // Putting the splitter at the full width collapses listBox2's pane until a heading
            // exists.
            splitContainer1.SplitterDistance = splitContainer1.Size.Width;
            listBox2.BackColor = splitContainer1.BackColor;

            if (listBox2.Items.Count < 1)
            {
                listBox2.Items.Add("ALL");
            }

            listBox1.Focus();

            this.StartPosition = FormStartPosition.Manual;
            Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\まとめてコピペ２");
            // sw and sh are measured from the designer size, before any saved size is applied.
            sw = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - Width;
            sh = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - Height;
            int width_ = 0;
            int height_ = 0;
            // Default size; it is replaced below only by a saved size whose width and height are
            // both positive.
            this.Size = new Size(320, 270);
            if (regKey != null)
            {
                if (regKey.GetValue("form_width") != null && regKey.GetValue("form_height") != null)
                {
                    width_ = ((int)(regKey.GetValue("form_width")));
                    height_ = ((int)(regKey.GetValue("form_height")));

                    if (width_ > 0 && height_ > 0) this.Size = new Size(width_, height_);
                }
                if (regKey.GetValue("form_location_x") != null && regKey.GetValue("form_location_y") != null)
                {
                    sx = ((int)(regKey.GetValue("form_location_x")));
                    sy = ((int)(regKey.GetValue("form_location_y")));
                }
                if (regKey.GetValue("zenmen") != null)
                    this.zenmen = Convert.ToBoolean(regKey.GetValue("zenmen"));
                if (regKey.GetValue("clip") != null)
                    this.clipB = Convert.ToBoolean(regKey.GetValue("clip"));
                if (regKey.GetValue("hyper_link") != null)
                    this.hyper_link = Convert.ToBoolean(regKey.GetValue("hyper_link"));
                if (regKey.GetValue("subtitle_split") != null)
                {
                    // Markers are stored as one comma-separated string, e.g. "//,##" gives the two
                    // markers "//" and "##".
                    subtitle_split = regKey.GetValue("subtitle_split").ToString().Split(',');

                }
                if (regKey.GetValue("pass") != null)
                {
                    pass = regKey.GetValue("pass").ToString();
                }
                if (regKey.GetValue("replace_list") != null)
                {
                    replace_list = regKey.GetValue("replace_list").ToString();
                    // Each line "find -> replace" adds one pair; a line without " -> " adds
                    // nothing, and a line with several keeps only the first two parts.
                    foreach (string item in replace_list.Split('\n'))
                    {
                        string[] ary = item.Split(delimiter3, StringSplitOptions.None);
                        if (ary.Length > 1)
                        {
                            f_tikan.Add(ary[0]);
                            r_tikan.Add(ary[1]);
                        }
                    }
                }
                if (regKey.GetValue("replace_check") != null) replace_check = regKey.GetValue("replace_check").ToString();
                if (regKey.GetValue("replace_seiki") != null) replace_seiki = Convert.ToBoolean((regKey.GetValue("replace_seiki")));
                if (regKey.GetValue("file_kido") != null) file_kido = Convert.ToBoolean((regKey.GetValue("file_kido")));
                if (regKey.GetValue("opendoji") != null) opendoji = Convert.ToBoolean((regKey.GetValue("opendoji")));
                if (regKey.GetValue("openfilename2") != null) openfilename2 = (regKey.GetValue("openfilename2")).ToString();
                if (regKey.GetValue("openfilename") != null) openfilename = (regKey.GetValue("openfilename")).ToString();
                if (regKey.GetValue("list_max") != null) list_max = Convert.ToInt16((regKey.GetValue("list_max")));
                if (regKey.GetValue("lisencekey") != null) key = (regKey.GetValue("lisencekey")).ToString();
                regKey.Close();
            }
            else
            {
                this.Location = new Point(sw - 50, 70);
                this.Size = new Size(320, 270);
            }

            {
                if (file_kido)//起動時に前回とじたファイルを開く
                {
                    string fileni = "";
                    // opendoji false opens the fixed file in openfilename2, true opens
                    // openfilename, the file last opened or saved; an empty name opens nothing.
                    if (opendoji == false)
                    {
                        fileni = openfilename2;
                    }
                    else
                    {
                        fileni = openfilename;
                    }
                    if (fileni != string.Empty) open_file(fileni);
                }
                // The previous head of the chain is kept in NextHandle, so notifications and chain
                // changes can be passed on and the chain rejoined in Form1_FormClosed.
                NextHandle = SetClipboardViewer(this.Handle);
                Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
            }
        }

        void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        #endregion

        #region '貼付け
        private void listBox1_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            e.DrawBackground();
            // In a heading view, rows outside the block get only their background, so they show
            // blank.
            if (subcate_no > 0)
            {
                if (e.Index < sub_start || e.Index > sub_end)
                {
                    return;
                }
            }

            string moji = "";
            if (e.Index >= 0 && e.Index < ((ListBox)sender).Items.Count)
            {
                moji = ((ListBox)sender).Items[e.Index].ToString();
                Rectangle rect = e.Bounds;
                Graphics g = e.Graphics;
                Color forecolor = Color.Black;

                // Underlined copy of the row font for links; it is created for each row drawn and
                // disposed at the end.
                Font font = new Font(e.Font, FontStyle.Underline);

                //強全面機能 -->
                Size textSize = TextRenderer.MeasureText(g, moji, e.Font, new Size(int.MaxValue, int.MinValue));
                // The widest text seen so far, plus one pixel, becomes the horizontal scroll
                // extent; the extent only grows.
                rect.Width = textSize.Width;
                if (ho_max < rect.Width) { ho_max = rect.Width + 1; listBox1.HorizontalExtent = ho_max; }

                // Heading rows are drawn green, and the colour also applies to the plain pieces of
                // search and link drawing below.
                foreach (string hyoki in subtitle_split)
                {
                    if (hyoki != string.Empty && moji.StartsWith(hyoki))
                    {
                        forecolor = Color.Green;
                    }
                }
                // Masked rows are drawn as the prefix plus eight asterisks whatever their text;
                // masking takes priority over search and link highlighting.
                if (moji.StartsWith(pass))
                {
                    Size textSize2 = TextRenderer.MeasureText(g, pass + "********", e.Font, new Size(int.MaxValue, int.MinValue));
                    rect.Width = textSize2.Width;
                    TextRenderer.DrawText(g, pass + "********", e.Font, rect, Color.Red);
                }
                else if (form4_copy.kensaku != string.Empty)
                {
                    // Matches get a silver background; the row Form4 marked as current gets gray
                    // once, since search_flag is cleared as soon as that row is drawn.
                    Color haikei = Color.Silver;
                    if (form4_copy.search_flag && form4_copy.search_line == e.Index)
                    {
                        haikei = Color.Gray;
                        form4_copy.search_flag = false;
                    }
                    if (form4_copy.seiki)
                    {
                        // Wrapping the pattern in a group and replacing each match with "\n$1\n"
                        // splits the text into alternating plain and matching pieces, each
                        // measured and drawn where the previous one ended. Example: pattern "b+"
                        // on "abbc" gives "a", "bb", "c", with only "bb" highlighted.
                        Regex rg = new Regex("(" + form4_copy.kensaku + ")");
                        string newText1 = rg.Replace(moji, "\n$1\n");
                        foreach (string packet in newText1.Split('\n'))
                        {
                            Size textSize2 = TextRenderer.MeasureText(g, packet, e.Font, new Size(int.MaxValue, int.MaxValue), TextFormatFlags.NoPadding);
                            rect.Width = textSize2.Width;
                            if (rg.IsMatch(packet))
                                TextRenderer.DrawText(g, packet, e.Font, rect, forecolor, haikei, TextFormatFlags.NoPadding);
                            else
                                TextRenderer.DrawText(g, packet, e.Font, rect, forecolor, TextFormatFlags.NoPadding);
                            rect.Location = new Point(rect.X + rect.Width, rect.Y);
                        }
                    }
                    else
                    {
                        // Literal search works the same way with plain string replacement, so
                        // matching is case-sensitive.
                        moji = moji.Replace(form4_copy.kensaku, "\n" + form4_copy.kensaku + "\n");
                        foreach (string packet in moji.Split('\n'))
                        {
                            Size textSize2 = TextRenderer.MeasureText(g, packet, e.Font, new Size(int.MaxValue, int.MinValue), TextFormatFlags.NoPadding);
                            rect.Width = textSize2.Width;
                            if (packet.Contains(form4_copy.kensaku))
                                TextRenderer.DrawText(g, packet, e.Font, rect, forecolor, haikei, TextFormatFlags.NoPadding);
                            else
                                TextRenderer.DrawText(g, packet, e.Font, rect, forecolor, TextFormatFlags.NoPadding);
                            rect.Location = new Point(rect.X + rect.Width, rect.Y);
                        }

                    }
                }
                else if (hyper_link && moji.Contains("http"))
                {
                    moji = Regex.Replace(
                        moji,
                        @"(https?:\/\/[a-zA-Z0-9;\/?:@&=\+$,\-_\.!~*'\(\)%#]+)",
                        "\n$1\n");
                    foreach (string packet in moji.Split('\n'))
                    {
                        rect.Width = TextRenderer.MeasureText(g, packet, e.Font, new Size(int.MaxValue, int.MinValue), TextFormatFlags.NoPadding).Width;
                        if (packet.StartsWith("http://") || packet.StartsWith("https://"))
                        {
                            // A trailing NUL, appended by listBox1_MouseUp after a link is opened,
                            // marks the row visited and turns its links purple instead of blue.
                            if (moji.EndsWith("\0"))
                            {
                                TextRenderer.DrawText(g, packet, font, rect, Color.Purple, TextFormatFlags.NoPadding);
                            }
                            else
                            {
                                TextRenderer.DrawText(g, packet, font, rect, Color.Blue, TextFormatFlags.NoPadding);
                            }
                        }
                        else
                        {
                            TextRenderer.DrawText(g, packet, e.Font, rect, forecolor, TextFormatFlags.NoPadding);
                        }
                        rect.Location = new Point(rect.X + rect.Width, rect.Y);
                    }
                }
                //強全面機能 <--
                else
                {
                    // Rows with no mask, search or link are drawn as one string.
                    TextRenderer.DrawText(g, moji, e.Font, rect, forecolor);
                }
                font.Dispose();
            }
            e.DrawFocusRectangle();
        }

        private void listBox1_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
        {
            // Rows measured while their index is below sub_start get zero height; any other row
            // keeps the default height.
            if (e.Index < sub_start)
            {
                e.ItemHeight = 0;
            }
        }

        private void listBox1_Click(object sender, System.EventArgs e) { }

        private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // start stays raised until the copy is done, and clip_str covers any notification that
            // arrives afterwards.
            start = true;

            // Selected rows are joined with "\r\n" in index order; with the default mask, rows "a"
            // and ">>b" copy as "a\r\nb".
            string copystr = "";
            string packet_str = "";
            for (int i = 0; i < listBox1.SelectedItems.Count; i++)
            {
                if (i > 0) copystr += "\r\n";
                packet_str = listBox1.SelectedItems[i].ToString().Replace("\r\n", "");
                if (packet_str.StartsWith(pass))
                {
                    // Masked lines are copied without the mask prefix, which only hides them on
                    // screen; both branches remove the visited-link NUL.
                    copystr += packet_str.Substring(pass.Length).Replace("\0", "");
                }
                else
                {
                    copystr += packet_str.Replace("\0", "");
                }
            }
            this.start_str = copystr;
            // An empty selection, as when listBox2_SelectedIndexChanged clears it, copies nothing
            // and leaves the clipboard as it is.
            if (copystr == null || copystr == string.Empty)
            {
                start = false;
                return;
            }
            // Pairs run in list order, each on the result of the previous one; with the literal
            // pair "foo -> bar", "foo1" is copied as "bar1". In regex mode a replacement may use
            // group references such as "$1".
            if (f_tikan.Count > 0 && f_tikan.Count == r_tikan.Count)
            {
                for (int a = 0; a < f_tikan.Count; a++)
                {
                    if (replace_seiki)
                    {
                        copystr = Regex.Replace(copystr, f_tikan[a], r_tikan[a]);
                    }
                    else
                    {
                        copystr = copystr.Replace(f_tikan[a], r_tikan[a]);
                    }
                }
            }
            this.clip_str = copystr;
            Clipboard.SetText(copystr);
            start = false;
            // Lets the following MouseUp open a link, so a link opens only after a click that
            // copied something.
            click_flag = true;
        }
        /// <summary>
        /// Set after each copy and cleared by listBox1_MouseUp.
        /// </summary>
        bool click_flag = false;



        #endregion

        #region 'ライセンス
        private void license_input()
        {
            // The dialog appears only when the stored key differs from lisencepass; a matching key
            // from Form7 is saved under "lisencekey" so the prompt does not return.
            if (key == lisencepass) return;

            Form7 form7 = new Form7(key);
            DialogResult dr = form7.ShowDialog();
            this.TopMost = zenmen;
            if (dr == DialogResult.OK)
            {
                key = form7.key;
                if (key == lisencepass)
                {
                    Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\まとめてコピペ２");
                    if (regKey != null)
                    {
                        regKey.SetValue("lisencekey", key);
                    }
                    regKey.Close();
                }
            }
        }

        #endregion

        #region '削除部
        /// <summary>
        /// 選択してるリストを削除する
        /// </summary>
        private void delToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // list_remove does not recompute the block, so the listBox2 selection is applied again
            // afterwards.
            list_remove(0);
            if (subcate_no >= 0 && subcate_no < listBox2.Items.Count)
            {
                // Setting SelectedIndex to the index already selected raises no event, so the
                // handler is then called directly; either way sub_start and sub_end are recomputed
                // from the remaining rows.
                if (listBox2.GetSelected(subcate_no) == false)
                {
                    listBox2.SelectedIndex = subcate_no;
                }
                else
                {
                    listBox2_SelectedIndexChanged(sender, e);
                }
            }
            else
            {
                // If the heading index is no longer valid because headings were removed, the last
                // listBox2 entry is selected.
                listBox2.SelectedIndex = listBox2.Items.Count - 1;
            }
            listbox2_tyosei();
        }

        /// <param name="mode">0:リストボックスで選択してるところ。
        ///                  1:すべて削除</param>
        private void list_remove(int mode)
        {

            // Rows are removed from the highest index down, so each removal leaves the indices
            // still to visit unchanged. Mode 0 walks the selected indices; mode 1 walks the whole
            // list or, with a heading selected, the block sub_start..sub_end.
            int n = 0;
            int zen = 0;
            int ato = 0;
            if (mode == 0)//リストボックスで選択してるところ。
            {
                ato = listBox1.SelectedIndices.Count - 1;
            }
            else
            {
                if (subcate_no == 0)//サブカテゴリが指定されていない
                {
                    zen = 0;
                    ato = listBox1.Items.Count - 1;
                }
                else//サブカテゴリが指定されている
                {
                    zen = sub_start;
                    ato = sub_end;
                }
            }
            for (int i = ato; i >= zen; i--)
            {
                if (mode == 0)//リストボックスで選択してるところ。
                {
                    n = listBox1.SelectedIndices[i];
                }
                else
                {
                    n = i;
                }
                if (subcate_no > 0)//サブリスト(ボックス２)が有る場合
                {
                    // With a heading selected, only rows inside its block are removed; selected
                    // rows outside it stay.
                    if (n >= sub_start && n <= sub_end)
                    {
                        string selitem = listBox1.Items[n].ToString();
                        // A removed heading also loses its listBox2 entry; Remove deletes the
                        // first entry with equal text, which is this one as long as headings are
                        // unique.
                        foreach (string hyoki in subtitle_split)
                        {
                            if (hyoki != string.Empty && selitem.StartsWith(hyoki))
                            {
                                listBox2.Items.Remove(selitem);
                            }
                        }
                        listBox1.Items.RemoveAt(n);
                    }
                }
                else
                {
                    if (n > -1 && n < listBox1.Items.Count)
                    {
                        string selitem = listBox1.Items[n].ToString();
                        foreach (string hyoki in subtitle_split)
                        {
                            if (hyoki != string.Empty && selitem.StartsWith(hyoki))
                            {
                                listBox2.Items.Remove(selitem);
                            }
                        }

                        listBox1.Items.RemoveAt(n);
                    }
                }
            }
            // sub_start and sub_end are not adjusted here; callers reselect listBox2 to recompute
            // them.
            listBox1.TopIndex = sub_start;
            henko = true;
            form4_copy.sub_end = sub_end;
        }
        #endregion

        #region 'カテゴリ
        /// <summary>
        /// Shared with search and replace: listBox1_DrawItem reads its search fields, so an
        /// instance exists from the start, and the handlers keep its cate_no, subcate_no, sub_start
        /// and sub_end in step with this form.
        /// </summary>
        Form4 form4_copy = new Form4();

        /// <summary>
        /// 新規登録
        /// </summary>
        private void CATEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The name from Form3 mode 0 goes into the combo box text first, because cate_toroku
            // takes the new category's name from that text.
            Form3 form3 = new Form3(0, zenmen, toolStripComboBox1.Text);
            DialogResult dr = form3.ShowDialog();
            if (dr == DialogResult.OK)
            {
                toolStripComboBox1.Text = form3.txt;
                cate_toroku();
            }
        }
        /// <summary>
        /// 名称変更
        /// </summary>
        private void CATEHENKOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form3 form3 = new Form3(1, zenmen, toolStripComboBox1.Text);
            DialogResult dr = form3.ShowDialog();
            // Renaming changes only the combo box item; cate_main keeps the rows under the same
            // index.
            if (dr == DialogResult.OK && cate_no >= 0 && cate_no < toolStripComboBox1.Items.Count)
            {
                toolStripComboBox1.Items[cate_no] = form3.txt;

                //フラグ-->
                henko2 = true;
                //<-- フラグ
            }
        }

        private void toolStripComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int select_no = toolStripComboBox1.SelectedIndex;

            if (select_no > -1 && select_no < cate_main.Count)
            {
                // Any category selection resets the view to "ALL".
                subcate_no = 0;
                sub_start = 0;
                // Edits are written into cate_main[cate_no] while it still holds the old index.
                // Trailing "\r\n" are trimmed, so trailing empty rows are dropped: rows "a", "",
                // "" are stored as "a".
                if (henko)
                {
                    cate_main[cate_no] = "";
                    foreach (string box_wa in listBox1.Items)
                        cate_main[cate_no] += box_wa + "\r\n";
                    while (cate_main[cate_no].EndsWith("\r\n"))
                        cate_main[cate_no] = cate_main[cate_no].Remove(cate_main[cate_no].LastIndexOf("\r\n"));

                    //フラグ-->
                    henko = false;
                    henko2 = true;
                    //<-- フラグ       
                }



                listBox1.Items.Clear();
                listBox2.Items.Clear();
                listBox2.Items.Add("ALL");
                // A category whose text is empty or only line breaks loads as an empty list rather
                // than as one empty row.
                if (cate_main[select_no].Replace("\r\n", "") != string.Empty)
                {
                    foreach (string box_copy in cate_main[select_no].Split(delimiter2, StringSplitOptions.None)) //ちょっとわかにくいだろか １行づつ配回している　
                    {
                        if (listBox1.Items.Count > list_max)
                        {
                            break;
                        }
                        listBox1.Items.Add(box_copy);
                        foreach (string hyoki in subtitle_split)
                        {
                            if (hyoki != string.Empty && box_copy.StartsWith(hyoki))
                            {
                                listBox2.Items.Add(box_copy);
                            }
                        }
                    }
                }
                // cate_no changes only after loading; Form4 gets the new index and restarts
                // searching at row 0.
                cate_no = select_no;
                form4_copy.cate_no = cate_no;
                form4_copy.subcate_no = subcate_no;
                form4_copy.search_line = 0;
                listbox2_tyosei();
            }
            // Refills an empty cate_main with one empty slot.
            if (cate_main.Count < 1)
            {
                cate_main.Add("");
            }
            listBox1.Focus();
        }

        private void listBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            int n = listBox2.SelectedIndex;
            // If nothing is selected, index 0 ("ALL") is used.
            if (n < 0 || n > listBox2.Items.Count) n = 0;


            subcate_no = n;
            form4_copy.subcate_no = subcate_no;
            // The block runs from the selected heading to the row before the next heading.
            // Example: rows "x", "//a", "y", "//b", "w" with entries "ALL", "//a", "//b":
            // selecting "//a" gives 1..2 and "//b" gives 3..4, since the last heading's block runs
            // to the end.
            sub_start = listBox1.Items.IndexOf(listBox2.Items[n]);
            form4_copy.sub_start = sub_start;
            form4_copy.search_line = sub_start;
            // "ALL" usually matches no row, which makes sub_start 0.
            if (sub_start < 0)
            {
                sub_start = 0;
                form4_copy.sub_start = sub_start;
            }
            if (n + 1 < listBox2.Items.Count)
            {
                sub_end = listBox1.Items.IndexOf(listBox2.Items[n + 1]) - 1;
                form4_copy.sub_end = sub_end;
            }
            else
            {
                sub_end = listBox1.Items.Count - 1;
                form4_copy.sub_end = sub_end;
            }

            listBox1.TopIndex = sub_start;
            listBox1.Refresh();
            // Clearing the selection raises listBox1_SelectedIndexChanged, which returns without
            // copying because nothing is selected.
            listBox1.SelectedIndex = -1;
        }
        #endregion

        #region 'hyperlink
        private void listBox1_MouseUp(object sender, MouseEventArgs e)
        {
            if (click_flag && hyper_link)
            {
                // Runs only after a click that produced a copy; the first URL in the selected row
                // is opened by the shell, then a NUL is appended so the row draws as visited.
                int n = listBox1.SelectedIndex;
                if (n >= 0 && n < listBox1.Items.Count)
                {
                    if (listBox1.Items[n].ToString().Contains("http://") || listBox1.Items[n].ToString().Contains("https://"))
                    {
                        Regex rg = new Regex("(https?:\\/\\/[a-zA-Z0-9;\\/?:@&=\\+$,\\-_\\.!~*'\\(\\)%#]+)");
                        string newText1 = rg.Replace(listBox1.Items[n].ToString(), "\n$1\n");
                        foreach (string packet in newText1.Split('\n'))
                        {
                            if (rg.IsMatch(packet))
                            {
                                Process.Start(packet);
                                break;
                            }
                        }

                        // start is raised while the row is rewritten, so clipboard notifications
                        // in that window are not captured.
                        start = true;
                        listBox1.Items[n] += "\0";
                        start = false;
                    }
                }
                click_flag = false;
            }
        }
        #endregion

        #region '編集
        /// <summary>
        /// Opens the editor on a range of rows and puts the edited text back in their place. The
        /// Edit menu item edits the whole list or block; the context menu and double-click edit the
        /// selected rows. The range is clipped to the selected block, and nothing happens when it
        /// lies wholly outside.
        /// </summary>
        private void hensyuToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            int start = 0;
            int end = 0;
            int item_delfull = 0;
            if (sender == dETAToolStripMenuItem)
            {
                if (subcate_no > 0)
                {
                    start = sub_start;
                    end = sub_end;
                }
                else
                {
                    start = 0;
                    end = listBox1.Items.Count - 1;
                }
                item_delfull = 1;
            }
            else
            {
                if (listBox1.SelectedIndices.Count < 1)
                {
                    return;
                }
                start = listBox1.SelectedIndices[0];
                end = listBox1.SelectedIndices[listBox1.SelectedIndices.Count - 1];
            }
            if (start < 0 || end > listBox1.Items.Count - 1)
            {
                return;
            }
            if (subcate_no > 0)
            {
                if (start > sub_end || end < sub_start)
                {
                    return;
                }
                if (start < sub_start)
                {
                    start = sub_start;
                }
                if (end > sub_end)
                {
                    end = sub_end;
                }
            }

            string str = "";
            //各行読み込んで1つの文字列に。
            for (int i = start; i <= end; i++)
            {
                // In whole mode every row of the range goes into the text; otherwise only selected
                // rows do, so unselected rows between them stay and the edited lines are inserted
                // before them at start.
                if (item_delfull == 1 || listBox1.GetSelected(i)) str = str + listBox1.Items[i].ToString() + "\r\n";
            }
            Form2 form2 = new Form2(ref str, zenmen);
            // Capture is suspended until the dialog closes, Cancel included.
            hensyutyu = true;
            DialogResult dr = form2.ShowDialog();
            if (dr == DialogResult.OK)
            {
                str = form2.str;
                while (str.EndsWith("\r\n")) str = str.Remove(str.LastIndexOf("\r\n"));
                //各行処理
                int saveCate = subcate_no;
                // Removes exactly the rows that went into the editor. All of them lie at or after
                // start, so rows above start keep their indices for the walk below.
                list_remove(item_delfull);
                int wa = 0;

                int zen = start;
                int ato = start;

                bool hyokiFlag = false;
                // Walks up from start to the nearest heading, so new headings go into listBox2
                // right after it and keep listBox1 order. Example: rows "x", "//a", "y", "z",
                // "//b", "w", editing "z" (start 3): the walk stops at "//a", so a new "//c" goes
                // to listBox2 index 2, before "//b". The walk ends at row 0 without testing it.
                while (!hyokiFlag)
                {
                    zen--;
                    if (zen > 0)
                    {
                        foreach (string hyoki in subtitle_split)
                        {
                            if (hyoki != string.Empty && listBox1.Items[zen].ToString().StartsWith(hyoki))
                            {
                                hyokiFlag = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                string sakujomoto = (zen >= 0 && zen < listBox1.Items.Count) ? listBox1.Items[zen].ToString() : "";
                int insert_page = listBox2.Items.IndexOf(sakujomoto) + 1;
                // With no heading above, new headings go right after "ALL".
                if (insert_page <= 0) insert_page = 1;

                foreach (string line in str.Split(delimiter2, StringSplitOptions.None))
                {
                    string sub_str = "";
                    if (listBox1.Items.Count > list_max) break;
                    foreach (string hyoki in subtitle_split)
                    {
                        if (hyoki != string.Empty && line.StartsWith(hyoki))
                        {
                            //List Subの文章がかぶる場合の対応
                            int ss = 1;
                            while (listBox2.Items.IndexOf(line + sub_str) >= 0)
                            {
                                ss++;
                                sub_str = ss.ToString();
                            }
                            // Headings get a numeric suffix when the name is taken, and the
                            // suffixed text also goes into listBox1 so both lists match.
                            listBox2.Items.Insert(insert_page, line + sub_str);
                            if (wa == 0) subcate_no = saveCate;
                            insert_page++;
                            wa++;
                        }
                    }
                    // Edited lines are inserted from start down in their order, subject to
                    // list_max.
                    listBox1.Items.Insert(ato++, line + sub_str);
                }

                // Reselecting recomputes the block from the new rows; the direct call covers an
                // index already selected, which raises no event.
                if (listBox2.GetSelected(subcate_no) == false)
                {
                    listBox2.SelectedIndex = subcate_no;
                }
                else
                {
                    listBox2_SelectedIndexChanged(sender, e);
                }

                form4_copy.sub_end = sub_end;
                listbox2_tyosei();
            }
            hensyutyu = false;
        }

        private void toolStripComboBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the category box opens Form3 mode 2: OK creates a category named by the
            // typed text, Cancel renames the shown category to it.
            if (e.KeyCode == Keys.Return && !toolStripComboBox1.DroppedDown)
            {
                Form3 form3 = new Form3(2, zenmen, toolStripComboBox1.Text);
                DialogResult dr = form3.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    cate_toroku();
                }
                else
                {
                    if (dr == DialogResult.Cancel && cate_no >= 0 && cate_no < toolStripComboBox1.Items.Count)
                    {
                        toolStripComboBox1.Items[cate_no] = toolStripComboBox1.Text;
                        henko2 = true;
                    }
                }
            }
        }

        private void cate_toroku()
        {
            // A fifth category needs the key: with four or more combo items and a different key,
            // Form3 mode 3 asks for it, and a matching key is stored in the registry; without it
            // nothing is created.
            if (toolStripComboBox1.Items.Count > 3 && key != lisencepass)
            {
                Form3 formx = new Form3(3, zenmen, key);
                DialogResult drx = formx.ShowDialog();
                this.TopMost = zenmen;
                if (drx == DialogResult.OK)
                {
                    key = formx.txt;
                    if (key == lisencepass)
                    {
                        Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\まとめてコピペ２");
                        if (regKey != null)
                        {
                            regKey.SetValue("lisencekey", key);
                        }
                        regKey.Close();
                    }
                }
            }
            if (toolStripComboBox1.Items.Count < 4 || key == lisencepass)
            {
                // The current list is copied into a new cate_main slot; when it came from slot 0,
                // slot 0 is emptied, so the captured lines move into the new category.
                int moto_no = cate_no;
                // The slot is appended, so its index equals that of the combo item added below.
                cate_main.Add("");
                cate_no = cate_main.Count - 1;
                form4_copy.cate_no = cate_no;
                foreach (string box_wa in listBox1.Items)
                    cate_main[cate_no] += box_wa + "\r\n";
                while (cate_main[cate_no].EndsWith("\r\n"))
                    cate_main[cate_no] = cate_main[cate_no].Remove(cate_main[cate_no].LastIndexOf("\r\n"));

                // henko is cleared before the selection change so the handler does not write the
                // rows back into the old slot.
                henko = false;
                henko2 = true;


                toolStripComboBox1.Items.Add(toolStripComboBox1.Text);
                if (moto_no == 0) cate_main[0] = "";
                // Selecting the new index reloads the copied rows through
                // toolStripComboBox1_SelectedIndexChanged. Example: only "無題" with captured rows,
                // new category "A": cate_main becomes ["", rows], the combo holds "無題" and "A",
                // and "A" is shown.
                toolStripComboBox1.SelectedIndex = cate_no;

                listBox1.Focus();
            }
        }



        #endregion

        #region '置き換え処理
        private void Replace_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new Form4 in mode 0 replaces form4_copy, so search highlighting and the synced
            // block fields now belong to it; the lists and block bounds are passed by reference.
            this.form4_copy = new Form4(ref cate_main, cate_no, subcate_no, ref subtitle_split,
            ref listBox1, ref listBox2, ref splitContainer1, ref sub_size, ref toolStripComboBox1, 0, zenmen, ref sub_start, ref sub_end);

            DialogResult dr = form4_copy.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // With "ALL" selected the whole list is the range, which also overwrites sub_start
                // and sub_end.
                if (subcate_no == 0)
                {
                    sub_start = 0;
                    sub_end = listBox1.Items.Count - 1;
                }
                bool hyoki_replace_flag = false;
                int end = sub_end;
                int cate = subcate_no;
                int insert_page = 1;
                for (int i = sub_start; i <= end; i++)
                {
                    string str;
                    string sub_str = "";
                    if (form4_copy.seiki)
                    {
                        str = Regex.Replace(listBox1.Items[i].ToString(), form4_copy.tikanmae, form4_copy.tikango);
                    }
                    else
                    {
                        str = listBox1.Items[i].ToString().Replace(form4_copy.tikanmae, form4_copy.tikango);
                    }
                    // A heading row is found through its listBox2 entry, which is blanked first so
                    // the uniqueness check does not hit its own old text. The new text then
                    // replaces the entry, or the entry is removed if the text lost its marker; a
                    // plain row that gains a marker gets a new entry after the last heading
                    // passed.
                    int item_no = listBox2.Items.IndexOf(listBox1.Items[i]);
                    foreach (string hyoki in subtitle_split)
                    {
                        if (hyoki != string.Empty)
                        {
                            if (item_no >= 0 && item_no < listBox2.Items.Count)
                            {
                                if (listBox2.Items[item_no].ToString().StartsWith(hyoki))
                                {
                                    insert_page = item_no + 1;
                                    listBox2.Items[item_no] = "";
                                    hyoki_replace_flag = true;
                                }
                            }
                            if (hyoki != string.Empty && str.StartsWith(hyoki))
                            {
                                //List Subの文章がかぶる場合の対応
                                sub_str = "";
                                int ss = 1;
                                while (listBox2.Items.IndexOf(str + sub_str) >= 0)
                                {
                                    ss++;
                                    sub_str = ss.ToString();
                                }
                                if (hyoki_replace_flag)
                                {
                                    listBox2.Items[item_no] = str + sub_str;
                                }
                                else
                                {
                                    listBox2.Items.Insert(insert_page, str + sub_str);
                                    insert_page++;
                                }
                            }
                            else if (hyoki_replace_flag)
                            {
                                listBox2.Items.RemoveAt(item_no);
                                subcate_no = cate;
                            }
                            hyoki_replace_flag = false;
                        }
                    }
                    // listBox1 gets the same suffixed text so both lists match.
                    listBox1.Items[i] = str + sub_str;
                }
                if (listBox2.GetSelected(subcate_no) == false)
                {
                    listBox2.SelectedIndex = subcate_no;
                }
                else
                {
                    listBox2_SelectedIndexChanged(sender, e);
                }

            }
            // The list is marked changed and the pane adjusted even when the dialog was cancelled.
            henko = true;
            listbox2_tyosei();
        }
        #endregion

        #region '検索
        private void search_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A modeless Form4 in mode 1 replaces form4_copy; listBox1_DrawItem reads its kensaku,
            // seiki, search_flag and search_line to highlight matches.
            this.form4_copy = new Form4(ref cate_main, cate_no, subcate_no, ref subtitle_split,
                                ref listBox1, ref listBox2, ref splitContainer1, ref sub_size, ref toolStripComboBox1, 1, zenmen, ref sub_start, ref sub_end);
            this.form4_copy.Show();
        }
        #endregion

        #region '環境設定をもろもろ
        private void SETToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Form5 gets the current settings and the replacement lists by reference; the other
            // values come back only on OK.
            Form5 form5 = new Form5(kido, zenmen, clipB, hyper_link, subtitle_split, pass, replace_list,
                                    replace_check, ref f_tikan, ref r_tikan, replace_seiki, file_kido, opendoji, openfilename2, jyotyu, list_max, key);

            DialogResult dr = form5.ShowDialog();
            if (dr == DialogResult.OK)
            {
                kido = form5.kido;
                // uc1's checkbox mirrors the start-up setting.
                uc1.tm_kido.Checked = kido;
                zenmen = form5.zenmen;
                this.TopMost = zenmen;
                clipB = form5.clipB;
                hyper_link = form5.hyper_link;
                // Arrays compare by reference, so the headings are rebuilt whenever Form5 returns
                // a different array object, even with the same markers. The rebuild scans listBox1
                // with the new markers, adds "ALL" and each heading in row order, and writes any
                // suffix back into listBox1.
                if (subtitle_split != form5.subtitle_split)
                {
                    //再初期化
                    listBox2.Items.Clear();
                    listBox2.Items.Add("ALL");
                    for (int n = 0; n < listBox1.Items.Count; n++)
                    {
                        string line = listBox1.Items[n].ToString();
                        string sub_str = "";
                        foreach (string hyoki in form5.subtitle_split)
                        {
                            if (line.StartsWith(hyoki) && hyoki != string.Empty)
                            {
                                //List Subの文章がかぶる場合の対応
                                int ss = 1;
                                while (listBox2.Items.IndexOf(line + sub_str) >= 0)
                                {
                                    ss++;
                                    sub_str = ss.ToString();
                                }
                                listBox2.Items.Add(line + sub_str);
                                listBox1.Items[n] = line + sub_str;
                            }
                        }
                    }

                    listbox2_tyosei();
                }
                subtitle_split = form5.subtitle_split;
                pass = form5.pass;
                replace_list = form5.replace_list;
                replace_check = form5.replace_check;
                replace_seiki = form5.replace_seiki;
                file_kido = form5.file_kido;
                opendoji = form5.opendoji;
                openfilename2 = form5.openfilename2;
                jyotyu = form5.jyotyu;
                list_max = form5.list_max;
                key = form5.key;

                // In resident mode either uc1 or the tray icon is shown, depending on uc1.task;
                // otherwise both are hidden.
                if (jyotyu)
                {
                    if (!uc1.task)
                    {
                        notifyIcon.Visible = false;
                        uc1.Show();
                    }
                    else
                    {
                        uc1.Hide();
                        notifyIcon.Visible = true;
                    }
                }
                else
                {
                    uc1.Hide();
                    notifyIcon.Visible = false;
                }
                listBox1.Refresh();
            }
        }
        #endregion

        /// <summary>
        /// Session end skips straight to saving settings; a real close, through allClose or outside
        /// resident mode, asks to save changes; a close in resident mode becomes hiding the form,
        /// and hide records which path was taken.
        /// </summary>
        private void Form1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (!windows_end)
            {
                if (allclose || !jyotyu)
                {

                    if (henko || henko2)
                    {
                        DialogResult dr = MessageBox.Show("データが変更されています。\r\n変更を保存しますか？", "変更あり", MessageBoxButtons.YesNoCancel);
                        if (dr == DialogResult.Yes)
                        {
                            // Yes always shows Save As, even when openfilename is known.
                            saveFileDialog1.Filter = "XML(*.xml)|*.xml|All files(*.*)|*.*";
                            DialogResult dr2 = saveFileDialog1.ShowDialog();
                            if (dr2 == DialogResult.OK)
                            {
                                save_file(saveFileDialog1.FileName);
                            }
                            if (henko || henko2)
                            {
                                // A cancelled or failed save also cancels the close, so unsaved
                                // data is not lost.
                                e.Cancel = true;
                                allclose = false;
                                hide = false;
                                return;
                            }
                        }
                        else if (dr == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                            hide = false;
                            allclose = false;
                            return;
                        }
                    }
                }
                else
                {
                    e.Cancel = true;
                    hide = true;
                    this.Hide();
                    return;
                }
            }
            Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\まとめてコピペ２");
            if (regKey != null)
            {
                // Position and size are saved only when not minimized, so a minimized window's
                // placement is not kept.
                if (WindowState != FormWindowState.Minimized)
                {
                    regKey.SetValue("form_location_x", this.Location.X);
                    regKey.SetValue("form_location_y", this.Location.Y);
                    regKey.SetValue("form_width", Size.Width);
                    regKey.SetValue("form_height", Size.Height);
                }
                regKey.SetValue("openfilename", openfilename);

                // The current user's Run key gets the executable path under the product name while
                // resident mode is on; the entry is deleted when it is off.
                Microsoft.Win32.RegistryKey activeKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);
                if (jyotyu)
                {
                    activeKey.SetValue(Application.ProductName, System.Windows.Forms.Application.ExecutablePath);
                }
                else if (activeKey.GetValue(Application.ProductName) != null)
                {
                    activeKey.DeleteValue(Application.ProductName);
                }
                activeKey.Close();
                regKey.Close();
            }
        }
        #region 'サブリスト
        /// <summary>
        /// サブリストに登録
        /// </summary>
        private void SubCate_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Turns each selected row into a heading by prefixing the first marker. Rows are
            // handled from the highest index down and each new entry goes to the same listBox2
            // position, so the headings end up in row order.
            if (listBox1.SelectedIndex >= 0 && listBox1.SelectedIndex <= listBox1.Items.Count)
            {
                int n;
                int zen = listBox1.SelectedIndices.Count - 1;
                for (int i = zen; i >= 0; i--)
                {
                    n = listBox1.SelectedIndices[i];
                    string moji = listBox1.Items[n].ToString();

                    // Example: row "abc" while "//abc" is already a heading becomes "//abc2".
                    string sub_str = "";
                    int ss = 1;
                    // The unique suffix is chosen before the marker is added, so it checks the
                    // name with the marker that will be added.
                    while (listBox2.Items.IndexOf(subtitle_split[0] + moji + sub_str) >= 0)
                    {
                        ss++;
                        sub_str = ss.ToString();
                    }
                    moji += sub_str;
                    if (n > -1 && n < listBox1.Items.Count)
                    {
                        // hyoki_tikan makes the prefix be added at most once per row, whichever
                        // marker triggers it.
                        bool hyoki_tikan = false;
                        foreach (string hyoki in subtitle_split)
                        {
                            if (hyoki != string.Empty && !hyoki_tikan && !moji.StartsWith(hyoki))
                            {
                                if (subcate_no > 0)
                                {
                                    if (n >= sub_start && n <= sub_end)
                                    {
                                        // i == 0 is the lowest selected row, handled last; the
                                        // block is cut to end just before it, since rows from
                                        // there on belong to the new heading. Example: block 1..5
                                        // with rows 2 and 4 selected ends as 1..1.
                                        if (i == 0) sub_end = n - 1;
                                        if (sub_end < sub_start) sub_end = sub_start;
                                        if (subcate_no + 1 <= listBox2.Items.Count)
                                        {
                                            // The new heading goes right after the selected
                                            // heading in listBox2.
                                            listBox2.Items.Insert(subcate_no + 1, subtitle_split[0] + moji);
                                            hyoki_tikan = true;
                                        }
                                    }
                                }
                                else//サブカテゴリ無しで直に移動させる場合の対策
                                {

                                    // Without a selected heading, the walk goes up to the nearest
                                    // heading row, stopping at row 0, and inserts after its
                                    // listBox2 entry, or after "ALL" if it has none.
                                    bool hyokiFlag = false;
                                    int zen2 = n;
                                    do
                                    {
                                        zen2--;
                                        if (zen2 <= 0) { zen2 = 0; break; }
                                        foreach (string hyoki2 in subtitle_split)
                                        {
                                            if (hyoki2 != string.Empty && listBox1.Items[zen2].ToString().StartsWith(hyoki2))
                                            {
                                                hyokiFlag = true;
                                                break;
                                            }
                                        }
                                    } while (!hyokiFlag);
                                    int insert_page = listBox2.Items.IndexOf(listBox1.Items[zen2].ToString()) + 1;
                                    if (insert_page <= 0) insert_page = 1;
                                    listBox2.Items.Insert(insert_page, subtitle_split[0] + moji);
                                    hyoki_tikan = true;
                                }
                            }
                        }
                        if (hyoki_tikan) listBox1.Items[n] = subtitle_split[0] + moji;
                        henko = true;
                    }
                }
                form4_copy.sub_end = sub_end;
                listbox2_tyosei();
            }
        }

        /// <summary>
        /// 目隠し
        /// </summary>
        private void Hide_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Prefixes pass to each selected row not already starting with it; the row's text is
            // kept after the prefix.
            if (listBox1.SelectedIndex >= 0 && listBox1.SelectedIndex <= listBox1.Items.Count)
            {
                int n;
                int zen = listBox1.SelectedIndices.Count - 1;
                for (int i = zen; i >= 0; i--)
                {
                    n = listBox1.SelectedIndices[i];
                    if (n > -1 && n < listBox1.Items.Count && !listBox1.Items[n].ToString().StartsWith(pass))
                    {
                        listBox1.Items[n] = pass + listBox1.Items[n];
                    }
                }
                henko = true;
            }
        }
        /// <summary>
        /// カテゴリ削除
        /// </summary>
        private void Cate_Del_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Slot 0 cannot be deleted.
            if (cate_no < 1)
            {
                MessageBox.Show("このカテゴリは削除できません。");
                return;
            }
            DialogResult dr = MessageBox.Show("このカテゴリとそのデータを全て削除します。" + "\r\n" +
                                               "よろしいですか？", "カテゴリの削除", MessageBoxButtons.OKCancel);
            if (dr == DialogResult.OK)
            {
                if (cate_no > 0 && cate_no < toolStripComboBox1.Items.Count)
                {
                    cate_main.RemoveAt(cate_no);
                    toolStripComboBox1.Items.RemoveAt(cate_no);
                    henko = false;
                    henko2 = true;
                    // The category before the deleted one is shown next; henko was cleared first
                    // so the selection change does not write the shown rows into that slot.
                    cate_no--;
                    if (toolStripComboBox1.Items.Count > 0)
                    {
                        toolStripComboBox1.SelectedIndex = cate_no;
                    }
                }
            }
        }
        /// <summary>
        /// 全て削除
        /// </summary>
        private void ALLDell_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("ボックス内のデータを全て削除します。" + "\r\n" +
                                               "よろしいですか？", "全て削除", MessageBoxButtons.OKCancel);
            if (dr == DialogResult.OK)
            {
                // Removes the whole list or, with a heading selected, only its block.
                list_remove(1);
            }
            listbox2_tyosei();
        }
        #endregion

        #region 'ファイル処理
        /// <summary>
        /// 新規作成
        /// </summary>
        private void NEW_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("カテゴリ含むすべてのデータが削除されます。" + "\r\n" +
                                   "データを保存しますか？", "全て削除", MessageBoxButtons.YesNoCancel);
            switch (dr)
            {
                case DialogResult.Yes:
                    SaveFile_ToolStripMenuItem_Click(sender, e);
                    // After saving, falls through to clearing; if the save dialog is cancelled or
                    // the save fails, the data is kept.
                    if (henko || henko2) return;
                    goto default;
                case DialogResult.Cancel:
                    return;
                default:
                    // Resetting the combo box runs the selection handler, and all_clear then
                    // discards what it loaded; one empty slot is added so cate_main and the combo
                    // box have one entry each.
                    toolStripComboBox1.Items.Clear();
                    toolStripComboBox1.Items.Add("無題");
                    toolStripComboBox1.SelectedIndex = 0;
                    cate_no = 0;
                    subcate_no = 0;
                    all_clear();
                    cate_main.Add("");
                    openfilename = "";
                    henko = false;
                    henko2 = false;
                    break;
            }
        }

        /// <summary>
        /// Empties both lists and cate_main and collapses the heading pane; callers must add at
        /// least one cate_main slot afterwards.
        /// </summary>
        private void all_clear()
        {
            listBox1.Items.Clear();
            listBox2.Items.Clear();
            cate_main.Clear();
            
            splitContainer1.SplitterDistance = splitContainer1.Size.Width;
            listBox2.BackColor = splitContainer1.BackColor;
            listBox2.Items.Add("ALL");
            listBox1.Focus();
        }
        /// <summary>
        /// ファイルを開く
        /// </summary>
        private void OPEN_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.Filter = "テキスト(*.xml,*.txt,*.html)|*.xml;*.txt;*.html|All files(*.*)|*.*";
            DialogResult dr = openFileDialog1.ShowDialog();
            if (dr != DialogResult.OK) return;
            open_file(openFileDialog1.FileName);
        }

        private void open_file(string fn)
        {
            // A missing file is ignored without a message.
            if (File.Exists(fn))
            {
                // Clearing the combo box first means the later SelectedIndex assignment always
                // raises the change event that loads the category.
                toolStripComboBox1.Items.Clear();
                cate_no = 0;
                subcate_no = 0;

                XmlTextReader xtr = null;
                try
                {
                    // Reads the layout written by save_file: "cate" names, then "cate_no",
                    // "subcate_no" and one "copy_main" per category. all_clear runs when "cate_no"
                    // is read, so categories are rebuilt from the "copy_main" elements after it.
                    xtr = new XmlTextReader(fn);
                    // With no resolver the reader does not fetch external resources such as DTDs.
                    xtr.XmlResolver = null;
                    while (xtr.Read())
                    {
                        if (xtr.NodeType == XmlNodeType.Element)
                        {
                            switch (xtr.LocalName)
                            {
                                case "cate":
                                    toolStripComboBox1.Items.Add(xtr.ReadString());
                                    break;
                                case "cate_no":
                                    string n_str = xtr.ReadString();
                                    if (n_str != string.Empty)
                                        cate_no = Convert.ToInt16(n_str);
                                    all_clear();
                                    break;
                                case "subcate_no":
                                    string s_str = xtr.ReadString();
                                    if (s_str != string.Empty)
                                        subcate_no = Convert.ToInt16(s_str);
                                    break;
                                case "copy_main":
                                    cate_main.Add(xtr.ReadString());
                                    break;
                                default:
                                    //何もしない
                                    break;
                            }
                        }
                    }
                    if (cate_main.Count < 1)
                    {
                        // A file without "copy_main" is read as plain text; any exception while
                        // reading XML, as with a .txt file, also leads to read_file.
                        read_file(fn);
                    }
                    else
                    {
                        //フラグ-->
                        henko = false;
                        henko2 = false;
                        //<-- フラグ
                        if (cate_no < 0 || cate_no >= toolStripComboBox1.Items.Count) cate_no = 0;
                        // henko is false here, so the selection change loads without writing back.
                        toolStripComboBox1.SelectedIndex = cate_no;

                    }
                }
                catch
                {
                    read_file(fn);
                }
                finally
                {
                    // If the XmlTextReader constructor itself throws, xtr is null and this line
                    // throws.
                    xtr.Close();
                }
                this.form4_copy.cate_no = cate_no;
                this.form4_copy.subcate_no = subcate_no;
                // Remembered for overwrite saving and for reopening at start-up.
                openfilename = fn;
                listbox2_tyosei();
                henko = false;
                henko2 = false;
            }
        }

        /// <summary>
        /// Loads a text file, decoded with the system default code page, as the single category
        /// "無題", one row per line up to list_max+1 rows. Each line is checked against listBox2 for
        /// a suffix: lines "//a", "x", "//a" load as "//a", "x", "//a2".
        /// </summary>
        private void read_file(string fn)
        {
            toolStripComboBox1.Items.Clear();
            StreamReader sr = null;
            try
            {
                sr = new StreamReader(fn, System.Text.Encoding.Default);
                string line = "";
                cate_no = 0;
                subcate_no = 0;
                toolStripComboBox1.Items.Add("無題");
                toolStripComboBox1.Text = "無題";
                all_clear();
                cate_main.Add("");
                while ((line = sr.ReadLine()) != null)
                {
                    if (listBox1.Items.Count > list_max)
                    {
                        break;
                    }
                    string sub_str = "";
                    int ss = 1;
                    while (listBox2.Items.IndexOf(line + sub_str) >= 0)
                    {
                        ss++;
                        sub_str = ss.ToString();
                    }

                    foreach (string hyoki in subtitle_split)
                    {
                        if (hyoki != string.Empty && line.StartsWith(hyoki))
                        {
                            listBox2.Items.Add(line + sub_str);
                        }
                    }

                    // cate_main[0] gets the same suffixed lines, so the slot matches the list and
                    // henko can stay false.
                    cate_main[0] += line + sub_str + "\r\n";
                    listBox1.Items.Add(line + sub_str);
                }
                while (cate_main[0].EndsWith("\r\n")) cate_main[0] = cate_main[0].Remove(cate_main[0].LastIndexOf("\r\n"));
                henko = false;
                henko2 = false;
            }
            catch (Exception err)//←例外の受け取り
            {
                MessageBox.Show(err.ToString());
            }
            finally
            {
                if (sr != null) sr.Close();
            }
        }

        /// <summary>
        /// Gives listBox2's pane sub_size pixels when it holds a heading besides "ALL", otherwise
        /// collapses it in the container's colour. Example: width 268 and sub_size 80 put the
        /// splitter at 188. tyosei_flag stays true only when the width was too small, so
        /// splitContainer1_Resize retries.
        /// </summary>
        private void listbox2_tyosei()
        {
            tyosei_flag = true;
            if (listBox2.Items.Count > 1)
            {
                listBox2.BackColor = Color.White;
                if (splitContainer1.Size.Width > sub_size)
                {
                    tyosei_flag = false;
                    splitContainer1.SplitterDistance = splitContainer1.Size.Width - sub_size;
                }
            }
            else
            {
                if (splitContainer1.Size.Width > 0)
                {
                    tyosei_flag = false;
                    splitContainer1.SplitterDistance = splitContainer1.Size.Width;
                }
                listBox2.BackColor = splitContainer1.BackColor;
            }
        }

        /// <summary>
        /// ファイルを保存する
        /// </summary>
        private void SaveFile_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "XML(*.xml)|*.xml|All files(*.*)|*.*";
            DialogResult dr = saveFileDialog1.ShowDialog();
            if (dr != DialogResult.OK) return;
            save_file(saveFileDialog1.FileName);
        }

        private void save_file(string fn)
        {
            // The shown list is copied into its slot first so the file matches the screen.
            if (henko)
            {
                cate_main[cate_no] = "";
                foreach (string box_wa in listBox1.Items)
                    cate_main[cate_no] += box_wa + "\r\n";
                while (cate_main[cate_no].EndsWith("\r\n"))
                    cate_main[cate_no] = cate_main[cate_no].Remove(cate_main[cate_no].LastIndexOf("\r\n"));

                henko = false;
                henko2 = false;
            }
            XmlTextWriter xtw = null;
            try
            {
                // Written in the system default encoding: category names, the shown category and
                // heading indices, then one copy_main per slot.
                xtw = new XmlTextWriter(fn, System.Text.Encoding.Default);
                xtw.Formatting = Formatting.Indented;
                xtw.WriteStartDocument();
                xtw.WriteStartElement("matomete_copipe2");
                //カテ分け-->
                if (toolStripComboBox1.Items.Count > 0)
                {
                    foreach (string cateNa in toolStripComboBox1.Items)
                        xtw.WriteElementString("cate", cateNa);
                    xtw.WriteElementString("cate_no", cate_no.ToString());

                    xtw.WriteElementString("subcate_no", subcate_no.ToString());
                }
                //<--カテ分け
                for (int i = 0; i < cate_main.Count; i++)
                {
                    xtw.WriteElementString("copy_main", cate_main[i]);
                }
                xtw.WriteEndElement();
                xtw.WriteEndDocument();
                //フラグ-->
                henko = false;
                henko2 = false;
                //<-- フラグ
                openfilename = fn;
            }
            catch (Exception err)//←例外の受け取り
            {
                // A failed save leaves henko2 set, so closing and New still see unsaved changes.
                henko2 = true;
                MessageBox.Show(err.ToString());
            }
            finally
            {
                if (xtw != null) xtw.Close();
            }
        }

        #endregion

        /// <summary>
        /// 上書き保存
        /// </summary>
        private void UWAGAKI_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Overwrite save uses the last opened or saved file, falling back to Save As.
            if (openfilename != string.Empty)
            {
                save_file(openfilename);
            }
            else
            {
                SaveFile_ToolStripMenuItem_Click(sender, e);
            }
        }

        private void Form1_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Leaves the viewer chain, handing over NextHandle so the chain is joined around this
            // window.
            ChangeClipboardChain(this.Handle, NextHandle);
            // Outside resident mode, closing the form hides the tray icon and ends the program.
            if (jyotyu == false)
            {
                notifyIcon.Visible = false;
                this.Dispose();
                System.Windows.Forms.Application.Exit();
            }
        }

        private void exit_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void version_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox1 aboutbox = new AboutBox1();
            aboutbox.TopMost = this.zenmen;
            aboutbox.ShowDialog();
        }

        private void splitContainer1_Resize(object sender, EventArgs e)
        {
            // Same layout as listbox2_tyosei, applied only while tyosei_flag is still raised from
            // an attempt that did not fit; after one success later resizes leave the splitter
            // alone.
            if (tyosei_flag == false) return;
            if (listBox2.Items.Count > 1)
            {
                listBox2.BackColor = Color.White;
                if (splitContainer1.Size.Width > sub_size)
                {
                    tyosei_flag = false;
                    splitContainer1.SplitterDistance = splitContainer1.Size.Width - sub_size;
                }
            }
            else
            {
                if (splitContainer1.Size.Width > 0)
                {
                    tyosei_flag = false;
                    splitContainer1.SplitterDistance = splitContainer1.Size.Width;
                }
                listBox2.BackColor = splitContainer1.BackColor;
            }
        }

        private void help_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://help.example/MC2/help1.html");
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The saved position is used only if both coordinates lie strictly between 0 and sw or
            // sh; otherwise the form goes 50 pixels left of sw, 70 from the top.
            if (sx > 0 && sy > 0 && sx < sw && sy < sh)
                this.Location = new Point(sx, sy);
            else
                this.Location = new Point(sw - 50, 70);
            // Clipboard capture begins once the form has loaded.
            start = false;
            TopMost = zenmen;
        }

        #region 'どうでもいいもんですけど
        private void Form1_Activated(object sender, EventArgs e) { }

        private void Form1_Shown(object sender, EventArgs e)
        {

        }
        #endregion

        #region 'アプリケーション終了
        public void allClose()
        {
            // allclose makes FormClosing take the real close path with the save prompt instead of
            // hiding.
            allclose = true;
            this.Close();
        }

        #endregion

        #region 'TASKTRAY2
        /// <summary>
        /// Passed in by the caller and shown or hidden according to resident mode.
        /// </summary>
        private NotifyIcon notifyIcon;
        private UserControl1 uc1;
        #endregion
    }
}
