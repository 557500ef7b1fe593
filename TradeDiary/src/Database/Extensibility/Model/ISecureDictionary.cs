/*
 * Dictionary-style string key and value access whose enumeration yields ISecureData entries rather
 * than key/value pairs.
 */
using System.Collections.Generic;

namespace TradeDiary.Database.Extensibility.Model
{
    public interface ISecureDictionary
    {
        void Add(string key, string value);

        void Clear();

        bool ContainsKey(string key);

        IEnumerator<ISecureData> GetEnumerator();

        void Remove(string key);

        string this[string key] { get; set; }
    }
}
