namespace IXSANIX.Core.UI
{
    /// <summary>
    /// An exam department of a list's department filter: its code and shown name.
    /// </summary>
    public class DeptInfo
    {
        public string DeptCode { get; set; }

        public string DeptName { get; set; }
    }
}
