using Utility.Helpers;

// Rules behind J5's price boxes and the MRP / Our Price label lines (J6, J7): Indian grouping.
public sealed class CurrencyFormatterTests
{
    [Theory]
    [InlineData("1234567", "12,34,567")]
    [InlineData("123456789.05", "12,34,56,789.05")]
    [InlineData("1,23,4567", "12,34,567")]
    [InlineData("12 kg", "12 kg")]
    public void FormatIndianCurrency_GroupsNumbersAndLeavesOtherTextAlone(string input, string expected)
    {
        Assert.Equal(expected, CurrencyFormatter.FormatIndianCurrency(input));
    }

    [Theory]
    [InlineData("Rs12a345.6.7", "12,345.67")]
    [InlineData("0012345.", "12,345.")]
    [InlineData(".5", "0.5")]
    [InlineData("abc", "")]
    public void FormatLiveInput_KeepsDigitsAndFirstDot(string input, string expected)
    {
        Assert.Equal(expected, CurrencyFormatter.FormatLiveInput(input));
    }
}
