/*
 * Treats TDataItem entries as equal when their CompanyName strings match, for example in Distinct;
 * a null item or name hashes to 0.
 */
using System.Collections.Generic;
using static quaravel.PublicLib.UserCenter;

namespace quaravel.PublicLib
{
    public class UserCenterComparer : IEqualityComparer<TDataItem> 
    {
        public bool Equals(TDataItem x, TDataItem y) {
            return x.CompanyName == y.CompanyName; 
        }
        public int GetHashCode(TDataItem obj) 
        {
            if (obj == null || obj.CompanyName == null)
            {
                return 0; 
            } 
            return obj.CompanyName.GetHashCode(); 
        }
    }
}
