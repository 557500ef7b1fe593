/*
 * Extends the account database service with a lookup of the master account. It returns the first
 * account whose Master is true, otherwise the first account returned, or null when there are none.
 */
using System.Linq;
using TradeDiary.Database.Extensibility.Services;
using TradeDiary.Database.Extensibility.Model;
using TradeDiary.Framework.ModelExtension;

namespace TradeDiary.Framework.DbServices
{
    public static class AccountDatabaseServiceExtensions
    {
        public static AccountExt MasterAccount(this IAccountDatabaseService accountDatabaseService)
        {
            if (accountDatabaseService.GetAll().Any())
            {
                foreach (var account in accountDatabaseService.GetAll())
                {
                    if (account.Master == true)
                    {
                        return account;
                    }
                }

                // Indexes a fresh GetAll result, not the one already enumerated.
                return accountDatabaseService.GetAll()[0];
            }

            return null;
        }
    }
}
