// Stand-in for the company-data service behind quaravel.PublicLib.UserCenter (the vendor's server
// can't be had). Requests are POST <any host>/usercenter/<Method> with a JSON body; replies are JSON
// objects whose "Result" is the status string. Login and Check always refuse ("Password Error"):
// that is the licence of the data service, and this stand-in has no accounts. The data calls are
// answered for real from companies.json (a made-up sample: region tree, companies with their
// coordinates "lng,lat", extra contacts linked by CompId):
//   Search      field contains keyword, company in one of the regions (province or city ids) -> Count, Ids
//   GetPage     the companies of the ids (Data) and their extra contacts (MutilData)
//   GetLocal    the region tree (ID, Name, Superiors; -1 = top)
//   GetTop      the ten keywords searched most in the last 7 days, with their rank the week before
//   GetMapData  companies inside the area (polygon "lng,lat;lng,lat;..."; two points = rectangle)
//               whose name or business scope holds the keyword -> MapData list and province ids
//   GetMapDataAll / GetMapDataNum  the records of the ids / of one id
//   Complaints  a complaint or suggestion (UserName, Contact, Content), kept in lstComplaints
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Web.Script.Serialization;

namespace StandInServer
{
    public class DataApi : IHostHandler
    {
        private readonly JavaScriptSerializer json = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
        private readonly List<Dictionary<string, object>> lstLocals;
        private readonly List<Dictionary<string, object>> lstCompanies;
        private readonly List<Dictionary<string, object>> lstContacts;
        private readonly List<KeyValuePair<string, DateTime>> lstSearches = new List<KeyValuePair<string, DateTime>>();
        /// <summary>The complaints and suggestions received (投诉建议), in the order they came.</summary>
        public static readonly List<Dictionary<string, string>> lstComplaints = new List<Dictionary<string, string>>();

        public DataApi(Server server)
        {
            var data = json.Deserialize<Dictionary<string, List<Dictionary<string, object>>>>(
                File.ReadAllText(Path.Combine(server.sRoot, "companies.json")));
            lstLocals = data["Locals"];
            lstCompanies = data["Companies"];
            lstContacts = data["Contacts"];
        }

        public bool Handle(HttpListenerContext context)
        {
            string sPath = Server.PathOf(context.Request);
            if (!sPath.StartsWith("/usercenter/", StringComparison.OrdinalIgnoreCase)) return false;
            var args = json.Deserialize<Dictionary<string, object>>(Server.ReadBody(context.Request)) ?? new Dictionary<string, object>();
            Server.ReplyText(context, json.Serialize(Answer(sPath.Substring("/usercenter/".Length).Split('?')[0], args)), "application/json; charset=utf-8");
            return true;
        }

        private Dictionary<string, object> Answer(string sMethod, Dictionary<string, object> args)
        {
            var reply = new Dictionary<string, object> { { "Result", "Success" } };
            switch (sMethod)
            {
                case "Login":
                case "Check":
                    reply["Result"] = "Password Error";
                    break;
                case "Out":
                    break;
                case "Search":
                    {
                        string sField = Arg(args, "Field"), sKeyWord = Arg(args, "KeyWord");
                        if (!lstCompanies[0].ContainsKey(sField))
                        {
                            reply["Result"] = "Field Error";
                            break;
                        }
                        lock (lstSearches) lstSearches.Add(new KeyValuePair<string, DateTime>(sKeyWord, DateTime.Now));
                        var ids = Arg(args, "Region").Split(',').Select(s => s.Trim()).ToList();
                        var found = lstCompanies.Where(c => Text(c, sField).Contains(sKeyWord)
                            && (ids.Contains(ProvinceId(c)) || ids.Contains(CityId(c)))).ToList();
                        reply["Count"] = found.Count;
                        reply["Ids"] = string.Join(",", found.Select(c => Text(c, "CompId")));
                        break;
                    }
                case "GetPage":
                    {
                        var ids = Arg(args, "Ids").Split(',').ToList();
                        reply["Data"] = ids.SelectMany(id => lstCompanies.Where(c => Text(c, "CompId") == id)).ToList();
                        reply["MutilData"] = lstContacts.Where(c => ids.Contains(Text(c, "CompId"))).ToList();
                        break;
                    }
                case "GetLocal":
                    reply["Data"] = lstLocals;
                    break;
                case "GetTop":
                    reply["Data"] = Top();
                    break;
                case "GetMapData":
                    {
                        string sKeyWord = Arg(args, "KeyWord");
                        var area = Arg(args, "Coordinate").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(Point).ToList();
                        if (area.Count == 2)
                            area = new List<double[]> { area[0], new[] { area[1][0], area[0][1] }, area[1], new[] { area[0][0], area[1][1] } };
                        var found = lstCompanies.Where(c => (Text(c, "CompanyName").Contains(sKeyWord) || Text(c, "BusinessScope").Contains(sKeyWord))
                            && Inside(Point(Text(c, "Geo")), area)).ToList();
                        reply["Data"] = found.Select(c => new Dictionary<string, object> {
                            { "CompanyName", c["CompanyName"] }, { "CompId", c["CompId"] }, { "ProvinceID", ProvinceId(c) }, { "Geo", c["Geo"] } }).ToList();
                        reply["ProvinceList"] = string.Join(",", found.Select(ProvinceId).Distinct());
                        break;
                    }
                case "GetMapDataAll":
                    {
                        var ids = Arg(args, "Ids").Split(',').ToList();
                        reply["Data"] = lstCompanies.Where(c => ids.Contains(Text(c, "CompId"))).ToList();
                        break;
                    }
                case "GetMapDataNum":
                    {
                        var company = lstCompanies.FirstOrDefault(c => Text(c, "CompId") == Arg(args, "DataId"));
                        if (company == null) reply["Result"] = "Not Find Data";
                        else reply["Data"] = company;
                        break;
                    }
                case "Complaints":
                    lock (lstComplaints) lstComplaints.Add(new Dictionary<string, string> {
                        { "UserName", Arg(args, "UserName") }, { "Contact", Arg(args, "Contact") }, { "Content", Arg(args, "Content") } });
                    break;
                default:
                    reply["Result"] = "Unknown Method";
                    break;
            }
            return reply;
        }

        /// <summary>Ranks the keywords of the last 7 days; LastWeek is the rank in the 7 days before (0: none).</summary>
        private List<Dictionary<string, object>> Top()
        {
            List<KeyValuePair<string, DateTime>> searches;
            lock (lstSearches) searches = lstSearches.Where(s => s.Key != "").ToList();
            DateTime now = DateTime.Now;
            Func<DateTime, DateTime, List<IGrouping<string, KeyValuePair<string, DateTime>>>> rank = (from, to) =>
                searches.Where(s => s.Value > from && s.Value <= to).GroupBy(s => s.Key).OrderByDescending(g => g.Count()).ToList();
            var thisWeek = rank(now.AddDays(-7), now);
            var lastWeek = rank(now.AddDays(-14), now.AddDays(-7)).Select(g => g.Key).ToList();
            return thisWeek.Take(10).Select((g, i) => new Dictionary<string, object> {
                { "Top", i + 1 }, { "Key", g.Key }, { "Quantity", g.Count() }, { "LastWeek", lastWeek.IndexOf(g.Key) + 1 } }).ToList();
        }

        private static string Arg(Dictionary<string, object> args, string sKey)
        {
            return args.ContainsKey(sKey) && args[sKey] != null ? args[sKey].ToString() : "";
        }

        private static string Text(Dictionary<string, object> record, string sKey)
        {
            return record.ContainsKey(sKey) && record[sKey] != null ? record[sKey].ToString() : "";
        }

        private string ProvinceId(Dictionary<string, object> company)
        {
            return LocalId(Text(company, "Province"), "-1");
        }

        private string CityId(Dictionary<string, object> company)
        {
            return LocalId(Text(company, "City"), ProvinceId(company));
        }

        private string LocalId(string sName, string sSuperiors)
        {
            var local = lstLocals.FirstOrDefault(l => Text(l, "Name") == sName && Text(l, "Superiors") == sSuperiors);
            return local == null ? "" : Text(local, "ID");
        }

        private static double[] Point(string sLngLat)
        {
            string[] parts = sLngLat.Split(',');
            return new[] { double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture) };
        }

        /// <summary>Ray casting: whether the point lies inside the polygon.</summary>
        private static bool Inside(double[] p, List<double[]> polygon)
        {
            bool inside = false;
            for (int i = 0, j = polygon.Count - 1; i < polygon.Count; j = i++)
            {
                if ((polygon[i][1] > p[1]) != (polygon[j][1] > p[1])
                    && p[0] < (polygon[j][0] - polygon[i][0]) * (p[1] - polygon[i][1]) / (polygon[j][1] - polygon[i][1]) + polygon[i][0])
                    inside = !inside;
            }
            return inside;
        }
    }
}
