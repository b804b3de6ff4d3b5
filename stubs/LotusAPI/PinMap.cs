// Replaces the pin map of the LotusAPI library, which can't be had.
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace LotusAPI.HW
{
    public enum PinFunc { DI, DO }

    public class PinInfo
    {
        public string Name { get; set; }
        public PinFunc Function { get; set; }
        // The bit's number: X0 + Index for a DI, Y0 + Index for a DO.
        public int Index { get; set; }

        public override string ToString() => $"{Function}{Index} {Name}";
    }

    public class PinMap
    {
        public List<PinInfo> Pins { get; set; } = new List<PinInfo>();

        // The map's pin with the same function and index, or null.
        public PinInfo this[PinInfo pin] => Pins.Find(x => x.Function == pin.Function && x.Index == pin.Index);

        public PinInfo this[PinFunc function, string name] => Pins.Find(x => x.Function == function && x.Name == name);

        public DataTable GetPinTable(PinFunc function)
        {
            var table = new DataTable();
            table.Columns.Add("Index", typeof(int));
            table.Columns.Add("Name", typeof(string));
            foreach (var pin in Pins.Where(x => x.Function == function).OrderBy(x => x.Index))
            {
                table.Rows.Add(pin.Index, pin.Name);
            }
            return table;
        }
    }
}
