/*
 * Storage contract for per-account equity values: single creation or bulk creation from skeletons,
 * lookups by account, single date or date range, and deletion by account on top of generic Delete
 * and Update.
 */
using System;
using System.Collections.Generic;
using TradeDiary.Database.Extensibility.Model;
using TradeDiary.Database.Extensibility.Skeletons;

namespace TradeDiary.Database.Extensibility.Services
{
    public interface IEquityDatabaseService : IEntityDatabaseService<IEquity>
    {
        void CreateBulk(IEnumerable<EquitySkeleton> equityList);
        
        void DeleteByAccountID(long accountId);
        
        IEquity[] GetAll();
        
        IEquity[] GetByAccountID(long accountID);
        
        IEquity GetByDate(DateTime date, long accountID);
        
        IEquity[] GetByAccountIDOnDate(DateTime startDate, DateTime endDate, long accountID);
        
        IEquity Create(DateTime date, decimal value, long accountID);       
    }
}
