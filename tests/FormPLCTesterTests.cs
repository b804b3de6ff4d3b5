/*
 * Tests that open FormPLCTester through the FormTest helpers and check its log view, its settings
 * dialog, how it loads and edits the pin map, and its link to the MelsecPlc program over loopback.
 * The PLC tests start a StandIn process, point the form's port at it and connect. They then type
 * input lines into that process's console and read what it prints, which lets them check polling,
 * row colouring, output writes, closing and error handling. All four classes derive from FormTest,
 * whose Dispose writes back the stored settings that these tests change.
 */
using Abeo.Controls;
using Abeo.Controls.Roundable;
using LotusAPI;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PLCTester.Tests
{
    public class StartTests : FormTest
    {
        [Fact]
        public void LoggedMessageAppearsInLogView()
        {
            using (var form = Open(Example))
            {
                Logger.Info("hello from the start test");
                // The log view is read only after DoEvents has run the pending window messages.
                Application.DoEvents();
                Assert.Contains("hello from the start test", Log(form));
            }
        }
    }

    public class SettingsTests : FormTest
    {
        [Fact]
        public void DialogEditIsStoredForTheNextStart()
        {
            // The title is captured inside the dialog callback because the dialog has been closed
            // by the time the asserts run.
            string title = null;
            using (var form = Open(Example))
            {
                // PerformClick blocks in the modal dialog, and WithDialog's timer runs the
                // callback on that dialog while it is open.
                WithDialog(() => Find<Button>(form, "btSetting").PerformClick(), dialog =>
                {
                    title = dialog.Text;
                    // The dialog holds a single PropertyGrid, and its selected object is the
                    // setting being edited; SetInGrid changes it through the same property
                    // descriptors the grid uses.
                    var setting = dialog.Controls.OfType<PropertyGrid>().Single().SelectedObject;
                    SetInGrid(setting, "PinMapFile", "other.json");
                    SetInGrid(setting, "PinOnBackColor", Color.FromArgb(255, 0, 0));
                });
                // Only the colour edit is expected to log the restart notice.
                Assert.Contains("Color change requires app restart.", Log(form));
            }
            // A new MySetting reads the stored values back, so these asserts show the edits were
            // saved and not only held by the dialog's object.
            var stored = new FormPLCTester.MySetting();
            Assert.Equal("My settings", title);
            Assert.Equal("other.json", stored.PinMapFile.Value);
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), stored.PinOnBackColor.Value.ToArgb());
        }

        [Fact]
        public void NeverStoredSettingGivesDefault()
        {
            // The Guid makes a key name that nothing has stored under, so every value read here is
            // the default.
            var setting = new FormPLCTester.MySetting("NeverStored" + Guid.NewGuid());
            Assert.Equal("./setting/plc_pinmap.json", setting.PinMapFile.Value);
            Assert.Equal(Color.FromArgb(134, 150, 0), setting.PinOnBackColor.Value);
        }
    }

    public class PinMapTests : FormTest
    {
        [Fact]
        public void ExampleMapFillsBothTables()
        {
            using (var form = Open(Example))
            {
                // Names reads the second column of each row, in row order, so both the names and
                // the order in the example map are checked.
                Assert.Equal(new[] { "Start", "Stop", "DoorClosed", "EmergencyStop" }, Names(Find<FlatListView>(form, "lvDI")));
                Assert.Equal(new[] { "Lamp", "Motor", "Buzzer" }, Names(Find<FlatListView>(form, "lvDO")));
            }
        }

        /// <summary>
        /// With null, TempFile writes no file, so the path points at a missing map; the second case
        /// is cut-off JSON.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData("{ \"Pins\": [ broken")]
        public void MissingOrBrokenMapGivesEmptyTables(string content)
        {
            using (var form = Open(TempFile(content)))
            {
                Assert.Empty(Find<FlatListView>(form, "lvDI").Items);
                Assert.Empty(Find<FlatListView>(form, "lvDO").Items);
            }
        }

        [Fact]
        public void EditorSavesMapAndTablesShowIt()
        {
            // The editor creates the missing folder.
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "map.json");
            // The folder named by the Guid does not exist yet.
            using (var form = Open(file))
            {
                // Closed without saving: no file, and the empty map stays in use.
                WithDialog(() => Find<Button>(form, "btPinmapEdit").PerformClick(), editor => Press(editor, "Add"));
                Assert.False(File.Exists(file));
                Assert.Equal("", Log(form));
                WithDialog(() => Find<Button>(form, "btPinmapEdit").PerformClick(), editor =>
                {
                    var grid = editor.Controls.OfType<DataGridView>().Single();
                    Press(editor, "Add");
                    Press(editor, "Add");
                    // Row 0 is set to DI explicitly, while row 1 keeps the Function a new row is
                    // given; the lvDO assert below expects that default to be an output.
                    grid.Rows[0].Cells["Name"].Value = "Stop";
                    grid.Rows[0].Cells["Function"].Value = LotusAPI.HW.PinFunc.DI;
                    grid.Rows[0].Cells["Index"].Value = 1;
                    grid.Rows[1].Cells["Name"].Value = "Valve";
                    grid.Rows[1].Cells["Index"].Value = 3;
                    Press(editor, "Save");
                });
                Assert.Equal(new[] { "Stop" }, Names(Find<FlatListView>(form, "lvDI")));
                Assert.Equal(new[] { "Valve" }, Names(Find<FlatListView>(form, "lvDO")));

                WithDialog(() => Find<Button>(form, "btPinmapEdit").PerformClick(), editor =>
                {
                    var grid = editor.Controls.OfType<DataGridView>().Single();
                    // On reopening, the editor shows the two rows saved before.
                    Assert.Equal(2, grid.Rows.Count);
                    grid.Rows[0].Cells["Name"].Value = "StopButton";
                    Press(editor, "Save");
                });
                Assert.Equal(new[] { "StopButton" }, Names(Find<FlatListView>(form, "lvDI")));
                // The rename must reach the file on disk as well as the table.
                Assert.Contains("StopButton", File.ReadAllText(file));
            }
        }
    }

    public class PlcTests : FormTest
    {
        [Fact]
        public void ConnectChecksButtonAndConnectsOnce()
        {
            // The using order disposes the form before the PLC process is killed.
            using (var plc = new StandIn())
            using (var form = Connected(plc))
            {
                var button = Find<RoundButton>(form, "btConnect");
                Assert.True(button.Checked);
                // A second click while connected must keep the button checked and open no new
                // link. The PLC program prints one "connected" line per accepted client, and the
                // 300 ms sleep gives a second connection time to appear.
                button.PerformClick();
                Thread.Sleep(300);
                Assert.True(button.Checked);
                Assert.Single(plc.Output.Split('\n'), x => x.Trim().EndsWith(" connected"));
            }
        }

        [Fact]
        public void ConnectWhereNothingListensLogsErrorThenRightPortWorks()
        {
            using (var plc = new StandIn())
            using (var form = Open(Example))
            {
                var button = Find<RoundButton>(form, "btConnect");
                // FreePort stops its listener before returning, so nothing answers on this port.
                SetPort(form, FreePort());
                button.PerformClick();
                Assert.Contains("no answer at", Log(form));
                Assert.False(button.Checked);
                SetPort(form, plc.Port);
                button.PerformClick();
                Assert.True(WaitFor(() => button.Text == "Connected"));
            }
        }

        [Fact]
        public void InputColoursItsMappedRowOnly()
        {
            using (var plc = new StandIn())
            using (var form = Connected(plc))
            {
                // A new MySetting reads the stored colours the form uses for rows.
                var setting = new FormPLCTester.MySetting();
                var list = Find<FlatListView>(form, "lvDI");
                plc.Type("X1 1");
                // Input X1 corresponds to row 1 of the example DI table.
                Assert.True(WaitFor(() => list.Items[1].BackColor == setting.PinOnBackColor && list.Items[1].ForeColor == setting.PinOnForeColor));
                // X3 is polled, since the map reaches X4, but holds no pin.
                plc.Type("X3 1");
                // The log line shows the change on X3 was seen, though no row shows it.
                Assert.True(WaitFor(() => Log(form).Contains("BitChangedEvent(DI3")));
                // With X1 still on, only one row has a colour entry.
                Assert.Single(list.ColorMaps);
                plc.Type("X1 0");
                Assert.True(WaitFor(() => list.Items[1].BackColor == setting.PinOffBackColor && list.Items[1].ForeColor == setting.PinOffForeColor));
            }
        }

        [Fact]
        public void DoubleClickTogglesOutput()
        {
            using (var plc = new StandIn())
            {
                using (var form = Open(Example))
                {
                    // Before any connection, a double click only logs that the PLC is not
                    // connected.
                    DoubleClick(Find<FlatListView>(form, "lvDO"), 1);
                    Assert.Contains("Plc[Melsec] not connected!", Log(form));
                }
                using (var form = Connected(plc))
                {
                    var on = new FormPLCTester.MySetting().PinOnBackColor.Value;
                    var list = Find<FlatListView>(form, "lvDO");
                    // The PLC program prints every bit a client writes, so "Y1 = 1" shows the
                    // write reached it.
                    DoubleClick(list, 1);
                    Assert.True(WaitFor(() => plc.Output.Contains("Y1 = 1") && list.Items[1].BackColor == on));
                    // A second double click on the same row writes the opposite value.
                    DoubleClick(list, 1);
                    Assert.True(WaitFor(() => plc.Output.Contains("Y1 = 0") && list.Items[1].BackColor != on));
                }
            }
        }

        [Fact]
        public void CloseButtonClosesWindowAndLink()
        {
            using (var plc = new StandIn())
            using (var form = Connected(plc))
            {
                // The close control is the button labelled ✕ among the form's title-bar buttons.
                Press(Find<Control>(form, "flatFormButtonsHorizontal1"), "✕");
                Assert.True(form.IsDisposed);
                // The PLC program prints "link closed" when reading from the dropped socket fails.
                Assert.True(WaitFor(() => plc.Output.Contains("link closed")));
            }
        }

        [Fact]
        public void StoppedPlcLogsErrorAndResetsButton()
        {
            using (var plc = new StandIn())
            using (var form = Connected(plc))
            {
                // Killing the process drops the socket under the connected form.
                plc.Dispose();
                Assert.True(WaitFor(() => Find<Control>(form, "btConnect").Text == "Connect"));
                // The message depends on how the socket ended; the error line comes before the disconnect.
                Assert.Matches(@"Plc\[Melsec\] .+\nPlc\[Melsec\] disconnected", Log(form));
            }
        }

        [Fact]
        public void EndCodeErrorIsLogged()
        {
            // Index 70 lies beyond the 64 points the PLC program keeps, so it answers the read
            // with end code 0xC056.
            var map = TempFile("{ \"Pins\": [ { \"Name\": \"Far\", \"Function\": \"DI\", \"Index\": 70 } ] }");
            using (var plc = new StandIn())
            using (var form = Open(map))
            {
                // The form connects by hand here, since Connected is not given this map.
                SetPort(form, plc.Port);
                Find<Button>(form, "btConnect").PerformClick();
                Assert.True(WaitFor(() => Log(form).Contains("end code 0xC056")));
            }
        }
    }
}
