// Replaces the JSON and dialog helpers of the LotusAPI library, which can't be had.
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace LotusAPI.Utils
{
    public class Json
    {
        readonly string text;

        Json(string text)
        {
            this.text = text;
        }

        // A missing or unreadable file gives a Json whose Read returns null.
        public static Json ReadFromFile(string path)
        {
            try
            {
                return new Json(File.ReadAllText(path));
            }
            catch (Exception)
            {
                return new Json(null);
            }
        }

        // Fills only the members that the flags select; broken JSON gives null.
        public T Read<T>(BindingFlags flags)
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(text ?? "", new JsonSerializerSettings { ContractResolver = new FlagsResolver(flags) });
            }
            catch (Exception ex)
            {
                Logger.Warn(ex.Message);
                return default(T);
            }
        }

        class FlagsResolver : DefaultContractResolver
        {
            readonly BindingFlags flags;

            public FlagsResolver(BindingFlags flags)
            {
                this.flags = flags;
            }

            protected override List<MemberInfo> GetSerializableMembers(Type type) =>
                type.GetFields(flags).Cast<MemberInfo>().Concat(type.GetProperties(flags).Where(x => x.GetIndexParameters().Length == 0)).ToList();
        }
    }

    public static class DialogUtils
    {
        public static void ShowObjectPropertyDialog(object obj, string title, IWin32Window owner)
        {
            using (var form = new Form { Text = title, Width = 480, Height = 400, StartPosition = FormStartPosition.CenterParent })
            {
                var close = new Button { Text = "Close", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                form.Controls.Add(new PropertyGrid { SelectedObject = obj, Dock = DockStyle.Fill });
                form.Controls.Add(close);
                form.AcceptButton = close;
                form.ShowDialog(owner);
            }
        }
    }
}
