namespace CollectionInterFace.Entity.V1
{
    /// <summary>
    /// 计划缓存计数实体类
    /// </summary>
    public class CacheCountEntity
    {
    }
}
