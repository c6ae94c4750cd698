/*
 * Shows NMEA text from a serial port in a terminal and turns selected sentence types into labels
 * and a satellite list. A 100 ms timer reads whatever has arrived, ReceiveText cuts it into whole
 * lines, and ProcessSentence sends each line to the GGA, RMC, GSA or GSV parser by its last three
 * name letters. GGA and RMC labels are redrawn straight after each parse. GSA and GSV results
 * appear only when their parser raises OnCompletion. The GSA handler stores the satellites of the
 * finished cycle, which the GSV handler later uses to star rows, so the marks lag by one GSA
 * cycle.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using NaviViewer.NMEA;

namespace NaviViewer
{
    /// <summary>
    /// メイン画面: 受信機のデータをターミナルに表示し、各センテンスの解析結果を表示
    /// </summary>
    public partial class frmTerminal : Form
    {
        /// <summary>
        /// The window that Debug writes to; null until one is created.
        /// </summary>
        private static frmTerminal instance;

        /// <summary>
        /// Each parser keeps its last parsed values, and the Show methods and completion handlers
        /// read them back from these objects.
        /// </summary>
        private GGA gga = new GGA();
        private RMC rmc = new RMC();
        private GSA gsa = new GSA();
        private GSV gsv = new GSV();

        /// <summary>
        /// Received text after the last line feed, kept until the rest of its line arrives.
        /// </summary>
        private string received = "";

        /// <summary>
        /// The satellites of the last finished GSA cycle, marked in the satellite list.
        /// </summary>
        private HashSet<GSAKey> satsInSolution = new HashSet<GSAKey>();

        /// <summary>
        /// instance is set last, so each new form becomes the Debug target only once its controls
        /// exist, replacing any earlier form.
        /// </summary>
        public frmTerminal()
        {
            InitializeComponent();
            this.cmbPort.Items.AddRange(SerialPort.GetPortNames());
            // Index 1 selects 9600 from the designer's baud list.
            this.cmbBaud.SelectedIndex = 1;
            // GSA and GSV data span several sentences, so they are shown only when the parser
            // signals a finished cycle or group.
            this.gsa.OnCompletion += this.gsa_OnCompletion;
            this.gsv.OnCompletion += this.gsv_OnCompletion;
            instance = this;
        }

        /// <summary>
        /// Appends the message to the window's terminal, a line each; without a window it does
        /// nothing.
        /// </summary>
        public static void Debug(string message)
        {
            // A closed form stays in instance, so IsDisposed keeps messages off its disposed text
            // box.
            if (instance != null && !instance.IsDisposed)
            {
                instance.txtTerminal.AppendText(message + Environment.NewLine);
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // The one button toggles between opening and closing the port.
            if (this.serialPort.IsOpen)
            {
                this.ClosePort();
                return;
            }
            // Any failure, e.g. an empty port name, goes to the terminal; the timer and the
            // "Close" caption are set only after Open succeeds, so they stay as they were.
            try
            {
                this.serialPort.PortName = this.cmbPort.Text;
                this.serialPort.BaudRate = Convert.ToInt32(this.cmbBaud.Text);
                this.serialPort.Open();
                this.tmrRead.Start();
                this.btnOpen.Text = "Close";
            }
            catch (Exception err)
            {
                Debug(err.Message);
            }
        }

        /// <summary>
        /// The timer stops before the port closes so no tick reads a closed port; clearing received
        /// keeps a partial line from joining text of a later session.
        /// </summary>
        private void ClosePort()
        {
            this.tmrRead.Stop();
            this.serialPort.Close();
            this.received = "";
            this.btnOpen.Text = "Open";
        }

        private void tmrRead_Tick(object sender, EventArgs e)
        {
            // ReadExisting may return part of a line or several lines; ReceiveText reassembles
            // them.
            if (this.serialPort.BytesToRead > 0)
            {
                this.ReceiveText(this.serialPort.ReadExisting());
            }
        }

        /// <summary>
        /// Shows received text in the terminal and hands each whole line to ProcessSentence.
        /// </summary>
        public void ReceiveText(string text)
        {
            // The raw text goes to the terminal first, including sentences no parser handles.
            this.txtTerminal.AppendText(text);
            this.received += text;
            int end;
            // For "$GPVTG,...\r\n$GPGGA,1235" one pass hands on the VTG line with its trailing \r,
            // and "$GPGGA,1235" waits until a later call brings the rest and its \n.
            while ((end = this.received.IndexOf('\n')) >= 0)
            {
                this.ProcessSentence(this.received.Substring(0, end));
                this.received = this.received.Substring(end + 1);
            }
        }

        /// <summary>
        /// Hands one sentence, e.g. "$GPGGA,123519,...*47", to the parser of its type, the last
        /// three letters of its name; other sentences are only shown in the terminal.
        /// </summary>
        public void ProcessSentence(string sentence)
        {
            // Trim drops the \r left over from splitting at \n.
            sentence = sentence.Trim();
            int star = sentence.IndexOf('*');
            if (star >= 0)
            {
                sentence = sentence.Substring(0, star);
            }
            int comma = sentence.IndexOf(',');
            // comma ≥ 4 means the name after "$" has at least three letters, so the Substring
            // below cannot fail; "$GGA," is the shortest accepted.
            if (!sentence.StartsWith("$") || comma < 4)
            {
                return;
            }
            string cmd = sentence.Substring(1, comma - 1);
            string data = sentence.Substring(comma + 1);
            // Only the type letters choose the parser; GSA and GSV still receive the whole name,
            // e.g. "GNGSA", for the parser to use.
            switch (cmd.Substring(cmd.Length - 3))
            {
                case "GGA":
                    this.gga.ParseData(data);
                    this.ShowGGA();
                    break;
                case "RMC":
                    this.rmc.ParseData(data);
                    this.ShowRMC();
                    break;
                case "GSA":
                    this.gsa.ParseData(cmd, data);
                    break;
                case "GSV":
                    this.gsv.ParseData(cmd, data);
                    break;
            }
        }

        private void ShowGGA()
        {
            // Converts ddmm.mmmm and dddmm.mmmm fields to degrees, e.g. 3352.0000 gives 33 + 52/60
            // = 33.866667; element 0 is latitude, 1 longitude.
            double[] degrees = NMEAU.GetDegreeMinute(this.gga.Latitude, this.gga.Longitude);
            Location location = new Location();
            location.Latitude = this.gga.LatitudeHemisphere == Cardinal.South ? -degrees[0] : degrees[0];
            location.Longitude = this.gga.LongitudeHemisphere == Cardinal.West ? -degrees[1] : degrees[1];
            location.Altitude = this.gga.Altitude;
            // "00" pads time parts to two digits, so hour 9 prints as "09".
            this.lblGGA.Text = string.Format(
                "UTC {0:00}:{1:00}:{2:00}   Lat {3:F6}   Lon {4:F6}   Alt {5} m   Quality {6}   Sats {7}   HDOP {8}",
                this.gga.Hour, this.gga.Minute, this.gga.Second, location.Latitude, location.Longitude,
                location.Altitude, this.gga.GPSQuality, this.gga.NumberOfSatellitesInUse, this.gga.HDOP);
        }

        private void ShowRMC()
        {
            // Day comes before month, and the year shows two digits as parsed, e.g. date field
            // 191194 prints as 19/11/94.
            this.lblRMC.Text = string.Format(
                "Date {0:00}/{1:00}/{2:00} {3:00}:{4:00}:{5:00} UTC   Valid {6}   Speed {7:F1} km/h   Course {8:F1}",
                this.rmc.Day, this.rmc.Month, this.rmc.Year, this.rmc.Hour, this.rmc.Minute, this.rmc.Second,
                this.rmc.DataValid, this.rmc.GroundSpeed, this.rmc.Course);
        }

        private void gsa_OnCompletion(object sender, EventArgs e)
        {
            // The keys are copied into a new set, so later GSA sentences cannot change the marks
            // before the next completion.
            this.satsInSolution = new HashSet<GSAKey>(this.gsa.SatsInSolution.Keys);
            // Satellites are listed per system, e.g. "GPS 2 5 12, GLONASS 65 72"; numeric ids lose
            // leading zeros.
            var used = this.satsInSolution.GroupBy(k => k.system_id)
                .Select(g => g.Key + " " + string.Join(" ", g.Select(k => k.Id)));
            // Fix mode 3 prints "3D", 2 prints "2D", and any other value "none".
            this.lblGSA.Text = string.Format(
                "Mode {0}   Fix {1}   PDOP {2}   HDOP {3}   VDOP {4}   Used {5}",
                this.gsa.Mode, this.gsa.mFixMode == 3 ? "3D" : this.gsa.mFixMode == 2 ? "2D" : "none",
                this.gsa.PDOP, this.gsa.HDOP, this.gsa.VDOP, string.Join(", ", used));
        }

        private void gsv_OnCompletion(object sender, EventArgs e)
        {
            this.lvSatellites.BeginUpdate();
            // The list is rebuilt from scratch on each completion, so it holds only the groups
            // gsv.Satellites holds at that moment.
            this.lvSatellites.Items.Clear();
            foreach (var group in this.gsv.Satellites)
            {
                foreach (SatelliteData sat in group.Value)
                {
                    // The key has no band, so a satellite in the solution is starred in every band
                    // it appears in.
                    bool used = this.satsInSolution.Contains(new GSAKey(sat.Id, group.Key.system_id));
                    ListViewItem item = new ListViewItem(new string[] {
                        group.Key.system_id.ToString(), group.Key.signal_type.ToString(), sat.Id.ToString(),
                        sat.Elevation.ToString(), sat.Azimuth.ToString(), sat.SignalQuality.ToString(),
                        used ? "*" : "" });
                    item.ForeColor = NMEAU.GetColor(group.Key.system_id);
                    this.lvSatellites.Items.Add(item);
                }
            }
            this.lvSatellites.EndUpdate();
            // The maximum can exceed every shown row, e.g. 43 from an unfinished GLONASS group in
            // the tests.
            this.lblGSV.Text = "Max signal " + this.gsv.MAXSignalQuality + " dB-Hz";
        }

        private void frmTerminal_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the timer and closes the port so no tick runs against a closing form.
            this.ClosePort();
        }
    }
}
