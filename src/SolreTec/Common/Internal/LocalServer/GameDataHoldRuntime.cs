using System.Collections.Generic;
using Google.Protobuf;

namespace SolreTec.Common.Internal.LocalServer
{
    // Data kept in memory: LoadData hands out a copy (change it and SaveData it back), LoadAllData the live values.
    public class GameDataHoldRuntime<TKey, TValue> where TValue : IDeepCloneable<TValue>
    {
        private readonly Dictionary<TKey, TValue> _data = new Dictionary<TKey, TValue>();

        public void SaveData(TKey key, TValue value)
        {
            _data[key] = value;
        }

        public TValue LoadData(TKey key)
        {
            return _data.TryGetValue(key, out var value) ? value.Clone() : default;
        }

        public void RemoveData(TKey key)
        {
            _data.Remove(key);
        }

        public Dictionary<TKey, TValue> LoadAllData()
        {
            return _data;
        }
    }
}
