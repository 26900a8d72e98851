using System;
using System.Windows.Forms;
using NUnit.Framework;

namespace CW.Tests
{
    // Run on its own (argument Update), with stubs/update_server.py up and http_proxy pointing at
    // it: its state 0 stops the program, which would be in the other tests' way.
    [Category("Update")]
    public class UpdateTests
    {
        [Test]
        public void updateTickFromARefusingServerStopsTheProgram()
        {
            Form1 form = FormDriver.show();
            int tabsTop = FormDriver.get<TabControl>("tabControlMain").Top;

            Assert.IsTrue(FormDriver.pumpUntil(() => form.Text.EndsWith("软件已停止使用，请联系软件开发者"), 10000));
            Assert.IsFalse(FormDriver.get<Button>("buttonTXOpenCom").Enabled);
            Assert.IsFalse(FormDriver.get<Button>("buttonTXSend").Enabled);
            Assert.AreEqual(600, FormDriver.get<WebBrowser>("webBrowserBanner").Width);
            Assert.AreEqual(tabsTop + 15, FormDriver.get<TabControl>("tabControlMain").Top);
            Assert.AreEqual(new[] { "N0CALL", "X0CALL" }, FormDriver.get<String[]>("backList"));
        }
    }
}
