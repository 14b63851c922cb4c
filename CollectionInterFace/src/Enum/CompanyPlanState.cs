/*
 * Lifecycle state of one company record; CompanyInfoEntity starts at Init.
 */
namespace CollectionInterFace.Enum
{
    /// <summary>
    /// 企业完成情况
    /// </summary>
    public enum CompanyPlanState
    {
        Init = 0,
        Run=1,
        Complete=2,
        Error=3
    }

   
}
