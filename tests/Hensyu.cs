/*
 * Tests editing rows and whole heading sections, adding, renaming and deleting categories, the
 * category limit without a valid key, heading toggles, row deletion and the version box. Each step
 * queues a dialog answer with Kotae before the click that opens the modal dialog, because that
 * click blocks until the dialog closes.
 */
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

//編集、カテゴリ、見出し、削除、バージョン情報
[Collection("gui")]
public class Hensyu : Kyotsu
{
    [Fact]
    public void Hensyu_suru()
    {
        Kidou();
        Torikomi("a\nb\nc");
        Sentaku(1);
        // The edit text holds two lines, so the one selected row becomes two rows and "//x" also
        // becomes a heading.
        Kotae("B\r\n//x");
        Context("編集").PerformClick();
        Assert.Equal(new[] { "a", "B", "//x", "c" }, Rows(List1));
        Assert.Equal(new[] { "ALL", "//x" }, Rows(List2));

        // Selecting a heading makes the edit dialog show that section from the heading to the end
        // of the list, each line ending in CRLF.
        List2.SelectedIndex = 1;
        Kotae(f =>
        {
            Assert.Equal("//x\r\nc\r\n", Find<TextBox>(f, "textBox1").Text);
            Find<TextBox>(f, "textBox1").Text = "//y\r\nd";
            Find<Button>(f, "button1").PerformClick();
        });
        Menu("画面上のデータを編集する").PerformClick();
        Assert.Equal(new[] { "a", "B", "//y", "d" }, Rows(List1));
        Assert.Equal(new[] { "ALL", "//y" }, Rows(List2));

        // Replacing the whole section with a line that has no // removes the heading from List2.
        Kotae("d");
        Menu("画面上のデータを編集する").PerformClick();
        Assert.Equal(new[] { "a", "B", "d" }, Rows(List1));
        Assert.Equal(new[] { "ALL" }, Rows(List2));

        // Rows 0 and 2 ("a" and "d") are edited together; the test expects the unchanged block to
        // go back at the first selected row, which moves the unselected "B" to the end.
        Sentaku(0, 2);
        Kotae(f => Find<Button>(f, "button1").PerformClick());
        Context("編集").PerformClick();
        Assert.Equal(new[] { "a", "d", "B" }, Rows(List1));
    }

    [Fact]
    public void Kara_no_kigou()
    {
        // Splitting "//," gives "//" and an empty marker; the test checks that the empty marker
        // does not turn every line into a heading.
        Settei("subtitle_split", "//,");
        Kidou();
        Torikomi("a");
        Sentaku(0);
        Kotae("p\r\nq");
        Context("編集").PerformClick();
        Assert.Equal(new[] { "p", "q" }, Rows(List1));
        Assert.Equal(new[] { "ALL" }, Rows(List2));
    }

    [Fact]
    public void Kategori()
    {
        Kidou();
        Torikomi("a\nb");
        Kotae("c1");
        Menu("データを新規カテゴリに登録").PerformClick();
        Assert.Equal("c1", Combo.Items[1]);
        Assert.Equal(new[] { "a", "b" }, Rows(List1));
        // Each category keeps its own rows; the first category is empty because the data went with
        // the new one.
        Combo.SelectedIndex = 0;
        Assert.Empty(List1.Items);
        Combo.SelectedIndex = 1;
        Assert.Equal(new[] { "a", "b" }, Rows(List1));

        Kotae("c2");
        Menu("カテゴリ名の変更").PerformClick();
        Assert.Equal("無題", Combo.Items[0]);
        Assert.Equal("c2", Combo.Items[1]);

        // The name is typed into the combo and Return is sent through the protected OnKeyDown;
        // even with the dialog answered Cancel the test expects the new name on the item.
        Combo.Text = "c3";
        Kotae(DialogResult.Cancel);
        typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .Invoke(Combo.ComboBox, new object[] { new KeyEventArgs(Keys.Return) });
        Assert.Equal("c3", Combo.Items[1]);

        fo.Show();
        Torikomi("d");
        Kotae(DialogResult.OK);
        Context("このカテゴリとそのデータを削除する").PerformClick();
        Assert.Single(Combo.Items);
        Assert.Equal(0, Combo.SelectedIndex);
        Assert.Empty(List1.Items);

        // With only one category left, deleting is expected to show a dialog with an empty title
        // and keep the single item.
        bool deta = false;
        Kotae(f => { deta = f.Text == ""; f.DialogResult = DialogResult.OK; });
        Context("このカテゴリとそのデータを削除する").PerformClick();
        Assert.True(deta);
        Assert.Single(Combo.Items);

        // Checks that data captured into category 0 stays there after another new category is
        // registered from category 1.
        Kotae("c4");
        Menu("データを新規カテゴリに登録").PerformClick();
        Combo.SelectedIndex = 0;
        Torikomi("z");
        Combo.SelectedIndex = 1;
        Kotae("c5");
        Menu("データを新規カテゴリに登録").PerformClick();
        Combo.SelectedIndex = 0;
        Assert.Equal(new[] { "z" }, Rows(List1));
    }

    [Fact]
    public void Raisensu()
    {
        Kidou();
        // Three new categories bring the combo to four items.
        for (int i = 1; i <= 3; i++)
        {
            Kotae("c" + i);
            Menu("データを新規カテゴリに登録").PerformClick();
        }
        Assert.Equal(4, Combo.Items.Count);
        Form kagi = null;
        // Two answers are queued; the first dialog is expected to be a Form3, which gets the wrong
        // key, so no fifth category is added and no key is written.
        Kotae(f => { kagi = f; Find<TextBox>(f, "textBox1").Text = "chigau"; Find<Button>(f, "button1").PerformClick(); });
        Kotae("c4");
        Menu("データを新規カテゴリに登録").PerformClick();
        Assert.IsType<Form3>(kagi);
        Assert.Equal(4, Combo.Items.Count);
        Assert.Null(Yomu("lisencekey"));
    }

    [Fact]
    public void Midashi()
    {
        Kidou();
        Torikomi("a\nb\nc\nd");
        Sentaku(2);
        // Pressing the heading button twice must not add a second "//" prefix.
        Find<ToolStrip>(fo, "toolStrip1").Items["toolStripButton4"].PerformClick();
        Assert.Equal(new[] { "a", "b", "//c", "d" }, Rows(List1));
        Assert.Equal(new[] { "ALL", "//c" }, Rows(List2));
        Find<ToolStrip>(fo, "toolStrip1").Items["toolStripButton4"].PerformClick();
        Assert.Equal(new[] { "a", "b", "//c", "d" }, Rows(List1));

        // Selecting the heading sets sub_start and sub_end to the first and last row of its
        // section, 2 and 3 here.
        List2.SelectedIndex = 1;
        Assert.Equal(2, Field<int>(fo, "sub_start"));
        Assert.Equal(3, Field<int>(fo, "sub_end"));
        Kotae(DialogResult.OK);
        // With a heading selected, delete-all removes only that section.
        Context("すべて削除する").PerformClick();
        Assert.Equal(new[] { "a", "b" }, Rows(List1));
        Assert.Equal(new[] { "ALL" }, Rows(List2));

        // Selecting ALL makes the range the whole remaining list, rows 0 to 1.
        List2.SelectedIndex = 0;
        Assert.Equal(0, Field<int>(fo, "sub_start"));
        Assert.Equal(1, Field<int>(fo, "sub_end"));
    }

    [Fact]
    public void Sakujo()
    {
        Kidou();
        Torikomi("a\nb\nc");
        Sentaku(0, 2);
        Context("削除").PerformClick();
        Assert.Equal(new[] { "b" }, Rows(List1));
        Kotae(DialogResult.OK);
        Menu("すべて削除する").PerformClick();
        Assert.Empty(List1.Items);
    }

    [Fact]
    public void Bajon()
    {
        Kidou();
        Form deta = null;
        // The version box is closed with its okButton and must be hidden afterwards.
        Kotae(f => { deta = f; Find<Button>(f, "okButton").PerformClick(); });
        Menu("バージョン情報").PerformClick();
        Assert.IsType<AboutBox1>(deta);
        Assert.False(deta.Visible);
    }
}
