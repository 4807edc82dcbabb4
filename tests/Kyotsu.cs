/*
 * Provides the shared setup and helpers for the GUI tests. Each test class inherits it, so every
 * test starts with the registry key removed, then starts the program with Kidou and drives it.
 * Settings go in through Settei and are read with Yomu, hidden fields and controls are reached
 * through reflection and Controls.Find, modal dialogs are answered by a timer that waits for them,
 * and the clipboard is read and written through the xsel program so copies come from outside the
 * process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using WindowsApplication1;

//起動して Form1 を操作するための共通部分
public class Kyotsu : IDisposable
{
    public const string Kagi = "Software\\まとめてコピペ２";
    public UserControl1 uc;
    public Form1 fo;

    public Kyotsu()
    {
        // Makes relative paths resolve to the test binaries folder.
        Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        // Passing false means no exception is thrown when the key is already absent.
        Registry.CurrentUser.DeleteSubKeyTree(Kagi, false);
        // Makes sure the Run key exists before the program starts.
        Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run").Close();
    }

    public static void Settei(string name, object value)
    {
        RegistryKey k = Registry.CurrentUser.CreateSubKey(Kagi);
        k.SetValue(name, value);
        k.Close();
    }

    public static object Yomu(string name)
    {
        // CreateSubKey instead of OpenSubKey, so reading a value never written returns null rather
        // than failing on a missing key.
        RegistryKey k = Registry.CurrentUser.CreateSubKey(Kagi);
        object v = k.GetValue(name);
        k.Close();
        return v;
    }

    public void Kidou()
    {
        uc = new UserControl1();
        // fo1 is not public, so it is read by reflection; DoEvents lets startup messages run
        // before the tests look at the forms.
        fo = Field<Form1>(uc, "fo1");
        Application.DoEvents();
    }

    public void Dispose()
    {
        if (fo != null) fo.Dispose();
        if (uc != null) uc.Dispose();
        Application.DoEvents();
    }

    public ListBox List1 { get { return Find<ListBox>(fo, "listBox1"); } }
    public ListBox List2 { get { return Find<ListBox>(fo, "listBox2"); } }
    public ToolStripComboBox Combo { get { return (ToolStripComboBox)Find<ToolStrip>(fo, "toolStrip1").Items["toolStripComboBox1"]; } }

    public string[] Rows(ListBox l)
    {
        return l.Items.Cast<object>().Select(x => x.ToString()).ToArray();
    }

    public static T Field<T>(object o, string name)
    {
        // A wrong field name makes GetField return null, which ends in a NullReferenceException.
        return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
    }

    public static T Find<T>(Control c, string name) where T : Control
    {
        // The search includes nested controls; a missing name throws on the index.
        return (T)c.Controls.Find(name, true)[0];
    }

    //メニューバーの項目
    public ToolStripMenuItem Menu(string text)
    {
        // Only items one level below the menu bar are searched, and StartsWith lets a caption with
        // extra text after it match.
        foreach (ToolStripMenuItem top in fo.MainMenuStrip.Items)
            foreach (ToolStripItem item in top.DropDownItems)
                if (item.Text.StartsWith(text)) return (ToolStripMenuItem)item;
        throw new ArgumentException(text);
    }

    //右クリックメニューの項目
    public ToolStripItem Context(string text)
    {
        // Throws InvalidOperationException from First when no item matches.
        return List1.ContextMenuStrip.Items.Cast<ToolStripItem>().First(x => x.Text.StartsWith(text));
    }

    public void Sentaku(params int[] rows)
    {
        // Clears first so the selection is exactly the given rows.
        List1.ClearSelected();
        foreach (int n in rows) List1.SetSelected(n, true);
    }

    //次に開くモーダルな画面に答える
    public static void Kotae(Action<Form> act)
    {
        // This Timer runs on the UI thread and keeps ticking inside a modal loop, so it can find a
        // dialog opened by a blocking click made after this call.
        Timer t = new Timer { Interval = 50 };
        t.Tick += (s, e) =>
        {
            // The last visible modal form is taken, so with nested dialogs the newest one is
            // answered.
            Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible);
            if (f == null) return;
            // Stopped before act runs, so act can queue its own Kotae for a dialog it opens.
            t.Stop();
            act(f);
        };
        t.Start();
    }

    public static void Kotae(DialogResult dr)
    {
        Kotae(f => f.DialogResult = dr);
    }

    public static void Kotae(string text)
    {
        Kotae(f =>
        {
            Find<TextBox>(f, "textBox1").Text = text;
            Find<Button>(f, "button1").PerformClick();
        });
    }

    //ファイルダイアログにパスを入れる
    public static void Fairu(string path, Action<Form> tsugi = null)
    {
        Kotae(f =>
        {
            // The exact type check skips subclasses of ComboBox; the last plain one is expected to
            // hold the file name.
            f.Controls.OfType<ComboBox>().Last(x => x.GetType() == typeof(ComboBox)).Text = path;
            // Buttons are found by their English captions "Save" or "Open".
            f.Controls.OfType<Button>().First(x => x.Text == "Save" || x.Text == "Open").PerformClick();
            // Queued after the click so a message raised by the chosen file can be answered.
            if (tsugi != null) Kotae(tsugi);
        });
    }

    /// <summary>
    /// Pumps messages until joken is true or byo seconds pass; a timeout is not reported, so
    /// callers assert afterwards, and Matsu(() =&gt; false, 1) simply pumps for one second.
    /// </summary>
    public static void Matsu(Func<bool> joken, int byo = 5)
    {
        DateTime owari = DateTime.Now.AddSeconds(byo);
        while (!joken() && DateTime.Now < owari)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }
    }

    static Process Xsel(string args)
    {
        // Uses the external xsel program on its clipboard selection, so xsel must be on the PATH.
        ProcessStartInfo psi = new ProcessStartInfo("xsel", "-b " + args);
        psi.UseShellExecute = false;
        psi.RedirectStandardInput = true;
        psi.RedirectStandardOutput = true;
        return Process.Start(psi);
    }

    //ほかのプログラムからコピーする
    public static void Kopi(string text)
    {
        Process p = Xsel("-i");
        p.StandardInput.Write(text);
        // Closing input tells xsel the text is complete; then up to five seconds are allowed for
        // it to exit.
        p.StandardInput.Close();
        Matsu(() => p.HasExited);
    }

    //ほかのプログラムからクリップボードを読む
    public static string Clip()
    {
        Application.DoEvents();
        Process p = Xsel("-o");
        // Output is read asynchronously so xsel cannot block on a full pipe while waiting for it
        // to exit.
        System.Threading.Tasks.Task<string> s = p.StandardOutput.ReadToEndAsync();
        Matsu(() => p.HasExited && s.IsCompleted);
        return s.Result;
    }

    //取り込み
    public void Torikomi(string text)
    {
        // Counting rows first lets the wait end as soon as the copied text adds at least one row;
        // if it never does, the call returns after five seconds.
        int n = List1.Items.Count;
        Kopi(text);
        Matsu(() => List1.Items.Count > n);
    }
}
