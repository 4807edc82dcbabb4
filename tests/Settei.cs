/*
 * Exercises the settings dialog opened from the 環境設定 menu item, checking both effects seen at once
 * and values that survive a restart. Each test calls Kidou, then applies settings through Henkou,
 * whose callback sets controls on the dialog and clicks button1. Persistence is checked by calling
 * Dispose and then Kidou again before reading fields or stored values. The xUnit collection "gui"
 * keeps these tests from running in parallel with other tests in that collection.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

//環境設定
[Collection("gui")]
public class Settei_gamen : Kyotsu
{
    /// <summary>
    /// The callback is handed to Kotae before the menu item is clicked, so it is in place when the
    /// dialog appears; button1 is clicked only after act, so every control change is applied
    /// together.
    /// </summary>
    void Henkou(Action<Form> act)
    {
        Kotae(f =>
        {
            act(f);
            Find<Button>(f, "button1").PerformClick();
        });
        Menu("環境設定").PerformClick();
    }

    static void Ireru(Form f, string name, string text) { Find<TextBox>(f, name).Text = text; }
    static void Check(Form f, string name, bool on) { Find<CheckBox>(f, name).Checked = on; }

    [Fact]
    public void Sugu_kawaru()
    {
        Kidou();
        Torikomi("a\n##h");
        Henkou(f =>
        {
            Ireru(f, "textBox1", "##");
            Ireru(f, "textBox2", "**");
            Check(f, "checkBox4", false);
            Check(f, "checkBox5", false);
            Check(f, "checkBox2", false);
        });
        Assert.Equal(new[] { "ALL", "##h" }, Rows(List2));
        Sentaku(0);
        Context("目隠し").PerformClick();
        Assert.Equal("**a", List1.Items[0]);
        Assert.False(Field<bool>(fo, "hyper_link"));
        Assert.False(uc.Visible);
        Assert.False(Field<NotifyIcon>(uc, "notifyIcon").Visible);
        // The list still holds two rows after Kopi("z") and the wait, so with these boxes cleared
        // the copied text is not taken in.
        Kopi("z");
        Matsu(() => false, 1);
        Assert.Equal(2, List1.Items.Count);
    }

    [Fact]
    public void Nokoru()
    {
        Kidou();
        Henkou(f =>
        {
            Check(f, "checkBox1", true);
            Check(f, "checkBox3", false);
            Ireru(f, "textBox1", "##,@@");
            Ireru(f, "textBox2", "**");
            Ireru(f, "textBox6", "7");
            Ireru(f, "textBox8", "k");
        });
        Assert.True(uc.tm_kido.Checked);
        // Dispose followed by a second Kidou makes the checks below read values loaded at start-up
        // rather than those set in the dialog.
        Dispose();

        Kidou();
        Assert.True(fo.Visible);
        Assert.True(uc.tm_kido.Checked);
        Assert.False(Field<bool>(fo, "zenmen"));
        Assert.Equal(new[] { "##", "@@" }, Field<string[]>(fo, "subtitle_split"));
        Assert.Equal("**", Field<string>(fo, "pass"));
        Assert.Equal(7, Field<int>(fo, "list_max"));
        Assert.Equal("k", Field<string>(fo, "key"));
    }

    [Fact]
    public void Chikan_rule()
    {
        Kidou();
        Henkou(f =>
        {
            // Rules are written one per line as "pattern -> replacement", and textBox5 shows
            // textBox4 after all rules run in order. For "one", swapping the o and n groups gives
            // "noe", and then e -> E gives "noE".
            Find<TextBox>(f, "textBox3").Text = "(o)(n) -> $2$1\r\ne -> E";
            Check(f, "checkBox6", true);
            Ireru(f, "textBox4", "one");
            Assert.Equal("noE", Find<TextBox>(f, "textBox5").Text);
        });
        Torikomi("one");
        Sentaku(0);
        Assert.Equal("noE", Clip());
        Assert.Equal("(o)(n) -> $2$1\ne -> E", Yomu("replace_list"));

        bool deta = false;
        Kotae(f =>
        {
            // A dialog appears for the unbalanced "(" pattern, and the nested Kotae closes it. The
            // settings dialog is then cancelled, so the stored list keeps its earlier value.
            Find<TextBox>(f, "textBox3").Text = "( -> x";
            Kotae(m => { deta = true; m.DialogResult = DialogResult.OK; });
            Find<Button>(f, "button1").PerformClick();
            Matsu(() => deta);
            f.DialogResult = DialogResult.Cancel;
        });
        Menu("環境設定").PerformClick();
        Assert.True(deta);
        Assert.Equal("(o)(n) -> $2$1\ne -> E", Yomu("replace_list"));
    }

    [Fact]
    public void Kidou_de_hiraku()
    {
        string f1 = Path.GetTempFileName();
        string f2 = Path.GetTempFileName();
        File.WriteAllText(f1, "f1\r\nf1b\r\n");
        File.WriteAllText(f2, "f2\r\n");
        Kidou();
        Henkou(f =>
        {
            Check(f, "checkBox7", true);
            // With radioButton2 and a path in textBox7, start-up loads that file. With
            // radioButton1, start-up loads the file last opened with 開く instead, and if that file
            // is gone, start-up still yields an empty, usable list.
            Find<RadioButton>(f, "radioButton2").Checked = true;
            Ireru(f, "textBox7", f1);
        });
        Dispose();
        Kidou();
        Assert.Equal(new[] { "f1", "f1b" }, Rows(List1));

        Henkou(f => Find<RadioButton>(f, "radioButton1").Checked = true);
        Fairu(f2);
        Menu("開く").PerformClick();
        uc.tm_exit.PerformClick();
        Kidou();
        Assert.Equal(new[] { "f2" }, Rows(List1));
        Dispose();

        File.Delete(f2);
        Kidou();
        Torikomi("x");
        Assert.Equal(new[] { "x" }, Rows(List1));
    }

    [Fact]
    public void Tojiru()
    {
        RegistryKey run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);
        // A value is placed under Run so the test can show that closing with jyotyu off removes
        // it.
        run.SetValue(Application.ProductName, "x");
        Settei("jyotyu", false);
        Kidou();
        Assert.True(fo.Visible);
        Torikomi("a");
        // Cancel, and Yes with a save into a new temp folder, both leave the form open. Only No
        // closes and disposes it, and the location is stored on the way out.
        Kotae(DialogResult.Cancel);
        fo.Close();
        Assert.True(fo.Visible);
        Kotae(f =>
        {
            Fairu(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "a.xml"), m => m.DialogResult = DialogResult.OK);
            f.DialogResult = DialogResult.Yes;
        });
        fo.Close();
        Assert.True(fo.Visible);
        Kotae(DialogResult.No);
        fo.Location = new System.Drawing.Point(120, 90);
        fo.Close();
        Assert.True(fo.IsDisposed);
        Assert.Equal(120, Yomu("form_location_x"));
        Assert.Null(run.GetValue(Application.ProductName));
        Dispose();

        // With jyotyu on, Close hides the form but does not dispose it.
        Settei("jyotyu", true);
        Kidou();
        fo.Show();
        fo.Close();
        Assert.False(fo.Visible);
        Assert.False(fo.IsDisposed);
    }

    [Fact]
    public void Saidai()
    {
        Kidou();
        bool deta = false;
        Kotae(f =>
        {
            // "abc" raises a second dialog and keeps the settings open. With "2", loading four
            // rows leaves the first three.
            Ireru(f, "textBox6", "abc");
            Kotae(m => { deta = true; m.DialogResult = DialogResult.OK; });
            Find<Button>(f, "button1").PerformClick();
            Matsu(() => deta);
            Assert.True(f.Visible);
            Ireru(f, "textBox6", "2");
            Find<Button>(f, "button1").PerformClick();
        });
        Menu("環境設定").PerformClick();
        Assert.True(deta);
        Torikomi("1\n2\n3\n4");
        Assert.Equal(new[] { "1", "2", "3" }, Rows(List1));
    }
}
