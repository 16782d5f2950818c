/*
 * Checks the two local stores against a fresh temporary data folder. The code-settings store keeps
 * one record: it reads back null when nothing is saved, matches what was saved, and is replaced by
 * a later save. The activity log returns entries newest first within a range that includes both
 * ends, can be capped by maxRows, and deletes only entries dated strictly before a cutoff. xUnit
 * builds a new instance for each test, so each test gets its own folder scope, and Dispose
 * restores the previous XDG_CONFIG_HOME.
 */
using BusinessEntity.Enums;
using BusinessEntity.Models.UI;
using LocalBusinessLayer;

// J11 / J12: the local SQLite stores under ApplicationData/BarcodeAssistApp/LocalDb.
[Collection(UserDataFolder.Name)]
public sealed class LocalStoreTests : IDisposable
{
    /// <summary>
    /// Created with each test instance, so every test starts with an empty ApplicationData folder;
    /// that is why the first GetCodeSettings can return null.
    /// </summary>
    private readonly UserDataFolder.Scope _folder = new();

    public void Dispose() => _folder.Dispose();

    /// <summary>
    /// Two calls with the same arguments build equivalent objects, which lets the strict
    /// Assert.Equivalent compare a fresh expected value against what was read back.
    /// </summary>
    private static CodeSettings Settings(BarcodeSymbology symbology, decimal offsetX) => new()
    {   Domain = IndustryDomain.Textiles, BarcodeType = BarcodeType.QRCode, Symbology = symbology, ImageFormat = OutputImageFormat.BMP,
        QRCodeMode = QRCodeMode.SingleValue, IncludeLabel = true, LabelSizeName = "Small (38 x 25 mm)",
        PrintStrategy = PrintStrategyType.Zpl, PrintOffsetX = offsetX, PrintOffsetY = -2.5m, PrintCopies = 4 };

    [Fact]
    public void J11_CodeSettings_NoneSavedIsNull_SavedSettingsComeBack()
    {
        var bl = new CodeSettingsBl();
        Assert.Null(bl.GetCodeSettings());

        bl.SaveCodeSettings(Settings(BarcodeSymbology.Pdf417, 1.5m));

        // A new CodeSettingsBl reads the value, so it must come from the database file and not
        // from state held by the first instance.
        var read = new CodeSettingsBl().GetCodeSettings();
        Assert.Equivalent(Settings(BarcodeSymbology.Pdf417, 1.5m), read, strict: true);
        Assert.True(File.Exists(Path.Combine(_folder.Root, "BarcodeAssistApp", "LocalDb", "CodeSettings", "CodeSettings.db")));
    }

    // Rule: there is one settings record; a later save replaces it.
    [Fact]
    public void CodeSettings_SecondSaveReplacesTheFirst()
    {
        var bl = new CodeSettingsBl();
        bl.SaveCodeSettings(Settings(BarcodeSymbology.Pdf417, 1.5m));
        // The second save differs in symbology and offset, so a result equal to it shows the first
        // record was replaced, not merged.
        bl.SaveCodeSettings(Settings(BarcodeSymbology.Ean8, 0m));

        Assert.Equivalent(Settings(BarcodeSymbology.Ean8, 0m), bl.GetCodeSettings(), strict: true);
    }

    /// <summary>
    /// Entries differ only in item code and date, so each assertion can identify an entry by its
    /// code.
    /// </summary>
    private static ActivityLogEntry Entry(string code, DateTime created) => new()
    {   Mode = ActivityMode.Batch, Action = ActivityAction.Print, Domain = IndustryDomain.Pharma, ItemCode = code,
        ItemCount = 3, Symbology = BarcodeSymbology.Code39, PrintStrategy = PrintStrategyType.Tspl, PrintOffsetX = 0.5m,
        Status = "PartialSuccess", CreatedBy = "user@example.com", CreatedDate = created };

    [Fact]
    public void J12_Activity_SearchIsNewestFirst_DeleteOlderThanKeepsNewer()
    {
        var now = DateTime.Now;
        var bl = new ActivityLogBl();
        bl.AddActivityEntry(Entry("OLD", now.AddDays(-100)));
        bl.AddActivityEntry(Entry("MID", now.AddDays(-10)));
        bl.AddActivityEntry(Entry("NEW", now.AddHours(-1)));

        // The 30-day window leaves out OLD, which is 100 days old, and returns NEW before MID.
        var found = bl.GetActivity(now.AddDays(-30), now);

        Assert.Equal(new[] { "NEW", "MID" }, found.Select(e => e.ItemCode));
        var mid = found[1];
        Assert.Equal((ActivityMode.Batch, ActivityAction.Print, PrintStrategyType.Tspl, 0.5m, "PartialSuccess", now.AddDays(-10)),
            (mid.Mode, mid.Action, mid.PrintStrategy, mid.PrintOffsetX, mid.Status, mid.CreatedDate));

        // The cutoff is three months back, so only OLD, at 100 days, is older and the count is 1.
        Assert.Equal(1, bl.DeleteOlderThan(now.AddMonths(-3)));
        Assert.Equal(new[] { "NEW", "MID" }, bl.GetActivity(DateTime.MinValue, now).Select(e => e.ItemCode));
    }

    // Rule: the search range includes both ends and the delete cutoff keeps an entry dated exactly
    // at it; maxRows keeps the newest.
    [Fact]
    public void Activity_RangeEndsAreInclusive_CutoffIsExclusive_MaxRowsKeepsNewest()
    {
        var from = new DateTime(2025, 3, 1, 0, 0, 0);
        var to = new DateTime(2025, 3, 31, 23, 59, 59);
        var bl = new ActivityLogBl();
        bl.AddActivityEntry(Entry("BEFORE", from.AddSeconds(-1)));
        bl.AddActivityEntry(Entry("FROM", from));
        bl.AddActivityEntry(Entry("TO", to));
        bl.AddActivityEntry(Entry("AFTER", to.AddSeconds(1)));

        Assert.Equal(new[] { "TO", "FROM" }, bl.GetActivity(from, to).Select(e => e.ItemCode));
        // Widened by a day, the range holds FROM, TO and AFTER; with maxRows 1 only the newest,
        // AFTER, is kept.
        Assert.Equal(new[] { "AFTER" }, bl.GetActivity(from, to.AddDays(1), maxRows: 1).Select(e => e.ItemCode));
        // Only BEFORE, one second before the cutoff, is deleted; FROM, dated exactly at the
        // cutoff, stays.
        Assert.Equal(1, bl.DeleteOlderThan(from));
        Assert.Equal(3, bl.GetActivity(DateTime.MinValue, DateTime.MaxValue).Count);
    }
}
