/*
 * Lifecycle hooks the host calls around collection, mostly left empty; only Rule_Install sets a
 * value, and the recover hook lets adding go on.
 */
using CollectionInterFace.InterFace.V1;
using CollectionInterFace.Entity.V1;
using CollectionInterFace.InterFace.Kernel.V1;


namespace Rule
{
  public partial class CollectionWork : MainKernel_V1, RuleInterFace_V1
  {


      // 此方法用于安装对象，实例化时该方法首先被执行
      public  void Rule_Install(InitEntity etInit)
      {
          // 预估页面数据量，可选
          etInit.etRuleOtherInfo.iEstimate_PageDataCount = 20;

      } // Install

      // 此方法用于拥有用户界面的规则初始化用户界面控件，可省略实现
      public  void Rule_Init()
      {
      } // Init


      // 此方法用于当前任务从中断中继续运行时执行
      public  void Rule_Contiune()
      {
      } // Contiune

      // user 此方法用于当增加了一个对方企业信息后而恢复了一个回收站的对方企业信息，
      //      此时并不增加新的对方企业而是将回收站的那个对方企业项目转移回主对方企业列表。
      //      若要继续增加对方企业信息则返回true否则返回false
      public  bool Rule_OnRecoverAddCompany(CompanyInfoEntity etCompanyInfo)
      {
          // Always true, so after a company is restored from the recycle bin, adding company
          // information goes on.
          return true;
      } // Rule_OnRecoverAddCompany

      // 此方法用于处理"系统总控_总控脚本"
      public  void Rule_Test() // Test
      {
      } // Test

  } // CollectionWork
}
