/*
 * Plain data holder pairing two PointDouble values with a float rectangle, a size, a text, a flag
 * and a state.
 */
using System.Drawing;

namespace CollectionInterFace.Entity.V1
{
    public class PointEntity
    {
        public PointDouble ptL { get; set; }
        public PointDouble ptR { get; set; }
        public RectangleF rect { get; set; }
        public SizeF Size { get; set; }
        public string sPointString { get; set; }
        public bool isTrue { get; set; }
        public int State { get; set; }
    }

}
