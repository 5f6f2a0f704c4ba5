// Stand-in for the host framework's entities (BRITEZA.RENRILIN.Entity): the product settings read from
// the host's configuration, the stock code and stock data types, and the style.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Xml;

namespace BRITEZA.RENRILIN.Entity
{
    /// <summary>Product settings: the appSettings of Host.exe.config beside the running program.</summary>
    public static class VersionUtility
    {
        static Dictionary<string, string> settings;

        /// <summary>The setting converted to T, or the default when the key is not set.</summary>
        public static T GetObject<T>(string key)
        {
            string value;
            if (!Settings.TryGetValue(key, out value))
                return default(T);
            return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(value);
        }

        static Dictionary<string, string> Settings
        {
            get
            {
                if (settings == null)
                {
                    settings = new Dictionary<string, string>();
                    string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Host.exe.config");
                    if (File.Exists(file))
                    {
                        var config = new XmlDocument();
                        config.Load(file);
                        foreach (XmlElement add in config.SelectNodes("/configuration/appSettings/add"))
                            settings[add.GetAttribute("key")] = add.GetAttribute("value");
                    }
                }
                return settings;
            }
        }
    }

    public static class ProductInfo
    {
        /// <summary>The OEM edition; its home page is the setting OEMHomePage.</summary>
        public static OEM GetOEM()
        {
            return new OEM { HomePage = VersionUtility.GetObject<string>("OEMHomePage") };
        }
    }

    public class OEM
    {
        public string HomePage { get; set; }
    }

    public enum ExchangeType { SH, SZ }

    /// <summary>A stock: its exchange and code. Two codes are equal when both parts are.</summary>
    public struct StockCode
    {
        public StockCode(ExchangeType exchange, string stockId)
        {
            Exchange = exchange;
            StockId = stockId;
        }

        public ExchangeType Exchange { get; private set; }
        public string StockId { get; private set; }
    }

    public enum InstrumentType { A_Stock, B_Stock, GEM_Stock, Warrant, Index }

    public class StockInfo
    {
        public InstrumentType InstrumentType { get; set; }
    }

    /// <summary>What the local store knows of one stock.</summary>
    public class StockData
    {
        readonly StockInfo info;

        public StockData(StockInfo info) { this.info = info; }

        /// <summary>The stock's data of the given kind (StockInfo).</summary>
        public T Get<T>()
        {
            return (T)(object)info;
        }
    }

    /// <summary>The board tree: items hang under the item whose ID is their ParentId (0 = top).</summary>
    public class StockGroup
    {
        public List<StockGroupItem> Items { get; } = new List<StockGroupItem>();
    }

    public class StockGroupItem
    {
        public int ID { get; set; }
        public int ParentId { get; set; }
        public string Name { get; set; }
    }

    /// <summary>The colours of a skin, loaded from its XML: &lt;Style BackColor="#..." ForeColor="#..."/&gt;.</summary>
    public class Style
    {
        public Color BackColor { get; private set; } = SystemColors.Control;
        public Color ForeColor { get; private set; } = SystemColors.ControlText;

        public void LoadFromXML(string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            BackColor = ColorTranslator.FromHtml(doc.DocumentElement.GetAttribute("BackColor"));
            ForeColor = ColorTranslator.FromHtml(doc.DocumentElement.GetAttribute("ForeColor"));
        }
    }
}

namespace BRITEZA.RENRILIN.Entity.Interface
{
    /// <summary>The local stores of the terminal.</summary>
    public enum LocalDBType { Quotation }
}
