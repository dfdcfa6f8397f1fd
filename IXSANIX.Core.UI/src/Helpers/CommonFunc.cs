namespace IXSANIX.Core.CommonSettings
{
    /// <summary>
    /// User names as the lists show them.
    /// </summary>
    public static class CommonFunc
    {
        public static string ChangeOtherName(string userName)
        {
            return IXSANIX.Core.UI.Common.ChangeOtherName(userName);
        }
    }
}
