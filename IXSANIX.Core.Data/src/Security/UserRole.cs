namespace IXSANIX.Core.Data.Security
{
    /// <summary>
    /// 用户角色：值为 role_class 表的 class_id（登记时新建的技师和医师用户所得的角色）。
    /// </summary>
    public enum UserRole
    {
        检查医生 = 1,
        医师 = 2
    }
}
