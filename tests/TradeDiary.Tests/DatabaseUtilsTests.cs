/*
 * Checks the rate lookup context, the reciprocal rate, the price history duplicate comparer, the
 * virtual quantity modifier, setting value conversions and the cash value in base currency. The
 * rate tests give TaxCurrencyWorkingContext a mocked service whose EUR rows arrive unsorted and
 * mixed with another target currency, so every lookup must filter by currency and order by date
 * itself. The Rate helper uses the day of January 2026 both as the row ID and as its date.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Moq;
using TradeDiary.Common;
using TradeDiary.Database.Extensibility.Extensions;
using TradeDiary.Database.Extensibility.Model;
using TradeDiary.Database.Extensibility.Utils;
using TradeDiary.Framework.DbServices;

namespace TradeDiary.Tests
{
    public class DatabaseUtilsTests
    {
        private static TaxCurrencyRateExt Rate(string to, int day, decimal value)
        {
            return new TaxCurrencyRateExt(day) { CurrencyFrom = "EUR", CurrencyTo = to, Date = new DateTime(2026, 1, day), Value = value };
        }

        private static TaxCurrencyWorkingContext Context()
        {
            var service = new Mock<ITaxCurrencyRateDatabaseService>();
            // For EUR to USD this gives 1.1 on day 1, 1.2 on day 5 and 1.3 on day 9. The CHF row
            // on day 5 must not be picked.
            service.Setup(s => s.GetByCurrencyFrom("EUR")).Returns(new[] { Rate("USD", 9, 1.3m), Rate("USD", 1, 1.1m), Rate("CHF", 5, 0.9m), Rate("USD", 5, 1.2m) });
            return new TaxCurrencyWorkingContext(service.Object);
        }

        [Fact]
        public void RateLookupFindsTheNearestEarlierRate()
        {
            // 6 January has no row, so the lookup takes day 5, the nearest earlier row, giving
            // 1.2.
            Assert.Equal(1.2m, Context().BinarySearch("EUR", "USD", new DateTime(2026, 1, 6)).Value);
        }

        [Theory]
        [InlineData("USD", 5, 1.2)]
        [InlineData("USD", 31, 1.3)]
        [InlineData("USD", 0, 1.1)]
        [InlineData("JPY", 5, null)]
        public void RateLookupCoversExactEarlyLateAndUnknownDates(string to, int daysAfterNewYear, double? expected)
        {
            // Counting from 31 December 2025: 5 hits day 5 exactly, and 31 lies after the last row
            // and takes day 9. 0 lies before the first row and still returns day 1. Only the
            // unknown currency gives null.
            var rate = Context().BinarySearch("EUR", to, new DateTime(2025, 12, 31).AddDays(daysAfterNewYear));
            Assert.Equal(expected, rate == null ? (double?)null : (double)rate.Value);
        }

        [Fact]
        public void PreLoadCachesUntilOverwrittenAndGetAllMatchesExactDates()
        {
            var service = new Mock<ITaxCurrencyRateDatabaseService>();
            // The first fetch returns three rows and any later fetch only the single 1.5 row, so
            // reading 1.5 shows that a fresh fetch happened.
            service.SetupSequence(s => s.GetByCurrencyFrom("EUR"))
                .Returns(new[] { Rate("USD", 1, 1.1m), Rate("CHF", 1, 0.9m), Rate("USD", 2, 1.2m) })
                .Returns(new[] { Rate("USD", 1, 1.5m) });
            var context = new TaxCurrencyWorkingContext(service.Object);

            var found = context.GetAll("EUR", new HashSet<DateTime> { new DateTime(2026, 1, 1), new DateTime(2026, 1, 1, 12, 0, 0) });
            // Dates must match exactly. Midnight on 1 January finds the USD and CHF rows, noon
            // finds nothing, and the 2 January row is left out.
            Assert.Equal(new[] { 1.1m, 0.9m }, found.Select(r => r.Value).OrderByDescending(v => v));

            context.PreLoad("EUR");
            // GetAll has already loaded EUR, so a plain PreLoad does not fetch again and 3 January
            // still resolves to the 2 January rate. Passing true forces a refetch that replaces
            // the cached rows.
            Assert.Equal(1.2m, context.BinarySearch("EUR", "USD", new DateTime(2026, 1, 3)).Value);
            context.PreLoad("EUR", true);
            Assert.Equal(1.5m, context.BinarySearch("EUR", "USD", new DateTime(2026, 1, 3)).Value);
        }

        [Theory]
        [InlineData(3, 0.33333)]
        [InlineData(0, 0)]
        public void ReciprocalRateIsRoundedAndZeroSafe(int value, double expected)
        {
            // One over 3 rounds to five decimals, 0.33333, and a zero rate gives 0 rather than a
            // division error.
            Assert.Equal((decimal)expected, new TaxCurrencyRateExt(1) { Value = value }.ReciprocalValue);
        }

        private static IDbPriceHistory Bar(BarSize size, DateTime date, long instrumentID = 1)
        {
            var bar = new Mock<IDbPriceHistory>();
            bar.Setup(b => b.BarSize).Returns(size);
            bar.Setup(b => b.Date).Returns(date);
            bar.Setup(b => b.InstrumentID).Returns(instrumentID);
            return bar.Object;
        }

        [Fact]
        public void PriceHistoryDuplicatesMatchOnTheDayForDailyAndTheTimeForIntraday()
        {
            var comparer = new PriceHistoryComparer();
            var morning = new DateTime(2026, 3, 2, 9, 30, 0);
            var evening = new DateTime(2026, 3, 2, 17, 0, 0);

            // Daily bars match when the instrument, the bar size and the calendar day match, so
            // 09:30 and 17:00 collapse into one bar. Intraday bars must also match on the time of
            // day.
            Assert.True(comparer.Equals(Bar(BarSize.Daily, morning), Bar(BarSize.Daily, evening)));
            Assert.Equal(comparer.GetHashCode(Bar(BarSize.Daily, morning)), comparer.GetHashCode(Bar(BarSize.Daily, evening)));
            Assert.False(comparer.Equals(Bar(BarSize.Daily, morning), Bar(BarSize.Daily, morning, 2)));
            Assert.False(comparer.Equals(Bar(BarSize.Daily, morning), Bar(BarSize.Hourly, morning)));

            Assert.False(comparer.Equals(Bar(BarSize.Hourly, morning), Bar(BarSize.Hourly, evening)));
            Assert.True(comparer.Equals(Bar(BarSize.Hourly, morning), Bar(BarSize.Hourly, morning)));
            Assert.Equal(comparer.GetHashCode(Bar(BarSize.Hourly, morning)), comparer.GetHashCode(Bar(BarSize.Hourly, morning)));
            Assert.Single(new[] { Bar(BarSize.Daily, morning), Bar(BarSize.Daily, evening) }.Distinct(comparer));
        }

        [Fact]
        public void VirtualShareFollowsThePositionElseIsOne()
        {
            // Without a position, Create returns the shared One instance, whose percentage is 1.
            Assert.Same(QuantityModifier.One, QuantityModifier.Create(null));
            Assert.Equal(1m, QuantityModifier.Create(null).Percentage);

            var position = new Mock<IVirtualAccount_X_Positions>();
            position.SetupProperty(p => p.Percentage, 0.25m);
            var modifier = QuantityModifier.Create(position.Object);
            Assert.Equal(0.25m, modifier.Percentage);
            position.Object.Percentage = 0.5m;
            // The modifier keeps reading from the position, so a later change to Percentage shows
            // without building a new modifier.
            Assert.Equal(0.5m, modifier.Percentage);
        }

        [Fact]
        public void SettingValuesRoundTripAsAsciiAndStreams()
        {
            var setting = new SettingExt(1);
            Assert.Null(setting.ValueAsAsciiString);
            setting.ValueAsAsciiString = "layout";
            // The ASCII setter stores one byte per character, and the getter decodes them back.
            Assert.Equal(new byte[] { 108, 97, 121, 111, 117, 116 }, setting.Value);
            Assert.Equal("layout", setting.ValueAsAsciiString);

            var content = Enumerable.Range(0, 70000).Select(i => (byte)i).ToArray();
            var source = new MemoryStream(content);
            source.Position = 10;
            setting.ValueAsStream = source;
            // The stream setter reads from the stream's current position to its end, so the first
            // 10 bytes are left out. The getter wraps the stored bytes in a MemoryStream.
            Assert.Equal(content.Skip(10), setting.Value);
            Assert.Equal(content.Skip(10), ((MemoryStream)setting.ValueAsStream).ToArray());
        }

        [Fact]
        public void CashValueInBaseUsesTheExchangeRate()
        {
            // 200 at an exchange rate of 1.5 gives 300 in base currency.
            Assert.Equal(300m, new CashTransactionExt(1) { Value = 200, ExchangeRate = 1.5m }.ValueInBase);
        }
    }
}
