namespace Renlaren.JaltaRen.JaltaRenClient.Common
{
    /// <summary>
    /// 数据访问结果
    /// </summary>
    public enum RValue
    {
        OK,
        Failed
    }

    /// <summary>
    /// 窗口的操作类型：新增或编辑
    /// </summary>
    public enum BtnOperateType
    {
        Add,
        Edit
    }
}
