/*
 * Runs a test window for a PlcMelsec object. The constructor wires the PLC's connect, disconnect
 * and bit-change events to handlers, loads a pin map from a JSON file into the DI and DO list
 * views, and shows the PLC's own settings in the property grid. PLC events may arrive off the UI
 * thread, so each handler wraps its UI work in an action and marshals it to the UI thread when
 * InvokeRequired. A bit change recolors the list row whose Name matches the pin, using on/off
 * colors from MySetting. Double-clicking a DO row flips that output bit, and closing the form
 * disconnects the PLC.
 */
using LotusAPI;
using LotusAPI.HW;
using LotusAPI.HW.Dialogs;
using LotusAPI.HW.PLC;
using LotusAPI.Utils;
using System;
using System.Windows.Forms;

namespace PLCTester
{
    public partial class FormPLCTester : Form
    {
        /// <summary>
        /// Holds the pin map path and pin colors; it must exist before InitPinMapView runs, because
        /// that method reads PinMapFile from it.
        /// </summary>
        MySetting Setting;
        PlcMelsec plc = null;
        public FormPLCTester()
        {
            InitializeComponent();
            Registry.SetApplicationName("WELDEFEN\\App\\PLCTester");
            // From here on, Logger output is also written to the logview control, including any
            // messages from Library.Initialize.
            LotusAPI.Logger.Add(new LotusAPI.Controls.LogViewLogger(logview));
            Library.Initialize();

            Setting = new MySetting("Setting");
            plc = new PlcMelsec("Melsec");
            plc.BitChangedEvent += Plc_BitChangedEvent;
            pgrid.SelectedObject = plc.Setting;
            plc.ConnectedEvent += Plc_ConnectedEvent;
            plc.DisconnectedEvent += Plc_DisconnectedEvent;
            // This must come after plc is created, because InitPinMapView assigns plc.PinMap.
            InitPinMapView();
            FormClosed += FormPLCTester_FormClosed;
        }
        void InitPinMapView()
        {
            // If the JSON read yields null, an empty PinMap is used, so both lists get an empty
            // pin table instead of null.
            plc.PinMap = Json.ReadFromFile(Setting.PinMapFile).Read<PinMap>(System.Reflection.BindingFlags.Public |
                            System.Reflection.BindingFlags.Instance) ?? new PinMap();
            lvDI.DataSource = plc.PinMap?.GetPinTable(PinFunc.DI);
            lvDO.DataSource = plc.PinMap?.GetPinTable(PinFunc.DO);
        }
        private void Plc_DisconnectedEvent()
        {
            Action act = () =>
            {
                try
                {
                    btConnect.Text = "Connect";
                    btConnect.Checked = false;

                }
                catch (Exception ex)
                {
                    Logger.Error(ex.Message);
                }
            };
            // BeginInvoke queues the action on the UI thread without blocking the caller; on the
            // UI thread the action runs at once.
            if (InvokeRequired) BeginInvoke(act);
            else act.Invoke();
        }

        private void Plc_ConnectedEvent(string info)
        {
            Action act = () =>
            {
                try
                {
                    btConnect.Text = "Connected";
                    btConnect.Checked = true;
                }
                catch (Exception ex)
                {
                    Logger.Error(ex.Message);
                }
            };
            if (InvokeRequired) BeginInvoke(act);
            else act.Invoke();
        }

        private void FormPLCTester_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                plc.Disconnect();
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        private void Plc_BitChangedEvent(PinInfo pin, bool old_value, bool new_value)
        {
            Action act = () =>
            {
                try
                {
                    Logger.Debug($"BitChangedEvent({pin}): {old_value}->{new_value}");
                    // Pins missing from the current map are ignored, so no color entry is created
                    // for them.
                    if (plc.PinMap[pin] is null) return;
                    var table = pin.Function == PinFunc.DI ? lvDI : lvDO;

                    // Each pin keeps one ColorMap entry, keyed by its name in the "Name" column,
                    // and later changes reuse it. For example, pin X going false to true adds an
                    // entry with the on colors; going back to false recolors that same entry with
                    // the off colors.
                    var colormap = table.ColorMaps.Find(x => x.Value == pin.Name && x.ColumnName == "Name");
                    if (colormap is null)
                    {
                        colormap = new Abeo.Controls.ColorMap()
                        {
                            ColumnName = "Name",
                            Value = pin.Name
                        };
                        table.ColorMaps.Add(colormap);
                    }
                    // The colors are read from Setting on every change, so the current setting
                    // values are used each time.
                    colormap.BackColor = new_value ? Setting.PinOnBackColor : Setting.PinOffBackColor;
                    colormap.ForeColor = new_value ? Setting.PinOnForeColor : Setting.PinOffForeColor;
                    table.UpdateColor();

                }
                catch (Exception ex)
                {
                    Logger.Error(ex.Message);
                }
            };
            if (InvokeRequired) BeginInvoke(act);
            else act.Invoke();
        }
        private void btSetting_Click(object sender, EventArgs e)
        {
            try
            {
                DialogUtils.ShowObjectPropertyDialog(Setting, "My settings", null);
                Logger.Warn("Color change requires app restart.");
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        private void btPinmapEdit_Click(object sender, EventArgs e)
        {
            try
            {
                PinMapEditor editor = new PinMapEditor(Setting.PinMapFile);
                // ShowDialog blocks until the editor closes, so the file is read back only after
                // editing ends.
                editor.ShowDialog();

                plc.PinMap = Json.ReadFromFile(Setting.PinMapFile).Read<PinMap>(System.Reflection.BindingFlags.Public |
                            System.Reflection.BindingFlags.Instance) ?? new PinMap();
                lvDI.DataSource = plc.PinMap.GetPinTable(PinFunc.DI);
                lvDO.DataSource = plc.PinMap.GetPinTable(PinFunc.DO);
                InitPinMapView();

            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        private void btConnect_Click(object sender, EventArgs e)
        {
            try
            {
                // When already connected, the button is only put back in its checked state; no
                // second Connect is attempted.
                if (plc.IsConnected)
                {
                    btConnect.Checked = true;
                    return;
                }
                // The button text and state are not set here; Plc_ConnectedEvent updates them when
                // the PLC reports the connection.
                plc.Connect();
                plc.Start();
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        private void lvDO_ItemDoubleClickEvent(Abeo.Controls.FlatListView sender, Abeo.Controls.FlatListView.ItemDoubleClickEventArgs e)
        {
            try
            {
                // Throwing here sends the message through the catch below, so it is logged like
                // any other error.
                if (!plc.IsConnected) throw new Exception($"Plc[{plc.Name}] not connected!");
                // The DO pin is looked up by the row's "Name" cell, and ^= true inverts the bit at
                // that pin's Index, e.g. false becomes true and true becomes false.
                var pin = plc.PinMap[PinFunc.DO, e.SelectedRow["Name"]];
                plc.DObits[pin.Index] ^= true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Each property pairs a setting name with its default value; the whole object is read and
        /// written through a RegistrySerializer.
        /// </summary>
        public class MySetting : LotusAPI.Settings.SettingObject
        {
            public LotusAPI.Settings.Property_<string> PinMapFile { get; } =
                new LotusAPI.Settings.Property_<string>("PinMapFile", "./setting/plc_pinmap.json",
                    default(LotusAPI.Settings.WriteProtectionType), "", "", "", true, false);

            public LotusAPI.Settings.Property_<System.Drawing.Color> PinOnBackColor { get; } =
                new LotusAPI.Settings.Property_<System.Drawing.Color>("PinOnBackColor", System.Drawing.Color.FromArgb(134, 150, 0),
                    default(LotusAPI.Settings.WriteProtectionType), "", "", "", true, false);

            public LotusAPI.Settings.Property_<System.Drawing.Color> PinOnForeColor { get; } =
                new LotusAPI.Settings.Property_<System.Drawing.Color>("PinOnForeColor", System.Drawing.Color.FromArgb(0, 22, 33),
                    default(LotusAPI.Settings.WriteProtectionType), "", "", "", true, false);

            public LotusAPI.Settings.Property_<System.Drawing.Color> PinOffBackColor { get; } =
                new LotusAPI.Settings.Property_<System.Drawing.Color>("PinOffBackColor", System.Drawing.Color.FromArgb(0, 33, 44),
                    default(LotusAPI.Settings.WriteProtectionType), "", "", "", true, false);

            public LotusAPI.Settings.Property_<System.Drawing.Color> PinOffForeColor { get; } =
                new LotusAPI.Settings.Property_<System.Drawing.Color>("PinOffForeColor", System.Drawing.Color.FromArgb(239, 231, 212),
                    default(LotusAPI.Settings.WriteProtectionType), "", "", "", true, false);

            /// <summary>
            /// The path passed in selects the registry location used by the serializer; the form
            /// passes "Setting".
            /// </summary>
            public MySetting(string path = "Setting")
            {
                Serializer = new LotusAPI.Settings.RegistrySerializer(path);
            }
        }
    }
}
