/*
 * A TextBox that intercepts the paste message and cancels pastes whose clipboard text is not made
 * of digits only; typed keys are not filtered here.
 */
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace WindowsApplication1
{
    public class textBox6 : TextBox
    {
        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);


        }
        #endregion

        #region Win32SDK

        //貼り付け
        const int WM_PASTE = 0x0302;

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_PASTE)
            {
                //クリップボードから取得する
                IDataObject data2 = Clipboard.GetDataObject();
                //Clipboardにテキストがあるか確認する
                if (data2.GetDataPresent(DataFormats.Text))
                {
                    string pasteString = (string)data2.GetData(DataFormats.Text);
                    // The pattern needs at least one digit and nothing else, so "12a" or an empty
                    // string returns without reaching the base handler, and nothing is pasted.
                    if (!Regex.IsMatch(pasteString, "^\\d+$"))
                    {
                        return;
                    }
                }
            }
            // Other messages, and pastes with no text on the clipboard, go through unchanged.
            base.WndProc(ref m);
        }
        #endregion

    }
}
