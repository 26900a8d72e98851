/*
 * Turns the text in the rich text box into Morse keying on a serial port's DTR line. Send checks
 * the input, reads the unit settings and calls decode, which builds one on/off value per time unit
 * in codes and records in showDictionary the slot where each character starts. timerTX then plays
 * one slot per tick: it sets DTR, draws the mark and moves the highlight whenever a new character
 * starts. The port button cycles through refresh, open and close using its own text as the state.
 * timerUpdateData fetches a remote page that can disable the controls, resize the banner, set the
 * blocked call-sign list and fill the banner.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms;
using System.Net;
using System.IO;

namespace CW
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Style for text that has not been sent yet, and for the whole text again after a stop.
        /// </summary>
        private Font regularFont = new Font("Tahoma", 16, FontStyle.Regular);
        private Color regularFontColor = Color.Black;

        /// <summary>
        /// The character being keyed is shown underlined in brown.
        /// </summary>
        private Font currentFont = new Font("Tahoma", 16, FontStyle.Underline);
        private Color currentFontColor = Color.Brown;


        /// <summary>
        /// Characters already keyed are shown in blue.
        /// </summary>
        private Font alreadyFont = new Font("Tahoma", 16, FontStyle.Regular);
        private Color alreadyFontColor = Color.Blue;


        /// <summary>
        /// txSpeed is the length of one unit t in milliseconds and becomes timerTX.Interval; the
        /// other five values are multiples of t for a dot, a dash, the gap inside a character, the
        /// gap between characters and the gap between words.
        /// </summary>
        private int txSpeed = 100;
        private int txDiSpeed = 1;
        private int txDaSpeed = 3;
        private int txDidaSpeed = 1;
        private int txCharSpeed = 3;
        private int txWordSpeed = 5;

        /// <summary>
        /// The trimmed text being sent; txCharIndex indexes into it, and it matches the rich text
        /// box from position 0.
        /// </summary>
        private char[] txCharArray;
        /// <summary>
        /// One entry per time unit: true keys DTR on and false leaves it off.
        /// </summary>
        private List<Boolean> codes = new List<Boolean>();
        /// <summary>
        /// The next slot in codes that timerTX_Tick will play.
        /// </summary>
        private int txCodeIndex = 0;
        /// <summary>
        /// The next character to highlight; it advances once per showDictionary key reached.
        /// </summary>
        private int txCharIndex = 0;

        /// <summary>
        /// Key is the first slot of each character in codes, including spaces, so reaching a key
        /// always means the next character starts.
        /// </summary>
        private Dictionary<int, int> showDictionary = new Dictionary<int, int>();
        private int currCharCodeCount = 0;
        private int currCharCodeIndex = 0;
        /// <summary>
        /// Running slot count while decode works; it equals codes.Count.
        /// </summary>
        private int totalCount = 0;


        /// <summary>
        /// Made once from labelTXCode in Form1_Load; drawings made with it are not kept when the
        /// label repaints.
        /// </summary>
        private Graphics g;

        /// <summary>
        /// Blocked call signs, split on spaces from the remote page; empty until setBanner
        /// succeeds.
        /// </summary>
        private String[] backList = new String[0];

        /// <summary>
        /// Current banner height in pixels; setBanner only raises it.
        /// </summary>
        private int bannerHeight = 25;

        /// <summary>
        /// Set once setBanner gets through without an exception, after which the periodic fetch
        /// stops.
        /// </summary>
        private Boolean bannerState = false;
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the port list, loads the code tables and the manual, and leaves the banner blank
        /// until the first fetch.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            
            labelTXCode.Text = "";
            g = labelTXCode.CreateGraphics();


            labelTXChar.Text = "";

            // Must run before any lookup in EnDictionary or CnDictionary, such as the one in the
            // title on the next line.
            CodeDictionary.setCodeDictionary();

            this.Text = "CW自动发报系统 V1.00   电码表版本:" + CodeDictionary.CodeVersion;
            richTextBoxTXText.Font = regularFont;
            richTextBoxTXText.ForeColor = regularFontColor;

            //获得端口号列表
            String[] ports = SerialPort.GetPortNames();

            foreach (String port in ports)
            {
                //将端口号加入到ComboBox项中
                comboBoxTXComs.Items.Add(port); 

            }
            // With no ports found, SelectedIndex = 0 throws, so the button switches to refresh
            // mode and a warning is shown.
            try
            {
                //默认选择第一个端口
                comboBoxTXComs.SelectedIndex = 0;
            }
            catch (Exception)
            {
                buttonTXOpenCom.Text = "刷新";
                MessageBox.Show("没有发现可用端口！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

            webBrowserBanner.DocumentText="<body  style=\"margin-left:0; margin-top:0\" bgcolor=\"#ECE9D8\" ></body>";

            webBrowserManual.DocumentText = ManualHtml.getManualHtml();
        }

        /// <summary>
        /// The button text chooses the branch: the send text starts keying, any other text stops
        /// it.
        /// </summary>
        private void buttonTXSend_Click(object sender, EventArgs e)
        {
            if ("发送".Equals(buttonTXSend.Text))
            {
                if (!serialPortTx.IsOpen)
                {
                    MessageBox.Show("请先打开端口！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Only the end is trimmed, so character positions still match the rich text box
                // for selection and highlighting.
                String txText = richTextBoxTXText.Text.TrimEnd();

                if ("".Equals(txText))
                {
                    MessageBox.Show("请输入发送内容！");
                    return;
                }

                // Blank entries, such as those from double spaces in the list, are skipped; a
                // match disables Send for the rest of the session.
                foreach (String backCode in backList)
                {
                    if (backCode.Trim().Length > 0 && txText.IndexOf(backCode.Trim()) != -1)
                    {
                        buttonTXSend.Enabled = false;
                        MessageBox.Show("呼号:" + backCode+" 已被禁止使用该软件，请联系软件版权拥有者", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }


                // Clears red marks left by an earlier failed check before checking again.
                richTextBoxTXText.Select(0, txText.Length);
                richTextBoxTXText.SelectionColor = regularFontColor;

                txCharArray = txText.ToCharArray();

                // Stops with the unknown characters marked in red by existsIllegalChar.
                if (existsIllegalChar(txCharArray))
                {
                    MessageBox.Show("输入框内红色字符在电码表中查不到，请更换其他相关词语！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Text that is not a number makes Convert.ToInt32 throw here, before decode or the
                // timer run.
                txSpeed = Convert.ToInt32(comboBoxTXSpeed.Text);
                txDiSpeed = Convert.ToInt32(comboBoxTXDiSpeed.Text);
                txDaSpeed = Convert.ToInt32(comboBoxTXDaSpeed.Text);
                txDidaSpeed = Convert.ToInt32(comboBoxTXDidaSpeed.Text);
                txCharSpeed = Convert.ToInt32(comboBoxTXCharSpeed.Text);
                txWordSpeed = Convert.ToInt32(comboBoxTXWordSpeed.Text);

                // decode reads the multipliers just set, so it must come after them; both indices
                // then restart at the first slot and character.
                decode();
                txCharIndex = 0;
                txCodeIndex = 0;


                timerTX.Interval = txSpeed;
                timerTX.Enabled = true;

                buttonTXSend.Text = "停止";
                richTextBoxTXText.Enabled = false;
                buttonTXOpenCom.Enabled = false;
            }
            else
            {
                // Stop: the timer halts first, DTR is released so the key is not left on, and the
                // text already reached loses its highlight.
                timerTX.Enabled = false;
                buttonTXSend.Text = "发送";
                richTextBoxTXText.Enabled = true;
                buttonTXOpenCom.Enabled = true;

                serialPortTx.DtrEnable = false;

                // txCharIndex already counts the highlighted current character, so this range
                // covers it too.
                richTextBoxTXText.Select(0, txCharIndex);
                richTextBoxTXText.SelectionColor = regularFontColor;
                richTextBoxTXText.SelectionFont = regularFont;


                clearCodeDraw();

                labelTXChar.Text = "";

            }


        }
        /// <summary>
        /// Rebuilds codes, showDictionary and totalCount from txCharArray. Example with the default
        /// multipliers 1,3,1,3,5 and an entry {0,1} followed by another letter: on, off, on, on, on
        /// (5 slots) plus a gap of 3 off slots.
        /// </summary>
        private void decode()
        {
            codes = new List<Boolean>();
            totalCount = 0;
            showDictionary = new Dictionary<int, int>();

            for (int i = 0; i < txCharArray.Length; i++)
            {
                char c = txCharArray[i];
                String charString = c.ToString().ToUpper();
                int pointCount = 0;
                int currTotalCount = totalCount;



                int nextWaitTime = 0;

               

                // A space or newline is a word gap of txWordSpeed off slots; its own following
                // wait starts at 0.
                if (" ".Equals(charString) || "\n".Equals(charString))
                {
                    for (int j = 0; j < txWordSpeed; j++)
                    {
                        codes.Add(false);

                        pointCount++;
                        totalCount++;
                    }
                    nextWaitTime = 0;
                }
                else if (CodeDictionary.EnDictionary.ContainsKey(charString))
                {
                    pointCount=enDecode(charString);
                    nextWaitTime = txCharSpeed;

                }
                else
                {
                  
                    // A character that is not English maps to several English keys. Each is keyed
                    // with a character gap in between, and a word gap follows the character.
                    String[] enChars = CodeDictionary.CnDictionary[charString];

                    for (int j = 0; j < enChars.Length; j++)
                    {
                        pointCount+=enDecode(enChars[j]);
                       
                        if (j < enChars.Length - 1)
                        {
                            for (int k = 0; k < txCharSpeed; k++)
                            {
                                codes.Add(false);

                                pointCount++;
                                totalCount++;
                            }
                        }
                    }

                    nextWaitTime = txWordSpeed;
                }

                //--判断是否是最后一个字符
                if (i == txCharArray.Length - 1)
                {
                    //留1t再结束：timerTX在最后一拍里会立即放开DTR，否则最后一个嘀或嗒少发1t
                    nextWaitTime = 1;
                }
                else
                {
                    int nextCharWaitTime = 0;
                    // The gap after this character is the larger of its own wait and what the next
                    // character asks for: 0 before a space, txCharSpeed before an English key,
                    // txWordSpeed otherwise.
                    String nextCharString = txCharArray[i + 1].ToString().ToUpper();
                    if (" ".Equals(nextCharString))
                    {
                        nextCharWaitTime = 0;
                    }
                    else if (CodeDictionary.EnDictionary.ContainsKey(nextCharString))
                    {
                        nextCharWaitTime = txCharSpeed;

                    }
                    else
                    {
                        nextCharWaitTime = txWordSpeed;
                    }

                    // Example: a space followed by a letter gets 5 slots of word gap plus max(3,
                    // 0) = 3, so 8 off slots in all.
                    nextWaitTime = nextCharWaitTime > nextWaitTime ? nextCharWaitTime : nextWaitTime;
                }
                    
                

                for (int m = 0; m < nextWaitTime; m++)
                {
                    codes.Add(false);

                    totalCount++;
                }
               
                // Add throws if two characters start at the same slot, which can only happen when
                // a character adds no slots at all. With the example above the stored value is 5 −
                // 3 = 2.
                showDictionary.Add(currTotalCount, pointCount- txCharSpeed);
            }



        }

        /// <summary>
        /// Appends one English entry's slots to codes and totalCount and returns how many it added.
        /// A 0 in the entry is a dot and any other value a dash, with the inside gap only between
        /// elements, not after the last.
        /// </summary>
        private int enDecode(String charCode)
        {
            int pointCount = 0;
            int[] enDecodes = CodeDictionary.EnDictionary[charCode];
             
            for (int i = 0; i < enDecodes.Length; i++)
            {
                if (enDecodes[i] == 0)
                {
                    for (int j = 0; j < txDiSpeed; j++)
                    {
                        codes.Add(true);

                        pointCount++;
                        totalCount++;
                    }
                }
                else
                {
                    for (int j = 0; j < txDaSpeed; j++)
                    {
                        codes.Add(true);

                        pointCount++;
                        totalCount++;
                    }
                }


                if (i < enDecodes.Length - 1)
                {
                    for (int j = 0; j < txDidaSpeed; j++)
                    {
                        codes.Add(false);

                        pointCount++;
                        totalCount++;
                    }
                }
            }
            

            return pointCount;
        }

        /// <summary>
        /// Checks every character instead of stopping at the first unknown one, so all of them end
        /// up red; returns true if any was unknown.
        /// </summary>
        private Boolean existsIllegalChar(char[] wordChar)
        {
            Boolean res = false;
            for (int i = 0; i < wordChar.Length; i++)
            {
                char c = wordChar[i];

                String charString = c.ToString().ToUpper();
                

                if (" ".Equals(charString) || "\n".Equals(charString))
                {
                    
                  
                }
                else if (CodeDictionary.EnDictionary.ContainsKey(charString))
                {
                    continue;

                }
                else if (CodeDictionary.CnDictionary.ContainsKey(charString))
                {
                    continue;

                }
                else
                {
                    
                    richTextBoxTXText.Select(i, 1);
                    richTextBoxTXText.SelectionColor = Color.Red;

                    res = true;
                }


           
            }

            return res;
        }

        private void getTxComs()
        {
            String[] ports = SerialPort.GetPortNames();

            foreach (String port in ports)
            {
                comboBoxTXComs.Items.Add(port); 
               
            }

        }



        private void buttonTXOpenCom_Click(object sender, EventArgs e)
        {
            // Refresh mode appends the ports it finds without clearing the list, then picks the
            // first one. A failure keeps the button in refresh mode.
            if ("刷新".Equals(buttonTXOpenCom.Text))
            {

                //获得端口号列表
                String[] ports = SerialPort.GetPortNames();

                foreach (String port in ports)
                {
                    //将端口号加入到ComboBox项中
                    comboBoxTXComs.Items.Add(port);

                }
                try
                {
                    //默认选择第一个端口
                    comboBoxTXComs.SelectedIndex = 0;
                    buttonTXOpenCom.Text = "打开";
                }
                catch (Exception)
                {
                    buttonTXOpenCom.Text = "刷新";
                    MessageBox.Show("没有发现可用端口！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else if ("打开".Equals(buttonTXOpenCom.Text))
            {
                // The port name comes from the combo box, which is locked while the port is open
                // so the name cannot change.
                serialPortTx.PortName = comboBoxTXComs.Text;
                try
                {
                    serialPortTx.Open();
                    buttonTXOpenCom.Text = "关闭";
                    comboBoxTXComs.Enabled = false;
                    labelTXComMessage.Text = "";

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
            else
            {

                try
                {
                    // Close mode; an exception leaves the button text unchanged so the user can
                    // retry.
                    serialPortTx.Close();
                    buttonTXOpenCom.Text = "打开";
                    comboBoxTXComs.Enabled = true;
                    labelTXComMessage.Text = "";
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }



            }
        }

        /// <summary>
        /// Plays one slot per tick. A character start updates the highlight and clears the drawing
        /// before the slot is drawn, so each character's marks begin at x = 0.
        /// </summary>
        private void timerTX_Tick(object sender, EventArgs e)
        {
            if (showDictionary.ContainsKey(txCodeIndex))
            {
                richTextBoxTXText.Select(txCharIndex, 1);
                richTextBoxTXText.SelectionColor = currentFontColor;
                richTextBoxTXText.SelectionFont = currentFont;

                richTextBoxTXText.Select(0, txCharIndex);
                richTextBoxTXText.SelectionColor = alreadyFontColor;
                richTextBoxTXText.SelectionFont = regularFont;

                currCharCodeCount = showDictionary[txCodeIndex];
                currCharCodeIndex = 0;

                labelTXChar.Text = txCharArray[txCharIndex].ToString();
                txCharIndex++;

                clearCodeDraw();

            }
            // Each on slot draws a 5-pixel red segment at currCharCodeIndex × 5, so a run of 3 on
            // slots makes one 15-pixel dash.
            if(codes[txCodeIndex])
            {
                Point point1 = new Point(currCharCodeIndex*5, labelTXCode.Height/2);
                Point point2 = new Point(currCharCodeIndex*5 + 5, labelTXCode.Height / 2);

                //绘图
                using (Pen pen = new Pen(Color.Red, 4f))
                {
                    g.DrawLine(pen, point1, point2);
                }
            }

            // DTR follows the slot value exactly: it stays on for consecutive on slots and goes
            // off for each off slot.
            serialPortTx.DtrEnable = codes[txCodeIndex];
           
            currCharCodeIndex++;
            txCodeIndex++;

            // End of the list: DTR is released and the form goes back to idle.
            if (txCodeIndex >= codes.Count)
            {
                serialPortTx.DtrEnable = false;


                richTextBoxTXText.Select(0, txCharIndex);
                richTextBoxTXText.SelectionColor = alreadyFontColor;
                richTextBoxTXText.SelectionFont = regularFont;

                clearCodeDraw();

                labelTXChar.Text = "";

                // The timer is disabled before the modal message box; otherwise ticks during the
                // box would read past the end of codes.
                timerTX.Enabled = false;
                buttonTXSend.Text = "发送";
                richTextBoxTXText.Enabled = true;

                buttonTXOpenCom.Enabled = true;

                MessageBox.Show("发送完毕！！！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }

        }
        /// <summary>
        /// A white line as thick as the label, drawn through its middle, covers the whole label.
        /// </summary>
        private void clearCodeDraw()
        {
            Point point1 = new Point(0, labelTXCode.Height / 2);
            Point point2 = new Point(labelTXCode.Width, labelTXCode.Height / 2);

            using (Pen pen = new Pen(Color.White, labelTXCode.Height))
            {
                g.DrawLine(pen, point1, point2);
            }

        }

        /// <summary>
        /// The first tick comes after the designer's 1000 ms; after that every 5 minutes, and the
        /// fetch is retried only until it has once succeeded.
        /// </summary>
        private void timerUpdateData_Tick(object sender, EventArgs e)
        {
            if (!bannerState)
            {
                setBanner();
            }


            timerUpdateData.Interval = 5 * 60 * 1000;
        }

        /// <summary>
        /// Reads the remote page and takes &lt;state&gt;, &lt;size&gt;, &lt;backList&gt; and the
        /// HTML after &lt;/info&gt; from it in that order. Any exception, such as a network failure
        /// or a missing tag, is swallowed and bannerState stays false, but steps already done stay
        /// in effect.
        /// </summary>
        private void setBanner()
        {
            try
            {

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("https://www.updates.example/softwaredata/ham/autocw/data.html");
                String streamString;
                using (HttpWebResponse result = (HttpWebResponse)request.GetResponse())
                using (StreamReader sr = new StreamReader(result.GetResponseStream(), Encoding.GetEncoding("GB2312")))
                {
                    streamString = sr.ReadToEnd();
                }


                String startFlag = "<state>";
                int startIndex = streamString.IndexOf(startFlag) + startFlag.Length;

                // Only the single character right after <state> is checked; "0" disables both
                // buttons and marks the title.
                if ("0".Equals(streamString.Substring(startIndex, 1)))
                {
                    buttonTXOpenCom.Enabled=false;
                    buttonTXSend.Enabled = false;
                    this.Text += "  软件已停止使用，请联系软件开发者";
                }


                startFlag = "<size>";
                startIndex = streamString.IndexOf(startFlag) + startFlag.Length;
                int endIndex = streamString.IndexOf("</size>") - startIndex;


                String size = streamString.Substring(startIndex, endIndex);

                // <size> holds width and height separated by a space; the width is applied only
                // below 1000000.
                int bannerWidth = Convert.ToInt32(size.Substring(0, size.IndexOf(" ")));
                if (bannerWidth < 1000000)
                {
                    webBrowserBanner.Width = bannerWidth;
                }

                // This local variable hides the field, which is why the field is written as
                // this.bannerHeight below.
                int bannerHeight = Convert.ToInt32(size.Substring(size.IndexOf(" "), size.Length - size.IndexOf(" ")));
                // The height only grows. Example: 25 to 40 moves the tab control down 15 and makes
                // the form 15 taller.
                if (bannerHeight > this.bannerHeight)
                {
                    tabControlMain.Location = new Point(tabControlMain.Location.X, tabControlMain.Location.Y + bannerHeight - this.bannerHeight);
                    this.Height = this.Height + bannerHeight - this.bannerHeight;
                    this.bannerHeight = bannerHeight;
                }
                
                
//<backList></backList>
                startFlag = "<backList>";
                startIndex = streamString.IndexOf(startFlag) + startFlag.Length;
                endIndex = streamString.IndexOf("</backList>") - startIndex;
                
                String backListStr = streamString.Substring(startIndex, endIndex);
                // Replaces the blocked list checked by buttonTXSend_Click.
                backList = backListStr.Split(' ');

                String end = "</info>";
                int endIdx = streamString.IndexOf(end) + end.Length;

                // Everything after </info> becomes the banner's HTML.
                webBrowserBanner.DocumentText = streamString.Substring(endIdx, streamString.Length - endIdx);

                this.bannerState = true;
            }
            catch (Exception)
            { }
        }



       


    }




}
