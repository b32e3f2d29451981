// Stand-in for the Lumina game-data library: only what MerchantText calls. Each sheet is read from
// <sqpack>/<Sheet>.<Language>.tsv instead of the client's packed files: its first line lists the
// columns as Type@Offset, each further line is a row's id and then its values, tab-separated.
namespace Lumina.Data
{
    public enum Language { English, Japanese, German, French, ChineseSimplified, ChineseTraditional, TraditionalChinese, Korean }
}

namespace Lumina
{
    public sealed class GameData(string sqpack) : IDisposable
    {
        public Excel.ExcelModule Excel { get; } = new(sqpack);

        public void Dispose() { }
    }
}

namespace Lumina.Excel
{
    public sealed class ExcelModule(string sqpack)
    {
        public Sheet? GetSheet<T>(Data.Language language, string name)
        {
            var path = Path.Combine(sqpack, $"{name}.{language}.tsv");
            if (!File.Exists(path)) return null;
            var lines = File.ReadAllLines(path).Select(line => line.Split('\t')).ToArray();
            var columns = lines[0].Select(column => column.Split('@')).Select(c => new Column(c[0], ushort.Parse(c[1]))).ToList();
            return new Sheet(language, columns, lines.Skip(1).ToDictionary(row => uint.Parse(row[0]), row => new RawRow(row[1..])));
        }
    }

    public sealed record Column(string Type, ushort Offset);

    public sealed class Sheet(Data.Language language, List<Column> columns, Dictionary<uint, RawRow> rows)
    {
        public Data.Language Language => language;
        public List<Column> Columns => columns;
        public bool HasRow(uint row) => rows.ContainsKey(row);
        public RawRow GetRow(uint row) => rows[row];
    }

    public sealed class RawRow(string[] values)
    {
        public string ReadStringColumn(int column) => values[column];
    }
}
