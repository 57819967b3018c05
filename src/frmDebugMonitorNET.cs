/*
 * Reads text messages through clsMailslot from the mailslot named "MLMailSlotDataToDebug" plus an
 * optional "-p" command-line postfix, and shows them with timestamps in a text box, optionally
 * also writing them to a log file. The Load handler must open the mailslot before it enables the
 * timer, because each tick reads through oMS. Each tick reads up to ten messages and decodes each
 * one as ANSI or UTF-16 text, depending on a two-byte type header. Every decoded line goes through
 * MessageProtocol, which writes to the log file at once but holds the display text in m_PausedText
 * while paused and releases it on resume.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using TORLATIX.Core.Comm;
using System.IO;

namespace DebugMonitorNET
{
    public partial class frmDebugMonitorNET : Form
    {
        /// <summary>
        /// Receive buffer passed by ref to ReadData, which sets DataLen to the message length;
        /// bytes 0-1 hold the message type, bytes 2-3 are skipped and the text starts at byte 4.
        /// </summary>
        byte[] Data = new byte[50000]; // max. payload of 50 kBytes
        uint DataLen = 0;

        /// <summary>
        /// Type values are compared against the little-endian 16-bit value from Data[0] and
        /// Data[1].
        /// </summary>
        private const int e_MLDMSetText = 0;
        private const int e_MLDMSetUnicodeText = 8;
        /// <summary>
        /// Counts messages read since the last ResetLog, and is shown in lblMessageCount and the
        /// title bar.
        /// </summary>
        private int m_MessageCount = 0;

        /// <summary>
        /// Stays null until OpenMailslot runs, and the timer is enabled only after that succeeds.
        /// </summary>
        private clsMailslot oMS = null;

        private int m_MsgCount = 0;
        Font m_DefaultFont = null;
        Font m_MonoFont = null;

        public frmDebugMonitorNET()
        {
            InitializeComponent();
        }

        private void frmDebugMonitorNET_Load(object sender, EventArgs e)
        {
            Version ver = Assembly.GetExecutingAssembly().GetName().Version;
            string msg = "TORLATIX DebugMonitorNET V" + ver.Major.ToString() + "." + ver.Minor.ToString()
                + "." + ver.Build.ToString() + "." + ver.Revision.ToString();
            this.Text = msg;

            m_MonoFont = new Font(FontFamily.GenericMonospace, 8);
            // Captures the designer font so that unchecking chkMonospacedFont can restore it.
            m_DefaultFont = txtMessageProtokoll.Font;

            string MailSlotPostfix = "";
            string[] args = System.Environment.GetCommandLineArgs();
            // If several "-p" arguments are given, the last one wins; "-pDev" gives the postfix
            // "Dev", while "-p Dev" passed as two arguments gives an empty postfix.
            foreach (string s in args)
                if (s.StartsWith("-p"))
                    MailSlotPostfix = s.Remove(0, 2).Trim();

            lblMailSlotPostfix.Text = MailSlotPostfix;

            // A missing TORLATIX.Core assembly fails when OpenMailslot is compiled, before its own
            // try block runs, so it surfaces in this catch.
            try
            {
                // open and init mailslot
                if (OpenMailslot(MailSlotPostfix) == false)
                {
                    // Returning here keeps timer1 disabled, so no tick can run against a mailslot
                    // that failed to open.
                    this.Close();
                    return;
                }
            }
            catch
            {
                MessageBox.Show(this, "TORLATIX.Core.dll is missing.");
                this.Close();
                return;
            }

            // activate timer
            timer1.Enabled = true;
        }

        private bool OpenMailslot(string sMailSlotPostfix)
        {
            try
            {
                oMS = new clsMailslot();
                // Any nonzero return value is treated as failure.
                int ret = oMS.CreateMailslot("MLMailSlotDataToDebug" + sMailSlotPostfix);
                if (ret != 0)
                {
                    MessageBox.Show(this, "Failed to create the mailslot");
                    return false;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(this, "Exception in OpenMailslot(): " + e.Message);
                return false;
            }
            return true;
        }

        private void btnResetLog_Click(object sender, EventArgs e)
        {
            ResetLog();
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            if (m_IsPausing)
            { // switch back to run mode
                m_IsPausing = false;
                btnPause.BackColor = System.Drawing.Color.Green;
                // Passing null adds no new line but makes MessageProtocol flush the text buffered
                // during the pause.
                MessageProtocol(0, null);
            }
            else
            { // switch into pause mode
                m_IsPausing = true;
                btnPause.BackColor = System.Drawing.Color.Red;
            }
        }

        private void btnOpenLogFile_Click(object sender, EventArgs e)
        {
            dlgOpenLogFile.RestoreDirectory = true;
            dlgOpenLogFile.DefaultExt = "log";
            dlgOpenLogFile.Filter = "log files (*.log)|*.log";
            dlgOpenLogFile.InitialDirectory = @"c:\";

            if (dlgOpenLogFile.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create in OpenLogFile truncates an existing file of the chosen name.
                if (OpenLogFile(dlgOpenLogFile.FileName) == true)
                    lblLogFile.Text = dlgOpenLogFile.FileName;
            }
        }

        private void btnCloseLogFile_Click(object sender, EventArgs e)
        {
            CloseLogFile();
            lblLogFile.Text = "";
        }

        private void btnCopyToClipboard_Click(object sender, EventArgs e)
        {
            CopyToClipboard();
        }

        private void chkMonospacedFont_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMonospacedFont.Checked)
                txtMessageProtokoll.Font = m_MonoFont;
            else
                txtMessageProtokoll.Font = m_DefaultFont;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // retrieve messages if they are in the queue
            int ret;
            uint nextSize, count;
            uint MsgCount = 0;
            // On error the tick returns early and leaves the timer interval as it was.
            ret = oMS.CheckMailslot(out nextSize, out count);
            if (ret == 0) lblWaitingMessages.Text = count.ToString();
            else
            {
                lblWaitingMessages.Text = "Error";
                return;
            }

            // if >1 message is waiting wait just 1ms to be as fast as possible, otherwise wait 100ms
            if (count > 1) timer1.Interval = 1;
            else timer1.Interval = 100;

            // Each pass reads one message. The loop stops on a read error, after 10 reads, or
            // after the first read when 10 or fewer messages are waiting.
            if (nextSize != 0)
                while (true)
                {
                    ret = oMS.ReadData(ref Data, out DataLen);
                    if (ret == 0)
                    { // read successfull

                        m_MessageCount++;
                        // For example, header bytes 08 00 give 8 + 0 * 256 = 8, which is
                        // e_MLDMSetUnicodeText.
                        int MessageType = Data[0] + Data[1] * 256;

                        m_MsgCount++;

                        switch (MessageType)
                        { // switch representing the message type

                            case e_MLDMSetText:
                                {// we got an AnsiString so print it
                                    // Encoding.Default is the system ANSI code page on .NET
                                    // Framework; the text length is DataLen minus the 4 header
                                    // bytes.
                                    string s = System.Text.Encoding.Default.GetString(Data, 4, (int)DataLen - 4);
                                    MessageProtocol(0, s);
                                    break;
                                }
                            case e_MLDMSetUnicodeText:
                                { // we got an unicode string
                                  // so convert it into an string
                                    string s = System.Text.Encoding.Unicode.GetString(Data, 4, (int)DataLen - 4);

                                    MessageProtocol(0, s);
                                    break;
                                }


                            // Messages of other types are still counted but are not displayed.
                            default:
                                {
                                    break;
                                }
                        }

                        // count messages processed and just process maximum 10 in one cycle
                        MsgCount++;
                        // With 25 messages waiting, the loop reads 10 and the 1 ms interval brings
                        // the next batch quickly. With 3 waiting, it reads only one per tick. The
                        // count labels update only on this exit, not when a read fails.
                        if ((MsgCount >= 10) || (count <= 10))
                        {
                            //update message count
                            lblMessageCount.Text = m_MessageCount.ToString();
                            this.Text = lblMessageCount.Text;
                            break;

                        }
                    }
                    else
                        break; // exit while
                }

        } // end of timer1_Timer

        //---------------------------
        // Log Management
        //---------------------------

        private void ResetLog()
        {
            // Clears the display and the pause buffer; the open log file keeps everything already
            // written.
            txtMessageProtokoll.Text = "";
            m_PausedText = "";
            m_MessageCount = 0;
            lblMessageCount.Text = m_MessageCount.ToString();
        }

        private bool OpenLogFile(string name)
        {
            try
            {
                // Closes any previous stream first, so only one log file is open at a time.
                if (m_LogStream != null) CloseLogFile();
                m_LogStream = File.Open(name, FileMode.Create);
                return true;
            }
            catch
            {
                MessageBox.Show(this, "The log file could not be opened");
                return false;
            }
        }

        private void CloseLogFile()
        {
            try
            {
                if (m_LogStream != null) { m_LogStream.Close(); m_LogStream.Dispose(); }
            }
            catch
            {
                MessageBox.Show(this, "Error closing the log file");
            }
            finally
            {
                // Set to null even if Close throws, so later writes and opens treat the log as
                // closed.
                m_LogStream = null;
            }
        }

        private void WriteToLogFile(string text)
        {
            try
            {
                if (m_LogStream != null)
                {
                    // UTF8.GetBytes emits no byte-order mark, so the file is plain UTF-8 text;
                    // FileStream buffers the bytes until it flushes or closes.
                    byte[] buffer = System.Text.Encoding.UTF8.GetBytes(text);
                    m_LogStream.Write(buffer, 0, buffer.Length);
                }
            }
            catch
            {
                MessageBox.Show(this, "Error writing to log file");
            }
        }

        //---------------------------
        // copy log to clipboard
        //---------------------------
        private void CopyToClipboard()
        {
            // Clearing first leaves the clipboard empty when there is no text, since SetText
            // rejects an empty string.
            Clipboard.Clear();
            if (txtMessageProtokoll.Text.Length > 0)
                Clipboard.SetText(txtMessageProtokoll.Text);
        }

        //---------------------------
        // Additional functions
        //---------------------------
        private void MessageProtocol(int ident, string text)
        {
            string outtext;

            if (text != null)
            {

                // ToLongTimeString follows the current culture, giving for example "14:03:07
                // hello\r\n".
                outtext = System.DateTime.Now.ToLongTimeString() + " " + text + "\r\n";
                WriteToLogFile(outtext);
            }
            else outtext = "";

            if (m_IsPausing)
            {
                m_PausedText += outtext;
                // A 5100-character buffer drops its first 3000 characters, leaving 2100, so the
                // oldest paused text is lost first.
                if (m_PausedText.Length > 5000) m_PausedText = m_PausedText.Remove(0, 3000);
            }
            else
            {
                if (m_PausedText.Length > 0)
                {
                    // Held text is shown ahead of the current line, which keeps the lines in
                    // order.
                    outtext = m_PausedText + outtext;
                    m_PausedText = "";
                }

                // delete log window first, in case it's to long
                if (txtMessageProtokoll.Text.Length > 80000) txtMessageProtokoll.Text = txtMessageProtokoll.Text.Remove(0, 20000);
                txtMessageProtokoll.AppendText(outtext);
            }
        }

        /// <summary>
        /// Filled only while m_IsPausing is true, and emptied on the first MessageProtocol call
        /// after resuming.
        /// </summary>
        private string m_PausedText = "";
        private bool m_IsPausing = false;

        /// <summary>
        /// Null while no log file is open; WriteToLogFile then skips writing.
        /// </summary>
        private FileStream m_LogStream = null;


    }
}
