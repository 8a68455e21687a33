// Stand-in for the client's cache of dictionaries and markets (O.BizCommon.Cache), which is not to be
// had here: it serves the [DictionaryItem] and [MarketItem] sections of the stand-ins' data file.
using System.Collections.Generic;
using System.Linq;
using Stubs;

namespace O.BizCommon.Cache
{
    public interface IClientCacheReader
    {
        DictionaryCache Dictionary { get; }
        MarketCache Market { get; }
    }

    public class ClientCacheReader : IClientCacheReader
    {
        public ClientCacheReader(string dataFile)
        {
            this.Dictionary = new DictionaryCache(DataFile.Read<DictionaryItem>(dataFile));
            this.Market = new MarketCache(DataFile.Read<MarketItem>(dataFile));
        }

        public DictionaryCache Dictionary { get; private set; }
        public MarketCache Market { get; private set; }
    }

    public class DictionaryItem
    {
        public int DicNo { get; set; }
        public string SubDicNo { get; set; }
        public string SubDicName { get; set; }
    }

    public class MarketItem
    {
        public int MarketNo { get; set; }
        public string MarketName { get; set; }
    }

    public class DictionaryCache
    {
        private readonly List<DictionaryItem> _items;

        public DictionaryCache(List<DictionaryItem> items)
        {
            this._items = items;
        }

        /// <summary>
        /// The item of dictionary dicNo whose code is subDicNo; when there is none, null, or a
        /// KeyNotFoundException if throwIfMissing.
        /// </summary>
        public DictionaryItem GetPK(int dicNo, string subDicNo, bool throwIfMissing)
        {
            DictionaryItem item = this._items.FirstOrDefault(i => i.DicNo == dicNo && i.SubDicNo == subDicNo);
            if (item == null && throwIfMissing)
            {
                throw new KeyNotFoundException("字典" + dicNo + "没有" + subDicNo);
            }
            return item;
        }
    }

    public class MarketCache
    {
        private readonly List<MarketItem> _items;

        public MarketCache(List<MarketItem> items)
        {
            this._items = items;
        }

        public MarketItem GetPK(int marketNo)
        {
            return this._items.First(i => i.MarketNo == marketNo);
        }
    }
}
