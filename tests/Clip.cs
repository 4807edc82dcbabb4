/*
 * Tests how text copied by another program is captured into List1, how lines starting with // also
 * appear as headings in List2, and how selecting rows copies them back to the clipboard after the
 * registry replace list is applied. Copies and reads go through xsel via the helpers in Kyotsu.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

//クリップボードの取り込みとコピー
[Collection("gui")]
public class Clip : Kyotsu
{
    [Fact]
    public void Torikomu()
    {
        Kidou();
        Torikomi("one\n//head\ntwo");
        Assert.False(fo.Visible);
        Assert.Equal(new[] { "one", "//head", "two" }, Rows(List1));
        Assert.Equal(new[] { "ALL", "//head" }, Rows(List2));
        Assert.Equal(System.Drawing.Color.White, List2.BackColor);

        // A heading captured twice is expected to get a "2" suffix in both lists.
        Torikomi("//head");
        Assert.Equal("//head2", List2.Items[2]);
        Assert.Equal("//head2", List1.Items[3]);
    }

    [Fact]
    public void Kopi_modosu()
    {
        Settei("replace_list", "o -> 0");
        Settei("replace_seiki", false);
        Kidou();
        Torikomi("one\ntwo\nthree");
        Sentaku(0);
        Assert.Equal("0ne", Clip());
        Sentaku(0, 2);
        Assert.Equal("0ne\r\nthree", Clip());
        // Pumps messages for a second so any clipboard change caused by the selection could be
        // captured; the count must stay at 3.
        Matsu(() => false, 1);
        Assert.Equal(3, List1.Items.Count);
    }

    [Fact]
    public void Mekakushi()
    {
        Kidou();
        Torikomi("himitsu\nfutsu");
        Sentaku(0);
        Context("目隠し").PerformClick();
        Assert.Equal(">>himitsu", List1.Items[0]);
        // Changing the selection away and back copies the masked row again; the clipboard must
        // hold it without the ">>" prefix.
        Sentaku(1);
        Sentaku(0);
        Assert.Equal("himitsu", Clip());
    }

    [Fact]
    public void Torikomanai()
    {
        Settei("clip", false);
        Kidou();
        Kopi("a");
        Matsu(() => false, 1);
        Assert.Empty(List1.Items);
        // Ends the first instance here so the second Kidou starts with the new setting.
        Dispose();

        Kyotsu.Settei("clip", true);
        Kidou();
        Torikomi("a");
        Sentaku(0);
        // While the edit dialog is open, a foreign copy must not be captured; cancelling leaves
        // the list unchanged.
        Kotae(f =>
        {
            Kopi("b");
            Matsu(() => false, 1);
            f.DialogResult = DialogResult.Cancel;
        });
        Context("編集").PerformClick();
        Assert.Equal(new[] { "a" }, Rows(List1));
    }

    [Fact]
    public void Rinku()
    {
        Kidou();
        Torikomi("https://example.com/");
        Sentaku(0);
        // OnMouseUp is protected, so it is called by reflection, which wraps any throw; the test
        // expects the inner exception from opening the link to be a Win32Exception.
        Exception e = Record.Exception(() => typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(List1, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) }));
        Assert.IsType<Win32Exception>(e.InnerException);
    }
}
