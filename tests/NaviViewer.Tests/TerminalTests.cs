/*
 * Covers error reporting and line handling: parser messages through the static Debug target,
 * parsing with no window at all, a failed port open, and partial lines held until complete.
 */
using System;
using System.IO.Ports;
using System.Reflection;
using NaviViewer.NMEA;
using Xunit;

// Every form writes to the one static Debug window, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NaviViewer.Tests
{
    public class TerminalTests
    {
        [Fact]
        public void BadFieldShowsParserMessageAndNextGoodSentenceShowsAgain()
        {
            using (var form = new frmTerminal())
            {
                // Time field "12" fails to parse; the parser's message reaches the terminal, and
                // the following valid sentence still updates the label.
                form.ProcessSentence("$GPGGA,12,3540.1234,N,13945.6789,E,1,08,0.9,40.5,M,,,,*2E");
                Assert.Contains("Parse GGAData:", form.txtTerminal.Text);

                form.ProcessSentence("$GPGGA,123519,3540.1234,N,13945.6789,E,1,08,0.9,40.5,M,,,,*20");
                Assert.StartsWith("UTC 12:35:19", form.lblGGA.Text);
            }
        }

        [Fact]
        public void ParsersReportErrorsWithoutAWindow()
        {
            // Reflection clears the static target, so Debug has no window; the test passes if the
            // bad sentence throws nothing.
            typeof(frmTerminal).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            new GGA().ParseData("12,3540.1234,N,13945.6789,E,1,08,0.9,40.5,M,,,,");
        }

        [Fact]
        public void OpeningAnEmptyPortNameShowsTheErrorAndLeavesThePortClosed()
        {
            // The expected text comes from SerialPort itself, so it matches whatever message the
            // runtime uses.
            string expected = Assert.ThrowsAny<ArgumentException>(() => new SerialPort().PortName = "").Message;
            using (var form = new frmTerminal())
            {
                // PerformClick raises Click only for a control that can be selected, which needs
                // the form shown.
                form.Show();
                form.cmbPort.Text = "";
                form.btnOpen.PerformClick();
                Assert.Contains(expected, form.txtTerminal.Text);
                Assert.False(form.serialPort.IsOpen);
                Assert.Equal("Open", form.btnOpen.Text);
            }
        }

        [Fact]
        public void ReceivedTextIsHandedOnOnlyByWholeLines()
        {
            using (var form = new frmTerminal())
            {
                // VTG has no parser and only reaches the terminal; the partial GGA waits in
                // received, so the label keeps its designer text.
                form.ReceiveText("$GPVTG,54.7,T,,M,0.52,N,0.96,K,A*33\r\n$GPGGA,1235");
                Assert.Contains("$GPVTG", form.txtTerminal.Text);
                Assert.StartsWith("Position:", form.lblGGA.Text);

                form.ReceiveText("19,3540.1234,N,13945.6789,E,1,08,0.9,40.5,M,,,,*20\r\n");
                Assert.StartsWith("UTC 12:35:19", form.lblGGA.Text);
            }
        }
    }
}
