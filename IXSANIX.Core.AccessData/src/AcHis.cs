namespace IXSANIX.Core.AccessData
{
    /// <summary>
    /// 对HIS接口表端的数据访问
    /// </summary>
    public class AcHis
    {
    }
}
