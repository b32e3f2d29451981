/*
 * Checks MerchantText.Read against the sample sheets: shop and currency names for two rows, then
 * the exceptions for a rejected row or language and for sheets altered through SampleWith.
 */
using PandaCrucible.ClientData;
using Xunit;

public class MerchantTextTests
{
    static readonly string Sample = Path.Combine(AppContext.BaseDirectory, "../../../../stubs/sqpack");

    /// <summary>
    /// Copies every sample sheet into a fresh temp directory with each occurrence of from replaced
    /// by to, so a test can alter a header or value without touching the shared sample.
    /// </summary>
    static string SampleWith(string from, string to)
    {
        var dir = Directory.CreateTempSubdirectory().FullName;
        foreach (var file in Directory.GetFiles(Sample))
            File.WriteAllText(Path.Combine(dir, Path.GetFileName(file)), File.ReadAllText(file).Replace(from, to));
        return dir;
    }

    [Fact]
    public void ReadsShopAndCurrencyNames()
    {
        Assert.Equal(["Kornago Exchange (Gear)", "Kornago Coin"], MerchantText.Read(Sample, "Eng", 51734));
        Assert.Equal(["Kornago Exchange (Materials)", "Kornago Seal"], MerchantText.Read(Sample, "Eng", 51735));
    }

    [Fact]
    public void FollowsItsRules()
    {
        // A shop name equal to the currency name yields a single entry, not two.
        Assert.Equal(["Kornago Coin"], MerchantText.Read(SampleWith("Kornago Exchange (Gear)", "Kornago Coin"), "Eng", 51734));
        Assert.Throws<ArgumentOutOfRangeException>(() => MerchantText.Read(Sample, "Eng", 51736));
        Assert.Throws<NotSupportedException>(() => MerchantText.Read(Sample, "English", 51734));
        Assert.Throws<InvalidDataException>(() => MerchantText.Read(Sample, "Jap", 51734));
        Assert.Throws<InvalidDataException>(() => MerchantText.Read(SampleWith("String@12", "Int32@12"), "Eng", 51734));
        Assert.Throws<InvalidDataException>(() => MerchantText.Read(SampleWith("String@12", "String@8"), "Eng", 51734));
        Assert.Throws<InvalidDataException>(() => MerchantText.Read(SampleWith("Kornago Coin", " "), "Eng", 51734));
    }
}
