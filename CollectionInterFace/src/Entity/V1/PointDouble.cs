namespace CollectionInterFace.Entity.V1
{
    /// <summary>
    /// 双精度坐标点
    /// </summary>
    public class PointDouble
    {
        public double X { get; set; }

        public double Y { get; set; }
    }
}
