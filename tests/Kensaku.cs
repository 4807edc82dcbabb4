/*
 * Tests the search and replace features. The search dialog is not modal, so it is read from the
 * form4_copy field after the menu click and driven directly, while the replace dialog is modal and
 * answered through Kotae.
 */
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

//検索と置換
[Collection("gui")]
public class Kensaku : Kyotsu
{
    Form4 Kensaku_gamen()
    {
        Menu("検索").PerformClick();
        return Field<Form4>(fo, "form4_copy");
    }

    void Tsugi(Form4 f4, string text, bool seiki = false)
    {
        Find<TextBox>(f4, "textBox1").Text = text;
        Find<CheckBox>(f4, "checkBox1").Checked = seiki;
        // button3 searches for the next match from the current line.
        Find<Button>(f4, "button3").PerformClick();
    }

    [Fact]
    public void Kensaku_suru()
    {
        Kidou();
        Torikomi("apple\nbanana\napple pie\ncherry");
        Form4 f4 = Kensaku_gamen();
        Assert.True(f4.Visible);
        Tsugi(f4, "apple");
        Assert.Equal(0, f4.search_line);
        Assert.Equal("apple", f4.kensaku);
        // Searching again moves on from row 0 to row 2, and a third search wraps back to row 0.
        Tsugi(f4, "apple");
        Assert.Equal(2, f4.search_line);
        Assert.True(List1.GetSelected(2));
        Tsugi(f4, "apple");
        Assert.Equal(0, f4.search_line);

        Tsugi(f4, "^ch.r", true);
        Assert.Equal(3, f4.search_line);
        Assert.True(f4.seiki);

        // A search with no match shows a modal message and leaves search_line on the last hit.
        bool deta = false;
        Kotae(f => { deta = true; f.DialogResult = DialogResult.OK; });
        Tsugi(f4, "zzz");
        Assert.True(deta);
        Assert.Equal(3, f4.search_line);

        // Closing the search dialog is expected to clear kensaku.
        f4.Close();
        Assert.Equal("", f4.kensaku);
    }

    [Fact]
    public void Machigai()
    {
        Kidou();
        Torikomi("a");
        Form4 f4 = Kensaku_gamen();
        bool deta = false;
        Kotae(f => { deta = true; f.DialogResult = DialogResult.OK; });
        // An invalid pattern such as "(" shows a message and does not store the search text.
        Tsugi(f4, "(", true);
        Assert.True(deta);
        Assert.Equal("", f4.kensaku);
        f4.Close();

        deta = false;
        // Pressing OK in the replace dialog with its fields as they open must show a message and
        // keep the dialog open; the inner Kotae answers that message, then the outer one cancels.
        Kotae(f =>
        {
            Kotae(m => { deta = true; m.DialogResult = DialogResult.OK; });
            Find<Button>(f, "button1").PerformClick();
            Matsu(() => deta);
            Assert.True(f.Visible);
            f.DialogResult = DialogResult.Cancel;
        });
        Menu("置換").PerformClick();
        Assert.True(deta);
        Assert.Equal(new[] { "a" }, Rows(List1));
    }

    void Chikan(string mae, string ato, bool seiki)
    {
        Kotae(f =>
        {
            Find<TextBox>(f, "textBox1").Text = mae;
            Find<TextBox>(f, "textBox2").Text = ato;
            Find<CheckBox>(f, "checkBox1").Checked = seiki;
            Find<Button>(f, "button1").PerformClick();
        });
        Menu("置換").PerformClick();
    }

    [Fact]
    public void Chikan_suru()
    {
        Kidou();
        Torikomi("ab\n//h ab\nab cd");
        Chikan("ab", "xy", false);
        Assert.Equal(new[] { "xy", "//h xy", "xy cd" }, Rows(List1));
        Assert.Equal(new[] { "ALL", "//h xy" }, Rows(List2));

        // Groups are swapped in regex mode, so "xy" becomes "yx" in every row, heading included.
        Chikan("(x)(y)", "$2$1", true);
        Assert.Equal(new[] { "yx", "//h yx", "yx cd" }, Rows(List1));

        // With a heading selected, only that section is replaced; the first row keeps "yx".
        List2.SelectedIndex = 1;
        Chikan("yx", "q", false);
        Assert.Equal(new[] { "yx", "//h q", "q cd" }, Rows(List1));
        Assert.Equal(new[] { "ALL", "//h q" }, Rows(List2));
    }
}
