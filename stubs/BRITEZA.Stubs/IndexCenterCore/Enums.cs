// Stand-in for the maker's indicator core (BRITEZA.IndexCenterCore.Common): the enumerations the
// tool centre uses, with every spelling its callers write.
namespace BRITEZA.IndexCenterCore.Common
{
    /// <summary>Bar period. The t-prefixed, plain and DT_ spellings name the same periods.</summary>
    public enum DATA_TYPE
    {
        tTICK, tMIN1, tMIN5, tMIN15, tMIN30, tMIN60, tDAY, tWEEK, tMONTH, tYEAR, NEW,
        MINUTE = tMIN1, MINUTE5 = tMIN5, MINUTE15 = tMIN15, MINUTE30 = tMIN30, MINUTE60 = tMIN60,
        DAY = tDAY, WEEK = tWEEK, MONTH = tMONTH, YEAR = tYEAR, DT_DAY = tDAY
    }

    public enum IndexType { Formual, Custom, HengxiangZhibiao }

    /// <summary>GPT_STOCK and Strategy both name the strategy group.</summary>
    public enum GroupType { Index, Strategy, GPT_STOCK = Strategy }

    public enum MarketType { SH, SZ, MARKET_SH = SH }

    public enum StockBonusType { STOCK_BONUS_BACKWARD }

    public enum StrategyShow { Sort, Success, SuccessBack, UnSuccess, UnSuccessBack }

    public enum StrategyShowPos { Top, Bottom, TopWindow, BottomWindow, Right }
}
