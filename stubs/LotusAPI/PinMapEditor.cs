// Replaces the pin map editor of the LotusAPI library, which can't be had.
using LotusAPI.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace LotusAPI.HW.Dialogs
{
    // Edits the pins of the map in a JSON file; only Save writes the file.
    public class PinMapEditor : Form
    {
        readonly string file;
        readonly BindingList<PinInfo> pins;

        public PinMapEditor(string file)
        {
            this.file = file;
            Text = "Pin map: " + file;
            Width = 480;
            Height = 400;
            var map = Json.ReadFromFile(file).Read<PinMap>(BindingFlags.Public | BindingFlags.Instance) ?? new PinMap();
            pins = new BindingList<PinInfo>(map.Pins);
            // Rows are added and removed by buttons: Mono's grid fails when typing into its new-row line.
            var grid = new DataGridView { DataSource = pins, Dock = DockStyle.Fill, AllowUserToAddRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            Controls.Add(grid);
            AddButton("Save", Save_Click);
            AddButton("Remove", (s, e) => { if (grid.CurrentRow != null) pins.RemoveAt(grid.CurrentRow.Index); });
            AddButton("Add", (s, e) => pins.Add(new PinInfo { Name = "New", Function = PinFunc.DO }));
        }

        void AddButton(string text, EventHandler click)
        {
            var button = new Button { Text = text, Dock = DockStyle.Bottom };
            button.Click += click;
            Controls.Add(button);
        }

        private void Save_Click(object sender, EventArgs e)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
                var map = new PinMap { Pins = pins.ToList() };
                File.WriteAllText(file, JsonConvert.SerializeObject(map, Formatting.Indented, new StringEnumConverter()));
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }
    }
}
