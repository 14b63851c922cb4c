/*
 * Holds one crawl target: its Uri, its crawl depth and a node identifier.
 */
using System;



namespace MailSend.Spider.Core.Worker
{
    public class XSite
    {

        public Uri Uri { get; set; }
        public Int32 Depth { get; set; }
        public Int32 NodeID { get; set; }
        public XSite()
        {
        }
                
        
    }


    

 
}
