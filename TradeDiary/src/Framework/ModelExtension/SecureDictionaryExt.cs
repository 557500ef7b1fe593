/*
 * Presents one account's stored key-value entries as a dictionary, forwarding each read and write
 * to the data service with the account ID fixed at construction.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TradeDiary.Database.Extensibility.Model;
using TradeDiary.Framework.DbServices;

namespace TradeDiary.Framework.ModelExtension
{
    public class SecureDictionaryExt : ISecureDictionary
    {
        private readonly ISecureDataDatabaseService _SecureDataDatabaseService;

        private readonly long _AccountID;

        public          SecureDictionaryExt(long accountID, ISecureDataDatabaseService secureDataDatabaseService)
        {
            _AccountID = accountID;
            _SecureDataDatabaseService = secureDataDatabaseService;
        }

        public string this[string key]
        {
            get
            {
                // A missing key makes LoadByKey return null, and so the getter returns null.
                return _SecureDataDatabaseService.LoadByKey(key, _AccountID)?.Value;
            }
            set
            {
                // Ensure comes first so the indexer can set a key whether or not it already
                // exists, then Update saves the new value.
                var p = _SecureDataDatabaseService.Ensure(key, _AccountID);
                p.Value = value;
                _SecureDataDatabaseService.Update(p);
            }
        }

        public void Add(string key, string value)
        {
            // Unlike the indexer setter, Add calls Create directly without checking for an
            // existing key.
            _SecureDataDatabaseService.Create(key, value, _AccountID);
        }

        public void Clear()
        {
            foreach (var item in _SecureDataDatabaseService.GetByAccountID(_AccountID))
            {
                _SecureDataDatabaseService.Delete(item);
            }
        }

        public bool ContainsKey(string key)
        {
            // ToDictionary throws ArgumentException when two entries of the account share a Name,
            // and a null key makes ContainsKey throw.
            var dict = _SecureDataDatabaseService.GetByAccountID(this._AccountID).ToDictionary(p => p.Name);

            return dict.ContainsKey(key);
        }

        public IEnumerator<ISecureData> GetEnumerator()
        {
            return _SecureDataDatabaseService.GetByAccountID(_AccountID).ToList().GetEnumerator();
        }

        public void Remove(string key)
        {
            var p = _SecureDataDatabaseService.LoadByKey(key, _AccountID);

            if (p != null)
            {
                _SecureDataDatabaseService.Delete(p);
            }
        }
    }
}
