/*
 * Base for the form tests. Its constructor records the stored pin-map file, pin-on back colour and
 * Melsec port, and Dispose writes them back so that one test's changes do not reach the next.
 * Helpers open the form with a chosen pin-map file, find controls by name, pump window messages
 * while polling a condition, work a modal dialog from a timer and raise double clicks through
 * reflection. StandIn runs MelsecPlc.exe under mono on a free port and collects what it prints.
 * Parallel runs are turned off for the assembly because all tests share these stored settings and
 * the one message loop.
 */
using Abeo.Controls;
using LotusAPI;
using LotusAPI.HW.PLC;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PLCTester.Tests
{
    // Drives FormPLCTester as Program creates it, and puts back the stored settings that tests change.
    public abstract class FormTest : IDisposable
    {
        /// <summary>
        /// Both the constructor and Dispose set this application name before building any setting,
        /// so that they read and write the same stored values.
        /// </summary>
        const string AppKey = @"WELDEFEN\App\PLCTester";
        readonly string pinMapFile;
        readonly System.Drawing.Color pinOnBackColor;
        readonly int port;

        protected FormTest()
        {
            Registry.SetApplicationName(AppKey);
            var setting = new FormPLCTester.MySetting();
            pinMapFile = setting.PinMapFile;
            pinOnBackColor = setting.PinOnBackColor;
            // SetPort changes this port through the form's grid, so the port is saved here and
            // written back in Dispose.
            port = new MelsecSetting("Melsec").Port;
        }

        public void Dispose()
        {
            Registry.SetApplicationName(AppKey);
            var setting = new FormPLCTester.MySetting();
            setting.PinMapFile.Value = pinMapFile;
            setting.PinOnBackColor.Value = pinOnBackColor;
            new MelsecSetting("Melsec").Port.Value = port;
        }

        protected static string Example => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "setting", "plc_pinmap.json");

        protected static string TempFile(string content)
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
            if (content != null) File.WriteAllText(file, content);
            return file;
        }

        protected static FormPLCTester Open(string pinMapFile)
        {
            // The path is stored before the form is built, so the new form reads this map.
            new FormPLCTester.MySetting().PinMapFile.Value = pinMapFile;
            var form = new FormPLCTester();
            // Show and then DoEvents let the form finish loading before a test reads its lists.
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Find searches all nested controls and takes the first match; with no match, indexing the
        /// empty array throws.
        /// </summary>
        protected static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true)[0];
        protected static string Log(Form form) => Find<RichTextBox>(form, "logview").Text;
        protected static string[] Names(FlatListView list) => list.Items.Cast<ListViewItem>().Select(x => x.SubItems[1].Text).ToArray();
        protected static void Press(Control parent, string text) => parent.Controls.OfType<Button>().Single(x => x.Text == text).PerformClick();

        /// <summary>
        /// WaitFor polls every 20 ms for up to 5 s and pumps messages each time so that the form's
        /// updates are applied; it returns false on timeout, and callers assert that result.
        /// </summary>
        protected static bool WaitFor(Func<bool> done)
        {
            for (var watch = Stopwatch.StartNew(); watch.ElapsedMilliseconds < 5000; Thread.Sleep(20))
            {
                Application.DoEvents();
                if (done()) return true;
            }
            return false;
        }

        // Runs act on the modal dialog that open shows, then closes it.
        protected static void WithDialog(Action open, Action<Form> act)
        {
            Exception error = null;
            // This WinForms timer ticks on the UI thread inside the modal loop that open enters.
            // Disposing it on the first tick that finds a dialog makes act run only once.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal && x.Visible);
                if (dialog is null) return;
                timer.Dispose();
                // An exception from act is kept and rethrown after open returns, outside the
                // dialog's message loop.
                try { act(dialog); } catch (Exception ex) { error = ex; }
                // Closing the dialog ends its modal loop, so open returns.
                dialog.Close();
            };
            timer.Start();
            open();
            if (error != null) throw new Exception("in dialog", error);
        }

        // The property grid's way of setting a value.
        protected static void SetInGrid(object setting, string name, object value) =>
            TypeDescriptor.GetProperties(setting)[name].SetValue(setting, value);

        /// <summary>
        /// The port is edited on the object shown in the form's pgrid.
        /// </summary>
        protected static void SetPort(Form form, int port) => SetInGrid(Find<PropertyGrid>(form, "pgrid").SelectedObject, "Port", port);

        protected static FormPLCTester Connected(StandIn plc, string pinMapFile = null)
        {
            var form = Open(pinMapFile ?? Example);
            SetPort(form, plc.Port);
            Find<Button>(form, "btConnect").PerformClick();
            Assert.True(WaitFor(() => Find<Control>(form, "btConnect").Text == "Connected"));
            return form;
        }

        protected static void DoubleClick(FlatListView list, int row)
        {
            var bounds = list.Items[row].Bounds;
            // OnMouseDoubleClick is protected, so it is called through reflection. The point lies
            // 4 px inside the row's left edge and at its vertical middle: a row at X 0, Y 20 with
            // height 16 gives (4, 28).
            typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list,
                new object[] { new MouseEventArgs(MouseButtons.Left, 2, bounds.X + 4, bounds.Y + bounds.Height / 2, 0) });
        }

        protected static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Port 0 lets the system choose a free port, which is read back before the listener is
            // stopped.
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        // The PLC stand-in as its own process on a free loopback port.
        protected sealed class StandIn : IDisposable
        {
            readonly Process process;
            readonly StringBuilder output = new StringBuilder();

            public StandIn()
            {
                Port = FreePort();
                var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MelsecPlc.exe");
                // The PLC program runs under mono with the port as its argument. Standard input is
                // redirected for Type and standard output for Output.
                process = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" {Port}")
                {
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true
                });
                // Lines arrive on another thread while tests read Output, so both sides lock the
                // builder.
                process.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
                process.BeginOutputReadLine();
                // The startup line shows the listener is up before any test connects.
                Assert.True(WaitFor(() => Output.Contains("PLC stand-in")));
            }

            public int Port { get; }
            public string Output { get { lock (output) return output.ToString(); } }
            public void Type(string line) => process.StandardInput.WriteLine(line);

            public void Dispose()
            {
                // Killing the process closes its socket, which the form sees as a dropped link.
                if (!process.HasExited) process.Kill();
            }
        }
    }
}
