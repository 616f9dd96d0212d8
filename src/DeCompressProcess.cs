/// <summary>
/// 解压/校验进度：inSize 已完成，outSize 总量（工作线程写，协程读）
/// </summary>
public class DeCompressProcess
{
    public long inSize;
    public long outSize;
}
