using quaravel.AppObject;

namespace quaravel.PublicLib
{
    /// <summary>
    /// 全局公共对象
    /// </summary>
    public static class PublicValue
    {
        /// <summary>
        /// 验证组件，与 PublicVariablesService.RwxCom 为同一对象
        /// </summary>
        public static PrinoVio.RENSATRAComClass RWXCom
        {
            get { return PublicVariablesService.RwxCom; }
        }
    }
}
