/*
 * Drives one monitor form through its private members: Send builds a message datagram and posts it
 * to the form's slot name over an unbound Unix socket, and Tick runs the timer handler by
 * reflection so each test controls exactly when messages are read. The fixture's one form and
 * sender are shared by all tests, so SetUp clears the pause flag and the log before each one.
 * Assertions then read the window text, labels, timer interval, log file, clipboard and font.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using NUnit.Framework;

namespace DebugMonitorNET.Tests
{
    // Drives the real form as Program builds it. The form never releases its mailslot, so one form
    // serves the whole fixture and each test starts from a reset log.
    [TestFixture]
    public class frmDebugMonitorNETTests
    {
        private frmDebugMonitorNET m_Form;
        /// <summary>
        /// Captured right after Show because receiving messages later changes the form's caption,
        /// as the receive test expects "3" there.
        /// </summary>
        private string m_TitleAfterLoad;
        private Socket m_Sender;

        [TestFixtureSetUp]
        public void OpenMonitor()
        {
            m_Form = new frmDebugMonitorNET();
            m_Form.Show();
            m_TitleAfterLoad = m_Form.Text;
            // The sender is never bound; every message goes out through SendTo with the slot's
            // abstract name.
            m_Sender = new Socket(AddressFamily.Unix, SocketType.Dgram, ProtocolType.Unspecified);
        }

        [TestFixtureTearDown]
        public void CloseMonitor()
        {
            m_Sender.Close();
            m_Form.Dispose();
        }

        [SetUp]
        public void ResetMonitor()
        {
            // The field is set directly rather than by clicking, because the pause button toggles
            // and a click would pause a form that is already running.
            SetField("m_IsPausing", false);
            Call("ResetLog");
        }

        [Test]
        public void Start_ShowsVersionInTitleAndOpensSlot()
        {
            Version version = typeof(frmDebugMonitorNET).Assembly.GetName().Version;
            Assert.AreEqual("TORLATIX DebugMonitorNET V" + version, m_TitleAfterLoad);
            Assert.IsTrue(Get<Timer>("timer1").Enabled);

            SendAndTick(0, "started");
            StringAssert.EndsWith(" started\r\n", Window.Text);
        }

        [Test]
        public void Receive_ShowsTextMessagesTimestampedAndCountsAll()
        {
            // Type 3 is expected to be counted but not shown, while types 0 and 8 are shown as
            // text.
            Send(0, "ansi text");
            Send(8, "unicode \u00fc text");
            Send(3, "hidden");

            // One tick is expected to handle one message: after it 3 are waiting and 1 is counted,
            // and the interval drops to 1 so the rest follow at once; once all are read it is back
            // at 100.
            Tick();
            Assert.AreEqual("3", Get<Label>("lblWaitingMessages").Text);
            Assert.AreEqual("1", Get<Label>("lblMessageCount").Text);
            Assert.AreEqual(1, Get<Timer>("timer1").Interval);
            Tick();
            Tick();
            Assert.AreEqual(100, Get<Timer>("timer1").Interval);

            // RemoveEmptyEntries drops the empty piece after the final CRLF.
            string[] lines = Window.Text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.AreEqual(2, lines.Length);
            AssertTimestamped(lines[0], "ansi text");
            AssertTimestamped(lines[1], "unicode \u00fc text");
            Assert.AreEqual("3", Get<Label>("lblMessageCount").Text);
            Assert.AreEqual("3", m_Form.Text);
        }

        [Test]
        public void Pause_HoldsMessagesUntilResumed()
        {
            Button pause = Get<Button>("btnPause");
            pause.PerformClick();
            Assert.AreEqual(Color.Red, pause.BackColor);
            SendAndTick(0, "held");
            Assert.AreEqual("", Window.Text);

            pause.PerformClick();
            Assert.AreEqual(Color.Green, pause.BackColor);
            StringAssert.EndsWith(" held\r\n", Window.Text);
        }

        [Test]
        public void Reset_ClearsWindowCountAndHeldText()
        {
            SendAndTick(0, "shown");
            Get<Button>("btnPause").PerformClick();
            SendAndTick(0, "held");

            Get<Button>("btnResetLog").PerformClick();
            // Resuming after the reset shows that the held text was cleared as well.
            Get<Button>("btnPause").PerformClick();
            Assert.AreEqual("", Window.Text);
            Assert.AreEqual("0", Get<Label>("lblMessageCount").Text);
        }

        [Test]
        public void LogFile_RecordsMessagesUntilClosed()
        {
            string path = Path.GetTempFileName();
            try
            {
                // Old content is expected to be gone after opening, since only the two new lines
                // may remain.
                File.WriteAllText(path, "old content");
                Assert.IsTrue((bool)Call("OpenLogFile", path));
                SendAndTick(0, "logged");
                Get<Button>("btnPause").PerformClick();
                SendAndTick(8, "paused \u00fc");
                Get<Button>("btnPause").PerformClick();
                Get<Button>("btnCloseLogFile").PerformClick();
                // Sent after closing, so it must not reach the file.
                SendAndTick(0, "after close");

                string[] lines = File.ReadAllText(path, Encoding.UTF8).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                Assert.AreEqual(2, lines.Length);
                AssertTimestamped(lines[0], "logged");
                AssertTimestamped(lines[1], "paused \u00fc");
            }
            finally
            {
                Call("CloseLogFile");
                File.Delete(path);
            }
        }

        [Test]
        public void CopyAll_PutsWindowTextOnClipboard()
        {
            SendAndTick(0, "copied");
            Get<Button>("btnCopyToClipboard").PerformClick();
            Assert.AreEqual(Window.Text, Clipboard.GetText());

            Call("ResetLog");
            Get<Button>("btnCopyToClipboard").PerformClick();
            // The earlier "copied" text must be gone, so copying an empty window has to leave the
            // clipboard without text.
            Assert.IsFalse(Clipboard.ContainsText());
        }

        [Test]
        public void MonospacedFont_SwitchesBetweenMonospacedAndDefault()
        {
            CheckBox monospaced = Get<CheckBox>("chkMonospacedFont");
            monospaced.Checked = true;
            Assert.AreEqual(new Font(FontFamily.GenericMonospace, 8), Window.Font);
            monospaced.Checked = false;
            Assert.AreEqual(m_Form.Font, Window.Font);
        }

        [Test]
        public void Trimming_DropsOldestTextOfWindowAndHeldText()
        {
            // Each message adds one timestamped line, so its length L fixes the expected sizes
            // below.
            string line = DateTime.Now.ToLongTimeString() + " x\r\n";

            // 800 lines of 100 characters: the text box is slow with one very long line.
            Window.Text = new StringBuilder().Insert(0, new string('a', 98) + "\r\n", 800).ToString();
            // The window holds 800 × 100 = 80000 characters; the first message just appends,
            // giving 80000 + L.
            Call("MessageProtocol", 0, "x");
            Assert.AreEqual(80000 + line.Length, Window.Text.Length);
            // The second message is expected to drop the oldest 20000 characters and append,
            // giving 60000 + 2L.
            Call("MessageProtocol", 0, "x");
            Assert.AreEqual(60000 + 2 * line.Length, Window.Text.Length);

            Get<Button>("btnPause").PerformClick();
            // Sized so that the next held line brings it to exactly 5000, which is expected to
            // stay untrimmed; the one after that is expected to leave 2000 + L.
            SetField("m_PausedText", new string('b', 5000 - line.Length));
            Call("MessageProtocol", 0, "x");
            Assert.AreEqual(5000, ((string)GetField("m_PausedText")).Length);
            Call("MessageProtocol", 0, "x");
            Assert.AreEqual(2000 + line.Length, ((string)GetField("m_PausedText")).Length);
        }

        private TextBox Window
        {
            get { return Get<TextBox>("txtMessageProtokoll"); }
        }

        private void Send(int type, string value)
        {
            // Type 8 carries UTF-16 text and any other type ASCII; the type goes little-endian
            // into bytes 0 and 1, bytes 2 and 3 stay zero, and the text starts at offset 4, so
            // type 8 begins 08 00 00 00.
            byte[] text = type == 8 ? Encoding.Unicode.GetBytes(value) : Encoding.ASCII.GetBytes(value);
            byte[] message = new byte[4 + text.Length];
            message[0] = (byte)type;
            message[1] = (byte)(type >> 8);
            text.CopyTo(message, 4);
            // The leading "\0" selects the abstract address, the same form the slot is bound to,
            // and the postfix label supplies the end of the name.
            string name = "\0MLMailSlotDataToDebug" + Get<Label>("lblMailSlotPostfix").Text;
            m_Sender.SendTo(message, new UnixDomainSocketEndPoint(name));
        }

        private void SendAndTick(int type, string text)
        {
            Send(type, text);
            Tick();
        }

        private void Tick()
        {
            // Calling the handler directly makes each read happen now instead of waiting for the
            // timer.
            Call("timer1_Tick", null, EventArgs.Empty);
        }

        private static void AssertTimestamped(string line, string text)
        {
            StringAssert.EndsWith(" " + text, line);
            DateTime stamp;
            // Cutting off the text and its leading space leaves only the timestamp, which must
            // parse with the current culture's long time pattern; the line is passed as the
            // failure message.
            Assert.IsTrue(DateTime.TryParseExact(line.Substring(0, line.Length - text.Length - 1),
                CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern, null, DateTimeStyles.None, out stamp), line);
        }

        private object Call(string method, params object[] args)
        {
            return typeof(frmDebugMonitorNET).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(m_Form, args);
        }

        private object GetField(string name)
        {
            return typeof(frmDebugMonitorNET).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(m_Form);
        }

        private void SetField(string name, object value)
        {
            typeof(frmDebugMonitorNET).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(m_Form, value);
        }

        /// <summary>
        /// Controls are private fields of the form, so they are read the same way as any other
        /// field.
        /// </summary>
        private T Get<T>(string name)
        {
            return (T)GetField(name);
        }
    }
}
