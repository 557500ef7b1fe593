/*
 * Storage contract for accounts and their virtual-position links. Accounts come back as
 * AccountExt, and GetAllNonVirtual and GetAllVirtual split them into two groups. A virtual link
 * ties an open trade to an account with a percentage, and GetQuantityModifier gives the
 * percentage-based modifier for one account and open trade.
 */
using System;
using System.Collections.Generic;
using TradeDiary.Database.Extensibility.Enums;
using TradeDiary.Database.Extensibility.Model;
using TradeDiary.Framework.ModelExtension;

namespace TradeDiary.Database.Extensibility.Services
{
    public interface IAccountDatabaseService
    {
        AccountExt Create(string name, string holderName, string accountId, string brokerCompany, string importerModule, string historicalDataModule, DateTime? lastImportDate, string baseCurrency, ForexPositionSortingMethod assigningMethod, string realTimeTradingModule);

        AccountExt[] GetAll();

        AccountExt Load(long id);

        AccountExt[] GetAllNonVirtual();

        AccountExt[] GetAllVirtual();

        IVirtualAccount_X_Positions CreateVirtualPosition(long openTradeID, long accountID, decimal percentage);

        IVirtualAccount_X_Positions LoadVirtualPositionByOpenTradeID(long accountID, long openTradeID);

        /// <summary>
        /// Overload without an account ID, returning every link for the open trade where the
        /// two-argument form returns one.
        /// </summary>
        IEnumerable<IVirtualAccount_X_Positions> LoadVirtualPositionByOpenTradeID(long openTradeID);

        IVirtualAccount_X_Positions[] LoadByAccountID(long accountID);

        void UpdateVirtualPosition(IVirtualAccount_X_Positions entity);

        void DeleteVirtualPosition(IVirtualAccount_X_Positions entity);

        IQuantityModifier GetQuantityModifier(long accountID, long openTradeID);

        void Update(AccountExt accountExt);

        void Delete(AccountExt accountExt);
    }
}
