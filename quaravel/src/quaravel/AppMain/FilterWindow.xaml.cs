/*
 * Lists the value kinds a filter compares and its operators: ordering, equality, text matching and
 * boolean tests.
 */
namespace quaravel.AppMain
{
    public enum FilterDataTypeEnum
    {
        Bool,
        DateTime,
        Int,
        String,
    }

    public enum FilterOperatorsEnum
    {
        Greater,
        Less,
        GreaterOrEqual,
        LessOrEqual,
        Equal,
        NotEqual,
        StartWith,
        EndWith,
        Include,
        NotInclude,
        True,
        False,
    }
}
