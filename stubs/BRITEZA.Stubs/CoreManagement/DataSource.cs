// Stand-in for the maker's quote library (BRITEZA.CoreManagement.CommonDataSource): daily bars read
// from the sample CSV files under data/ beside the running program.
namespace BRITEZA.CoreManagement.CommonDataSource
{
    public static partial class DataSource
    {
    }
}
