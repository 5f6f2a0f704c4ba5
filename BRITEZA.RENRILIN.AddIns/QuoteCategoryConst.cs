/*
 * Maps menu captions to the command text that each caption sends, and builds the map once, on the
 * first read of Category. Most values have the form 报价
 * 0.Category=Instrument-<kind>-<n>;0.ItemFunctionId=分时. In that form n is 1 for the 上证 captions, 2
 * for the 深证 captions, and 0 for the 沪深 captions and the short names. 自选股, 热点板块 and 股指期货 break
 * that pattern.
 */
using System.Collections.Generic;

namespace BRITEZA.RENRILIN.AddIns
{
    /// <summary>
    /// 菜单栏与刷新值的绑定
    /// </summary>
    public class QuoteCategoryConst
    {

        /// <summary>
        /// Static, so every caller in the process shares one map, which the getter fills lazily.
        /// </summary>
        private static Dictionary<string, string> category = new Dictionary<string, string>();

        public static Dictionary<string, string> Category
        {
            get
            {
                // An empty dictionary is taken as not yet built, and all 33 entries are then added
                // at once. If a caller empties the returned map, it is rebuilt on the next read.
                if (category.Count == 0)
                {
                    // Add throws ArgumentException on a repeated key, so each caption must be
                    // unique, though values may repeat.
                    category.Add("上证指数", "报价 0.Category=Instrument-CNIndex-1;0.ItemFunctionId=分时");
                    category.Add("上证A股", "报价 0.Category=Instrument-CNAEquity-1;0.ItemFunctionId=分时");
                    category.Add("上证B股", "报价 0.Category=Instrument-CNBEquity-1;0.ItemFunctionId=分时");
                    category.Add("上证基金", "报价 0.Category=Instrument-CNFund-1;0.ItemFunctionId=分时");
                    category.Add("上证权证", "报价 0.Category=Instrument-CNAWarrant-1;0.ItemFunctionId=分时");
                    category.Add("上证可转债", "报价 0.Category=Instrument-CNConvertableBond-1;0.ItemFunctionId=分时");
                    category.Add("上证国债", "报价 0.Category=Instrument-CNGovBond-1;0.ItemFunctionId=分时");
                    category.Add("上证企债", "报价 0.Category=Instrument-CNEnterpriceBond-1;0.ItemFunctionId=分时");
                    category.Add("深证指数", "报价 0.Category=Instrument-CNIndex-2;0.ItemFunctionId=分时");
                    category.Add("深证A股", "报价 0.Category=Instrument-CNAEquity-2;0.ItemFunctionId=分时");
                    category.Add("中小板", "报价 0.Category=Instrument-CNGrowingEquity-2;0.ItemFunctionId=分时");
                    category.Add("创业板", "报价 0.Category=Instrument-GEM-2;0.ItemFunctionId=分时");
                    category.Add("深证B股", "报价 0.Category=Instrument-CNBEquity-2;0.ItemFunctionId=分时");
                    category.Add("深证基金", "报价 0.Category=Instrument-CNFund-2;0.ItemFunctionId=分时");
                    category.Add("深证权证", "报价 0.Category=Instrument-CNAWarrant-2;0.ItemFunctionId=分时");
                    category.Add("深证可转债", "报价 0.Category=Instrument-CNConvertableBond-2;0.ItemFunctionId=分时");
                    category.Add("深证国债", "报价 0.Category=Instrument-CNGovBond-2;0.ItemFunctionId=分时");
                    category.Add("深证企债", "报价 0.Category=Instrument-CNEnterpriceBond-2;0.ItemFunctionId=分时");
                    category.Add("沪深指数", "报价 0.Category=Instrument-CNIndex-0;0.ItemFunctionId=分时");
                    category.Add("沪深A股", "报价 0.Category=Instrument-CNAEquity-0;0.ItemFunctionId=分时");
                    category.Add("沪深B股", "报价 0.Category=Instrument-CNBEquity-0;0.ItemFunctionId=分时");
                    category.Add("沪深基金", "报价 0.Category=Instrument-CNFund-0;0.ItemFunctionId=分时");
                    category.Add("沪深权证", "报价 0.Category=Instrument-CNAWarrant-0;0.ItemFunctionId=分时");
                    category.Add("沪深可转债", "报价 0.Category=Instrument-CNConvertableBond-0;0.ItemFunctionId=分时");
                    category.Add("沪深国债", "报价 0.Category=Instrument-CNGovBond-0;0.ItemFunctionId=分时");
                    category.Add("沪深企债", "报价 0.Category=Instrument-CNEnterpriceBond-0;0.ItemFunctionId=分时");
                    // Same value as 沪深基金. Likewise 指数, 权证 and 国债 below repeat the values of their
                    // 沪深 entries.
                    category.Add("基金", "报价 0.Category=Instrument-CNFund-0;0.ItemFunctionId=分时");
                    // Uses Define-0-0 in place of an Instrument category.
                    category.Add("自选股", "报价 0.Category=Define-0-0;0.ItemFunctionId=分时");
                    // Only entry with a different command word, a CategoryId key and an
                    // ItemFunctionId other than 分时.
                    category.Add("热点板块", "热点板块 0.CategoryId=0;0.ItemFunctionId=热点板块");
                    category.Add("指数", "报价 0.Category=Instrument-CNIndex-0;0.ItemFunctionId=分时");
                    category.Add("权证", "报价 0.Category=Instrument-CNAWarrant-0;0.ItemFunctionId=分时");
                    category.Add("国债", "报价 0.Category=Instrument-CNGovBond-0;0.ItemFunctionId=分时");
                    // Only entry whose Instrument suffix is 3.
                    category.Add("股指期货", "报价 0.Category=Instrument-IF-3;0.ItemFunctionId=分时");
                }
                // Returns the shared dictionary itself, so later readers see any change a caller
                // makes.
                return category;
            }
        }
    }
}
