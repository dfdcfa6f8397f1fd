/*
 * Fills IXSANIXDataCenter.Default with a hand-built rights table for two users and checks each
 * rights query against it: by right, any right at all, by department, the top diagnosis level in a
 * department, and one user's list. A last test checks that BringScanEvent passes its sender on to
 * subscribers.
 */
using System.Data;
using IXSANIX.Core.Data;
using Xunit;

namespace IXSANIX.Core.Data.Tests
{
    /// <summary>The rights checks read the UserRight table that the login fills from view_user_right.</summary>
    public class DataCenterTests
    {
        private static IXSANIXDataCenter CenterWithRights()
        {
            // Columns are named as the login's rights table names them; each row pairs a right ID
            // with a user and a department.
            DataTable rights = new DataTable();
            rights.Columns.Add("right_id", typeof(int));
            rights.Columns.Add("right_name");
            rights.Columns.Add("user_name");
            rights.Columns.Add("user_id");
            rights.Columns.Add("dept_code");
            rights.Rows.Add(4, "Exam", "Doc", "doc", "01");
            rights.Rows.Add(7, "Junior", "Doc", "doc", "01");
            rights.Rows.Add(20, "Senior", "Doc", "doc", "02");
            rights.Rows.Add(1, "Register", "Nurse", "nurse", "01");

            // Default is one shared instance, so the rights and user set here stay in place for
            // any later test that uses it.
            IXSANIXDataCenter center = IXSANIXDataCenter.Default;
            center.UserRight = rights;
            center.User = "doc";
            return center;
        }

        [Fact]
        public void IsUserRightValidFollowsTheUserRightTable()
        {
            IXSANIXDataCenter center = CenterWithRights();

            Assert.True(center.IsUserRightValid("doc", IXSANIXDataCenter.RightDetail.Exam));
            Assert.True(center.IsUserRightValid("doc", IXSANIXDataCenter.RightDetail.ExcuteAction));
            Assert.False(center.IsUserRightValid("doc", IXSANIXDataCenter.RightDetail.Register));
            Assert.True(center.IsUserRightValid("nurse", IXSANIXDataCenter.RightDetail.Register));
            // A user with no rows holds no right.
            Assert.False(center.IsUserRightValid("nobody", IXSANIXDataCenter.RightDetail.Register));
            // The login's check: any right at all.
            Assert.True(center.IsUserRightValid("nurse"));
            Assert.False(center.IsUserRightValid("nobody"));
        }

        [Fact]
        public void RightsInADepartmentAndTheTopDiagnosisLevelCountThatDepartmentOnly()
        {
            IXSANIXDataCenter center = CenterWithRights();

            Assert.True(center.IsUserRightValid("doc", "01", IXSANIXDataCenter.RightDetail.Exam));
            Assert.False(center.IsUserRightValid("doc", "02", IXSANIXDataCenter.RightDetail.Exam));
            // In 01, doc holds both 4 and 7 and the top level is 7; in 02 it is 20, and 03, which
            // has no rows, gives 0.
            Assert.Equal(7, center.GetTopDiagnosisRight("01"));
            Assert.Equal(20, center.GetTopDiagnosisRight("02"));
            Assert.Equal(0, center.GetTopDiagnosisRight("03"));
            Assert.Single(center.GetUserRights("nurse"));
            // Returns null, not an empty result, for a user with no rows; nurse has exactly one
            // row.
            Assert.Null(center.GetUserRights("nobody"));
        }

        [Fact]
        public void BringEventReachesTheScanWithTheSender()
        {
            object seen = null;
            ScanEventHandler handler = (source, args) => seen = source;
            // The handler is removed in finally, so the shared instance keeps no subscriber from
            // this test even if BringEvent throws.
            BringScanEvent.Instance.ScanEvent += handler;
            try
            {
                BringScanEvent.Instance.BringEvent(this);
            }
            finally
            {
                BringScanEvent.Instance.ScanEvent -= handler;
            }
            // The very object passed to BringEvent arrives as the source.
            Assert.Same(this, seen);
        }
    }
}
