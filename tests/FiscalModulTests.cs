using Xunit;

public class FiscalModulTests
{
	[Fact]
	public void AmountsRoundAwayFromZeroAndPadToTheGivenDecimals()
	{
		Assert.Equal("2.35", ExtensionsDecimal.ToStringInvariant(2.345m, 2, 2));
		Assert.Equal("3.00", ExtensionsDecimal.ToStringInvariant(3m, 2, 2));
		Assert.Equal("1.234", ExtensionsDecimal.ToStringInvariant(1.234m, -1, 2));
	}
}
