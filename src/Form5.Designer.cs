namespace WindowsApplication1
{
    partial class Form5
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
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox6 = new WindowsApplication1.textBox6();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(12, 12);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "起動と同時にフォームを開く";
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(12, 34);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.TabIndex = 1;
            this.checkBox2.Text = "常駐する";
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(12, 56);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.TabIndex = 2;
            this.checkBox3.Text = "常に手前に表示";
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(200, 12);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.TabIndex = 3;
            this.checkBox4.Text = "クリップボードを取り込む";
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(200, 34);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.TabIndex = 4;
            this.checkBox5.Text = "リンクを表示する";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 86);
            this.label1.Name = "label1";
            this.label1.TabIndex = 5;
            this.label1.Text = "見出しの記号（カンマ区切り）";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(200, 83);
            this.textBox1.Name = "textBox1";
            this.textBox1.TabIndex = 6;
            this.textBox1.Size = new System.Drawing.Size(180, 19);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 111);
            this.label2.Name = "label2";
            this.label2.TabIndex = 7;
            this.label2.Text = "目隠しの記号";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(200, 108);
            this.textBox2.Name = "textBox2";
            this.textBox2.TabIndex = 8;
            this.textBox2.Size = new System.Drawing.Size(180, 19);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 136);
            this.label3.Name = "label3";
            this.label3.TabIndex = 9;
            this.label3.Text = "置換リスト（1行に「検索 -> 置換」）";
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new System.Drawing.Point(300, 135);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.TabIndex = 10;
            this.checkBox6.Text = "正規表現";
            this.checkBox6.CheckedChanged += new System.EventHandler(this.tikan_check);
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(12, 155);
            this.textBox3.Name = "textBox3";
            this.textBox3.TabIndex = 11;
            this.textBox3.Size = new System.Drawing.Size(368, 70);
            this.textBox3.AcceptsReturn = true;
            this.textBox3.Multiline = true;
            this.textBox3.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox3.WordWrap = false;
            this.textBox3.TextChanged += new System.EventHandler(this.tikan_check);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 234);
            this.label4.Name = "label4";
            this.label4.TabIndex = 12;
            this.label4.Text = "確認用の文字列";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(200, 231);
            this.textBox4.Name = "textBox4";
            this.textBox4.TabIndex = 13;
            this.textBox4.Size = new System.Drawing.Size(180, 19);
            this.textBox4.TextChanged += new System.EventHandler(this.tikan_check);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 259);
            this.label5.Name = "label5";
            this.label5.TabIndex = 14;
            this.label5.Text = "置換の結果";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(200, 256);
            this.textBox5.Name = "textBox5";
            this.textBox5.TabIndex = 15;
            this.textBox5.Size = new System.Drawing.Size(180, 19);
            this.textBox5.ReadOnly = true;
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Location = new System.Drawing.Point(12, 286);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.TabIndex = 16;
            this.checkBox7.Text = "起動時にファイルを開く";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(30, 308);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.TabIndex = 17;
            this.radioButton1.Text = "前回閉じたファイル";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(30, 330);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.TabIndex = 18;
            this.radioButton2.Text = "次のファイル";
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(200, 329);
            this.textBox7.Name = "textBox7";
            this.textBox7.TabIndex = 19;
            this.textBox7.Size = new System.Drawing.Size(180, 19);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 361);
            this.label6.Name = "label6";
            this.label6.TabIndex = 20;
            this.label6.Text = "リストの最大行数";
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(200, 358);
            this.textBox6.Name = "textBox6";
            this.textBox6.TabIndex = 21;
            this.textBox6.Size = new System.Drawing.Size(80, 19);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 386);
            this.label7.Name = "label7";
            this.label7.TabIndex = 22;
            this.label7.Text = "ライセンスキー";
            // 
            // textBox8
            // 
            this.textBox8.Location = new System.Drawing.Point(200, 383);
            this.textBox8.Name = "textBox8";
            this.textBox8.TabIndex = 23;
            this.textBox8.Size = new System.Drawing.Size(180, 19);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(224, 414);
            this.button1.Name = "button1";
            this.button1.TabIndex = 24;
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.Text = "OK";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(305, 414);
            this.button2.Name = "button2";
            this.button2.TabIndex = 25;
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.Text = "キャンセル";
            // 
            // Form5
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(392, 449);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBox6);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBox7);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.checkBox7);
            this.Controls.Add(this.textBox5);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.checkBox6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBox5);
            this.Controls.Add(this.checkBox4);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form5";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "環境設定";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.Label label6;
        private WindowsApplication1.textBox6 textBox6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
    }
}
