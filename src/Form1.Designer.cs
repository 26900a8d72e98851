namespace CW
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageTX = new System.Windows.Forms.TabPage();
            this.labelTXComMessage = new System.Windows.Forms.Label();
            this.buttonTXOpenCom = new System.Windows.Forms.Button();
            this.comboBoxTXComs = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxTXWordSpeed = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxTXCharSpeed = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxTXDidaSpeed = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxTXDaSpeed = new System.Windows.Forms.ComboBox();
            this.comboBoxTXDiSpeed = new System.Windows.Forms.ComboBox();
            this.labelTXCode = new System.Windows.Forms.Label();
            this.labelTXChar = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonTXSend = new System.Windows.Forms.Button();
            this.richTextBoxTXText = new System.Windows.Forms.RichTextBox();
            this.comboBoxTXSpeed = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPageManual = new System.Windows.Forms.TabPage();
            this.webBrowserManual = new System.Windows.Forms.WebBrowser();
            this.serialPortTx = new System.IO.Ports.SerialPort(this.components);
            this.timerTX = new System.Windows.Forms.Timer(this.components);
            this.webBrowserBanner = new System.Windows.Forms.WebBrowser();
            this.timerUpdateData = new System.Windows.Forms.Timer(this.components);
            this.tabControlMain.SuspendLayout();
            this.tabPageTX.SuspendLayout();
            this.tabPageManual.SuspendLayout();
            this.SuspendLayout();
            //
            // tabControlMain
            //
            this.tabControlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlMain.Controls.Add(this.tabPageTX);
            this.tabControlMain.Controls.Add(this.tabPageManual);
            this.tabControlMain.Location = new System.Drawing.Point(5, 35);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(750, 414);
            this.tabControlMain.TabIndex = 2;
            //
            // tabPageTX
            //
            this.tabPageTX.Controls.Add(this.labelTXComMessage);
            this.tabPageTX.Controls.Add(this.buttonTXOpenCom);
            this.tabPageTX.Controls.Add(this.comboBoxTXComs);
            this.tabPageTX.Controls.Add(this.label8);
            this.tabPageTX.Controls.Add(this.label7);
            this.tabPageTX.Controls.Add(this.comboBoxTXWordSpeed);
            this.tabPageTX.Controls.Add(this.label6);
            this.tabPageTX.Controls.Add(this.comboBoxTXCharSpeed);
            this.tabPageTX.Controls.Add(this.label5);
            this.tabPageTX.Controls.Add(this.comboBoxTXDidaSpeed);
            this.tabPageTX.Controls.Add(this.label4);
            this.tabPageTX.Controls.Add(this.label3);
            this.tabPageTX.Controls.Add(this.comboBoxTXDaSpeed);
            this.tabPageTX.Controls.Add(this.comboBoxTXDiSpeed);
            this.tabPageTX.Controls.Add(this.labelTXCode);
            this.tabPageTX.Controls.Add(this.labelTXChar);
            this.tabPageTX.Controls.Add(this.label2);
            this.tabPageTX.Controls.Add(this.buttonTXSend);
            this.tabPageTX.Controls.Add(this.richTextBoxTXText);
            this.tabPageTX.Controls.Add(this.comboBoxTXSpeed);
            this.tabPageTX.Controls.Add(this.label1);
            this.tabPageTX.Location = new System.Drawing.Point(4, 21);
            this.tabPageTX.Name = "tabPageTX";
            this.tabPageTX.Size = new System.Drawing.Size(742, 389);
            this.tabPageTX.TabIndex = 0;
            this.tabPageTX.Text = "自动发送";
            this.tabPageTX.UseVisualStyleBackColor = true;
            //
            // labelTXComMessage
            //
            this.labelTXComMessage.AutoSize = true;
            this.labelTXComMessage.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelTXComMessage.ForeColor = System.Drawing.Color.Red;
            this.labelTXComMessage.Location = new System.Drawing.Point(207, 41);
            this.labelTXComMessage.Name = "labelTXComMessage";
            this.labelTXComMessage.Size = new System.Drawing.Size(0, 16);
            this.labelTXComMessage.TabIndex = 22;
            //
            // buttonTXOpenCom
            //
            this.buttonTXOpenCom.Location = new System.Drawing.Point(125, 40);
            this.buttonTXOpenCom.Name = "buttonTXOpenCom";
            this.buttonTXOpenCom.Size = new System.Drawing.Size(75, 23);
            this.buttonTXOpenCom.TabIndex = 21;
            this.buttonTXOpenCom.Text = "打开";
            this.buttonTXOpenCom.UseVisualStyleBackColor = true;
            this.buttonTXOpenCom.Click += new System.EventHandler(this.buttonTXOpenCom_Click);
            //
            // comboBoxTXComs
            //
            this.comboBoxTXComs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTXComs.FormattingEnabled = true;
            this.comboBoxTXComs.Location = new System.Drawing.Point(50, 44);
            this.comboBoxTXComs.Name = "comboBoxTXComs";
            this.comboBoxTXComs.Size = new System.Drawing.Size(68, 20);
            this.comboBoxTXComs.TabIndex = 20;
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(13, 48);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 19;
            this.label8.Text = "端口：";
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(643, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 12);
            this.label7.TabIndex = 18;
            this.label7.Text = "t";
            //
            // comboBoxTXWordSpeed
            //
            this.comboBoxTXWordSpeed.FormattingEnabled = true;
            this.comboBoxTXWordSpeed.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.comboBoxTXWordSpeed.Location = new System.Drawing.Point(604, 11);
            this.comboBoxTXWordSpeed.Name = "comboBoxTXWordSpeed";
            this.comboBoxTXWordSpeed.Size = new System.Drawing.Size(35, 20);
            this.comboBoxTXWordSpeed.TabIndex = 17;
            this.comboBoxTXWordSpeed.Text = "5";
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(509, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(95, 12);
            this.label6.TabIndex = 16;
            this.label6.Text = "t  字(单词)间隔";
            //
            // comboBoxTXCharSpeed
            //
            this.comboBoxTXCharSpeed.FormattingEnabled = true;
            this.comboBoxTXCharSpeed.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.comboBoxTXCharSpeed.Location = new System.Drawing.Point(471, 11);
            this.comboBoxTXCharSpeed.Name = "comboBoxTXCharSpeed";
            this.comboBoxTXCharSpeed.Size = new System.Drawing.Size(35, 20);
            this.comboBoxTXCharSpeed.TabIndex = 15;
            this.comboBoxTXCharSpeed.Text = "3";
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(401, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 12);
            this.label5.TabIndex = 14;
            this.label5.Text = "t  字母间隔";
            //
            // comboBoxTXDidaSpeed
            //
            this.comboBoxTXDidaSpeed.FormattingEnabled = true;
            this.comboBoxTXDidaSpeed.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.comboBoxTXDidaSpeed.Location = new System.Drawing.Point(362, 11);
            this.comboBoxTXDidaSpeed.Name = "comboBoxTXDidaSpeed";
            this.comboBoxTXDidaSpeed.Size = new System.Drawing.Size(35, 20);
            this.comboBoxTXDidaSpeed.TabIndex = 13;
            this.comboBoxTXDidaSpeed.Text = "1";
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(289, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "t  嘀嗒间隔";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(216, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "t  嗒";
            //
            // comboBoxTXDaSpeed
            //
            this.comboBoxTXDaSpeed.FormattingEnabled = true;
            this.comboBoxTXDaSpeed.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.comboBoxTXDaSpeed.Location = new System.Drawing.Point(253, 11);
            this.comboBoxTXDaSpeed.Name = "comboBoxTXDaSpeed";
            this.comboBoxTXDaSpeed.Size = new System.Drawing.Size(35, 20);
            this.comboBoxTXDaSpeed.TabIndex = 10;
            this.comboBoxTXDaSpeed.Text = "3";
            //
            // comboBoxTXDiSpeed
            //
            this.comboBoxTXDiSpeed.FormattingEnabled = true;
            this.comboBoxTXDiSpeed.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.comboBoxTXDiSpeed.Location = new System.Drawing.Point(177, 11);
            this.comboBoxTXDiSpeed.Name = "comboBoxTXDiSpeed";
            this.comboBoxTXDiSpeed.Size = new System.Drawing.Size(35, 20);
            this.comboBoxTXDiSpeed.TabIndex = 9;
            this.comboBoxTXDiSpeed.Text = "1";
            //
            // labelTXCode
            //
            this.labelTXCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTXCode.Location = new System.Drawing.Point(48, 72);
            this.labelTXCode.Name = "labelTXCode";
            this.labelTXCode.Size = new System.Drawing.Size(680, 24);
            this.labelTXCode.TabIndex = 8;
            this.labelTXCode.Text = "。-。-";
            //
            // labelTXChar
            //
            this.labelTXChar.AutoSize = true;
            this.labelTXChar.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelTXChar.Location = new System.Drawing.Point(18, 75);
            this.labelTXChar.Name = "labelTXChar";
            this.labelTXChar.Size = new System.Drawing.Size(17, 16);
            this.labelTXChar.TabIndex = 7;
            this.labelTXChar.Text = "A";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(133, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "ms  嘀";
            //
            // buttonTXSend
            //
            this.buttonTXSend.Location = new System.Drawing.Point(656, 11);
            this.buttonTXSend.Name = "buttonTXSend";
            this.buttonTXSend.Size = new System.Drawing.Size(75, 23);
            this.buttonTXSend.TabIndex = 4;
            this.buttonTXSend.Text = "发送";
            this.buttonTXSend.UseVisualStyleBackColor = true;
            this.buttonTXSend.Click += new System.EventHandler(this.buttonTXSend_Click);
            //
            // richTextBoxTXText
            //
            this.richTextBoxTXText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxTXText.Location = new System.Drawing.Point(3, 104);
            this.richTextBoxTXText.Name = "richTextBoxTXText";
            this.richTextBoxTXText.Size = new System.Drawing.Size(735, 282);
            this.richTextBoxTXText.TabIndex = 3;
            this.richTextBoxTXText.Text = "";
            //
            // comboBoxTXSpeed
            //
            this.comboBoxTXSpeed.FormattingEnabled = true;
            this.comboBoxTXSpeed.Items.AddRange(new object[] {
            "40",
            "60",
            "80",
            "100",
            "120",
            "140",
            "160",
            "180",
            "200",
            "220",
            "240",
            "260",
            "280",
            "300"});
            this.comboBoxTXSpeed.Location = new System.Drawing.Point(89, 11);
            this.comboBoxTXSpeed.Name = "comboBoxTXSpeed";
            this.comboBoxTXSpeed.Size = new System.Drawing.Size(40, 20);
            this.comboBoxTXSpeed.TabIndex = 2;
            this.comboBoxTXSpeed.Text = "100";
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "发报速度：1t=";
            //
            // tabPageManual
            //
            this.tabPageManual.Controls.Add(this.webBrowserManual);
            this.tabPageManual.Location = new System.Drawing.Point(4, 21);
            this.tabPageManual.Name = "tabPageManual";
            this.tabPageManual.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageManual.Size = new System.Drawing.Size(742, 389);
            this.tabPageManual.TabIndex = 1;
            this.tabPageManual.Text = "使用说明";
            this.tabPageManual.UseVisualStyleBackColor = true;
            //
            // webBrowserManual
            //
            this.webBrowserManual.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.webBrowserManual.Location = new System.Drawing.Point(6, 6);
            this.webBrowserManual.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserManual.Name = "webBrowserManual";
            this.webBrowserManual.Size = new System.Drawing.Size(730, 377);
            this.webBrowserManual.TabIndex = 0;
            //
            // timerTX
            //
            this.timerTX.Interval = 1;
            this.timerTX.Tick += new System.EventHandler(this.timerTX_Tick);
            //
            // webBrowserBanner
            //
            this.webBrowserBanner.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.webBrowserBanner.Location = new System.Drawing.Point(5, 5);
            this.webBrowserBanner.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserBanner.Name = "webBrowserBanner";
            this.webBrowserBanner.ScrollBarsEnabled = false;
            this.webBrowserBanner.Size = new System.Drawing.Size(750, 25);
            this.webBrowserBanner.TabIndex = 3;
            //
            // timerUpdateData
            //
            this.timerUpdateData.Enabled = true;
            this.timerUpdateData.Interval = 1000;
            this.timerUpdateData.Tick += new System.EventHandler(this.timerUpdateData_Tick);
            //
            // Form1
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(762, 456);
            this.Controls.Add(this.webBrowserBanner);
            this.Controls.Add(this.tabControlMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageTX.ResumeLayout(false);
            this.tabPageTX.PerformLayout();
            this.tabPageManual.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageTX;
        private System.Windows.Forms.TabPage tabPageManual;
        private System.Windows.Forms.ComboBox comboBoxTXSpeed;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonTXSend;
        private System.Windows.Forms.RichTextBox richTextBoxTXText;
        private System.Windows.Forms.Label labelTXCode;
        private System.Windows.Forms.Label labelTXChar;
        private System.Windows.Forms.ComboBox comboBoxTXDiSpeed;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxTXDaSpeed;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBoxTXWordSpeed;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBoxTXCharSpeed;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxTXDidaSpeed;
        internal System.Windows.Forms.ComboBox comboBoxTXComs;
        private System.Windows.Forms.Label label8;
        private System.IO.Ports.SerialPort serialPortTx;
        private System.Windows.Forms.Label labelTXComMessage;
        private System.Windows.Forms.Button buttonTXOpenCom;
        private System.Windows.Forms.Timer timerTX;
        private System.Windows.Forms.WebBrowser webBrowserBanner;
        private System.Windows.Forms.Timer timerUpdateData;
        private System.Windows.Forms.WebBrowser webBrowserManual;

    }
}
