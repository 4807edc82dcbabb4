/*
 * Tests startup, opening and saving text and xml files, the tray menu items and icon loading. File
 * dialogs are answered through Fairu, which must be queued before the menu click that opens them.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

//起動、ファイル、助手キー
[Collection("gui")]
public class Kido : Kyotsu
{
    [Fact]
    public void Kidou_suru()
    {
        Kidou();
        Assert.True(uc.Visible);
        Assert.False(fo.Visible);
        Assert.Equal("無題", Combo.Text);
        Assert.Empty(List1.Items);
        Dispose();

        // With kido stored as true, Form1 is expected to be shown at startup.
        Settei("kido", true);
        Kidou();
        Assert.True(uc.Visible);
        Assert.True(fo.Visible);
    }

    [Fact]
    public void Hozon_to_hiraku()
    {
        string txt = Path.GetTempFileName();
        // GetTempFileName creates an empty file; the appended ".xml" gives a different path that
        // does not exist yet.
        string xml = Path.GetTempFileName() + ".xml";
        File.WriteAllText(txt, "a\r\n//h\r\nb\r\n");
        Kidou();
        Fairu(txt);
        Menu("開く").PerformClick();
        Assert.Equal("無題", Combo.Items[0]);
        Assert.Equal(new[] { "a", "//h", "b" }, Rows(List1));
        Assert.Equal(new[] { "ALL", "//h" }, Rows(List2));

        Kotae("c2");
        Menu("データを新規カテゴリに登録").PerformClick();
        Fairu(xml);
        Menu("名前をつけて保存").PerformClick();

        // Answers the prompt shown by New with No, so the data is dropped without saving.
        Kotae(DialogResult.No);
        Menu("新規作成").PerformClick();
        Assert.Single(Combo.Items);
        Assert.Empty(List1.Items);
        Assert.Equal(new[] { "ALL" }, Rows(List2));

        // Reopening the xml restores both categories and selects the last one, c2.
        Fairu(xml);
        Menu("開く").PerformClick();
        Assert.Equal(2, Combo.Items.Count);
        Assert.Equal("c2", Combo.Text);
        Assert.Equal(new[] { "a", "//h", "b" }, Rows(List1));
        Assert.Equal(new[] { "ALL", "//h" }, Rows(List2));
        Combo.SelectedIndex = 0;
        Assert.Empty(List1.Items);
    }

    [Fact]
    public void Uwagaki()
    {
        string xml = Path.GetTempFileName() + ".xml";
        Kidou();
        Torikomi("x\ny");
        Fairu(xml);
        Menu("名前をつけて保存").PerformClick();
        Sentaku(0);
        Context("削除").PerformClick();
        // Overwrite saving reuses the path chosen above, so the file must now hold only "y".
        Menu("上書き保存").PerformClick();
        Assert.Contains("<copy_main>y</copy_main>", File.ReadAllText(xml));

        Sentaku(0);
        Context("目隠し").PerformClick();
        // The prompt from New is answered Yes, then the save dialog it opens is cancelled; the
        // masked row must still be there afterwards.
        Kotae(f =>
        {
            Kotae(s => s.Controls.OfType<Button>().First(x => x.Text == "Cancel").PerformClick());
            f.DialogResult = DialogResult.Yes;
        });
        Menu("新規作成").PerformClick();
        Assert.Equal(new[] { ">>y" }, Rows(List1));
    }

    [Fact]
    public void Kagi_no_menu()
    {
        Kidou();
        uc.tm_open.PerformClick();
        Assert.True(fo.Visible);
        uc.Location = new System.Drawing.Point(300, 200);
        // The exit item stores the position in key_x and key_y; DoEvents lets the close finish
        // before the check.
        uc.tm_exit.PerformClick();
        Application.DoEvents();
        Assert.True(uc.IsDisposed || !uc.Visible);
        Assert.Equal(300, Convert.ToInt32(Yomu("key_x")));
        Assert.Equal(200, Convert.ToInt32(Yomu("key_y")));
    }

    [Fact]
    public void Aikon()
    {
        string gif = Path.GetTempFileName() + ".gif";
        // An image of 130 by 40 must resize uc to the same size.
        new Bitmap(130, 40).Save(gif, ImageFormat.Gif);
        Kidou();
        Fairu(gif);
        uc.tm_icon.PerformClick();
        Assert.Equal(new Size(130, 40), uc.Size);

        bool deta = false;
        // An empty temp file is not an image, so a message is answered and both the size and
        // IconFileName must stay as they were.
        Fairu(Path.GetTempFileName(), m => { deta = true; m.DialogResult = DialogResult.OK; });
        uc.tm_icon.PerformClick();
        Assert.True(deta);
        Assert.Equal(new Size(130, 40), uc.Size);
        Assert.Equal(gif, Field<string>(uc, "IconFileName"));
    }
}
