/*
 * Plain record pairing a phone number with Id, Province, City and Telecom; unset values stay null.
 */
namespace quaravel.AppMain.MainControl
{
    public class Mobile
    {
        public string Id { set; get; } 
        public string Num { get; set; }
        public string Province { get; set; }
        public string City { get; set; }
        public string Telecom { get; set; }
    }
}
