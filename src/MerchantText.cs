/*
 * Opens the client's game data at the given sqpack path and returns a shop row's name and a
 * currency item's name in the requested client language. Only two currency ids are accepted, and
 * each maps to a fixed SpecialShop row. The code checks that both sheets exist in that language
 * and have the expected string column layout before reading them.
 */
namespace PandaCrucible.ClientData;

public static class MerchantText
{
    public static string[] Read(string sqpack, string language, uint currency)
    {
        // Any other id throws here, before any game data is opened.
        if (currency is not (51734U or 51735U)) throw new ArgumentOutOfRangeException(nameof(currency));
        var lang = language switch
        {
            "Eng" => Lumina.Data.Language.English, "Jap" => Lumina.Data.Language.Japanese,
            "Ger" => Lumina.Data.Language.German, "Fre" => Lumina.Data.Language.French,
            "Chn" => Lumina.Data.Language.ChineseSimplified,
            "MainlandTraditional" => Lumina.Data.Language.ChineseTraditional,
            "TraditionalChinese" => Lumina.Data.Language.TraditionalChinese,
            "Korean" => Lumina.Data.Language.Korean,
            _ => throw new NotSupportedException("Unsupported client language.")
        };
        using var data = new Lumina.GameData(sqpack);
        var shops = data.Excel.GetSheet<Lumina.Excel.RawRow>(lang, "SpecialShop");
        var items = data.Excel.GetSheet<Lumina.Excel.RawRow>(lang, "Item");
        // Only two ids can reach this line, so 51734 maps to 1771019 and the other id maps to
        // 1771020.
        var row = currency == 51734U ? 1771019U : 1771020U;
        // Reading is refused unless SpecialShop column 0 is a string at offset 0, and Item column
        // 9 is a string at offset 12.
        if (shops is null || items is null || shops.Language != lang || items.Language != lang || !shops.HasRow(row) ||
            !items.HasRow(currency) || shops.Columns[0].Type.ToString() != "String" || shops.Columns[0].Offset != 0 ||
            items.Columns.Count <= 9 || items.Columns[9].Type.ToString() != "String" || items.Columns[9].Offset != 12)
            throw new InvalidDataException("Kornago merchant text/schema unavailable in this client.");
        var raw = new[] { shops.GetRow(row).ReadStringColumn(0).ToString(), items.GetRow(currency).ReadStringColumn(9).ToString() };
        if (raw.Any(string.IsNullOrWhiteSpace)) throw new InvalidDataException("Empty Kornago merchant text.");
        // When the two texts are identical they collapse into one entry, so the result holds one
        // or two strings.
        return raw.Distinct().ToArray();
    }
}
