namespace WindowsApplication1
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ToolStripMenuItem search_ToolStripMenuItem;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NEW_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OPEN_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.UWAGAKI_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveFile_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exit_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.編集EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dETAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.CATEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CATEHENKOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.Replace_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mALLDel_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.このカテゴリとそのデータを削除するRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.設定SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SETToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.help_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.version_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SubCate_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hensyuToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.delToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Hide_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Cate_Del_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ALLDell_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            search_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // search_ToolStripMenuItem
            // 
            search_ToolStripMenuItem.Name = "search_ToolStripMenuItem";
            search_ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            search_ToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            search_ToolStripMenuItem.Text = "検索(&F)";
            search_ToolStripMenuItem.Click += new System.EventHandler(this.search_ToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルFToolStripMenuItem,
            this.編集EToolStripMenuItem,
            this.設定SToolStripMenuItem,
            this.ヘルプHToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(268, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ファイルFToolStripMenuItem
            // 
            this.ファイルFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NEW_ToolStripMenuItem,
            this.OPEN_ToolStripMenuItem,
            this.toolStripSeparator2,
            this.UWAGAKI_ToolStripMenuItem,
            this.SaveFile_ToolStripMenuItem,
            this.toolStripSeparator1,
            this.exit_ToolStripMenuItem});
            this.ファイルFToolStripMenuItem.Name = "ファイルFToolStripMenuItem";
            this.ファイルFToolStripMenuItem.Size = new System.Drawing.Size(66, 20);
            this.ファイルFToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // NEW_ToolStripMenuItem
            // 
            this.NEW_ToolStripMenuItem.Name = "NEW_ToolStripMenuItem";
            this.NEW_ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.NEW_ToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.NEW_ToolStripMenuItem.Text = "新規作成(N)";
            this.NEW_ToolStripMenuItem.Click += new System.EventHandler(this.NEW_ToolStripMenuItem_Click);
            // 
            // OPEN_ToolStripMenuItem
            // 
            this.OPEN_ToolStripMenuItem.Name = "OPEN_ToolStripMenuItem";
            this.OPEN_ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.OPEN_ToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.OPEN_ToolStripMenuItem.Text = "開く(&O)";
            this.OPEN_ToolStripMenuItem.Click += new System.EventHandler(this.OPEN_ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(206, 6);
            // 
            // UWAGAKI_ToolStripMenuItem
            // 
            this.UWAGAKI_ToolStripMenuItem.Name = "UWAGAKI_ToolStripMenuItem";
            this.UWAGAKI_ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.UWAGAKI_ToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.UWAGAKI_ToolStripMenuItem.Text = "上書き保存(&S)";
            this.UWAGAKI_ToolStripMenuItem.Click += new System.EventHandler(this.UWAGAKI_ToolStripMenuItem_Click);
            // 
            // SaveFile_ToolStripMenuItem
            // 
            this.SaveFile_ToolStripMenuItem.Name = "SaveFile_ToolStripMenuItem";
            this.SaveFile_ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.SaveFile_ToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.SaveFile_ToolStripMenuItem.Text = "名前をつけて保存(&A)";
            this.SaveFile_ToolStripMenuItem.Click += new System.EventHandler(this.SaveFile_ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(206, 6);
            // 
            // exit_ToolStripMenuItem
            // 
            this.exit_ToolStripMenuItem.Name = "exit_ToolStripMenuItem";
            this.exit_ToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.exit_ToolStripMenuItem.Text = "終了(&X)";
            this.exit_ToolStripMenuItem.Click += new System.EventHandler(this.exit_ToolStripMenuItem_Click);
            // 
            // 編集EToolStripMenuItem
            // 
            this.編集EToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dETAToolStripMenuItem,
            this.toolStripSeparator5,
            this.CATEToolStripMenuItem,
            this.CATEHENKOToolStripMenuItem,
            this.toolStripSeparator3,
            search_ToolStripMenuItem,
            this.Replace_ToolStripMenuItem,
            this.toolStripSeparator4,
            this.mALLDel_ToolStripMenuItem,
            this.このカテゴリとそのデータを削除するRToolStripMenuItem});
            this.編集EToolStripMenuItem.Name = "編集EToolStripMenuItem";
            this.編集EToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.編集EToolStripMenuItem.Text = "編集(&E)";
            // 
            // dETAToolStripMenuItem
            // 
            this.dETAToolStripMenuItem.Name = "dETAToolStripMenuItem";
            this.dETAToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.dETAToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.dETAToolStripMenuItem.Text = "画面上のデータを編集する(&D)";
            this.dETAToolStripMenuItem.Click += new System.EventHandler(this.hensyuToolStripMenuItem1_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(247, 6);
            // 
            // CATEToolStripMenuItem
            // 
            this.CATEToolStripMenuItem.Name = "CATEToolStripMenuItem";
            this.CATEToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.CATEToolStripMenuItem.Text = "データを新規カテゴリに登録(&N)";
            this.CATEToolStripMenuItem.Click += new System.EventHandler(this.CATEToolStripMenuItem_Click);
            // 
            // CATEHENKOToolStripMenuItem
            // 
            this.CATEHENKOToolStripMenuItem.Name = "CATEHENKOToolStripMenuItem";
            this.CATEHENKOToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.CATEHENKOToolStripMenuItem.Text = "カテゴリ名の変更(&C)";
            this.CATEHENKOToolStripMenuItem.Click += new System.EventHandler(this.CATEHENKOToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(247, 6);
            // 
            // Replace_ToolStripMenuItem
            // 
            this.Replace_ToolStripMenuItem.Name = "Replace_ToolStripMenuItem";
            this.Replace_ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
            this.Replace_ToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.Replace_ToolStripMenuItem.Text = "置換(&R)";
            this.Replace_ToolStripMenuItem.Click += new System.EventHandler(this.Replace_ToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(247, 6);
            // 
            // mALLDel_ToolStripMenuItem
            // 
            this.mALLDel_ToolStripMenuItem.Name = "mALLDel_ToolStripMenuItem";
            this.mALLDel_ToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.mALLDel_ToolStripMenuItem.Text = "すべて削除する(&A)";
            this.mALLDel_ToolStripMenuItem.Click += new System.EventHandler(this.ALLDell_ToolStripMenuItem_Click);
            // 
            // このカテゴリとそのデータを削除するRToolStripMenuItem
            // 
            this.このカテゴリとそのデータを削除するRToolStripMenuItem.Name = "このカテゴリとそのデータを削除するRToolStripMenuItem";
            this.このカテゴリとそのデータを削除するRToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.このカテゴリとそのデータを削除するRToolStripMenuItem.Text = "このカテゴリとそのデータを削除する(&T)";
            this.このカテゴリとそのデータを削除するRToolStripMenuItem.Click += new System.EventHandler(this.Cate_Del_ToolStripMenuItem_Click);
            // 
            // 設定SToolStripMenuItem
            // 
            this.設定SToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SETToolStripMenuItem});
            this.設定SToolStripMenuItem.Name = "設定SToolStripMenuItem";
            this.設定SToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.設定SToolStripMenuItem.Text = "設定(&S)";
            // 
            // SETToolStripMenuItem
            // 
            this.SETToolStripMenuItem.Name = "SETToolStripMenuItem";
            this.SETToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
            this.SETToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.SETToolStripMenuItem.Text = "環境設定(&U)";
            this.SETToolStripMenuItem.Click += new System.EventHandler(this.SETToolStripMenuItem_Click);
            // 
            // ヘルプHToolStripMenuItem
            // 
            this.ヘルプHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.help_ToolStripMenuItem,
            this.toolStripSeparator6,
            this.version_ToolStripMenuItem});
            this.ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
            this.ヘルプHToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this.ヘルプHToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // help_ToolStripMenuItem
            // 
            this.help_ToolStripMenuItem.Name = "help_ToolStripMenuItem";
            this.help_ToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.help_ToolStripMenuItem.Text = "使い方(&S)";
            this.help_ToolStripMenuItem.Click += new System.EventHandler(this.help_ToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(158, 6);
            // 
            // version_ToolStripMenuItem
            // 
            this.version_ToolStripMenuItem.Name = "version_ToolStripMenuItem";
            this.version_ToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.version_ToolStripMenuItem.Text = "バージョン情報(&A)...";
            this.version_ToolStripMenuItem.Click += new System.EventHandler(this.version_ToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripButton4,
            this.toolStripButton5,
            this.toolStripComboBox1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(268, 25);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::WindowsApplication1.Properties.Resources.new1;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "新規作成";
            this.toolStripButton1.Click += new System.EventHandler(this.NEW_ToolStripMenuItem_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = global::WindowsApplication1.Properties.Resources.open;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "ファイルを開く";
            this.toolStripButton2.Click += new System.EventHandler(this.OPEN_ToolStripMenuItem_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = global::WindowsApplication1.Properties.Resources.hozon;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3.Text = "ファイルを保存する";
            this.toolStripButton3.Click += new System.EventHandler(this.SaveFile_ToolStripMenuItem_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = global::WindowsApplication1.Properties.Resources.subt;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton4.Text = "サブカテゴリに設定する";
            this.toolStripButton4.Click += new System.EventHandler(this.SubCate_ToolStripMenuItem_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Image = global::WindowsApplication1.Properties.Resources.pass;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton5.Text = "目隠し";
            this.toolStripButton5.Click += new System.EventHandler(this.Hide_ToolStripMenuItem_Click);
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new System.Drawing.Size(121, 25);
            this.toolStripComboBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toolStripComboBox1_KeyDown);
            this.toolStripComboBox1.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox1_SelectedIndexChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SubCate_ToolStripMenuItem,
            this.hensyuToolStripMenuItem1,
            this.delToolStripMenuItem,
            this.Hide_ToolStripMenuItem,
            this.Cate_Del_ToolStripMenuItem,
            this.ALLDell_ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(246, 136);
            // 
            // SubCate_ToolStripMenuItem
            // 
            this.SubCate_ToolStripMenuItem.Name = "SubCate_ToolStripMenuItem";
            this.SubCate_ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.SubCate_ToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.SubCate_ToolStripMenuItem.Text = "サブカテゴリに指定する(&S)";
            this.SubCate_ToolStripMenuItem.Click += new System.EventHandler(this.SubCate_ToolStripMenuItem_Click);
            // 
            // hensyuToolStripMenuItem1
            // 
            this.hensyuToolStripMenuItem1.Name = "hensyuToolStripMenuItem1";
            this.hensyuToolStripMenuItem1.Size = new System.Drawing.Size(245, 22);
            this.hensyuToolStripMenuItem1.Text = "編集(&E)";
            this.hensyuToolStripMenuItem1.Click += new System.EventHandler(this.hensyuToolStripMenuItem1_Click);
            // 
            // delToolStripMenuItem
            // 
            this.delToolStripMenuItem.Name = "delToolStripMenuItem";
            this.delToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.delToolStripMenuItem.Text = "削除(&D)";
            this.delToolStripMenuItem.Click += new System.EventHandler(this.delToolStripMenuItem_Click);
            // 
            // Hide_ToolStripMenuItem
            // 
            this.Hide_ToolStripMenuItem.Name = "Hide_ToolStripMenuItem";
            this.Hide_ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.Hide_ToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.Hide_ToolStripMenuItem.Text = "目隠しをする(&H)";
            this.Hide_ToolStripMenuItem.Click += new System.EventHandler(this.Hide_ToolStripMenuItem_Click);
            // 
            // Cate_Del_ToolStripMenuItem
            // 
            this.Cate_Del_ToolStripMenuItem.Name = "Cate_Del_ToolStripMenuItem";
            this.Cate_Del_ToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.Cate_Del_ToolStripMenuItem.Text = "このカテゴリとそのデータを削除する(&R)";
            this.Cate_Del_ToolStripMenuItem.Click += new System.EventHandler(this.Cate_Del_ToolStripMenuItem_Click);
            // 
            // ALLDell_ToolStripMenuItem
            // 
            this.ALLDell_ToolStripMenuItem.Name = "ALLDell_ToolStripMenuItem";
            this.ALLDell_ToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.ALLDell_ToolStripMenuItem.Text = "すべて削除する(&A)";
            this.ALLDell_ToolStripMenuItem.Click += new System.EventHandler(this.ALLDell_ToolStripMenuItem_Click);
            // 
            // listBox1
            // 
            this.listBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.listBox1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listBox1.FormattingEnabled = true;
            this.listBox1.HorizontalScrollbar = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(0, 0);
            this.listBox1.Name = "listBox1";
            this.listBox1.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox1.Size = new System.Drawing.Size(194, 170);
            this.listBox1.TabIndex = 1;
            this.listBox1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox1_DrawItem);
            this.listBox1.DoubleClick += new System.EventHandler(this.hensyuToolStripMenuItem1_Click);
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            this.listBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseUp);
            this.listBox1.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.listBox1_MeasureItem);
            this.listBox1.Click += new System.EventHandler(this.listBox1_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 49);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.listBox1);
            this.splitContainer1.Panel1MinSize = 0;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.listBox2);
            this.splitContainer1.Panel2MinSize = 0;
            this.splitContainer1.Size = new System.Drawing.Size(268, 170);
            this.splitContainer1.SplitterDistance = 194;
            this.splitContainer1.TabIndex = 3;
            this.splitContainer1.Resize += new System.EventHandler(this.splitContainer1_Resize);
            // 
            // listBox2
            // 
            this.listBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox2.FormattingEnabled = true;
            this.listBox2.HorizontalScrollbar = true;
            this.listBox2.ItemHeight = 12;
            this.listBox2.Location = new System.Drawing.Point(0, 0);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(70, 160);
            this.listBox2.TabIndex = 0;
            this.listBox2.SelectedIndexChanged += new System.EventHandler(this.listBox2_SelectedIndexChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(268, 219);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "MC2";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.Activated += new System.EventHandler(this.Form1_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ファイルFToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem delToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 編集EToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dETAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CATEToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CATEHENKOToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox1;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.ToolStripMenuItem hensyuToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem Replace_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 設定SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SETToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SubCate_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Hide_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Cate_Del_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ALLDell_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mALLDel_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NEW_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OPEN_ToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem SaveFile_ToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem このカテゴリとそのデータを削除するRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem UWAGAKI_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exit_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem ヘルプHToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem help_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem version_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    }
}
