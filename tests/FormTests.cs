/*
 * Tests the main window through one shared Form1, whose private controls are fetched by reflection
 * once the form has loaded. Every test works on the same form, so text, port and colours carry
 * over from one test to the next. The TearDown closes the port after each test, so each test that
 * needs the port opens it again. The send tests only look at DTR log lines written after the count
 * they take before clicking, and decode them with marks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using NUnit.Framework;

namespace CW.Tests
{
    // The jobs of the main window, through one Form1 as Program starts it. The port is the
    // stand-in from stubs/start.sh: /dev/ttyUSB0, its DTR changes logged to $CW_DTR_LOG.
    public class FormTests
    {
        private Button buttonTXSend;
        private Button buttonTXOpenCom;
        private RichTextBox richTextBoxTXText;
        private SerialPort serialPortTx;
        private Timer timerTX;

        [OneTimeSetUp]
        public void showForm()
        {
            // Showing through FormDriver also starts its timer, which closes each message box and
            // records it as title, colon and message; the dialog asserts depend on that record.
            FormDriver.show();
            // the update tick fires a second after the form loads
            FormDriver.pumpUntil(() => false, 1500);
            // Reflection reads private fields by exact name, so renaming a field in Form1 makes
            // GetField return null and the lookup throw.
            buttonTXSend = FormDriver.get<Button>("buttonTXSend");
            buttonTXOpenCom = FormDriver.get<Button>("buttonTXOpenCom");
            richTextBoxTXText = FormDriver.get<RichTextBox>("richTextBoxTXText");
            serialPortTx = FormDriver.get<SerialPort>("serialPortTx");
            timerTX = FormDriver.get<Timer>("timerTX");
        }

        [Test]
        public void startShowsTheWindowWithBothCodeTables()
        {
            Assert.IsTrue(FormDriver.Form.Visible);
            Assert.AreEqual("CW自动发报系统 V1.00   电码表版本:Unihan 15.0", FormDriver.Form.Text);
            Assert.AreEqual(new[] { "自动发送", "使用说明" }, new[] { FormDriver.get<TabPage>("tabPageTX").Text, FormDriver.get<TabPage>("tabPageManual").Text });
            // In EnDictionary a 0 is a dot and a 1 is a dash, so A, dot-dash, reads {0, 1}.
            Assert.AreEqual(new[] { 0, 1 }, CodeDictionary.EnDictionary["A"]);
            Assert.AreEqual(new[] { 0, 1, 1, 1, 1, 0 }, CodeDictionary.EnDictionary["'"]);
            Assert.AreEqual(new[] { 1, 0, 1, 0, 1, 1 }, CodeDictionary.EnDictionary["!"]);
            Assert.AreEqual(new[] { 1, 0, 0, 0, 0, 1 }, CodeDictionary.EnDictionary["-"]);
            Assert.AreEqual(new[] { 0, 1, 0, 0, 0 }, CodeDictionary.EnDictionary["&"]);
            // CnDictionary maps a character to its four code digits, held as strings.
            Assert.AreEqual(new[] { "0", "9", "4", "8" }, CodeDictionary.CnDictionary["国"]);
            Assert.AreEqual(3745, CodeDictionary.CnDictionary.Count);
        }

        [Test]
        public void manualDescribesTheSendTab()
        {
            // Only checks that each word occurs somewhere in the page, not where it occurs.
            String page = ManualHtml.getManualHtml();
            StringAssert.StartsWith("<html>", page);
            foreach (String word in new[] { "1t=", "嘀", "嗒", "嘀嗒间隔", "字母间隔", "字(单词)间隔", "端口", "打开", "关闭", "刷新", "汉字", "四位", "红色", "发送", "停止", "DTR" })
            {
                StringAssert.Contains(word, page);
            }
        }

        [Test]
        public void openThenCloseThePort()
        {
            openPort();
            Assert.IsTrue(serialPortTx.IsOpen);
            Assert.AreEqual("关闭", buttonTXOpenCom.Text);
            // The port list is locked while the port is open, so the port cannot be switched under
            // an open connection.
            Assert.IsFalse(FormDriver.get<ComboBox>("comboBoxTXComs").Enabled);

            closePort();
            Assert.IsFalse(serialPortTx.IsOpen);
            Assert.AreEqual("打开", buttonTXOpenCom.Text);
            Assert.IsTrue(FormDriver.get<ComboBox>("comboBoxTXComs").Enabled);
        }

        [Test]
        public void sendKeysTheTextAsMorseOnDtr()
        {
            openPort();
            // The log file grows across tests, so the count taken here limits decoding to this
            // send's lines.
            int logged = dtrLog().Count;
            richTextBoxTXText.Text = "SOS 中";
            buttonTXSend.PerformClick();
            Assert.AreEqual("停止", buttonTXSend.Text);
            Assert.IsFalse(richTextBoxTXText.Enabled);

            // The end of a send shows up only as a message box, so the test pumps messages until
            // FormDriver has recorded it.
            Assert.IsTrue(FormDriver.pumpUntil(() => FormDriver.Dialogs.Contains("提示:发送完毕！！！"), 60000));
            Assert.AreEqual("发送", buttonTXSend.Text);
            Assert.IsTrue(richTextBoxTXText.Enabled);
            // S and O decode as ... and ---, and 中 is sent as its digits 0, 0, 2, 2, each as five
            // marks. Marks turns each long gap into a single space, so the word gap also shows as
            // one space.
            Assert.AreEqual("... --- ... ----- ----- ..--- ..---", marks(dtrLog().GetRange(logged, dtrLog().Count - logged)));
            richTextBoxTXText.Select(0, 1);
            Assert.AreEqual(Color.Blue.ToArgb(), richTextBoxTXText.SelectionColor.ToArgb());
        }

        [Test]
        public void stopEndsTheSendMidwayAndLiftsTheKey()
        {
            openPort();
            int logged = dtrLog().Count;
            richTextBoxTXText.Text = "PARIS PARIS PARIS";
            buttonTXSend.PerformClick();
            // More than four new lines means keying has started, so the next click stops a send
            // that is partway through.
            Assert.IsTrue(FormDriver.pumpUntil(() => dtrLog().Count > logged + 4, 10000));

            // The same button both sends and stops. This second click must end the send and
            // release the key.
            buttonTXSend.PerformClick();
            Assert.AreEqual("发送", buttonTXSend.Text);
            Assert.IsTrue(richTextBoxTXText.Enabled);
            Assert.IsTrue(buttonTXOpenCom.Enabled);
            Assert.IsFalse(serialPortTx.DtrEnable);
            int stopped = dtrLog().Count;
            // Pumping for another half second with no new lines shows that no further key changes
            // follow the stop.
            FormDriver.pumpUntil(() => false, 500);
            Assert.AreEqual(stopped, dtrLog().Count);
            StringAssert.EndsWith(" 0", dtrLog()[stopped - 1]);
        }

        [Test]
        public void sendMarksCharactersInNeitherTableRedAndRefuses()
        {
            openPort();
            // The ~ and # are in neither table, so indexes 1 and 3 should turn red.
            richTextBoxTXText.Text = "A~中#B";
            buttonTXSend.PerformClick();
            Assert.Contains("错误:输入框内红色字符在电码表中查不到，请更换其他相关词语！", FormDriver.Dialogs);
            Assert.IsFalse(timerTX.Enabled);
            // Mono reads the colour of the last character as its neighbour's, so B is not read.
            Assert.AreEqual(new[] { false, true, false, true }, new[] { isRed(0), isRed(1), isRed(2), isRed(3) });
        }

        [Test]
        public void sendAsksForAnOpenPortThenForText()
        {
            richTextBoxTXText.Text = "SOS";
            buttonTXSend.PerformClick();
            Assert.Contains("提示:请先打开端口！", FormDriver.Dialogs);

            openPort();
            // Text that is only whitespace counts as empty. The recorded entry starts with a colon
            // because that box has an empty title.
            richTextBoxTXText.Text = "  ";
            buttonTXSend.PerformClick();
            Assert.Contains(":请输入发送内容！", FormDriver.Dialogs);
            Assert.IsFalse(timerTX.Enabled);
        }

        private void openPort()
        {
            FormDriver.get<ComboBox>("comboBoxTXComs").SelectedItem = "/dev/ttyUSB0";
            buttonTXOpenCom.PerformClick();
        }

        [TearDown]
        public void closePort()
        {
            // The button toggles, so it is clicked only when the port is open; clicking it with
            // the port closed would open it.
            if (serialPortTx.IsOpen)
            {
                buttonTXOpenCom.PerformClick();
            }
        }

        private Boolean isRed(int index)
        {
            // Reading a colour moves the selection onto the character first.
            richTextBoxTXText.Select(index, 1);
            return richTextBoxTXText.SelectionColor.ToArgb() == Color.Red.ToArgb();
        }

        private static List<String> dtrLog()
        {
            String path = Environment.GetEnvironmentVariable("CW_DTR_LOG");
            // A missing variable or file gives an empty log rather than an error.
            return new List<String>(File.Exists(path) ? File.ReadAllLines(path) : new String[0]);
        }

        // Reads key-downs of one dot as dots, of three as dashes, any other length as "?", and
        // gaps longer than two dots as letter breaks, judging lengths against the shortest key-down.
        private static String marks(List<String> log)
        {
            List<double> times = new List<double>();
            foreach (String line in log)
            {
                // Each line starts with a timestamp, parsed in the invariant culture so that a dot
                // always reads as the decimal point.
                times.Add(double.Parse(line.Split(' ')[0], CultureInfo.InvariantCulture));
            }
            // Lines are taken in pairs, an even index for the key going down and the next for it
            // going up. The shortest pair is taken as one dot.
            double dot = double.MaxValue;
            for (int i = 0; i + 1 < times.Count; i += 2)
            {
                dot = Math.Min(dot, times[i + 1] - times[i]);
            }
            String result = "";
            for (int i = 0; i + 1 < times.Count; i += 2)
            {
                // With a 60 ms dot, a 180 ms gap is 3 dots, more than 2, so a space is added.
                if (i > 0 && times[i] - times[i - 1] > 2 * dot)
                {
                    result += " ";
                }
                double length = (times[i + 1] - times[i]) / dot;
                // A length of 1.0 gives ".", 3.0 gives "-", and 2.0 falls between the two and
                // gives "?".
                result += length < 1.5 ? "." : length > 2.5 && length < 3.5 ? "-" : "?";
            }
            return result;
        }
    }
}
