/*
 * Checks the account and instrument extension models against Moq-mocked database services. Each
 * row collection that an account or instrument exposes must be the very array its service returns
 * for that entity's ID, and each boolean property must toggle one bit of its flags enum. The tests
 * also cover equality by the full 64-bit ID, the null-tolerant instrument comparer, how the secure
 * dictionary maps reads and writes to service calls, and the MasterAccount selection rule. The
 * Account and Instrument helpers wire in the shared mock fields, so setups made in a test reach
 * every model built afterwards.
 */
using System;
using System.Collections.Generic;
using Moq;
using TradeDiary.Common;
using TradeDiary.Database.Extensibility.Enums;
using TradeDiary.Database.Extensibility.Extensions;
using TradeDiary.Database.Extensibility.Model;
using TradeDiary.Database.Extensibility.Services;
using TradeDiary.Framework.DbServices;
using TradeDiary.Framework.ModelExtension;

namespace TradeDiary.Tests
{
    public class AccountAndInstrumentTests
    {
        /// <summary>
        /// This ID is above Int32.MaxValue, so the equality and hashing checks that use it pass
        /// only if the whole 64-bit ID takes part.
        /// </summary>
        private const long BigID = 3000000000L;

        /// <summary>
        /// xUnit builds a new instance of the test class for each test, so these mocks start
        /// without setups every time.
        /// </summary>
        private readonly Mock<ITradeDatabaseService> _Trades = new Mock<ITradeDatabaseService>();
        private readonly Mock<ICashTransactionDatabaseService> _Cash = new Mock<ICashTransactionDatabaseService>();
        private readonly Mock<IPositionDatabaseService> _Positions = new Mock<IPositionDatabaseService>();
        private readonly Mock<IOrderDatabaseService> _Orders = new Mock<IOrderDatabaseService>();
        private readonly Mock<IEquityDatabaseService> _Equity = new Mock<IEquityDatabaseService>();
        private readonly Mock<ISecureDataDatabaseService> _Secure = new Mock<ISecureDataDatabaseService>();
        private readonly Mock<IPriceHistoryDatabaseService> _Prices = new Mock<IPriceHistoryDatabaseService>();

        private AccountExt Account(long id)
        {
            return new AccountExt(id, _Trades.Object, _Cash.Object, _Positions.Object, _Orders.Object, _Equity.Object, _Secure.Object);
        }

        private InstrumentExt Instrument(long id)
        {
            return new InstrumentExt(id, _Orders.Object, _Positions.Object, _Trades.Object, _Prices.Object);
        }

        private static ISecureData Row(string name, string value)
        {
            var row = new Mock<ISecureData>();
            row.SetupAllProperties();
            row.Object.Name = name;
            row.Object.Value = value;
            return row.Object;
        }

        [Fact]
        public void AccountReadsItsRowsByItsID()
        {
            var trades = new[] { new TradeExt(1, null) };
            var positions = new PositionExt[0];
            var orders = new IOrder[0];
            var cash = new[] { new CashTransactionExt(2) };
            var equity = new IEquity[0];
            _Trades.Setup(t => t.GetByAccountID(7)).Returns(trades);
            _Positions.Setup(p => p.GetByAccountID(7)).Returns(positions);
            _Orders.Setup(o => o.GetByAccountID(7)).Returns(orders);
            _Cash.Setup(c => c.GetByAccountID(7)).Returns(cash);
            _Equity.Setup(e => e.GetByAccountID(7)).Returns(equity);
            _Secure.Setup(s => s.LoadByKey("token", 7)).Returns(Row("token", "secret"));
            var created = new DateTime(2020, 5, 1);

            var account = Account(7);
            account.CreatedOn = created;

            // Assert.Same demands the exact array the service returned, not an equal copy.
            Assert.Same(trades, account.Trades);
            Assert.Same(positions, account.Positions);
            Assert.Same(orders, account.Orders);
            Assert.Same(cash, account.CashTransactions);
            Assert.Same(equity, account.EquityList);
            // The secure dictionary reaches the value through LoadByKey with the account's ID, 7.
            Assert.Equal("secret", account.SecureDictionary["token"]);
            Assert.Equal(created, account.CreatedOn);
        }

        [Fact]
        public void AccountFlagPropertiesToggleOneBitEach()
        {
            var account = Account(1);
            account.Master = account.Test = account.Consolidate = account.RolloverFutures = true;
            account.AutoGenerateTotalEquity = account.Virtual = account.ExcludeImport = true;
            // Setting seven flag properties gives 0x7F, so each property owns one of the seven low
            // bits.
            Assert.Equal((AccountFlag)0x7F, account.Flags);
            account.Master = false;
            account.ExcludeImport = false;
            // 0x7F minus 0x3E is 0x41, so Master and ExcludeImport own bits 0x01 and 0x40 between
            // them, and clearing those two leaves the other five set.
            Assert.Equal((AccountFlag)0x3E, account.Flags);
            Assert.True(account.Test && account.Consolidate && account.RolloverFutures && account.AutoGenerateTotalEquity && account.Virtual);
        }

        [Fact]
        public void AccountsAreEqualAndHashedByTheirWholeID()
        {
            // Two accounts with the same ID collapse into one set entry, while BigID + 1 stays
            // separate, giving a count of 2.
            var accounts = new HashSet<AccountExt> { Account(BigID), Account(BigID), Account(BigID + 1) };
            Assert.Equal(2, accounts.Count);
            Assert.Equal(Account(BigID).GetHashCode(), Account(BigID).GetHashCode());
            Assert.False(Account(1).Equals(null));
            // Equals returns false for null and for an object of another type, even when that
            // object has the same ID.
            Assert.False(Account(1).Equals(Instrument(1)));
        }

        [Fact]
        public void InstrumentReadsItsRowsByItsIDAndAliasesItsFields()
        {
            var orders = new IOrder[0];
            var trades = new TradeExt[0];
            var positions = new PositionExt[0];
            var prices = new IDbPriceHistory[0];
            _Orders.Setup(o => o.GetByInstrumentID(5)).Returns(orders);
            _Trades.Setup(t => t.GetByInstrumentID(5)).Returns(trades);
            _Positions.Setup(p => p.GetByInstrumentID(5)).Returns(positions);
            _Prices.Setup(p => p.GetByInstrumentID(5)).Returns(prices);
            var instrument = Instrument(5);
            instrument.ISOCurrencySymbol = "USD";
            instrument.PrimaryExchange = "NYSE";
            instrument.OptType = OptionType.Call;
            // Viewed through IHistoricalInstrument, Currency, Exchange and OptionType read
            // ISOCurrencySymbol, PrimaryExchange and OptType.
            IHistoricalInstrument historical = instrument;

            Assert.Same(orders, instrument.Orders);
            Assert.Same(trades, instrument.Trades);
            Assert.Same(positions, instrument.Positions);
            Assert.Same(prices, instrument.PriceHistory);
            Assert.Equal("USD", historical.Currency);
            Assert.Equal("NYSE", historical.Exchange);
            Assert.Equal(OptionType.Call, historical.OptionType);
        }

        [Fact]
        public void InstrumentFlagsWithUpdateHistoryAsTheOptOutsInverse()
        {
            var instrument = Instrument(1);
            // UpdateHistory is true on a fresh instrument because it is stored as the absence of
            // DoNotUpdateHistory.
            Assert.True(instrument.UpdateHistory);
            instrument.UpdateHistory = false;
            instrument.Benchmark = instrument.WatchList = true;
            Assert.Equal(InstrumentFlag.Benchmark | InstrumentFlag.WatchList | InstrumentFlag.DoNotUpdateHistory, instrument.Flags);
            instrument.UpdateHistory = true;
            instrument.Benchmark = false;
            // Turning UpdateHistory back on clears DoNotUpdateHistory, and clearing Benchmark
            // leaves only WatchList.
            Assert.Equal(InstrumentFlag.WatchList, instrument.Flags);
            Assert.True(instrument.WatchList && instrument.UpdateHistory && !instrument.Benchmark);
        }

        [Fact]
        public void InstrumentsAreEqualByIDAndTheComparerHandlesNulls()
        {
            var comparer = new InstrumentExtComparer();
            var instruments = new HashSet<InstrumentExt> { Instrument(BigID), Instrument(BigID) };
            Assert.Single(instruments);
            Assert.True(Instrument(2).Equals(Instrument(2)));
            Assert.False(Instrument(2).Equals(Account(2)));

            Assert.True(comparer.Equals(Instrument(BigID), Instrument(BigID)));
            Assert.Equal(comparer.GetHashCode(Instrument(BigID)), comparer.GetHashCode(Instrument(BigID)));
            // The comparer treats two nulls as equal and null against an instrument as unequal in
            // either order, and it hashes null to 0.
            Assert.True(comparer.Equals(null, null));
            Assert.False(comparer.Equals(Instrument(1), null));
            Assert.False(comparer.Equals(null, Instrument(1)));
            Assert.Equal(0, comparer.GetHashCode(null));
        }

        [Fact]
        public void SecureDictionaryReadsAndWritesThisAccountsRows()
        {
            var token = Row("token", "old");
            var other = Row("user", "me");
            _Secure.Setup(s => s.Ensure("token", 7)).Returns(token);
            _Secure.Setup(s => s.LoadByKey("token", 7)).Returns(token);
            _Secure.Setup(s => s.GetByAccountID(7)).Returns(new[] { token, other });
            var dictionary = new SecureDictionaryExt(7, _Secure.Object);

            // Writing through the indexer calls Ensure for the key and account ID, then Update on
            // the row that Ensure returns.
            dictionary["token"] = "new";
            Assert.Equal("new", dictionary["token"]);
            _Secure.Verify(s => s.Update(token));
            // Moq returns null for the unset LoadByKey("missing"), and the indexer passes that
            // null through.
            Assert.Null(dictionary["missing"]);

            dictionary.Add("pin", "1234");
            // Add creates the row through Create with this dictionary's account ID.
            _Secure.Verify(s => s.Create("pin", "1234", 7));

            Assert.True(dictionary.ContainsKey("user"));
            // ContainsKey looks at the rows from GetByAccountID. "pin" is absent because Create is
            // mocked and adds nothing to those rows.
            Assert.False(dictionary.ContainsKey("pin"));
            var rows = new List<ISecureData>();
            using (var e = dictionary.GetEnumerator())
                while (e.MoveNext()) rows.Add(e.Current);
            // Enumeration yields the ISecureData rows themselves, in the order GetByAccountID
            // returns them.
            Assert.Equal(new[] { token, other }, rows);

            dictionary.Remove("missing");
            _Secure.Verify(s => s.Delete(It.IsAny<ISecureData>()), Times.Never());
            dictionary.Remove("token");
            _Secure.Verify(s => s.Delete(token), Times.Once());

            dictionary.Clear();
            // Clear deletes every row that GetByAccountID returns. token is still among them after
            // Remove, so its delete count reaches 2.
            _Secure.Verify(s => s.Delete(token), Times.Exactly(2));
            _Secure.Verify(s => s.Delete(other), Times.Once());
        }

        [Fact]
        public void MasterAccountIsTheMarkedOneElseTheFirstElseNull()
        {
            var first = Account(1);
            var master = Account(2);
            master.Master = true;
            var service = new Mock<IAccountDatabaseService>();

            service.Setup(s => s.GetAll()).Returns(new[] { first, master });
            // MasterAccount prefers the account flagged Master even when it is not the first one.
            Assert.Same(master, service.Object.MasterAccount());

            master.Master = false;
            Assert.Same(first, service.Object.MasterAccount());

            service.Setup(s => s.GetAll()).Returns(new AccountExt[0]);
            // With no accounts, MasterAccount returns null.
            Assert.Null(service.Object.MasterAccount());
        }
    }
}
