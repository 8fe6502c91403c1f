/*
 * Collects rows of string cells and writes them through Log.Debug as a bordered text table.
 * ToConsole first sizes each column to its longest cell plus one over all rows, then prints every
 * row padded to those widths. A non-empty type name adds an upper-cased header divider before the
 * rows, and a plain divider and row count after them. Column widths live in a field and only grow,
 * so later calls keep earlier widths.
 */
using System.Text;

namespace ModLibrary.Gui;

public class TableString
{
    private readonly List<Row> _rows = new();
    private readonly List<int> _columnWidths = new();

    public void AddRow(params string[] values)
    {
        _rows.Add(new Row(values));
    }

    public void ToConsole(string typeName = "")
    {
        foreach (var row in _rows)
        {
            for (int i = 0; i < row.Values.Length; i++)
            {
                if (i >= _columnWidths.Count)
                    _columnWidths.Add(0);

                // The extra one leaves at least one space after the longest value, so a
                // four-character cell gives width 5.
                int valueLength = row.Values[i].Length + 1;
                if (valueLength > _columnWidths[i])
                    _columnWidths[i] = valueLength;
            }
        }

        // This matches a rendered row's length: each column adds its width plus three border
        // characters, plus one for the closing edge. Widths 5 and 4 give 16.
        var divider = new string('-', _columnWidths.Sum() + _columnWidths.Count * 3 + 1);

        StringBuilder dividerName = null!;
        if (!string.IsNullOrEmpty(typeName))
        {
            var pos = Math.Max(0, divider.Length / 2 - typeName.Length / 2 - 1);
            dividerName = new StringBuilder(divider);
            dividerName.Remove(pos, Math.Min(typeName.Length + 2, dividerName.Length - pos));
            dividerName.Insert(pos, " " + typeName.ToUpper() + "S ");
            Log.Debug(dividerName.ToString());
        }

        foreach (var row in _rows)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < row.Values.Length; i++)
            {
                var value = row.Values[i];
                if (i > 0)
                    sb.Append(' ');
                else if (i == 0)
                    sb.Append("| ");

                sb.Append(value.PadRight(_columnWidths[i]));
                sb.Append(" |");
            }

            Log.Debug(sb.ToString());
        }

        if (!string.IsNullOrEmpty(typeName))
        {
            Log.Debug(divider);

            // The name is plural unless there is exactly one row, so zero rows also read as
            // plural.
            typeName = _rows.Count == 1 ? typeName : typeName + "s";
            Log.Debug($"listed {_rows.Count} {typeName}");
        }
    }

    public void AddRow(Row toRow)
    {
        _rows.Add(toRow);
    }

    public void Sort()
    {
        _rows.Sort((a, b) =>
            string.Compare(a.Values[0], b.Values[0], StringComparison.Ordinal));
    }

    public readonly struct Row(string[] values)
    {
        public readonly string[] Values = values;

        public static Row Create(params string[] values) => new(values);

        public void ToConsole()
        {
            foreach (var value in Values)
            {
                Log.Debug(value);
            }
        }
    }
}
