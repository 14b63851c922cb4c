using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CollectionCore.Cls.APP;
using CollectionInterFace.Entity.V1;
using CollectionInterFace.Enum;
using Newtonsoft.Json;

namespace CollectionCore.Cls.Help
{
    /// <summary>
    /// 计划文件 - 一个计划一个文件 (Data\Plan\计划Id.json)，保存计划的输入、搜索页和已采集的企业
    /// </summary>
    public class PlanFileEntity
    {
        public PlanFileEntity()
        {
            etKeyWord = new KeyWordEntity();
            lstSearchPlan = new List<SearchPlanEntity>();
            lstSearchPlanOk = new List<string>();
            lstCompany = new List<CompanyInfoEntity>();
        }

        public long iPlanId { get; set; }

        /// <summary>
        /// 规则名称 (规则目录下的文件名)
        /// </summary>
        public string sRuleName { get; set; }

        public KeyWordEntity etKeyWord { get; set; }

        public PlanRunState iPlanRunState { get; set; }

        public DateTime dtCreateTime { get; set; }

        public DateTime dtBeginTime { get; set; }

        public DateTime dtEndTime { get; set; }

        public bool isSearchOk { get; set; }

        public bool isCompanyOk { get; set; }

        public int iEstimate_MaxDataCount { get; set; }

        /// <summary>
        /// 搜索页
        /// </summary>
        public List<SearchPlanEntity> lstSearchPlan { get; set; }

        /// <summary>
        /// 已取得企业列表的搜索页Id
        /// </summary>
        public List<string> lstSearchPlanOk { get; set; }

        /// <summary>
        /// 企业信息
        /// </summary>
        public List<CompanyInfoEntity> lstCompany { get; set; }
    }

    /// <summary>
    /// 计划文件读写
    /// </summary>
    public static class PlanHelper
    {
        private static readonly object lockFile = new object();

        /// <summary>
        /// 计划文件路径
        /// </summary>
        public static string getPlanFilePath(long iPlanId)
        {
            return Path.Combine(AppPath.sPlanPath, iPlanId + ".json");
        }

        /// <summary>
        /// 已保存的计划 key-计划Id value-计划文件路径，没有计划时返回null
        /// </summary>
        public static Dictionary<long, string> readPlanConfig()
        {
            if (!Directory.Exists(AppPath.sPlanPath))
                return null;
            Dictionary<long, string> htPlanFilePath = new Dictionary<long, string>();
            string[] lstFiles = Directory.GetFiles(AppPath.sPlanPath, "*.json");
            Array.Sort(lstFiles, StringComparer.Ordinal);
            foreach (string sFile in lstFiles)
            {
                long iPlanId;
                if (long.TryParse(Path.GetFileNameWithoutExtension(sFile), out iPlanId))
                    htPlanFilePath[iPlanId] = sFile;
            }
            return htPlanFilePath.Count == 0 ? null : htPlanFilePath;
        }

        /// <summary>
        /// 保存计划文件
        /// </summary>
        public static void savePlan(PlanFileEntity etPlanFile)
        {
            string sJson = JsonConvert.SerializeObject(etPlanFile, Formatting.Indented);
            lock (lockFile)
            {
                Directory.CreateDirectory(AppPath.sPlanPath);
                File.WriteAllText(getPlanFilePath(etPlanFile.iPlanId), sJson, Encoding.UTF8);
            }
        }

        /// <summary>
        /// 读取计划文件，读不出时返回null
        /// </summary>
        public static PlanFileEntity readPlan(string sFilePath)
        {
            try
            {
                lock (lockFile)
                {
                    if (!File.Exists(sFilePath))
                        return null;
                    return JsonConvert.DeserializeObject<PlanFileEntity>(File.ReadAllText(sFilePath, Encoding.UTF8));
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
