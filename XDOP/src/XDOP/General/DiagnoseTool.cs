/*
 * Shows the traffic of XDOP core connections, and of UDP log lines sent by external products, in a
 * diagnostic window, and lets the user send text, patterns or files to one connection. Core
 * traffic arrives through the Observer method Update, and UDP lines arrive through
 * ExternDiagThread and processExternData, which marshal into Update. Update either shows raw
 * chunks or rebuilds whole "*Z"-terminated messages per direction to apply the filters, then
 * writes them to the hex list view and queues timestamped rows. A one-second timer moves the
 * queued rows into their list view. The chosen connection is kept only as the text of
 * lbConnectedId, and capture starts only after a connection is selected and Start Capturing is
 * pressed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using XDOPLib;
using XDOPLib.general.DiagnoseTool;

namespace XDOP.General
{
    /// <summary>
    /// Every handler decodes lbConnectedId.Text, which takes one of four forms: empty (no
    /// connection), "all", a numeric core connection id, or "&lt;id&gt; (&lt;product&gt;)" for a
    /// connection seen only in UDP logs. Only the numeric and "all" forms are registered with
    /// XDOPCore as observers.
    /// </summary>
    class DiagnoseTool : Form, Observer
    {
        #region Declarations

        /// <summary>
        /// Used as DeviceId in "all" mode; -2 keeps it apart from -1, which Update uses to mark
        /// external connections, and as it is never a key in ColorMapping those rows draw in black.
        /// </summary>
        private const int ID_ALL = -2;
        private GroupBox gbGeneral;
        private ComboBox cbAvailableServices;
        private Label lbAvailableServices;
        private Button btSwitchConnection;
        private Label lbConnectedId;
        private Label lbConnectedTo;
        /// <summary>
        /// Created in the constructors after InitializeComponent, not by the designer code, so its
        /// position and size are set by hand there.
        /// </summary>
        private MyListView lvTraffic;
        /// <summary>
        /// Built with the connection id and the description list view, so it can fill that list.
        /// </summary>
        private MyTreeView MyDescriptionTreeView;
        private DescriptionListView MyDescriptionListView;
        private TabPage tpTraffic;
        private Button btStopCapturing;
        private Button btStartCapturing;
        private TabPage tpInformation;
        private TabControl tcView;
        private Button btCopyRaw;
        private Button btCopyUnicode;
        private TextBox tbOwnMessage;
        private Button btSendOwn;
        private Button btSendPattern;
        private ComboBox cbPattern;
        private CheckBox cbAddChecksum;
        private GroupBox gbManualControl;
        private GroupBox gbGeneralControl;
        private RadioButton rbApi;
        private RadioButton rbManual;
        private Button btClear;
        private CheckBox cbEventsOnly;
        private Button btChangeColor;
        /// <summary>
        /// Backing array of the connection combo: slot 0 is "all", then core ids, then external
        /// labels. cbAvailableServices_DrawItem indexes it by item index, so it must stay the same
        /// array that is set as DataSource.
        /// </summary>
        private string[] cbAvailableConnectionsDataSource;
        /// <summary>
        /// Colour per core connection id, used for its rows in lvTraffic and for its square in the
        /// combo; new ids start as black.
        /// </summary>
        private Dictionary<int, Color> ColorMapping;
        /// <summary>
        /// Colour per external connection, keyed by product name directly followed by the id, with
        /// no separator; product "P" with id 3 gives the key "P3".
        /// </summary>
        private Dictionary<string, Color> ExternColorMapping;
        private CheckBox cbUseFilter;
        private TextBox tbFilter;
        private CheckBox cbHideEvents;
        /// <summary>
        /// The "catch UDP logs" box; its handler starts or stops ExternDiagThread.
        /// </summary>
        private CheckBox checkBox1;
        /// <summary>
        /// Created in the constructors with a 1000 ms interval; each tick flushes queued timestamp
        /// rows through timer1_Tick.
        /// </summary>
        private Timer timer1;

        /// <summary>
        /// Same signature as Update, so the UDP thread can call Update on the UI thread through
        /// Invoke.
        /// </summary>
        private delegate void UpdateDelegate(string[] args, byte[] bytes);

        /// <summary>
        /// One product/connection pair seen in a UDP log line; it is a struct, so two values with
        /// equal fields compare equal in List.Contains.
        /// </summary>
        private struct ExternConnection
        {
            public string ProductName;
            public int ConnectionId;

            public ExternConnection(string ProductName, int ConnectionId)
            {
                this.ProductName = ProductName;
                this.ConnectionId = ConnectionId;
            }

        }
         
        /// <summary>
        /// Filled by processExternData and read by cbAvailableServices_DropDown; entries are only
        /// added, never removed.
        /// </summary>
        private List<ExternConnection> MyExternConnections = new List<ExternConnection>();
 

        #endregion

        #region Constructors

        /// <summary>
        /// Throws ConnectionNotFound when the id is not an available connection, after the controls
        /// are created.
        /// </summary>
        public DiagnoseTool(int comidentifier)
        {
            InitializeComponent();
            ColorMapping = new Dictionary<int, Color>();
            ExternColorMapping = new Dictionary<string, Color>();
            int[] ConnectionArray = XDOPCore.GetInstance().GetAllAvailableConnections();
            // One extra slot is kept for "all" at index 0; core connections {4, 7} give {"all",
            // "4", "7"}.
            cbAvailableConnectionsDataSource = new string[ConnectionArray.Length + 1];
            for (int i = 0; i < ConnectionArray.Length; i++)
            {
                // Every available connection starts with black, so the colour lookups in Update
                // find a key for it.
                ColorMapping.Add(ConnectionArray[i], Color.Black);
                cbAvailableConnectionsDataSource[i + 1] = ConnectionArray[i].ToString();
            }

            cbAvailableConnectionsDataSource[0] = "all";
            cbAvailableServices.DataSource = cbAvailableConnectionsDataSource;

            // The requested id must be among the available connections; the loop asks the core for
            // the list a second time rather than reusing ConnectionArray.
            bool connected = false;

            foreach (int conid in XDOPCore.GetInstance().GetAllAvailableConnections())
            {
                if (conid == comidentifier)
                {
                    connected = true;
                }
            }


            if (!connected)
            {
                throw new XDOPAPIException((int)XDOP.Protocol.API.StatusCodes.ConnectionNotFound);
            }

            // The traffic list is added to the Traffic tab after the designer controls, at a fixed
            // place above the Clear button and the control groups.
            lvTraffic = new MyListView();
            tpTraffic.Controls.Add(lvTraffic);
            lvTraffic.Location = new System.Drawing.Point(8, 8);
            lvTraffic.Size = new System.Drawing.Size(635, 276);
            lvTraffic.View = View.Details;

            // Only the label is set here; no observer is added, so traffic is shown only after
            // Start Capturing registers this window.
            lbConnectedId.Text = comidentifier.ToString();

            MyDescriptionListView = new DescriptionListView();
            tpInformation.Controls.Add(MyDescriptionListView);

            // Added after the description list view and before the tree view, so it sits between
            // the two.
            Splitter vSpliiter = new Splitter();
            vSpliiter.Dock = DockStyle.Left;
            tpInformation.Controls.Add(vSpliiter);


            MyDescriptionTreeView = new MyTreeView(comidentifier, MyDescriptionListView);
            tpInformation.Controls.Add(MyDescriptionTreeView);

            // Enabled at once, but timer1_Tick does nothing until the tab control has had its
            // first layout.
            timer1 = new Timer();
            timer1.Tick += new EventHandler(timer1_Tick);
            timer1.Interval = 1000;
            timer1.Enabled = true;

        }

        /// <summary>
        /// Opens in "all" mode without checking any id; as in the other constructor, no observer is
        /// registered until Start Capturing is pressed.
        /// </summary>
        public DiagnoseTool()
        {
            InitializeComponent();
            ColorMapping = new Dictionary<int, Color>();
            ExternColorMapping = new Dictionary<string, Color>();
            int[] ConnectionArray = XDOPCore.GetInstance().GetAllAvailableConnections();
            cbAvailableConnectionsDataSource = new string[ConnectionArray.Length + 1];
            for (int i = 0; i < ConnectionArray.Length; i++)
            {
                ColorMapping.Add(ConnectionArray[i], Color.Black);
                cbAvailableConnectionsDataSource[i + 1] = ConnectionArray[i].ToString();
            }

            cbAvailableConnectionsDataSource[0] = "all";
            cbAvailableServices.DataSource = cbAvailableConnectionsDataSource;

            // Same button states as the designer defaults: start enabled, stop disabled.
            btStartCapturing.Enabled = true;
            btStopCapturing.Enabled = false;
            lbConnectedId.Text = "all";

            lvTraffic = new MyListView();
            tpTraffic.Controls.Add(lvTraffic);
            lvTraffic.Location = new System.Drawing.Point(8, 8);
            lvTraffic.Size = new System.Drawing.Size(635, 276);
            lvTraffic.View = View.Details;

            MyDescriptionListView = new DescriptionListView();
            tpInformation.Controls.Add(MyDescriptionListView);

            Splitter vSpliiter = new Splitter();
            vSpliiter.Dock = DockStyle.Left;
            tpInformation.Controls.Add(vSpliiter);




            // The tree view gets -1 here in place of a connection id.
            MyDescriptionTreeView = new MyTreeView(-1, MyDescriptionListView);
            tpInformation.Controls.Add(MyDescriptionTreeView);

            timer1 = new Timer();
            timer1.Tick += new EventHandler(timer1_Tick);
            timer1.Interval = 1000;
            timer1.Enabled = true;
        }

        /// <summary>
        /// True when the buffer for that direction holds a "*Z". Update clears a buffer at the
        /// start of the next part only while its flag is true, so a flag left false lets a split
        /// message keep growing.
        /// </summary>
        bool MessageCompleteSend = true;
        bool MessageCompleteReceived = true;

        /// <summary>
        /// Per-direction buffers of the message being rebuilt; Update appends to them, and the
        /// filter checkbox handlers empty them when a filter is turned on.
        /// </summary>
        StringBuilder lastMessageSend = new StringBuilder();
        StringBuilder lastMessageReceived = new StringBuilder();
        /// <summary>
        /// Filter regex read by Update under the lock and replaced by tbFilter_TextChanged on each
        /// text change.
        /// </summary>
        System.Text.RegularExpressions.Regex ex = new System.Text.RegularExpressions.Regex(".{*}");
        /// <summary>
        /// Removes this window as observer so the core stops calling into a disposed form; external
        /// "(" connections were never registered with the core.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Stopping the timer first keeps a tick from flushing rows into a form that is being
            // torn down.
            timer1.Enabled = false;
            if (lbConnectedId.Text != "")
            {
                if (lbConnectedId.Text == "all")
                {
                    // In "all" mode the observer is removed from each connection one by one
                    // through the overload with an id, whereas ThreadStop uses the overload
                    // without one.
                    int[] ConnectionArray = XDOPCore.GetInstance().GetAllAvailableConnections();
                    foreach (int i in ConnectionArray)
                    {
                        XDOPCore.GetInstance().RemoveObserver(i, this);
                    }
                }
                else if (!lbConnectedId.Text.Contains("("))
                {
                    XDOPCore.GetInstance().RemoveObserver(Int32.Parse(lbConnectedId.Text), this);
                }

            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components;

        #endregion

        #region Own code

        /// <summary>
        /// Creates, places and wires the designer controls. The combo is owner drawn, so
        /// cbAvailableServices_DrawItem paints each entry, and the tab control's Layout event is
        /// what lets timer1_Tick start flushing rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbGeneral = new System.Windows.Forms.GroupBox();
            this.btChangeColor = new System.Windows.Forms.Button();
            this.cbAvailableServices = new System.Windows.Forms.ComboBox();
            this.lbAvailableServices = new System.Windows.Forms.Label();
            this.btSwitchConnection = new System.Windows.Forms.Button();
            this.lbConnectedId = new System.Windows.Forms.Label();
            this.lbConnectedTo = new System.Windows.Forms.Label();
            this.tpTraffic = new System.Windows.Forms.TabPage();
            this.btClear = new System.Windows.Forms.Button();
            this.gbGeneralControl = new System.Windows.Forms.GroupBox();
            this.buttonTranslate = new System.Windows.Forms.Button();
            this.btStartCapturing = new System.Windows.Forms.Button();
            this.btStopCapturing = new System.Windows.Forms.Button();
            this.btCopyRaw = new System.Windows.Forms.Button();
            this.btCopyUnicode = new System.Windows.Forms.Button();
            this.gbManualControl = new System.Windows.Forms.GroupBox();
            this.cbHideNonXDOP = new System.Windows.Forms.CheckBox();
            this.button2 = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.cbHideEvents = new System.Windows.Forms.CheckBox();
            this.cbUseFilter = new System.Windows.Forms.CheckBox();
            this.tbFilter = new System.Windows.Forms.TextBox();
            this.cbEventsOnly = new System.Windows.Forms.CheckBox();
            this.rbApi = new System.Windows.Forms.RadioButton();
            this.rbManual = new System.Windows.Forms.RadioButton();
            this.btSendOwn = new System.Windows.Forms.Button();
            this.tbOwnMessage = new System.Windows.Forms.TextBox();
            this.cbPattern = new System.Windows.Forms.ComboBox();
            this.btSendPattern = new System.Windows.Forms.Button();
            this.cbAddChecksum = new System.Windows.Forms.CheckBox();
            this.tpInformation = new System.Windows.Forms.TabPage();
            this.tcView = new System.Windows.Forms.TabControl();
            this.tpTrafficTimeStamp = new System.Windows.Forms.TabPage();
            this.checkBoxTranslate = new System.Windows.Forms.CheckBox();
            this.checkBoxCapture = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.lvTrafficWithTimeStamp = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.cbWholeMessageOnly = new System.Windows.Forms.CheckBox();
            this.gbGeneral.SuspendLayout();
            this.tpTraffic.SuspendLayout();
            this.gbGeneralControl.SuspendLayout();
            this.gbManualControl.SuspendLayout();
            this.tcView.SuspendLayout();
            this.tpTrafficTimeStamp.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbGeneral
            // 
            this.gbGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbGeneral.Controls.Add(this.btChangeColor);
            this.gbGeneral.Controls.Add(this.cbAvailableServices);
            this.gbGeneral.Controls.Add(this.lbAvailableServices);
            this.gbGeneral.Controls.Add(this.btSwitchConnection);
            this.gbGeneral.Controls.Add(this.lbConnectedId);
            this.gbGeneral.Controls.Add(this.lbConnectedTo);
            this.gbGeneral.Location = new System.Drawing.Point(16, 16);
            this.gbGeneral.Name = "gbGeneral";
            this.gbGeneral.Size = new System.Drawing.Size(648, 56);
            this.gbGeneral.TabIndex = 0;
            this.gbGeneral.TabStop = false;
            this.gbGeneral.Text = "Service Information";
            // 
            // btChangeColor
            // 
            this.btChangeColor.Location = new System.Drawing.Point(126, 11);
            this.btChangeColor.Name = "btChangeColor";
            this.btChangeColor.Size = new System.Drawing.Size(94, 23);
            this.btChangeColor.TabIndex = 5;
            this.btChangeColor.Text = "Change Color";
            this.btChangeColor.UseVisualStyleBackColor = true;
            this.btChangeColor.Click += new System.EventHandler(this.btChangeColor_Click);
            // 
            // cbAvailableServices
            // 
            this.cbAvailableServices.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbAvailableServices.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbAvailableServices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAvailableServices.FormattingEnabled = true;
            this.cbAvailableServices.Location = new System.Drawing.Point(439, 17);
            this.cbAvailableServices.Name = "cbAvailableServices";
            this.cbAvailableServices.Size = new System.Drawing.Size(89, 21);
            this.cbAvailableServices.TabIndex = 4;
            this.cbAvailableServices.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbAvailableServices_DrawItem);
            this.cbAvailableServices.DropDown += new System.EventHandler(this.cbAvailableServices_DropDown);
            // 
            // lbAvailableServices
            // 
            this.lbAvailableServices.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAvailableServices.AutoSize = true;
            this.lbAvailableServices.Location = new System.Drawing.Point(321, 22);
            this.lbAvailableServices.Name = "lbAvailableServices";
            this.lbAvailableServices.Size = new System.Drawing.Size(114, 13);
            this.lbAvailableServices.TabIndex = 3;
            this.lbAvailableServices.Text = "Available connections:";
            // 
            // btSwitchConnection
            // 
            this.btSwitchConnection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btSwitchConnection.Location = new System.Drawing.Point(534, 17);
            this.btSwitchConnection.Name = "btSwitchConnection";
            this.btSwitchConnection.Size = new System.Drawing.Size(112, 23);
            this.btSwitchConnection.TabIndex = 2;
            this.btSwitchConnection.Text = "Select Connection";
            this.btSwitchConnection.Click += new System.EventHandler(this.btSwitchConnection_Click);
            // 
            // lbConnectedId
            // 
            this.lbConnectedId.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbConnectedId.Location = new System.Drawing.Point(6, 37);
            this.lbConnectedId.Name = "lbConnectedId";
            this.lbConnectedId.Size = new System.Drawing.Size(214, 16);
            this.lbConnectedId.TabIndex = 1;
            // 
            // lbConnectedTo
            // 
            this.lbConnectedTo.AutoSize = true;
            this.lbConnectedTo.Location = new System.Drawing.Point(6, 17);
            this.lbConnectedTo.Name = "lbConnectedTo";
            this.lbConnectedTo.Size = new System.Drawing.Size(114, 13);
            this.lbConnectedTo.TabIndex = 0;
            this.lbConnectedTo.Text = "Current connection ID:";
            // 
            // tpTraffic
            // 
            this.tpTraffic.Controls.Add(this.btClear);
            this.tpTraffic.Controls.Add(this.gbGeneralControl);
            this.tpTraffic.Controls.Add(this.gbManualControl);
            this.tpTraffic.Location = new System.Drawing.Point(4, 22);
            this.tpTraffic.Name = "tpTraffic";
            this.tpTraffic.Size = new System.Drawing.Size(656, 467);
            this.tpTraffic.TabIndex = 0;
            this.tpTraffic.Text = "Traffic";
            this.tpTraffic.UseVisualStyleBackColor = true;
            // 
            // btClear
            // 
            this.btClear.Location = new System.Drawing.Point(264, 288);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(112, 20);
            this.btClear.TabIndex = 11;
            this.btClear.Text = "Clear";
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            // 
            // gbGeneralControl
            // 
            this.gbGeneralControl.Controls.Add(this.buttonTranslate);
            this.gbGeneralControl.Controls.Add(this.btStartCapturing);
            this.gbGeneralControl.Controls.Add(this.btStopCapturing);
            this.gbGeneralControl.Controls.Add(this.btCopyRaw);
            this.gbGeneralControl.Controls.Add(this.btCopyUnicode);
            this.gbGeneralControl.Location = new System.Drawing.Point(8, 312);
            this.gbGeneralControl.Name = "gbGeneralControl";
            this.gbGeneralControl.Size = new System.Drawing.Size(224, 120);
            this.gbGeneralControl.TabIndex = 9;
            this.gbGeneralControl.TabStop = false;
            this.gbGeneralControl.Text = "General control";
            // 
            // buttonTranslate
            // 
            this.buttonTranslate.Location = new System.Drawing.Point(68, 86);
            this.buttonTranslate.Name = "buttonTranslate";
            this.buttonTranslate.Size = new System.Drawing.Size(88, 24);
            this.buttonTranslate.TabIndex = 5;
            this.buttonTranslate.Text = "Translate";
            this.buttonTranslate.Click += new System.EventHandler(this.buttonTranslate_Click);
            // 
            // btStartCapturing
            // 
            this.btStartCapturing.Location = new System.Drawing.Point(16, 23);
            this.btStartCapturing.Name = "btStartCapturing";
            this.btStartCapturing.Size = new System.Drawing.Size(88, 24);
            this.btStartCapturing.TabIndex = 1;
            this.btStartCapturing.Text = "Start Capturing";
            this.btStartCapturing.Click += new System.EventHandler(this.btStartCapturing_Click);
            // 
            // btStopCapturing
            // 
            this.btStopCapturing.Enabled = false;
            this.btStopCapturing.Location = new System.Drawing.Point(16, 53);
            this.btStopCapturing.Name = "btStopCapturing";
            this.btStopCapturing.Size = new System.Drawing.Size(88, 24);
            this.btStopCapturing.TabIndex = 2;
            this.btStopCapturing.Text = "Stop Capturing";
            this.btStopCapturing.Click += new System.EventHandler(this.btStopCapturing_Click);
            // 
            // btCopyRaw
            // 
            this.btCopyRaw.Location = new System.Drawing.Point(128, 23);
            this.btCopyRaw.Name = "btCopyRaw";
            this.btCopyRaw.Size = new System.Drawing.Size(88, 24);
            this.btCopyRaw.TabIndex = 3;
            this.btCopyRaw.Text = "Copy raw";
            this.btCopyRaw.Click += new System.EventHandler(this.btCopyRaw_Click);
            // 
            // btCopyUnicode
            // 
            this.btCopyUnicode.Location = new System.Drawing.Point(128, 53);
            this.btCopyUnicode.Name = "btCopyUnicode";
            this.btCopyUnicode.Size = new System.Drawing.Size(88, 24);
            this.btCopyUnicode.TabIndex = 4;
            this.btCopyUnicode.Text = "Copy unicode";
            this.btCopyUnicode.Click += new System.EventHandler(this.btCopyUnicode_Click);
            // 
            // gbManualControl
            // 
            this.gbManualControl.Controls.Add(this.cbWholeMessageOnly);
            this.gbManualControl.Controls.Add(this.cbHideNonXDOP);
            this.gbManualControl.Controls.Add(this.button2);
            this.gbManualControl.Controls.Add(this.checkBox1);
            this.gbManualControl.Controls.Add(this.cbHideEvents);
            this.gbManualControl.Controls.Add(this.cbUseFilter);
            this.gbManualControl.Controls.Add(this.tbFilter);
            this.gbManualControl.Controls.Add(this.cbEventsOnly);
            this.gbManualControl.Controls.Add(this.rbApi);
            this.gbManualControl.Controls.Add(this.rbManual);
            this.gbManualControl.Controls.Add(this.btSendOwn);
            this.gbManualControl.Controls.Add(this.tbOwnMessage);
            this.gbManualControl.Controls.Add(this.cbPattern);
            this.gbManualControl.Controls.Add(this.btSendPattern);
            this.gbManualControl.Controls.Add(this.cbAddChecksum);
            this.gbManualControl.Location = new System.Drawing.Point(240, 312);
            this.gbManualControl.Name = "gbManualControl";
            this.gbManualControl.Size = new System.Drawing.Size(412, 147);
            this.gbManualControl.TabIndex = 10;
            this.gbManualControl.TabStop = false;
            this.gbManualControl.Text = "Control";
            // 
            // cbHideNonXDOP
            // 
            this.cbHideNonXDOP.AutoSize = true;
            this.cbHideNonXDOP.Location = new System.Drawing.Point(293, 42);
            this.cbHideNonXDOP.Name = "cbHideNonXDOP";
            this.cbHideNonXDOP.Size = new System.Drawing.Size(93, 17);
            this.cbHideNonXDOP.TabIndex = 18;
            this.cbHideNonXDOP.Text = "hide non xdop";
            this.cbHideNonXDOP.UseVisualStyleBackColor = true;
            this.cbHideNonXDOP.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(265, 118);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(97, 23);
            this.button2.TabIndex = 17;
            this.button2.Text = "Send binary file...";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(196, 18);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(101, 17);
            this.checkBox1.TabIndex = 16;
            this.checkBox1.Text = "catch UDP logs";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // cbHideEvents
            // 
            this.cbHideEvents.AutoSize = true;
            this.cbHideEvents.Location = new System.Drawing.Point(80, 20);
            this.cbHideEvents.Name = "cbHideEvents";
            this.cbHideEvents.Size = new System.Drawing.Size(81, 17);
            this.cbHideEvents.TabIndex = 15;
            this.cbHideEvents.Text = "hide events";
            this.cbHideEvents.UseVisualStyleBackColor = true;
            this.cbHideEvents.CheckedChanged += new System.EventHandler(this.cbHideEvents_CheckedChanged);
            // 
            // cbUseFilter
            // 
            this.cbUseFilter.AutoSize = true;
            this.cbUseFilter.Location = new System.Drawing.Point(122, 120);
            this.cbUseFilter.Name = "cbUseFilter";
            this.cbUseFilter.Size = new System.Drawing.Size(68, 17);
            this.cbUseFilter.TabIndex = 14;
            this.cbUseFilter.Text = "use Filter";
            this.cbUseFilter.UseVisualStyleBackColor = true;
            this.cbUseFilter.CheckedChanged += new System.EventHandler(this.cbUseFilter_CheckedChanged);
            // 
            // tbFilter
            // 
            this.tbFilter.Location = new System.Drawing.Point(16, 118);
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.Size = new System.Drawing.Size(100, 20);
            this.tbFilter.TabIndex = 13;
            this.tbFilter.TextChanged += new System.EventHandler(this.tbFilter_TextChanged);
            // 
            // cbEventsOnly
            // 
            this.cbEventsOnly.AutoSize = true;
            this.cbEventsOnly.Location = new System.Drawing.Point(80, 42);
            this.cbEventsOnly.Name = "cbEventsOnly";
            this.cbEventsOnly.Size = new System.Drawing.Size(110, 17);
            this.cbEventsOnly.TabIndex = 12;
            this.cbEventsOnly.Text = "Show only events";
            this.cbEventsOnly.UseVisualStyleBackColor = true;
            this.cbEventsOnly.CheckedChanged += new System.EventHandler(this.cbEventsOnly_CheckedChanged);
            // 
            // rbApi
            // 
            this.rbApi.Checked = true;
            this.rbApi.Location = new System.Drawing.Point(16, 41);
            this.rbApi.Name = "rbApi";
            this.rbApi.Size = new System.Drawing.Size(72, 16);
            this.rbApi.TabIndex = 11;
            this.rbApi.TabStop = true;
            this.rbApi.Text = "API";
            this.rbApi.Click += new System.EventHandler(this.rbApi_Click);
            // 
            // rbManual
            // 
            this.rbManual.Location = new System.Drawing.Point(16, 19);
            this.rbManual.Name = "rbManual";
            this.rbManual.Size = new System.Drawing.Size(64, 16);
            this.rbManual.TabIndex = 10;
            this.rbManual.Text = "Manual";
            this.rbManual.CheckedChanged += new System.EventHandler(this.bvManual_CheckedChanged);
            // 
            // btSendOwn
            // 
            this.btSendOwn.Enabled = false;
            this.btSendOwn.Location = new System.Drawing.Point(298, 65);
            this.btSendOwn.Name = "btSendOwn";
            this.btSendOwn.Size = new System.Drawing.Size(64, 24);
            this.btSendOwn.TabIndex = 6;
            this.btSendOwn.Text = "Send";
            this.btSendOwn.Click += new System.EventHandler(this.btSendOwn_Click);
            // 
            // tbOwnMessage
            // 
            this.tbOwnMessage.Enabled = false;
            this.tbOwnMessage.Location = new System.Drawing.Point(16, 67);
            this.tbOwnMessage.Name = "tbOwnMessage";
            this.tbOwnMessage.Size = new System.Drawing.Size(272, 20);
            this.tbOwnMessage.TabIndex = 5;
            // 
            // cbPattern
            // 
            this.cbPattern.Enabled = false;
            this.cbPattern.FormattingEnabled = true;
            this.cbPattern.Items.AddRange(new object[] {
            "aaa*D0*Z",
            "*D0*Zaaa",
            "aaa*D0*Zaaaa",
            "a*Xaa*D0*Z",
            "hh*D0*Zdd*X",
            "8*D0*Z8"});
            this.cbPattern.Location = new System.Drawing.Point(16, 91);
            this.cbPattern.Name = "cbPattern";
            this.cbPattern.Size = new System.Drawing.Size(272, 21);
            this.cbPattern.TabIndex = 8;
            // 
            // btSendPattern
            // 
            this.btSendPattern.Enabled = false;
            this.btSendPattern.Location = new System.Drawing.Point(298, 91);
            this.btSendPattern.Name = "btSendPattern";
            this.btSendPattern.Size = new System.Drawing.Size(64, 24);
            this.btSendPattern.TabIndex = 7;
            this.btSendPattern.Text = "Send";
            this.btSendPattern.Click += new System.EventHandler(this.btSendPattern_Click);
            // 
            // cbAddChecksum
            // 
            this.cbAddChecksum.Location = new System.Drawing.Point(196, 38);
            this.cbAddChecksum.Name = "cbAddChecksum";
            this.cbAddChecksum.Size = new System.Drawing.Size(112, 24);
            this.cbAddChecksum.TabIndex = 9;
            this.cbAddChecksum.Text = "Add checksum";
            // 
            // tpInformation
            // 
            this.tpInformation.Location = new System.Drawing.Point(4, 22);
            this.tpInformation.Name = "tpInformation";
            this.tpInformation.Size = new System.Drawing.Size(656, 467);
            this.tpInformation.TabIndex = 1;
            this.tpInformation.Text = "Information";
            this.tpInformation.UseVisualStyleBackColor = true;
            // 
            // tcView
            // 
            this.tcView.Controls.Add(this.tpTraffic);
            this.tcView.Controls.Add(this.tpTrafficTimeStamp);
            this.tcView.Controls.Add(this.tpInformation);
            this.tcView.ItemSize = new System.Drawing.Size(42, 18);
            this.tcView.Location = new System.Drawing.Point(8, 88);
            this.tcView.Name = "tcView";
            this.tcView.SelectedIndex = 0;
            this.tcView.Size = new System.Drawing.Size(664, 493);
            this.tcView.TabIndex = 1;
            this.tcView.Layout += new System.Windows.Forms.LayoutEventHandler(this.tcView_Layout);
            // 
            // tpTrafficTimeStamp
            // 
            this.tpTrafficTimeStamp.Controls.Add(this.checkBoxTranslate);
            this.tpTrafficTimeStamp.Controls.Add(this.checkBoxCapture);
            this.tpTrafficTimeStamp.Controls.Add(this.button1);
            this.tpTrafficTimeStamp.Controls.Add(this.lvTrafficWithTimeStamp);
            this.tpTrafficTimeStamp.Location = new System.Drawing.Point(4, 22);
            this.tpTrafficTimeStamp.Name = "tpTrafficTimeStamp";
            this.tpTrafficTimeStamp.Size = new System.Drawing.Size(656, 467);
            this.tpTrafficTimeStamp.TabIndex = 2;
            this.tpTrafficTimeStamp.Text = "Traffic with time";
            this.tpTrafficTimeStamp.UseVisualStyleBackColor = true;
            // 
            // checkBoxTranslate
            // 
            this.checkBoxTranslate.AutoSize = true;
            this.checkBoxTranslate.Location = new System.Drawing.Point(79, 436);
            this.checkBoxTranslate.Name = "checkBoxTranslate";
            this.checkBoxTranslate.Size = new System.Drawing.Size(70, 17);
            this.checkBoxTranslate.TabIndex = 16;
            this.checkBoxTranslate.Text = "Translate";
            this.checkBoxTranslate.UseVisualStyleBackColor = true;
            this.checkBoxTranslate.CheckedChanged += new System.EventHandler(this.checkBoxTranslate_CheckedChanged);
            // 
            // checkBoxCapture
            // 
            this.checkBoxCapture.AutoSize = true;
            this.checkBoxCapture.Location = new System.Drawing.Point(10, 436);
            this.checkBoxCapture.Name = "checkBoxCapture";
            this.checkBoxCapture.Size = new System.Drawing.Size(63, 17);
            this.checkBoxCapture.TabIndex = 15;
            this.checkBoxCapture.Text = "Capture";
            this.checkBoxCapture.UseVisualStyleBackColor = true;
            this.checkBoxCapture.CheckedChanged += new System.EventHandler(this.checkBoxCapture_CheckedChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(291, 436);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 14;
            this.button1.Text = "clear";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lvTrafficWithTimeStamp
            // 
            this.lvTrafficWithTimeStamp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvTrafficWithTimeStamp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvTrafficWithTimeStamp.FullRowSelect = true;
            this.lvTrafficWithTimeStamp.GridLines = true;
            this.lvTrafficWithTimeStamp.Location = new System.Drawing.Point(5, 3);
            this.lvTrafficWithTimeStamp.Name = "lvTrafficWithTimeStamp";
            this.lvTrafficWithTimeStamp.Size = new System.Drawing.Size(648, 427);
            this.lvTrafficWithTimeStamp.TabIndex = 13;
            this.lvTrafficWithTimeStamp.UseCompatibleStateImageBehavior = false;
            this.lvTrafficWithTimeStamp.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Id";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Time";
            this.columnHeader2.Width = 137;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Traffic";
            this.columnHeader3.Width = 432;
            // 
            // cbWholeMessageOnly
            // 
            this.cbWholeMessageOnly.AutoSize = true;
            this.cbWholeMessageOnly.Location = new System.Drawing.Point(293, 18);
            this.cbWholeMessageOnly.Name = "cbWholeMessageOnly";
            this.cbWholeMessageOnly.Size = new System.Drawing.Size(119, 17);
            this.cbWholeMessageOnly.TabIndex = 19;
            this.cbWholeMessageOnly.Text = "complete messages";
            this.cbWholeMessageOnly.UseVisualStyleBackColor = true;
            // 
            // DiagnoseTool
            // 
            this.ClientSize = new System.Drawing.Size(672, 581);
            this.Controls.Add(this.tcView);
            this.Controls.Add(this.gbGeneral);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "DiagnoseTool";
            this.Text = "DiagnoseTool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DiagnoseTool_FormClosing);
            this.gbGeneral.ResumeLayout(false);
            this.gbGeneral.PerformLayout();
            this.tpTraffic.ResumeLayout(false);
            this.gbGeneralControl.ResumeLayout(false);
            this.gbManualControl.ResumeLayout(false);
            this.gbManualControl.PerformLayout();
            this.tcView.ResumeLayout(false);
            this.tpTrafficTimeStamp.ResumeLayout(false);
            this.tpTrafficTimeStamp.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Parses a UDP log line "&lt;product&gt;;&lt;connection id&gt;;&lt;d&gt;;&lt;text&gt;"
        /// where d is '0' for sent. The character after d is skipped, so the text starts at cntEnd
        /// + 3. Example: "P;3;0;abc" gives product "P", id 3, send, text "abc". A line without two
        /// ';' makes Substring or Parse throw.
        /// </summary>
        private void processExternData(string message)
        {
            // The product name is everything before the first ';' and the id lies between the
            // first and second ';'; "P;3;0;abc" gives cntBegin 1 and cntEnd 3.
            int cntBegin = message.IndexOf(";");
            string externProductName = message.Substring(0, cntBegin);
            int cntEnd = message.IndexOf(";", cntBegin + 1);
            int externConnectionId = Int32.Parse(message.Substring(cntBegin + 1, cntEnd - cntBegin - 1));

            // ExternConnection is a struct, so Contains compares field values and each product/id
            // pair is listed once.
            if (!MyExternConnections.Contains(new ExternConnection(externProductName, externConnectionId)))
            {
                MyExternConnections.Add(new ExternConnection(externProductName, externConnectionId));
            }

            // Lines for other connections are dropped unless "all" is selected; external entries
            // are labelled "<id> (<product>)".
            if (lbConnectedId.Text != "all")
            {

                // An external label must match both id and product. A numeric label compares the
                // id alone, so with "3" selected a UDP line for id 3 from any product is shown as
                // if it came from core connection 3. With no connection selected the parse throws,
                // and ExternDiagThread then shows a message and stops.
                if (lbConnectedId.Text.Contains("("))
                {
                    if (!lbConnectedId.Text.Equals(externConnectionId + " (" + externProductName + ")"))
                    {
                        return;
                    }

                }
                else
                {
                    if (Int32.Parse(lbConnectedId.Text) != externConnectionId)
                    {
                        return;
                    }
                }

            }

            // The character right after the second ';' sets the direction; anything but '0' counts
            // as received.
            bool sendMessage = message[cntEnd + 1] == '0' ? true : false;
            string contentMessage = message.Substring(cntEnd + 3);

            // Runs on the UDP thread, so Update is marshalled to the UI thread; the label text is
            // passed as the connection id so the colour lookup sees the "(" form.
            UpdateDelegate dele = new UpdateDelegate(Update);
            // Invoke waits until Update has returned, so UDP lines are handled one at a time in
            // the order they arrive.
            this.Invoke(dele, new object[] { new string[] { "traffic", this.lbConnectedId.Text, sendMessage == true ? "send" : "received" }, System.Text.Encoding.UTF8.GetBytes(contentMessage) });
        }

        /// <summary>
        /// Observer entry for traffic; args are {kind, connection id, "send" or other}. Only
        /// "traffic" is handled. The lock guards the shared buffers and the queued timestamp items
        /// also taken in doUpdate.
        /// </summary>
        public void Update(string[] args, byte[] bytes)
        {
            try
            {
                lock (this)
                {
                    if (!args[0].Equals("traffic"))
                        return;

                    // Each chunk is decoded on its own, so a multi-byte character split between
                    // two chunks does not decode as one character.
                    String update = System.Text.Encoding.UTF8.GetString(bytes);


                    //seperate messages
                    if (cbWholeMessageOnly.Checked || cbUseFilter.Checked || cbEventsOnly.Checked || cbHideEvents.Checked || cbHideNonXDOP.Checked)
                    {
                        // Splits one update into messages ending in "*Z" and runs each through the
                        // filters; the loop ends when no text follows the last "*Z". Example:
                        // "a*Zb*Z" runs twice, with "a*Z" and then "b*Z".
                        while (true)
                        {

                            // Holds the text up to and including the first "*Z", or the whole
                            // remainder when there is none; "ab*Zc" gives "ab*Z".
                            string currentmessagepart;

                            // A chunk that is only "Z" is treated as the closing half of a "*Z"
                            // split across two updates when the buffer for that direction ends in
                            // '*'; it is then taken alone so the previous message completes. Note
                            // that an empty buffer here makes the index -1 and throws, which the
                            // outer catch swallows.
                            if (update.StartsWith("Z")) // Fix for Unicode chars in Buffer blow up messages coming from JAVA devices
                            {
                                if (args[2].Equals("send") && lastMessageSend[lastMessageSend.Length - 1] == '*' ||
                                    !args[2].Equals("send") && lastMessageReceived[lastMessageReceived.Length - 1] == '*')
                                    currentmessagepart = "Z";
                                else
                                    currentmessagepart = update.Contains("*Z") ? update.Substring(0, update.IndexOf("*Z") + 2) : update;
                            }
                            else
                                currentmessagepart = update.Contains("*Z") ? update.Substring(0, update.IndexOf("*Z") + 2) : update;

                            // A buffer is cleared only once its previous message was complete, so
                            // a message split over several updates keeps growing until its "*Z"
                            // arrives.
                            if (MessageCompleteReceived && lastMessageReceived.Length > 0)
                                lastMessageReceived.Remove(0, lastMessageReceived.Length);

                            if (MessageCompleteSend && lastMessageSend.Length > 0)
                                lastMessageSend.Remove(0, lastMessageSend.Length);

                            if (args[2].Equals("send"))
                                lastMessageSend.Append(currentmessagepart.Substring(0, currentmessagepart.Length));
                            else
                                lastMessageReceived.Append(currentmessagepart.Substring(0, currentmessagepart.Length));

                            // Completeness is judged on the whole buffer, not on the current part,
                            // so a "*Z" may close a message begun in an earlier update.
                            if (lastMessageSend.ToString().Contains("*Z"))
                                MessageCompleteSend = true;
                            else
                                MessageCompleteSend = false;

                            if (lastMessageReceived.ToString().Contains("*Z"))
                                MessageCompleteReceived = true;
                            else
                                MessageCompleteReceived = false;

                            // Drops everything before the first '*' followed by an upper-case
                            // letter, so leading non-protocol bytes are not shown. Example:
                            // "xx*D0*Z" becomes "*D0*Z". A '*' at index 0 stops the search, so
                            // nothing is cut then.
                            if (cbHideNonXDOP.Checked)
                            {
                                if (MessageCompleteReceived)
                                {
                                    //cutt off the start until *[A-Z0-9]
                                    string currentMessage = lastMessageReceived.ToString();

                                    int i = currentMessage.IndexOf("*");
                                    // Reading i + 1 throws when the buffer ends in '*'; the outer
                                    // catch then drops the whole update.
                                    for (; i > 0 && currentMessage.Length > i; i = currentMessage.IndexOf("*", i + 1))
                                    {
                                        if (Char.IsUpper(currentMessage[i + 1]))
                                        {
                                            break;
                                        }
                                    }
                                    // i is -1 when there is no '*' or when no '*' is followed by
                                    // an upper-case letter, and 0 when the text starts with '*';
                                    // in each case nothing is removed. Example: "ab*x*Z" skips the
                                    // '*' at 2 because 'x' is lower case and cuts at 4, leaving
                                    // "*Z". 'Z' is upper case, so a message with no other marker
                                    // is cut down to its final "*Z".
                                    if (i > 0)
                                    {
                                        lastMessageReceived = lastMessageReceived.Remove(0, i);
                                    }
                                }

                                // Same cut for the sent buffer, run only once that message is
                                // complete.
                                if (MessageCompleteSend)
                                {
                                    //cutt off the start until *[A-Z0-9]
                                    string currentMessage = lastMessageSend.ToString();

                                    int i = currentMessage.IndexOf("*");
                                    for (; i > 0 && currentMessage.Length > i; i = currentMessage.IndexOf("*", i + 1))
                                    {
                                        if (Char.IsUpper(currentMessage[i + 1]))
                                        {
                                            break;
                                        }
                                    }
                                    if (i > 0)
                                    {
                                        lastMessageSend = lastMessageSend.Remove(0, i);
                                    }

                                }
                            }


                            // Starts true, so with only "hide non xdop" checked every part is
                            // shown as soon as it arrives. The whole buffer is shown each time,
                            // not only the new part.
                            bool doUpdate = true;

                            // Translation also needs whole messages, so it forces the same
                            // completeness rule as the checkbox.
                            if (cbWholeMessageOnly.Checked || checkBoxTranslate.Checked)
                            {
                                if (args[2].Equals("send"))
                                    doUpdate = MessageCompleteSend;
                                else
                                    doUpdate = MessageCompleteReceived;
                            }
                            // Incomplete messages are hidden too, because "*E" may still arrive in
                            // a later part.
                            if (cbHideEvents.Checked)
                            {
                                if (args[2].Equals("send"))
                                {
                                    if (lastMessageSend.ToString().Contains("*E") || !MessageCompleteSend)
                                        doUpdate = false;
                                }
                                else
                                {
                                    if (lastMessageReceived.ToString().Contains("*E") || !MessageCompleteReceived)
                                        doUpdate = false;
                                }
                            }

                            // Checked only while doUpdate is still true, so it narrows what
                            // earlier filters let through and never reopens a message they hid.
                            if (cbEventsOnly.Checked)
                            {
                                if (doUpdate)
                                {

                                    if (args[2].Equals("send"))
                                    {
                                        if (!lastMessageSend.ToString().Contains("*E") || !MessageCompleteSend)
                                            doUpdate = false;

                                    }
                                    else
                                    {
                                        if (!lastMessageReceived.ToString().Contains("*E") || !MessageCompleteReceived)
                                            doUpdate = false;
                                    }
                                }
                            }

                            // The pattern is matched against the whole buffered message; it starts
                            // as ".{*}" until the filter box text changes.
                            if (cbUseFilter.Checked)
                            {
                                if (doUpdate)
                                {
                                    if (args[2].Equals("send"))
                                    {
                                        if (!MessageCompleteSend)
                                            doUpdate = false;

                                        if (!ex.IsMatch(lastMessageSend.ToString()))
                                            doUpdate = false;
                                    }
                                    else
                                    {
                                        if (!MessageCompleteReceived)
                                            doUpdate = false;

                                        if (!ex.IsMatch(lastMessageReceived.ToString()))
                                            doUpdate = false;
                                    }
                                }
                            }

                            // When no filter is hiding non-protocol text and the message was
                            // rejected, the part before its first protocol marker is kept and
                            // shown on its own, so the non-protocol prefix is still visible.
                            // Example: "xx*E1*Z" with events hidden shows "xx".
                            if (!cbHideNonXDOP.Checked && !doUpdate)
                            {

                                if (args[2].Equals("send"))
                                {
                                    if (MessageCompleteSend)
                                    {
                                        //cutt off the start until *[A-Z0-9]
                                        string currentMessage = lastMessageSend.ToString();

                                        int i = currentMessage.IndexOf("*");
                                        for (; i > 0 && currentMessage.Length > i; i = currentMessage.IndexOf("*", i + 1))
                                        {
                                            if (Char.IsUpper(currentMessage[i + 1]))
                                            {
                                                break;
                                            }
                                        }
                                        // Here the buffer itself is cut down to the prefix, which
                                        // is what gets displayed. Its flag stays true from the
                                        // test above, so the next part still clears the buffer.
                                        if (i > 0)
                                        {
                                            lastMessageSend = lastMessageSend.Remove(i, lastMessageSend.Length - i);
                                            doUpdate = true;
                                        }
                                    }
                                }
                                else
                                    if (MessageCompleteReceived)
                                    {
                                        //cutt off the start until *[A-Z0-9]
                                        string currentMessage = lastMessageReceived.ToString();

                                        int i = currentMessage.IndexOf("*");
                                        for (; i > 0 && currentMessage.Length > i; i = currentMessage.IndexOf("*", i + 1))
                                        {
                                            if (Char.IsUpper(currentMessage[i + 1]))
                                            {
                                                break;
                                            }
                                        }
                                        if (i > 0)
                                        {
                                            lastMessageReceived = lastMessageReceived.Remove(i, lastMessageReceived.Length - i);
                                            doUpdate = true;
                                        }
                                    }
                            }


                            // The displayed text is the whole buffer for the direction, so a
                            // message rebuilt from several parts appears as one row group.
                            if (doUpdate)
                            {
                                // -1 marks an external label and sends the colour lookup below to
                                // ExternColorMapping.
                                int DeviceId = -1;
                                string ExtProductName = "";
                                string ExtConnectionName = "";
                                // Ids with "(" belong to UDP connections and take their colour
                                // from ExternColorMapping, keyed by connection name then product
                                // name; all other ids use ColorMapping with black as fallback. In
                                // "all" mode ID_ALL is used, which is never a key, so the colour
                                // is black.
                                if (!args[1].Contains("("))
                                {
                                    if (lbConnectedId.Text != "all")
                                    {
                                        DeviceId = Int32.Parse(args[1]);
                                    }
                                    else
                                    {
                                        DeviceId = ID_ALL;
                                    }
                                }
                                else
                                {
                                    // Parses "<id> (<product>)": ExtProductName gets the id part
                                    // and ExtConnectionName the product part, so the key built
                                    // from them is product followed by id, matching the keys added
                                    // in cbAvailableServices_DropDown.
                                    int cursor = lbConnectedId.Text.IndexOf(" ");
                                    ExtProductName = lbConnectedId.Text.Substring(0, cursor);
                                    ExtConnectionName = lbConnectedId.Text.Substring(cursor + 2, lbConnectedId.Text.IndexOf(")") - cursor - 2);
                                }
                                bool send = args[2].Equals("send");

                                //add text to received items
                                if (this.lvTraffic.InvokeRequired)
                                {
                                    // Off the UI thread the row is queued with BeginInvoke. The
                                    // byte array and colour are built now, so later changes to the
                                    // buffer do not reach the queued row. The external key exists,
                                    // because a "(" label can only be picked from the drop-down
                                    // list, and filling that list adds the key.
                                    this.lvTraffic.BeginInvoke(new MyListView.addTextDelegate(lvTraffic.addText), new object[] { System.Text.Encoding.UTF8.GetBytes(send == true ? lastMessageSend.ToString() : lastMessageReceived.ToString()), send == true, DeviceId == -1 ? ExternColorMapping[ExtConnectionName + ExtProductName] : ColorMapping.ContainsKey(DeviceId) ? ColorMapping[DeviceId] : Color.Black });
                                }
                                else
                                {
                                    lvTraffic.addText(System.Text.Encoding.UTF8.GetBytes(send == true ? lastMessageSend.ToString() : lastMessageReceived.ToString()), send == true, DeviceId == -1 ? ExternColorMapping[ExtConnectionName + ExtProductName] : ColorMapping.ContainsKey(DeviceId) ? ColorMapping[DeviceId] : Color.Black);
                                }

                                // Items are only queued here; doUpdate adds them to the list view
                                // on the timer, keeping this thread off the control.
                                if (CaptureTrafficWithTimeStamp)
                                {
                                    DateTime cdate = DateTime.Now;
                                    // Fields are not zero padded; 9 h 5 min 3 s 7 ms gives
                                    // "9:5:3:7".
                                    string time = cdate.Hour + ":" + cdate.Minute + ":" + cdate.Second + ":" + cdate.Millisecond;
                                    // MyTranslationDevice is set by SetTranslationDevice on
                                    // another thread; while it is null the raw message text is
                                    // stored.
                                    string message = MyTranslationDevice != null ? XDOPLib.general.DiagnoseTool.XDOPTranslator.TranslateSingleMessage(send == true ? lastMessageSend.ToString() : lastMessageReceived.ToString(), MyTranslationDevice, false, send) : send == true ? lastMessageSend.ToString() : lastMessageReceived.ToString();

                                    // Received rows are tinted so the two directions can be told
                                    // apart.
                                    ListViewItem lvi = new ListViewItem(new string[] { DeviceId == ID_ALL ? "All" : DeviceId.ToString(), time, message });
                                    lvi.BackColor = send ? lvi.BackColor : Color.Cornsilk;
                                    MyLvTrafficWithTimeStampItems.Add(lvi);

                                }


                            }


                            // Advances past the part just handled: one char for a lone "Z", else
                            // past the first "*Z". With nothing left the loop ends.
                            if (update.StartsWith("Z") && currentmessagepart.Equals("Z") && update.Length > 1)
                            {
                                update = update.Substring(1);
                            }
                            else if (update.IndexOf("*Z") + 2 < update.Length && update.IndexOf("*Z") >= 0)
                            {
                                update = update.Substring(update.IndexOf("*Z") + 2);
                            }
                            else
                            {
                                update = "";
                                break;
                            }

                        }
                    }//just add message all message
                    else
                    {
                        // Without any filter the bytes are shown as received, with no splitting or
                        // buffering.
                        if (args[0].Equals("traffic"))
                        {
                            int DeviceId = -1;
                            string ExtProductName = "";
                            string ExtConnectionName = "";
                            if (!args[1].Contains("("))
                            {
                                if (lbConnectedId.Text != "all")
                                {
                                    DeviceId = Int32.Parse(args[1]);
                                }
                                else
                                {
                                    DeviceId = ID_ALL;
                                }
                            }
                            else
                            {
                                int cursor = lbConnectedId.Text.IndexOf(" ");
                                ExtProductName = lbConnectedId.Text.Substring(0, cursor);
                                ExtConnectionName = lbConnectedId.Text.Substring(cursor + 2, lbConnectedId.Text.IndexOf(")") - cursor - 2);
                            }
                            //add text to received items
                            if (this.lvTraffic.InvokeRequired)
                            {
                                // On this path the received bytes are passed on unchanged, with no
                                // decoding and re-encoding.
                                this.lvTraffic.BeginInvoke(new MyListView.addTextDelegate(lvTraffic.addText), new object[] { bytes, args[2].Equals("send"), DeviceId == -1 ? ExternColorMapping[ExtConnectionName + ExtProductName] : ColorMapping.ContainsKey(DeviceId) ? ColorMapping[DeviceId] : Color.Black });
                            }
                            else
                            {
                                lvTraffic.addText(bytes, args[2].Equals("send"), DeviceId == -1 ? ExternColorMapping[ExtConnectionName + ExtProductName] : ColorMapping.ContainsKey(DeviceId) ? ColorMapping[DeviceId] : Color.Black);
                            }

                            if (CaptureTrafficWithTimeStamp)
                            {
                                DateTime cdate = DateTime.Now;
                                string time = cdate.Hour + ":" + cdate.Minute + ":" + cdate.Second + ":" + cdate.Millisecond;
                                // The chunk is decoded and translated on its own, so a message
                                // split across chunks is translated piece by piece.
                                string message = MyTranslationDevice != null ? XDOPLib.general.DiagnoseTool.XDOPTranslator.TranslateSingleMessage(System.Text.Encoding.UTF8.GetString(bytes), MyTranslationDevice, false, args[2].Equals("send")) : System.Text.Encoding.UTF8.GetString(bytes);
                                ListViewItem lvi = new ListViewItem(new string[] { DeviceId == ID_ALL ? "All" : DeviceId.ToString(), time, message });
                                lvi.BackColor = args[2].Equals("send") ? lvi.BackColor : Color.Cornsilk;
                                MyLvTrafficWithTimeStampItems.Add(lvi);

                            }


                        }

                    }

                }
            }
            catch (Exception ex)
            {
                // Any error drops the rest of this update and is only written to the console; the
                // capture goes on with the next update.
                System.Console.WriteLine(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Rebuilds the list each time it opens so newly added and UDP connections appear. Slot 0
        /// is always "all", then core connections, then external ones; each new id gets black as
        /// its default colour.
        /// </summary>
        private void cbAvailableServices_DropDown(object sender, EventArgs e)
        {
            int[] ConnectionArray = XDOPCore.GetInstance().GetAllAvailableConnections();

            cbAvailableConnectionsDataSource = new string[ConnectionArray.Length + 1 + MyExternConnections.Count];
            for (int i = 0; i < ConnectionArray.Length; i++)
            {
                if (!ColorMapping.ContainsKey(ConnectionArray[i]))
                {
                    ColorMapping.Add(ConnectionArray[i], Color.Black);
                }
                cbAvailableConnectionsDataSource[i + 1] = ConnectionArray[i].ToString();
            }
            // t counts filled core slots, so external labels go after them. Example: core {4, 7}
            // plus external (P, 3) gives {"all", "4", "7", "3 (P)"}, and the colour key "P3".
            int t = ConnectionArray.Length;
            foreach (ExternConnection ext in MyExternConnections)
            {
                if (!ExternColorMapping.ContainsKey(ext.ProductName + ext.ConnectionId))
                {
                    ExternColorMapping.Add(ext.ProductName + ext.ConnectionId, Color.Black);
                }
                cbAvailableConnectionsDataSource[t + 1] = ext.ConnectionId + " (" + ext.ProductName + ")";
                t++;
            }
            cbAvailableConnectionsDataSource[0] = "all";
            // Setting DataSource again makes the combo list the new array, which
            // cbAvailableServices_DrawItem then reads by index.
            cbAvailableServices.DataSource = cbAvailableConnectionsDataSource;
        }

        private void btStartCapturing_Click(object sender, EventArgs e)
        {

            // The observer is registered on a new thread, and ThreadStart switches the buttons
            // back on the UI thread through Invoke.
            System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(ThreadStart));
            t.Start();
        }

        /// <summary>
        /// Runs on a worker thread, so button states are changed through Invoke.
        /// </summary>
        private void ThreadStart()
        {
            if (this.lbConnectedId.Text == "")
            {
                MessageBox.Show("You must first connect to a service");
            }
            else
            {
                if (this.lbConnectedId.Text == "all")
                {
                    // "all" uses the AddObserver overload that takes no id. An external label
                    // registers nothing, since its traffic comes only from the UDP thread.
                    XDOPCore.GetInstance().AddObserver(this);
                }
                else if (!this.lbConnectedId.Text.Contains("("))
                {
                    XDOPCore.GetInstance().AddObserver(Int32.Parse(this.lbConnectedId.Text), this);
                }

            }

            // The buttons are switched in every branch, including after the no-connection message.
            this.Invoke(new GeneralSources.Delegates.DelegateSetControlEnabled(GeneralSources.Delegates.DelegateImplementations.SetControlEnabled), new object[] { this.btStartCapturing, false });
            this.Invoke(new GeneralSources.Delegates.DelegateSetControlEnabled(GeneralSources.Delegates.DelegateImplementations.SetControlEnabled), new object[] { this.btStopCapturing, true });
        }

        private void btStopCapturing_Click(object sender, EventArgs e)
        {
            System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(ThreadStop));
            t.Start();
        }

        private void ThreadStop()
        {
            if (this.lbConnectedId.Text != "")
            {
                if (this.lbConnectedId.Text == "all")
                {
                    // Mirrors ThreadStart: "all" uses the overload without an id, and external
                    // labels have nothing to remove.
                    XDOPCore.GetInstance().RemoveObserver(this);
                }
                else if (!this.lbConnectedId.Text.Contains("("))
                {
                    XDOPCore.GetInstance().RemoveObserver(Int32.Parse(this.lbConnectedId.Text), this);
                }
            }
            this.Invoke(new GeneralSources.Delegates.DelegateSetControlEnabled(GeneralSources.Delegates.DelegateImplementations.SetControlEnabled), new object[] { this.btStartCapturing, true });
            this.Invoke(new GeneralSources.Delegates.DelegateSetControlEnabled(GeneralSources.Delegates.DelegateImplementations.SetControlEnabled), new object[] { this.btStopCapturing, false });

        }

        /// <summary>
        /// Removes this window as observer of the old selection before switching. A manual-mode
        /// connection gets IgnoreResponse reset so the device stops ignoring responses after the
        /// window leaves it.
        /// </summary>
        private void btSwitchConnection_Click(object sender, EventArgs e)
        {
            if (this.cbAvailableServices.Text == "")
            {
                MessageBox.Show("Please choose ID First");
                return;
            }

            if (this.lbConnectedId.Text != "")
            {
                if (this.lbConnectedId.Text == "all")
                {
                    XDOPCore.GetInstance().RemoveObserver(this);
                }
                else
                {
                    if (this.lbConnectedId.Text.Contains("("))
                    {
                        // An external label such as "3 (P)" removes the observer for its numeric
                        // part, 3.
                        XDOPCore.GetInstance().RemoveObserver(Int32.Parse(lbConnectedId.Text.Substring(0, lbConnectedId.Text.IndexOf(" "))), this);
                    }
                    else
                    {
                        XDOPCore.GetInstance().RemoveObserver(Int32.Parse(this.lbConnectedId.Text), this);
                    }
                }
                // After a switch capturing is off until Start Capturing is pressed again for the
                // new selection.
                this.btStartCapturing.Enabled = true;
                this.btStopCapturing.Enabled = false;
                if (this.rbManual.Checked && !this.lbConnectedId.Text.Contains("("))
                {
                    ProtocolEngine.GetInstance().GetProtocolParameter(Int32.Parse(this.lbConnectedId.Text)).IgnoreResponse = false;
                }
            }

            // Any parse or view failure leaves the window with no connection, shown by an empty
            // label.
            try
            {
                if (this.cbAvailableServices.Text == "all")
                {
                    this.lbConnectedId.Text = "all";
                    this.MyDescriptionTreeView.Nodes.Clear();
                }
                else
                {
                    this.lbConnectedId.Text = this.cbAvailableServices.Text;
                    this.MyDescriptionTreeView.Nodes.Clear();
                    if (!this.lbConnectedId.Text.Contains("("))
                    {
                        // Only numeric ids get a description tree; "all" and external labels leave
                        // it empty.
                        this.MyDescriptionTreeView.UpdateView(Int32.Parse(this.lbConnectedId.Text));
                    }
                }
            }
            catch (Exception)
            {
                this.lbConnectedId.Text = "";
                this.MyDescriptionListView.Items.Clear();
                this.MyDescriptionTreeView.Nodes.Clear();
                MessageBox.Show("Failure, couldn't connect to Service");
            }

        }

        private void btSendOwn_Click(object sender, EventArgs e)
        {
            if (this.tbOwnMessage.Text == "")
            {
                MessageBox.Show("No message entered");
                return;
            }
            if (this.lbConnectedId.Text == "")
            {
                MessageBox.Show("You must first connect to a service");
                return;
            }
            // The label must be numeric here; "all" or an external label makes the parse fail
            // before the try block.
            int conident = System.Int32.Parse(this.lbConnectedId.Text);
            try
            {
                // The add-checksum box decides whether the engine appends a checksum; send errors
                // are shown in a message box.
                ProtocolEngine.GetInstance().SendTextToDevice(this.tbOwnMessage.Text, conident, this.cbAddChecksum.Checked);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Failure", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Copies traffic as hex rows of 16 bytes with a text column. Rows alternate sent/received
        /// by index; i jumps by 2 over full rows and switches to the other direction at the first
        /// short row. exitWhile stops the loop when two short rows come in a row, meaning both
        /// directions are exhausted. Column 18 holds the printable text.
        /// </summary>
        private void btCopyRaw_Click(object sender, EventArgs e)
        {
            try
            {
                int cnt = 0;
                bool exitWhile = false;
                if (this.lvTraffic.Items.Count == 0)
                    return;

                int i = 0;
                StringBuilder clipboardstr = new StringBuilder();
                StringBuilder rightsidestr = new StringBuilder();
                int z = 0;

                clipboardstr.Append("ToS: ");

                while (this.lvTraffic.Items.Count >= i + 1)
                {
                    ListViewItem lvi = this.lvTraffic.Items[i];

                    // Sub-items 1 to 16 hold one hex byte each; an empty one ends the data of that
                    // row.
                    while (lvi.SubItems[z + 1].Text != "" && z != 16)
                    {
                        clipboardstr.Append(lvi.SubItems[z + 1].Text + " ");
                        // Column 18 holds the printable text of the row; a position past its end
                        // adds a space so the text stays aligned with the hex bytes.
                        rightsidestr.Append(lvi.SubItems[18].Text.Length > z ? lvi.SubItems[18].Text[z] : ' ');
                        cnt++;
                        if (cnt == 16)
                        {
                            clipboardstr.Append("\t" + rightsidestr.ToString() + "\r\n");
                            rightsidestr.Remove(0, rightsidestr.Length);
                            // The prefix for the next output line follows the parity of the
                            // current row: even rows count as sent ("ToS"), odd rows as received
                            // ("FrS").
                            if (i % 2 == 0)
                                clipboardstr.Append("ToS: ");
                            else
                                clipboardstr.Append("FrS: ");
                            cnt = 0;
                        }
                        z++;
                        exitWhile = false;
                    }

                    if (z == 16)
                    {
                        i += 2;
                        z = 0;
                    }
                    else
                    {
                        if (exitWhile)
                            break;
                        else
                        {
                            // A short row ends a block: its text goes out with a blank line after
                            // it, and reading moves to the other row of the pair.
                            clipboardstr.Append("\t" + rightsidestr.ToString() + "\r\n\r\n");
                            rightsidestr.Remove(0, rightsidestr.Length);
                            cnt = 0;
                            if (i % 2 == 0)
                            {
                                i++;
                                clipboardstr.Append("FrS: ");
                            }
                            else
                            {
                                i--;
                                clipboardstr.Append("ToS: ");
                            }
                            exitWhile = true;

                        }
                    }
                }
                Clipboard.SetDataObject(clipboardstr.ToString());
            }
            catch (Exception f)
            {
                MessageBox.Show(f.Message, "Failure", MessageBoxButtons.OK);
            }
        }

        private void btSendPattern_Click(object sender, EventArgs e)
        {
            if (this.cbPattern.Text.Equals(""))
                return;

            // Sends the selected or typed pattern as text; here the third argument is the
            // manual-mode radio state, not the checksum box.
            int conident = System.Int32.Parse(this.lbConnectedId.Text);

            ProtocolEngine.GetInstance().SendTextToDevice(this.cbPattern.Text, conident, this.rbManual.Checked);

        }


        /// <summary>
        /// Rebuilds text from the hex rows and decodes it as UTF-8, one stream per direction (index
        /// parity). Trailing bytes with the high bit set are held back for the next block of the
        /// same direction, so a multi-byte character split across blocks decodes whole. Example: if
        /// the block ends in 0xC3, that byte is carried over.
        /// </summary>
        private string CopyUniCodeMethod()
        {
            // One stream per direction, indexed by row parity, holding the high-bit bytes carried
            // from the last block of that direction.
            System.IO.MemoryStream[] oddEvenStreams = new System.IO.MemoryStream[2];
            oddEvenStreams[0] = new System.IO.MemoryStream(3);
            oddEvenStreams[1] = new System.IO.MemoryStream(3);
            bool exitWhile = false;

            if (this.lvTraffic.Items.Count == 0)
                return "";

            int i = 0;
            // Collects the bytes of the current block across its full rows until a short row ends
            // it.
            System.IO.MemoryStream currentmemstream = new System.IO.MemoryStream(40);
            StringBuilder currentstr = new StringBuilder();
            int z = 0;
            while (this.lvTraffic.Items.Count >= i + 1)
            {
                ListViewItem lvi = this.lvTraffic.Items[i];

                while (lvi.SubItems[z + 1].Text != "" && z != 16)
                {
                    // Each sub-item is parsed as a hex byte; a cell that is not hex throws, and
                    // btCopyUnicode_Click reports it.
                    currentmemstream.WriteByte(Byte.Parse(lvi.SubItems[z + 1].Text, System.Globalization.NumberStyles.HexNumber));
                    z++;
                    exitWhile = false;
                }

                if (z == 16)
                {
                    i += 2;
                    z = 0;

                    // When the full rows run out, the rest is decoded whole with nothing held
                    // back, since no later block will complete it.
                    if (this.lvTraffic.Items.Count < i + 1)
                    {
                        //resarangieren and convert this is last one
                        oddEvenStreams[i % 2].Write(currentmemstream.ToArray(), 0, (int)currentmemstream.Length);

                        currentstr.Append(i % 2 == 0 ? "ToS: " : "FrS: ");
                        // Converting UTF-8 to UTF-16 and reading the chars comes to a UTF-8 decode
                        // of the block.
                        string tmpstr = new string(System.Text.Encoding.Unicode.GetChars(System.Text.Encoding.Convert(System.Text.Encoding.UTF8, System.Text.Encoding.Unicode, oddEvenStreams[i % 2].ToArray())));
                        // NUL characters are removed from the text, and a note is appended when
                        // any were found.
                        int nullbyte = tmpstr.IndexOf("\0");
                        tmpstr = tmpstr.Replace("\0", "");
                        // Holding Shift while copying puts each message on its own line.
                        if (ModifierKeys == Keys.Shift)
                        {
                            tmpstr = tmpstr.Replace("*Z", "*Z" + Environment.NewLine);
                        }
                        currentstr.Append(tmpstr);

                        if (nullbyte > -1)
                            currentstr.Append(" (Null bytes deleted)");
                    }
                }
                else
                {

                    if (exitWhile)
                        break;
                    else
                    {
                        //resarangieren and convert
                        byte[] tmpread = new byte[currentmemstream.Length + oddEvenStreams[i % 2].Length];
                        Array.Copy(oddEvenStreams[i % 2].ToArray(), 0, tmpread, 0, oddEvenStreams[i % 2].Length);
                        Array.Copy(currentmemstream.ToArray(), 0, tmpread, oddEvenStreams[i % 2].Length, currentmemstream.Length);

                        int bytesLeft = tmpread.Length;


                        if (tmpread.Length > 0)
                        {
                            // Counts trailing high-bit bytes; bytesLeft then holds how many are
                            // held back.
                            while ((tmpread[bytesLeft - 1] & 0x80) == (0x80))
                            {
                                bytesLeft--;
                                if (bytesLeft == 0)
                                    break;
                            }

                            // Example: a block ending 41 E2 82 stops at 41 and holds back 2 bytes.
                            // A block made only of high-bit bytes holds back all of them and
                            // decodes nothing.
                            bytesLeft = tmpread.Length - bytesLeft;
                        }
                        currentstr.Append(i % 2 == 0 ? "ToS: " : "FrS: ");
                        // Only the bytes before the held-back tail are decoded.
                        string tmpstr = new string(System.Text.Encoding.Unicode.GetChars(System.Text.Encoding.Convert(System.Text.Encoding.UTF8, System.Text.Encoding.Unicode, tmpread, 0, tmpread.Length - bytesLeft)));
                        int nullbyte = tmpstr.IndexOf("\0");
                        tmpstr = tmpstr.Replace("\0", "");
                        if (ModifierKeys == Keys.Shift)
                        {
                            tmpstr = tmpstr.Replace("*Z", "*Z" + Environment.NewLine);
                        }
                        currentstr.Append(tmpstr);

                        if (nullbyte > -1)
                            currentstr.Append(" (0x00 bytes removed)");

                        currentstr.Append("\r\n");


                        // Only the held-back tail stays in the stream for this direction.
                        currentmemstream.SetLength(0);
                        oddEvenStreams[i % 2].SetLength(0);
                        oddEvenStreams[i % 2].Write(tmpread, tmpread.Length - bytesLeft, bytesLeft);
                        // Moves to the other row of the same pair to read the other direction
                        // next.
                        if (i % 2 == 0)
                            i++;
                        else
                            i--;
                        exitWhile = true;
                    }
                }
            }
            currentmemstream.Close();
            oddEvenStreams[0].Close();
            oddEvenStreams[1].Close();
            return currentstr.ToString();
        }


        private void btCopyUnicode_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors from parsing or from the clipboard are shown in a message box.
                string currentstr = CopyUniCodeMethod();
                Clipboard.SetDataObject(currentstr);
            }
            catch (Exception f)
            {
                MessageBox.Show(f.Message, "Failure", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Manual mode makes the engine ignore device responses, so it is only allowed for one
        /// numeric connection; the send controls follow the radio button.
        /// </summary>
        private void bvManual_CheckedChanged(object sender, EventArgs e)
        {
            // Resetting the radio to API unchecks Manual and runs this handler again.
            if (this.lbConnectedId.Text == "all" || this.lbConnectedId.Text.Contains("("))
            {
                MessageBox.Show("This feature is only available for a indivdual connection. Please select a single connection first!");
                this.rbApi.Checked = true;
                return;
            }

            if (this.lbConnectedId.Text == "")
            {
                MessageBox.Show("You must first connect to a service");
                return;
            }
            int conident = Int32.Parse(this.lbConnectedId.Text);

            // Unchecking Manual sets IgnoreResponse back to false and disables the send controls
            // again.
            ProtocolEngine.GetInstance().GetProtocolParameter(conident).IgnoreResponse = this.rbManual.Checked;
            this.tbOwnMessage.Enabled = this.cbPattern.Enabled = this.btSendOwn.Enabled = this.btSendPattern.Enabled = this.rbManual.Checked;

        }

        private void rbApi_Click(object sender, EventArgs e)
        {
            // Unchecking Manual runs bvManual_CheckedChanged, which puts the engine and the send
            // controls back into API mode.
            this.rbManual.Checked = false;
        }

        private void btClear_Click(object sender, EventArgs e)
        {
            // Only the hex view is cleared; the timestamp list has its own clear button.
            lvTraffic.Clear();
        }

        /// <summary>
        /// Stops the UDP thread and waits up to 4 s so its socket on port 60125 is closed before
        /// the form goes.
        /// </summary>
        private void DiagnoseTool_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Enabled = false;
            // The UDP thread checks this flag at least every 200 ms, so the join normally ends
            // well within the 4 s limit.
            abortExternDiag = true;

            if (t != null)
            {
                t.Join(4000);
            }

            if (this.lbConnectedId.Text == "")
                return;

            // Observers are removed here and again in Dispose; both use the same label rules.
            if (this.lbConnectedId.Text == "all")
            {
                XDOPCore.GetInstance().RemoveObserver(this);
            }
            else if (!lbConnectedId.Text.Contains("("))
            {
                XDOPCore.GetInstance().RemoveObserver(Int32.Parse(this.lbConnectedId.Text), this);
            }
        }

        /// <summary>
        /// Owner-drawn item: a colour square of the connection's mapping, then its text. Index 0
        /// ("all") and unknown ids draw black.
        /// </summary>
        private void cbAvailableServices_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Starts as an empty colour; only ids found in a map replace it.
            Color c = new Color();
            if (e.Index == 0)
            {
                c = Color.Black;
            }
            else
            {
                int id = 0;
                if (cbAvailableConnectionsDataSource[e.Index].Contains("("))
                {
                    // "3 (P)" gives id 3 and product "P", so the key is "P3", the same key built
                    // in cbAvailableServices_DropDown.
                    id = Int32.Parse(cbAvailableConnectionsDataSource[e.Index].Substring(0, cbAvailableConnectionsDataSource[e.Index].IndexOf(" ")));
                    int posBegin = cbAvailableConnectionsDataSource[e.Index].IndexOf("(");
                    int posEnd = cbAvailableConnectionsDataSource[e.Index].IndexOf(")");
                    string prodName = cbAvailableConnectionsDataSource[e.Index].Substring(posBegin + 1, posEnd - posBegin - 1);
                    if (ExternColorMapping.ContainsKey(prodName + id))
                    {
                        c = ExternColorMapping[prodName + id];
                    }
                }
                else
                {
                    id = Int32.Parse(cbAvailableConnectionsDataSource[e.Index]);
                    if (ColorMapping.ContainsKey(id))
                    {
                        c = ColorMapping[id];
                    }
                }



            }


            e.DrawBackground();

            // The colour square is as wide as the item is high, inset 2 pixels at the top and
            // bottom; the text starts right after it.
            Rectangle r = new Rectangle(2, e.Bounds.Top + 2, e.Bounds.Height, e.Bounds.Height - 4);
            e.Graphics.FillRectangle(new SolidBrush(c), r);
            // Text is always drawn in black, whatever the colour of the square.
            e.Graphics.DrawString(cbAvailableConnectionsDataSource[e.Index], e.Font, Brushes.Black, new RectangleF(e.Bounds.X + r.Width, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height));

            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Only a single connection can get a colour; the combo is invalidated so the new square
        /// shows at once.
        /// </summary>
        private void btChangeColor_Click(object sender, EventArgs e)
        {
            if (lbConnectedId.Text.Equals("") || lbConnectedId.Text.Equals("all"))
                return;

            if (lbConnectedId.Text.Contains("("))
            {

                ColorDialog c = new ColorDialog();
                // "3 (P)" gives id "3" and product "P"; the key "P3" matches the one used by the
                // drop-down list and by Update.
                int cursor = lbConnectedId.Text.IndexOf(" ");
                string id = lbConnectedId.Text.Substring(0, cursor);
                string prodName = lbConnectedId.Text.Substring(cursor + 2, lbConnectedId.Text.IndexOf(")") - cursor - 2);
                if (ExternColorMapping.ContainsKey(prodName + id))
                {
                    c.Color = ExternColorMapping[prodName + id];
                }
                else
                {
                    c.Color = Color.Black;
                }

                if (DialogResult.OK == c.ShowDialog())
                {
                    // The indexer adds the key when it is missing and replaces the colour when it
                    // is present.
                    ExternColorMapping[prodName + id] = c.Color;
                    cbAvailableServices.Invalidate();
                }

            }
            else
            {
                int id = Int32.Parse(lbConnectedId.Text);
                ColorDialog c = new ColorDialog();
                if (ColorMapping.ContainsKey(id))
                {
                    c.Color = ColorMapping[id];
                }
                else
                {
                    c.Color = Color.Black;
                }
                if (DialogResult.OK == c.ShowDialog())
                {
                    // Rows already in lvTraffic keep their old colour; the new one applies to rows
                    // added later.
                    ColorMapping[id] = c.Color;
                    cbAvailableServices.Invalidate();
                }

            }

        }

        /// <summary>
        /// An invalid pattern keeps the previous regex and shows the error.
        /// </summary>
        private void tbFilter_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Here ex is the field; the ex declared in the catch below names the exception and
                // exists only in that block.
                ex = new System.Text.RegularExpressions.Regex(tbFilter.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in Filter string: " + ex.Message);
            }
        }

        /// <summary>
        /// Starting a filter clears half-built messages so stale parts are not judged under the new
        /// rule; the same holds for the other filter boxes.
        /// </summary>
        private void cbUseFilter_CheckedChanged(object sender, EventArgs e)
        {
            if (cbUseFilter.Checked)
            {
                lastMessageReceived.Remove(0, lastMessageReceived.Length);
                lastMessageSend.Remove(0, lastMessageSend.Length);
            }
        }

        /// <summary>
        /// Like the filter box, this clears half-built messages only when it is turned on; turning
        /// it off leaves the buffers as they are.
        /// </summary>
        private void cbEventsOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (cbEventsOnly.Checked)
            {

                lastMessageReceived.Remove(0, lastMessageReceived.Length);
                lastMessageSend.Remove(0, lastMessageSend.Length);
            }
        }

        /// <summary>
        /// Cleared when turned on, for the same reason as the other filter boxes.
        /// </summary>
        private void cbHideEvents_CheckedChanged(object sender, EventArgs e)
        {
            if (cbHideEvents.Checked)
            {

                lastMessageReceived.Remove(0, lastMessageReceived.Length);
                lastMessageSend.Remove(0, lastMessageSend.Length);
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

            // Each check starts a new listener thread, stored in t so FormClosing can join it;
            // unchecking only sets the flag, and the thread stops at its next poll.
            if (checkBox1.Checked)
            {
                abortExternDiag = false;

                t = new System.Threading.Thread(new System.Threading.ThreadStart(ExternDiagThread));
                t.Start();
            }
            else
            {
                abortExternDiag = true;
            }
        }

        /// <summary>
        /// Written on the UI thread and read by ExternDiagThread.
        /// </summary>
        private bool abortExternDiag = false;
        /// <summary>
        /// The last UDP listener thread started, joined by DiagnoseTool_FormClosing.
        /// </summary>
        private System.Threading.Thread t;

        /// <summary>
        /// Listens on UDP port 60125 and polls every 200 ms so abortExternDiag is checked without
        /// blocking in Receive. A bad line shows a message and ends the thread, closing the socket.
        /// </summary>
        private void ExternDiagThread()
        {
            System.Net.Sockets.UdpClient client;
            try
            {
                // When the port cannot be bound, a message is shown and the thread ends without
                // listening.
                client = new System.Net.Sockets.UdpClient(60125);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception occured in Diagnose Tool: " + ex.Message);
                return;
            }
            System.Net.IPEndPoint ep = new System.Net.IPEndPoint(System.Net.IPAddress.Parse("127.0.0.1"), 60125);

            try
            {
                System.Console.WriteLine("Extern conn started ");
                while (!abortExternDiag)
                {
                    if (client.Available == 0)
                    {
                        System.Threading.Thread.Sleep(200);
                        continue;
                    }
                    // Receive overwrites ep with the sender's endpoint; each datagram is taken as
                    // one log line.
                    byte[] bytes = client.Receive(ref ep);
                    String StrWithHead = System.Text.Encoding.UTF8.GetString(bytes);
                    try
                    {
                        processExternData(StrWithHead);
                    }
                    catch (Exception e1)
                    {
                        MessageBox.Show("Exception occured in Diagnose Tool: " + e1.Message + "message was: " + StrWithHead);
                        // The rethrow reaches the outer catch, which shows a second message and
                        // closes the socket, so one bad line ends listening.
                        throw e1;
                    }
                }
                // Reached after the flag is set, so a requested stop always closes the socket.
                client.Close();

            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception occured in Diagnose Tool: " + ex.Message + ex.StackTrace);
                client.Close();
            }

        }


        /// <summary>
        /// Flushes queued rows once a second, only after the tab layout has run, since Invoke needs
        /// a handle.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // MyHandleCreated becomes true only after the tab control's first layout, which keeps
            // ticks before that from flushing anything.
            if (MyHandleCreated && !IsDisposed)
            {

                try
                {
                    if (!IsDisposed && this.IsHandleCreated)
                    {
                        // A Windows Forms timer ticks on the UI thread, so the direct branch is
                        // the one normally taken; both the hex view and the timestamp list are
                        // flushed.
                        if (this.InvokeRequired)
                        {
                            this.BeginInvoke(new VoidDelegate(this.lvTraffic.doUpdate));
                            this.BeginInvoke(new VoidDelegate(this.doUpdate));
                        }
                        else
                        {
                            lvTraffic.doUpdate();
                            this.doUpdate();
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
           
        }

        /// <summary>
        /// Parameterless delegate used to queue the two flush methods through BeginInvoke.
        /// </summary>
        public delegate void VoidDelegate();

        /// <summary>
        /// Moves rows queued by Update into the list view in one batch under the same lock.
        /// </summary>
        private void doUpdate()
        {
            lock (this)
            {
                if (MyLvTrafficWithTimeStampItems.Count > 0)
                {
                    // ToArray copies the queued items, so clearing the queue afterwards does not
                    // touch the rows just added.
                    lvTrafficWithTimeStamp.Items.AddRange(MyLvTrafficWithTimeStampItems.ToArray());
                    MyLvTrafficWithTimeStampItems.Clear();
                }
            }
        }

        /// <summary>
        /// Queue of timestamp rows filled by Update and drained by doUpdate, both under lock(this).
        /// </summary>
        private List<ListViewItem> MyLvTrafficWithTimeStampItems = new List<ListViewItem>();


        private void tcView_Layout(object sender, LayoutEventArgs e)
        {
            // Set on the first layout and never reset.
            MyHandleCreated = true;
        }

        private bool MyHandleCreated;

        private void button1_Click(object sender, EventArgs e)
        {
            // Rows still queued but not yet flushed appear at the next tick.
            this.lvTrafficWithTimeStamp.Items.Clear();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (this.lbConnectedId.Text == "")
            {
                MessageBox.Show("You must first connect to a service");
                return;
            }
            if (this.lbConnectedId.Text == "all" || this.lbConnectedId.Text.Contains("("))
            {
                MessageBox.Show("This feature is only available for a single connection");
                return;
            }

            // A single file that must exist.
            System.Windows.Forms.OpenFileDialog open_file_dlg = new System.Windows.Forms.OpenFileDialog();
            open_file_dlg.CheckFileExists = true;
            open_file_dlg.Filter = "all files (*.*)|*.*";
            open_file_dlg.FilterIndex = 1;
            open_file_dlg.Multiselect = false;
            open_file_dlg.Title = "Select a File";

            if (open_file_dlg.ShowDialog() == DialogResult.OK)
            {
                int conident = System.Int32.Parse(this.lbConnectedId.Text);
                try
                {
                    // The whole file is read into memory and sent in one call; read and send
                    // errors are both shown in a message box.
                    ProtocolEngine.GetInstance().SendBytesToDevice(System.IO.File.ReadAllBytes(open_file_dlg.FileName), conident);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Failure", MessageBoxButtons.OK);
                }
            }
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            // Handler for the "hide non xdop" box; like the other filters, it clears the buffers
            // only when turned on.
            if (cbHideNonXDOP.Checked)
            {

                lastMessageReceived.Remove(0, lastMessageReceived.Length);
                lastMessageSend.Remove(0, lastMessageSend.Length);
            }
        }

        /// <summary>
        /// Read by Update on the observer thread; only traffic arriving after the box is checked is
        /// queued.
        /// </summary>
        private bool CaptureTrafficWithTimeStamp = false;
        private void checkBoxCapture_CheckedChanged(object sender, EventArgs e)
        {
            CaptureTrafficWithTimeStamp = checkBoxCapture.Checked;
        }

        private void buttonTranslate_Click(object sender, EventArgs e)
        {
            if (this.lbConnectedId.Text == "")
            {
                MessageBox.Show("You must first connect to a service");
                return;
            }
            if (this.lbConnectedId.Text == "all" || this.lbConnectedId.Text.Contains("("))
            {
                MessageBox.Show("This feature is only available for a single connection");
                return;
            }


            int conident = Int32.Parse(lbConnectedId.Text);
            // The copied text keeps its "ToS:"/"FrS:" prefixes and is handed to the translator
            // unchanged.
            string copyrawstring = CopyUniCodeMethod();


            // The clipboard needs an STA thread, so translation runs on one.
            System.Threading.Thread t1 = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(DoTranslate));
            t1.SetApartmentState(System.Threading.ApartmentState.STA);
            t1.Start(new object[] { conident, copyrawstring });

        }

        private void DoTranslate(object o)
        {
            try
            {
                ProtocolEngine.GetInstance().GetTransportObject((int)((object[])o)[0]);
                List<VendorExtension> ordinaryVE = new List<VendorExtension>();
                List<VendorExtension> nonOrdinaryVE;
                // Fetches the connection's root description, which is used to build the device
                // that the translator reads.
                RootDescription rd = (RootDescription)ProtocolEngine.GetInstance().GetDescription((int)((object[])o)[0], 0, 0, Description.DescriptionTypes.RootDescription, null, null, ordinaryVE, out  nonOrdinaryVE);
                IDevice device = new DeviceClass((int)((object[])o)[0], 0, rd, null, false);
                string tempst = XDOPLib.general.DiagnoseTool.XDOPTranslator.Translate((string)((object[])o)[1], device, true, "FrS:", 5, Environment.NewLine, true);
                // Passing true keeps the translated text on the clipboard after the application
                // exits.
                Clipboard.SetDataObject(tempst, true);
                MessageBox.Show("Done");
            }
            catch (Exception)
            {
                // Any failure while building the device or translating ends in this one message.
                MessageBox.Show("Error occured");
            }

        }

        /// <summary>
        /// Builds the device used to translate timestamp rows; on failure it stays null and rows
        /// stay untranslated.
        /// </summary>
        private void SetTranslationDevice(object o)
        {
            try
            {
                int conident = (int)((object[])o)[0];
                ProtocolEngine.GetInstance().GetTransportObject(conident);
                List<VendorExtension> ordinaryVE = new List<VendorExtension>();
                List<VendorExtension> nonOrdinaryVE;
                RootDescription rd = (RootDescription)ProtocolEngine.GetInstance().GetDescription(conident, 0, 0, Description.DescriptionTypes.RootDescription, null, null, ordinaryVE, out  nonOrdinaryVE);
                // Assigned on the worker thread; until the assignment completes, Update stores
                // untranslated rows.
                MyTranslationDevice = new DeviceClass(conident, 0, rd, null, false);
            }
            catch (Exception)
            {

            }

        }

        private void checkBoxTranslate_CheckedChanged(object sender, EventArgs e)
        {

            if (checkBoxTranslate.Checked)
            {
                if (this.lbConnectedId.Text == "")
                {
                    MessageBox.Show("You must first connect to a service");
                    return;
                }
                if (this.lbConnectedId.Text == "all" || this.lbConnectedId.Text.Contains("("))
                {
                    MessageBox.Show("This feature is only available for a single connection");
                    return;
                }
                int conident = Int32.Parse(lbConnectedId.Text);
                // The device is built off the UI thread, so the window stays responsive while the
                // description is fetched.
                System.Threading.Thread t1 = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(SetTranslationDevice));
                t1.SetApartmentState(System.Threading.ApartmentState.STA);
                t1.Start(new object[] { conident });
            }
            else
            {
                // Later timestamp rows are stored untranslated; rows already in the list keep
                // their text.
                MyTranslationDevice = null;
            }
        }

        /// <summary>
        /// Device used by Update to translate timestamp rows; null means raw text.
        /// </summary>
        private IDevice MyTranslationDevice;


        #endregion

        private TabPage tpTrafficTimeStamp;
        /// <summary>
        /// Filled only by doUpdate from the queued items, and emptied by button1.
        /// </summary>
        private ListView lvTrafficWithTimeStamp;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Button button1;
        private Button button2;
        private CheckBox cbHideNonXDOP;
        private CheckBox checkBoxCapture;
        private Button buttonTranslate;
        private CheckBox checkBoxTranslate;
        /// <summary>
        /// Has no CheckedChanged handler; it is read only in Update, so toggling it does not clear
        /// the buffers as the other filter boxes do.
        /// </summary>
        private CheckBox cbWholeMessageOnly;
    }
}
