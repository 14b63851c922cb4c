/*
 * Enumerates data-storage modes, log output targets and message levels; DataWorkMode value 2 has a
 * Chinese identifier, which callers must write exactly as declared.
 */
namespace CollectionInterFace.Enum
{
    public enum  DataWorkMode
    {
        Disk=0,
        Memory=1,
        /// <summary>
        /// 单线程 - 计划在一个线程中依次执行，数据同Disk保存到计划文件
        /// </summary>
        单线程=2
    }

    /// <summary>
    /// 日志模式
    /// </summary>
    public enum LogMode
    {
        Close = 0,
        WriteConsole,
        WriteFile, 
        WriteConsoleAndFile
    }

    public enum MessageLevel
    {
        Standard=1,
        Wait=2,
        Error=3
    }
}
