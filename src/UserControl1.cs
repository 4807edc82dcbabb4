/*
 * A borderless, always-on-top form shows a picture as a small draggable launcher, with a tray icon
 * and a shared context menu; clicking it without dragging shows the Form1 instance built in the
 * constructor. The constructor reads saved flags from the current user's registry key before
 * building the picture form, the menu and the tray icon, so those flags decide the menu check
 * marks and whether the launcher or the tray icon is visible. MouseDown and MouseMove drag the
 * form and raise the move flag, so the Click that ends a drag opens nothing. Position, image path
 * and the startup flag are written back on closing; the tray choice is written as soon as it is
 * toggled.
 */
namespace WindowsApplication1
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using Microsoft.Win32;

    public class UserControl1 : System.Windows.Forms.Form
    {
        //必要なデザイナ変数です。
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;

        /// <summary>
        /// Passed by ref into Form1, so both forms work with the same tray icon.
        /// </summary>
        NotifyIcon notifyIcon = new NotifyIcon();

        /// <summary>
        /// Built once in the constructor and reused by every handler that opens it; its
        /// allClose/allclose pair decides whether Exit really ends the program.
        /// </summary>
        Form1 fo1;

        //マウスの位置
        Point mousePoint;

        //アイコンのファイル名
        string IconFileName;

        // move判定
        bool move = false;

        //常駐する
        bool jyotyu = true;

        //起動と同時に開く
        bool kido = false;

        /// <summary>
        /// True while the context menu is open, so the tray click that comes with opening the menu
        /// does not also show Form1.
        /// </summary>
        bool menu_hyojityu = false;

        //助手キーの位置を記憶
        int key_x;
        /// <summary>
        /// Primary-screen working-area size, set in Load and used to keep the launcher on screen
        /// after its image changes.
        /// </summary>
        int sw;
        int sh;

        //助手キーの位置を記憶
        int key_y;
        /// <summary>
        /// When true, the launcher is hidden and only the tray icon is shown; stored as
        /// "task_open".
        /// </summary>
        public bool task = false;

        public ToolStripMenuItem tm_open = new ToolStripMenuItem();
        public ToolStripMenuItem tm_task = new ToolStripMenuItem();
        public ToolStripMenuItem tm_kido = new ToolStripMenuItem();
        public ToolStripMenuItem tm_icon = new ToolStripMenuItem();
        public ToolStripMenuItem tm_exit = new ToolStripMenuItem();

        public UserControl1()
        {
            InitializeComponent();

            // The default image is key3.gif in the current directory; a stored path replaces it
            // only if that file exists.
            IconFileName = Path.Combine(Directory.GetCurrentDirectory(), "key3.gif");
            // Must run before CreateIcon and CreateMenu, which use IconFileName, kido and task.
            ReadRegistryKey();//レジストリ読込み

            CreateIcon();   //Forme作成
            CreateMenu();   //メニューバー作成
            CreateNotifyIcon();//トレイmeNI作成

            // Created after CreateNotifyIcon so that Form1 receives the configured icon.
            fo1 = new Form1(ref notifyIcon, true, kido, jyotyu, this);//基底FORM作る

            // With jyotyu false, neither the launcher nor the tray icon is shown here; only Form1
            // opens.
            if (jyotyu)
            {
                if (!task)
                {
                    this.Show();
                    notifyIcon.Visible = false;
                }
                else
                {
                    notifyIcon.Visible = true;
                }
            }

            //起動と同時に設定画面開く場合
            if (kido || !jyotyu) { fo1.Show(); }

        }

        private void ReadRegistryKey()
        {   //レジストリキー読込み
            // OpenSubKey returns null when the key does not exist yet, as on a first run, so every
            // field keeps its default.
            RegistryKey rkey = Registry.CurrentUser.OpenSubKey(@"Software\まとめてコピペ２");
            if (rkey != null)
            {
                if (rkey.GetValue("jyotyu") != null) { jyotyu = Convert.ToBoolean(rkey.GetValue("jyotyu")); }

                if (rkey.GetValue("kido") != null) { kido = Convert.ToBoolean(rkey.GetValue("kido")); }
                if (rkey.GetValue("task_open") != null) { task = Convert.ToBoolean(rkey.GetValue("task_open")); }
                // Positions are written as int but read with ToInt16, so a stored value outside
                // -32768..32767 makes Convert throw.
                if (rkey.GetValue("key_x") != null) { key_x = Convert.ToInt16(rkey.GetValue("key_x")); }
                if (rkey.GetValue("key_y") != null) { key_y = Convert.ToInt16(rkey.GetValue("key_y")); }
                // A stored path whose file has since vanished is ignored, and key3.gif stays in
                // use.
                if (rkey.GetValue("IconFileName") != null) { if (File.Exists(rkey.GetValue("IconFileName").ToString())) { IconFileName = rkey.GetValue("IconFileName").ToString(); } }
                rkey.Close();

            }
        }


        private void CreateNotifyIcon()
        {
            // The tray icon comes from an embedded resource at 16x16 and does not follow the
            // launcher image.
            notifyIcon.Icon =new System.Drawing.Icon(WindowsApplication1.Properties.Resources.Icon1, 16, 16);
            notifyIcon.Text = "NotifyIconTest";

            // The tray icon and the launcher share one menu, so its check marks and the
            // menu_hyojityu flag apply to both.
            notifyIcon.ContextMenuStrip = this.contextMenuStrip1;
            //contextMenuStrip1メニューに合わす！

            notifyIcon.Click += new EventHandler(notifyIcon_Click);

        }

        private void CreateIcon()
        {
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            // Form pixels in the default control colour become see-through, so only the picture's
            // other colours remain visible.
            this.TransparencyKey = SystemColors.Control;
            Bitmap bitmap = new Bitmap(IconFileName);
            this.MinimumSize = new Size(5, 5);
            // The form takes the image's size, e.g. a 48x48 picture gives a 48x48 window;
            // MinimumSize keeps it at least 5x5.
            Size = bitmap.Size;

            this.BackgroundImage = bitmap;
            this.TopMost = true;
        }

        private void CreateMenu() {
            tm_kido.Checked = kido;
            tm_task.Checked = task;

            tm_open.Text = "開く(&O)";
            tm_task.Text = "タスクトレイにセットする(&T)";
            tm_kido.Text = "起動と同時にフォームを開く(&K)";
            tm_icon.Text = "アイコンを変更する(&I)";
            tm_exit.Text = "終了(&X)";

            // Open reuses the launcher's Click handler, so it also resets the move flag.
            tm_open.Click += new System.EventHandler(this.UserControl1_Click);
            this.contextMenuStrip1.Items.Add(tm_open);
            // Adding the text "-" makes the strip insert a separator rather than a menu item.
            this.contextMenuStrip1.Items.Add("-");
            tm_task.Click += new System.EventHandler(this.menuTask_Click);
            this.contextMenuStrip1.Items.Add(tm_task);
            tm_kido.Click += new System.EventHandler(this.KidoOPENToolStripMenuItem_Click);
            this.contextMenuStrip1.Items.Add(tm_kido);
            tm_icon.Click += new System.EventHandler(this.IconHenkoToolStripMenuItem_Click);
            this.contextMenuStrip1.Items.Add(tm_icon);
            this.contextMenuStrip1.Items.Add("-");
            tm_exit.Click += new System.EventHandler(this.EXIT_ToolStripMenuItem_Click);
            this.contextMenuStrip1.Items.Add(tm_exit);
        }


        private void IconHenkoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "画像ファイル(*.gif,*.jpg,*.bmp)|*.gif;*.jpg;*.bmp|All files(*.*)|*.*";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Bitmap bitmap;
                try
                {
                    // The file is loaded before any state changes, so a file that is not an image
                    // leaves the current picture and path untouched.
                    bitmap = new Bitmap(openFileDialog1.FileName);
                }
                catch (Exception)
                {
                    MessageBox.Show("画像ファイルを開けません。");
                    return;
                }
                IconFileName = openFileDialog1.FileName;
                Size = bitmap.Size;
                // The previous image is disposed before being replaced, since the form owns it.
                if (this.BackgroundImage != null) this.BackgroundImage.Dispose();
                this.BackgroundImage = bitmap;
                // If any edge falls outside the working area, the form snaps to the bottom-right
                // with a 10-pixel margin; e.g. sw=1920, sh=1040 and a 64x64 image give (1846,
                // 966).
                if (!(Location.X <= sw - this.Width && Location.Y <= sh - this.Height && Location.X >= 0 && Location.Y >= 0))
                {
                    Location = new Point(sw - this.Width - 10, sh - this.Height - 10);
                }

            }
            else
            {
                return;
            }

        }
        
        //タスクトレイアイコンをクリック
        private void notifyIcon_Click(object sender, EventArgs e)
        {
            if (menu_hyojityu) { return; }
            fo1.Show();
        }


        /// <summary>
        /// The move flag is cleared after every click, so a drag blocks only the click that ends
        /// it.
        /// </summary>
        private void UserControl1_Click(object sender, System.EventArgs e)
        {
            if (!move)
            {
                fo1.hide = false;
                fo1.Show();
            }

            move = false;

        }



        //フォームのドラッグを可能にする
        private void UserControl1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //MouseDownイベントはマウスのボタンが押されたときに発生する
            //Buttonプロパティでどのボタンが押されたか調べる
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                //マウスが押された位置を記憶しておく
                mousePoint = new Point(e.X, e.Y);
            }
        }

        /// <summary>
        /// Both points are in client coordinates, so the offset is the distance the pointer moved
        /// from where it grabbed; e.g. grabbed at (10,10), now at (13,9) gives Left += 3 and Top -=
        /// 1.
        /// </summary>
        private void UserControl1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //MouseMoveイベントはMouseDownイベント発生後、マウスが動いたときに発生する
            //Buttonプロパティはマウスのボタンの状態を示す
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                //Control.Leftプロパティ：画面の左端からフォームの左端までの距離を取得/設定
                this.Left += (e.X - mousePoint.X);
                //Control.Topプロパティ：画面の上端からフォームの上端までの距離を取得/設定
                this.Top += (e.Y - mousePoint.Y);

                int dist = 1;

                // A shift of more than one pixel on either axis counts as a drag; a one-pixel
                // jitter still counts as a click.
                if (e.X - mousePoint.X > dist || e.X - mousePoint.X < -1 * dist || e.Y - mousePoint.Y > dist || e.Y - mousePoint.Y < -1 * dist)
                {
                    move = true;
                }

            }
        }

        private void UserControl1_Activated(object sender, System.EventArgs e)
        {
            //タスクバーに表示しない
            this.ShowInTaskbar = false;
        }


        private void EXIT_ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // allClose may leave allclose false, and then the program keeps running.
            fo1.allClose();
            if (fo1.allclose)
            {
                this.notifyIcon.Visible = false;
                // Close raises FormClosing, which saves the settings before Application.Exit.
                this.Close();
                Application.Exit();
            }

        }

        private void UserControl1_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only kido, the position and the image path are saved here; task_open is written when
        /// toggled, and jyotyu is only read.
        /// </summary>
        private void UserControl1_FormClosing(object sender, FormClosingEventArgs e)
        {

            //レジストリを書き込む作成
            RegistryKey rkey = Registry.CurrentUser.CreateSubKey(@"Software\まとめてコピペ２");
            if (rkey != null)
            {
                rkey.SetValue("kido", this.tm_kido.Checked);
                rkey.SetValue("key_x", this.Location.X);
                rkey.SetValue("key_y", this.Location.Y);
                rkey.SetValue("IconFileName", IconFileName);
                rkey.Close();

            }


        }

        private void UserControl1_FormClosed(object sender, FormClosedEventArgs e)
        {
            notifyIcon.Visible = false;

        }

        private void KidoOPENToolStripMenuItem_Click(object sender, System.EventArgs e) {

            // Only the in-memory flag changes here; it reaches the registry when the form closes.
            this.tm_kido.Checked = !this.tm_kido.Checked;
            kido = this.tm_kido.Checked;
        }


        private void menuTask_Click(object sender, System.EventArgs e)
        {
            
            this.tm_task.Checked = !this.tm_task.Checked;
            task = this.tm_task.Checked;
            //レジストリに書込み
            RegistryKey rkey = Registry.CurrentUser.CreateSubKey(@"Software\まとめてコピペ２");
            // Written at once, unlike the other settings, so the tray choice persists even without
            // a normal close.
            if (rkey != null)
            {
                rkey.SetValue("task_open", this.tm_task.Checked);
                rkey.Close();
            }

            // Tray mode hides the launcher and shows the tray icon; leaving it does the opposite.
            if (task)
            {
                notifyIcon.Visible = true;
                this.Hide();

            }
            else
            {
                notifyIcon.Visible = false;
                this.Show();
            }

        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            menu_hyojityu = true;
        }

        private void contextMenuStrip1_Closing(object sender, System.Windows.Forms.ToolStripDropDownClosingEventArgs e)
        {
            menu_hyojityu = false;
        }

        private void UserControl1_Load(object sender, EventArgs e)
        {
            sw = Screen.PrimaryScreen.WorkingArea.Width;
            sh = Screen.PrimaryScreen.WorkingArea.Height;
            // The saved position is used only if it lies strictly inside the working area; zero,
            // which includes a first run with no stored value, falls back to the bottom-right
            // corner.
            if (key_x > 0 && key_y > 0 && key_x < sw && key_y < sh)
            {
                Location = new Point(key_x, key_y);
            }
            else
            {
                Location = new Point(sw - this.Width - 10, sh - this.Height - 10);
            }

        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // components holds the context menu, so disposing it also frees the menu.
                if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナサポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            this.contextMenuStrip1.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.contextMenuStrip1_Closing);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // UserControl1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Name = "UserControl1";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UserControl1_FormClosed);
            this.DoubleClick += new System.EventHandler(this.UserControl1_DoubleClick);
            this.Activated += new System.EventHandler(this.UserControl1_Activated);
            this.Click += new System.EventHandler(this.UserControl1_Click);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserControl1_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserControl1_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserControl1_MouseDown);
            this.Load += new System.EventHandler(this.UserControl1_Load);
            this.ResumeLayout(false);

        }
		#endregion


    }
}
