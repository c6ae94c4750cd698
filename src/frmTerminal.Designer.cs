namespace NaviViewer
{
    partial class frmTerminal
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
            this.lblPort = new System.Windows.Forms.Label();
            this.cmbPort = new System.Windows.Forms.ComboBox();
            this.lblBaud = new System.Windows.Forms.Label();
            this.cmbBaud = new System.Windows.Forms.ComboBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.lblGGA = new System.Windows.Forms.Label();
            this.lblRMC = new System.Windows.Forms.Label();
            this.lblGSA = new System.Windows.Forms.Label();
            this.lblGSV = new System.Windows.Forms.Label();
            this.lvSatellites = new System.Windows.Forms.ListView();
            this.colSystem = new System.Windows.Forms.ColumnHeader();
            this.colBand = new System.Windows.Forms.ColumnHeader();
            this.colId = new System.Windows.Forms.ColumnHeader();
            this.colElevation = new System.Windows.Forms.ColumnHeader();
            this.colAzimuth = new System.Windows.Forms.ColumnHeader();
            this.colSignal = new System.Windows.Forms.ColumnHeader();
            this.colUsed = new System.Windows.Forms.ColumnHeader();
            this.txtTerminal = new System.Windows.Forms.TextBox();
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            this.tmrRead = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(12, 15);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(29, 13);
            this.lblPort.TabIndex = 0;
            this.lblPort.Text = "Port:";
            // 
            // cmbPort
            // 
            this.cmbPort.FormattingEnabled = true;
            this.cmbPort.Location = new System.Drawing.Point(50, 12);
            this.cmbPort.Name = "cmbPort";
            this.cmbPort.Size = new System.Drawing.Size(160, 21);
            this.cmbPort.TabIndex = 1;
            // 
            // lblBaud
            // 
            this.lblBaud.AutoSize = true;
            this.lblBaud.Location = new System.Drawing.Point(225, 15);
            this.lblBaud.Name = "lblBaud";
            this.lblBaud.Size = new System.Drawing.Size(35, 13);
            this.lblBaud.TabIndex = 2;
            this.lblBaud.Text = "Baud:";
            // 
            // cmbBaud
            // 
            this.cmbBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaud.FormattingEnabled = true;
            this.cmbBaud.Items.AddRange(new object[] {
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cmbBaud.Location = new System.Drawing.Point(266, 12);
            this.cmbBaud.Name = "cmbBaud";
            this.cmbBaud.Size = new System.Drawing.Size(90, 21);
            this.cmbBaud.TabIndex = 3;
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(370, 10);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(75, 23);
            this.btnOpen.TabIndex = 4;
            this.btnOpen.Text = "Open";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // lblGGA
            // 
            this.lblGGA.AutoSize = true;
            this.lblGGA.Location = new System.Drawing.Point(12, 45);
            this.lblGGA.Name = "lblGGA";
            this.lblGGA.Size = new System.Drawing.Size(140, 13);
            this.lblGGA.TabIndex = 5;
            this.lblGGA.Text = "Position: waiting for GGA";
            // 
            // lblRMC
            // 
            this.lblRMC.AutoSize = true;
            this.lblRMC.Location = new System.Drawing.Point(12, 65);
            this.lblRMC.Name = "lblRMC";
            this.lblRMC.Size = new System.Drawing.Size(140, 13);
            this.lblRMC.TabIndex = 6;
            this.lblRMC.Text = "Date: waiting for RMC";
            // 
            // lblGSA
            // 
            this.lblGSA.AutoSize = true;
            this.lblGSA.Location = new System.Drawing.Point(12, 85);
            this.lblGSA.Name = "lblGSA";
            this.lblGSA.Size = new System.Drawing.Size(140, 13);
            this.lblGSA.TabIndex = 7;
            this.lblGSA.Text = "Fix: waiting for GSA";
            // 
            // lblGSV
            // 
            this.lblGSV.AutoSize = true;
            this.lblGSV.Location = new System.Drawing.Point(12, 105);
            this.lblGSV.Name = "lblGSV";
            this.lblGSV.Size = new System.Drawing.Size(140, 13);
            this.lblGSV.TabIndex = 8;
            this.lblGSV.Text = "Satellites: waiting for GSV";
            // 
            // lvSatellites
            // 
            this.lvSatellites.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvSatellites.BackColor = System.Drawing.Color.Black;
            this.lvSatellites.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSystem,
            this.colBand,
            this.colId,
            this.colElevation,
            this.colAzimuth,
            this.colSignal,
            this.colUsed});
            this.lvSatellites.FullRowSelect = true;
            this.lvSatellites.Location = new System.Drawing.Point(12, 125);
            this.lvSatellites.Name = "lvSatellites";
            this.lvSatellites.Size = new System.Drawing.Size(760, 250);
            this.lvSatellites.TabIndex = 9;
            this.lvSatellites.UseCompatibleStateImageBehavior = false;
            this.lvSatellites.View = System.Windows.Forms.View.Details;
            // 
            // colSystem
            // 
            this.colSystem.Text = "System";
            this.colSystem.Width = 90;
            // 
            // colBand
            // 
            this.colBand.Text = "Band";
            // 
            // colId
            // 
            this.colId.Text = "Id";
            // 
            // colElevation
            // 
            this.colElevation.Text = "Elevation";
            this.colElevation.Width = 80;
            // 
            // colAzimuth
            // 
            this.colAzimuth.Text = "Azimuth";
            this.colAzimuth.Width = 80;
            // 
            // colSignal
            // 
            this.colSignal.Text = "Signal";
            // 
            // colUsed
            // 
            this.colUsed.Text = "Used";
            // 
            // txtTerminal
            // 
            this.txtTerminal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTerminal.Font = new System.Drawing.Font("Courier New", 9F);
            this.txtTerminal.Location = new System.Drawing.Point(12, 385);
            this.txtTerminal.Multiline = true;
            this.txtTerminal.Name = "txtTerminal";
            this.txtTerminal.ReadOnly = true;
            this.txtTerminal.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTerminal.Size = new System.Drawing.Size(760, 220);
            this.txtTerminal.TabIndex = 10;
            // 
            // tmrRead
            // 
            this.tmrRead.Interval = 100;
            this.tmrRead.Tick += new System.EventHandler(this.tmrRead_Tick);
            // 
            // frmTerminal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 617);
            this.Controls.Add(this.txtTerminal);
            this.Controls.Add(this.lvSatellites);
            this.Controls.Add(this.lblGSV);
            this.Controls.Add(this.lblGSA);
            this.Controls.Add(this.lblRMC);
            this.Controls.Add(this.lblGGA);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.cmbBaud);
            this.Controls.Add(this.lblBaud);
            this.Controls.Add(this.cmbPort);
            this.Controls.Add(this.lblPort);
            this.Name = "frmTerminal";
            this.Text = "NaviViewer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTerminal_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblPort;
        internal System.Windows.Forms.ComboBox cmbPort;
        private System.Windows.Forms.Label lblBaud;
        private System.Windows.Forms.ComboBox cmbBaud;
        internal System.Windows.Forms.Button btnOpen;
        internal System.Windows.Forms.Label lblGGA;
        internal System.Windows.Forms.Label lblRMC;
        internal System.Windows.Forms.Label lblGSA;
        internal System.Windows.Forms.Label lblGSV;
        internal System.Windows.Forms.ListView lvSatellites;
        private System.Windows.Forms.ColumnHeader colSystem;
        private System.Windows.Forms.ColumnHeader colBand;
        private System.Windows.Forms.ColumnHeader colId;
        private System.Windows.Forms.ColumnHeader colElevation;
        private System.Windows.Forms.ColumnHeader colAzimuth;
        private System.Windows.Forms.ColumnHeader colSignal;
        private System.Windows.Forms.ColumnHeader colUsed;
        internal System.Windows.Forms.TextBox txtTerminal;
        internal System.IO.Ports.SerialPort serialPort;
        private System.Windows.Forms.Timer tmrRead;
    }
}
