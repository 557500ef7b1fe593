/*
 * Checks the trade and position extension models and the flag helpers behind them. Trade and
 * position figures are worked out from values the tests set, using an instrument whose multiplier
 * scales trade amounts, and each boolean property must toggle a single bit of its flags enum.
 * Related rows come from Moq-mocked services keyed by the position ID, the open trade ID or the
 * split position ID. The flag helpers are checked on int-backed enums and on a long-backed one
 * that they refuse.
 */
using System;
using Moq;
using TradeDiary.Database.Extensibility.Enums;
using TradeDiary.Database.Extensibility.Extensions;
using TradeDiary.Database.Extensibility.Model;
using TradeDiary.Database.Extensibility.Services;
using TradeDiary.Database.Extensibility.Skeletons;
using TradeDiary.Framework.DbServices;
using TradeDiary.Framework.ModelExtension;
using TradeDiary.Framework.Utils;
using TradeDiary.ObjectModel;

namespace TradeDiary.Tests
{
    public class TradeAndPositionTests
    {
        private enum LongBacked : long { A = 1, B = 2 }

        private static InstrumentExt Instrument(decimal multiplier)
        {
            // Only the multiplier is used here. The service arguments are null because these tests
            // read no related rows through the instrument.
            return new InstrumentExt(1, null, null, null, null) { Multiplier = multiplier };
        }

        [Fact]
        public void FlagHelpersSetTestAndClearBitsOfIntEnums()
        {
            var flags = TradeFlag.Hidden.Add(TradeFlag.Open);
            Assert.Equal(TradeFlag.Hidden | TradeFlag.Open, flags);
            Assert.True(flags.Has(TradeFlag.Open));
            Assert.False(flags.Has(TradeFlag.Temporary));
            // Has is true when the flag is among the set bits, while Is needs the value to equal
            // the flag exactly, so Hidden | Open fails Is(Open).
            Assert.False(flags.Is(TradeFlag.Open));
            Assert.True(flags.Remove(TradeFlag.Open).Is(TradeFlag.Hidden));
        }

        [Fact]
        public void FlagHelpersRejectEnumsThatAreNotIntBacked()
        {
            Assert.False(LongBacked.A.Has(LongBacked.A));
            Assert.False(LongBacked.A.Is(LongBacked.A));
            // For a long-backed enum, Has and Is return false, while Add and Remove throw
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => LongBacked.A.Add(LongBacked.B));
            Assert.Throws<ArgumentException>(() => LongBacked.A.Remove(LongBacked.A));
        }

        [Fact]
        public void TradeWorksOutItsAmountsAndReadsItsTags()
        {
            var tags = new Mock<ITagDatabaseService>();
            tags.Setup(t => t.GetByTradeID(4)).Returns(new[] { new TagExt(9) { Name = "breakout" } });
            var trade = new TradeExt(4, tags.Object)
            {
                Instrument = Instrument(100), Price = 10, Shares = -5, ExchangeRateToBase = 0.9m, Commission = -2
            };

            // Amount is price times shares times multiplier: 10 × -5 × 100 = -5000. AmountInBase
            // scales that by 0.9 to -4500, and CommissionInBase scales -2 by 0.9 to -1.8.
            Assert.Equal(-5000m, trade.Amount);
            Assert.Equal(-4500m, trade.AmountInBase);
            Assert.Equal(-1.8m, trade.CommissionInBase);
            Assert.Equal(TradeDirection.Sell, trade.TradeDirection);
            // Tags are read through GetByTradeID with the trade's ID, 4.
            Assert.Equal("breakout", Assert.Single(trade.Tags).Name);
        }

        [Theory]
        [InlineData(1, TradeDirection.Buy)]
        [InlineData(0, TradeDirection.Sell)]
        public void OnlyPositiveSharesAreABuy(int shares, TradeDirection expected)
        {
            // Zero shares count as Sell, so Buy needs a strictly positive share count.
            Assert.Equal(expected, new TradeExt(1, null) { Shares = shares }.TradeDirection);
        }

        [Fact]
        public void TradeFlagPropertiesToggleOneBitEach()
        {
            var trade = new TradeExt(1, null) { Flags = TradeFlag.Open };
            trade.Hidden = trade.Temporary = trade.IsOptionsExecised = trade.ReinvestedDividend = true;
            trade.IsAutoHidden = trade.IsFakeTrade = trade.TransferIn = trade.TransferOut = true;
            // Open plus eight flag properties gives 0x1FF, which is nine distinct bits.
            Assert.Equal((TradeFlag)0x1FF, trade.Flags);
            trade.Hidden = false;
            trade.TransferOut = false;
            // 0x1FF minus 0x0FE is 0x101, so Hidden and TransferOut own bits 0x001 and 0x100
            // between them.
            Assert.Equal((TradeFlag)0x0FE, trade.Flags);
            Assert.True(trade.Temporary && trade.IsOptionsExecised && trade.ReinvestedDividend && trade.IsAutoHidden && trade.IsFakeTrade && trade.TransferIn);

            var skeleton = new TradeSkeleton { Flags = TradeFlag.Open };
            skeleton.Hidden = skeleton.Temporary = skeleton.IsAutoHidden = skeleton.TransferIn = skeleton.TransferOut = true;
            skeleton.Temporary = false;
            Assert.Equal(TradeFlag.Open | TradeFlag.Hidden | TradeFlag.AutoHidden | TradeFlag.TransferIn | TradeFlag.TransferOut, skeleton.Flags);
            Assert.True(skeleton.Hidden && skeleton.IsAutoHidden && skeleton.TransferIn && skeleton.TransferOut && !skeleton.Temporary);
        }

        private readonly Mock<IDocumentDatabaseService> _Documents = new Mock<IDocumentDatabaseService>();
        private readonly Mock<ITagDatabaseService> _Tags = new Mock<ITagDatabaseService>();
        private readonly Mock<ICashTransactionDatabaseService> _Cash = new Mock<ICashTransactionDatabaseService>();
        private readonly Mock<IOrderDatabaseService> _Orders = new Mock<IOrderDatabaseService>();
        private readonly Mock<ITradeDatabaseService> _Trades = new Mock<ITradeDatabaseService>();
        private readonly Mock<IPositionXStringDatabaseService> _Strings = new Mock<IPositionXStringDatabaseService>();

        private PositionExt Position()
        {
            // OpenTradeID 30 differs from the position ID 3, so the tests can tell which ID each
            // lookup uses.
            return new PositionExt(3, _Documents.Object, _Tags.Object, _Cash.Object, _Orders.Object, _Trades.Object, _Strings.Object)
            {
                Instrument = Instrument(1), OpenTradeID = 30, StartDate = new DateTime(2026, 1, 1)
            };
        }

        [Fact]
        public void ClosedPositionWorksOutProfitAndRisk()
        {
            var position = Position();
            position.EndDate = new DateTime(2026, 1, 11);
            position.Profit = 200; position.Commission = -10; position.Offset = 10;
            position.ProfitInBase = 300; position.CommissionInBase = -20; position.OffsetInBase = 20;
            position.Shares = 100; position.ActualShares = 60; position.AverageOpenPrice = 50;
            position.InitialRisk = 100;

            // ProfitPercentage is Profit over AverageOpenPrice times the closed shares, Shares
            // minus ActualShares: 200 / (50 × 40) = 0.1.
            Assert.Equal(0.1m, position.ProfitPercentage);
            // Commission and Offset cancel here, so the net figures equal the gross ones: 200, and
            // 300 in base.
            Assert.Equal(200m, position.NetProfit);
            Assert.Equal(0.1m, position.NetProfitPercentage);
            Assert.Equal(300m, position.NetProfitInBase);
            // RMultiple is 300 in base over an InitialRisk of 100, which gives 3.
            Assert.Equal(3m, position.RMultiple);
            Assert.True(position.IsClosed);
            // Duration runs from StartDate to EndDate, 1 to 11 January, which is 10 days.
            Assert.Equal(TimeSpan.FromDays(10), position.Duration());
        }

        [Theory]
        [InlineData(0, 100, 60)]
        [InlineData(50, 60, 60)]
        public void PercentagesAreZeroWithoutOpenPriceOrClosedShares(int averageOpenPrice, int shares, int actualShares)
        {
            var position = Position();
            position.Profit = 200; position.AverageOpenPrice = averageOpenPrice; position.Shares = shares; position.ActualShares = actualShares;
            // A zero AverageOpenPrice, or Shares equal to ActualShares, makes the divisor zero,
            // and both percentages come out as 0.
            Assert.Equal(0m, position.ProfitPercentage);
            Assert.Equal(0m, position.NetProfitPercentage);
        }

        [Theory]
        [InlineData(false, 100)]
        [InlineData(true, null)]
        [InlineData(true, 0)]
        public void RMultipleNeedsAClosedPositionWithInitialRisk(bool closed, int? initialRisk)
        {
            var position = Position();
            position.EndDate = closed ? new DateTime(2026, 2, 1) : (DateTime?)null;
            position.InitialRisk = initialRisk;
            position.ProfitInBase = 300;
            // RMultiple stays null while the position is open, and also when InitialRisk is null
            // or zero.
            Assert.Null(position.RMultiple);
        }

        [Fact]
        public void OpenPositionKeepsGrowingAndTogglesItsFlag()
        {
            var position = Position();
            Assert.False(position.IsClosed);
            // With no EndDate, Duration runs up to now, so it exceeds the span since 2 January
            // when the start is 1 January.
            Assert.True(position.Duration() > DateTime.Now - new DateTime(2026, 1, 2));
            position.MAE_MFE_Finished = true;
            Assert.True(position.MAE_MFE_Finished);
            position.MAE_MFE_Finished = false;
            // Clearing MAE_MFE_Finished leaves no bits set, so that property touches only its own
            // flag.
            Assert.Equal((PositionFlag)0, position.Flags);
        }

        [Fact]
        public void PositionReadsItsRowsThroughItsServices()
        {
            var cash = new[] { new CashTransactionExt(1) };
            var splitCash = new[] { new CashTransactionExt(2) };
            var order = new Mock<IOrder>().Object;
            var pTrade = new Mock<IPTrade>().Object;
            var document = new Mock<IDocument>().Object;
            _Tags.Setup(t => t.GetByPositionID(3)).Returns(new[] { new TagExt(1) { Name = "swing" }, new TagExt(2) { Name = "earnings" } });
            _Cash.Setup(c => c.GetByPositionID(3)).Returns(cash);
            _Cash.Setup(c => c.GetByBindSplitPositionID(8)).Returns(splitCash);
            _Orders.Setup(o => o.GetByPositionID(3)).Returns(new[] { order });
            _Trades.Setup(t => t.GetPTradesByPositionID(3)).Returns(new[] { pTrade });
            // The document and the spread field are keyed by OpenTradeID 30, while tags, cash,
            // orders and trades use the position ID 3.
            _Documents.Setup(d => d.Load(30)).Returns(document);
            _Strings.Setup(s => s.Get(30, PositionCustomField.SpreadType)).Returns("IronCondor");
            var position = Position();

            Assert.Equal(new[] { "swing", "earnings" }, position.TagsAsArray);
            Assert.Equal(2, System.Linq.Enumerable.Count(position.Tags));
            Assert.Same(cash, position.CashTransactions);
            Assert.Same(order, Assert.Single(position.Orders));
            Assert.Same(pTrade, Assert.Single(position.Trades));
            Assert.Same(document, position.Doc);
            Assert.Equal("IronCondor", position.SpreadField);
            position.SpreadField = "Collar";
            // Setting SpreadField writes straight through Set with the same key.
            _Strings.Verify(s => s.Set(30, PositionCustomField.SpreadType, "Collar"));

            Assert.False(position.IsSplitPosition);
            position.SplitPositionID = 8;
            Assert.True(position.IsSplitPosition);
            // Once SplitPositionID is set, the position counts as a split, and its cash comes from
            // GetByBindSplitPositionID(8) instead of from its own ID.
            Assert.Same(splitCash, position.CashTransactions);
        }
    }
}
