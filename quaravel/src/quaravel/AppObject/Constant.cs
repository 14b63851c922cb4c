/*
 * Holds fixed product settings; SoftID is sent to the helper process by AntiCrack.
 */
using System;
namespace quaravel.AppObject
{
    public class Constant
    {
        /// <summary>
        /// 版本
        /// </summary>
        public const double SoftVersion = 8.9;

        public const int SoftID = 13;
        public static String OEM2 = "";
        public Constant()
        {
        }
    }
}
