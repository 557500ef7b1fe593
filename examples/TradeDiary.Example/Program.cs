/*
 * Runs two demonstrations in turn. First it builds an Autofac container from the extensibility
 * module, subscribes to the messaging service's message stream and reload event, then pushes one
 * message and triggers one reload so that both handlers print. Then it fills an in-memory rate
 * store with three weekly EUR/USD rows and asks a tax currency working context for the rate on a
 * date that falls between two of them. The store implements the rate service interface, so the
 * context reads its rows through GetByCurrencyFrom without a database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using TradeDiary.Database.Extensibility;
using TradeDiary.Database.Extensibility.Extensions;
using TradeDiary.Database.Extensibility.Skeletons;
using TradeDiary.Database.Extensibility.Utils;
using TradeDiary.Framework.DbServices;
using TradeDiary.Framework.ServiceModel;

namespace TradeDiary.Example
{
    /// <summary>
    /// Does the caller's part: wires the messaging service through the Autofac module and hands a
    /// rate store to the tax currency working context.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var builder = new ContainerBuilder();
            builder.RegisterModule(new DatabaseExtensibilityServiceRegistry());
            // The container and the services it resolved are disposed at the end of this block, so
            // the messaging service is used only inside it.
            using (var container = builder.Build())
            {
                var messaging = container.Resolve<IMessagingService>();
                messaging.GeneralMessages.Subscribe(m => Console.WriteLine("Received message: " + m));
                messaging.DatabaseReload += (s, e) => Console.WriteLine("Received database reload");

                Console.WriteLine("Publishing " + GeneralMessage.FullDatabaseReload);
                messaging.GeneralMessages.OnNext(GeneralMessage.FullDatabaseReload);
                Console.WriteLine("Announcing a database reload");
                messaging.DatabaseReloaded();
            }

            var store = new InMemoryTaxCurrencyRateStore();
            store.CreateBulk(new[]
            {
                new TaxCurrencySkeleton { CurrencyFrom = "EUR", CurrencyTo = "USD", Date = new DateTime(2026, 1, 2), Rate = 1.10m },
                new TaxCurrencySkeleton { CurrencyFrom = "EUR", CurrencyTo = "USD", Date = new DateTime(2026, 1, 9), Rate = 1.12m },
                new TaxCurrencySkeleton { CurrencyFrom = "EUR", CurrencyTo = "USD", Date = new DateTime(2026, 1, 16), Rate = 1.08m },
            });
            var context = new TaxCurrencyWorkingContext(store);
            var date = new DateTime(2026, 1, 12);
            // Under the nearest-earlier rule the tests check, 12 January falls between the 9 and
            // 16 January rows, so this prints 1.12 dated 2026-01-09.
            var rate = context.BinarySearch("EUR", "USD", date);
            Console.WriteLine("EUR/USD rate for {0:yyyy-MM-dd}: {1} (dated {2:yyyy-MM-dd})", date, rate.Value, rate.Date);
        }
    }

    /// <summary>
    /// The caller's rate store, kept in memory.
    /// </summary>
    public class InMemoryTaxCurrencyRateStore : ITaxCurrencyRateDatabaseService
    {
        /// <summary>
        /// Rows keep insertion order, and GetByCurrencyFrom returns them in that order, unsorted,
        /// as a new array on each call.
        /// </summary>
        private readonly List<TaxCurrencyRateExt> _Rates = new List<TaxCurrencyRateExt>();

        public TaxCurrencyRateExt[] GetByCurrencyFrom(string currencyFrom)
        {
            return _Rates.Where(r => r.CurrencyFrom == currencyFrom).ToArray();
        }

        public void CreateBulk(IEnumerable<TaxCurrencySkeleton> source)
        {
            foreach (var s in source)
            {
                // IDs come from the list length, so they run 1, 2, 3 in insertion order and start
                // again at 1 after DeleteAll.
                _Rates.Add(new TaxCurrencyRateExt(_Rates.Count + 1) { CurrencyFrom = s.CurrencyFrom, CurrencyTo = s.CurrencyTo, Date = s.Date, Value = s.Rate });
            }
        }

        public void DeleteAll()
        {
            _Rates.Clear();
        }
    }
}
