/*
 * Drives the administration screens end to end against one database that the static constructor
 * rebuilds from the program's init and en-US data scripts before the first test runs. Each test
 * hosts a screen in a plain form, reaches its private controls through reflection, clicks its
 * buttons and then reads the database to see what was written. A dialog that a click opens is
 * answered by WhenShown, whose timer polls the open forms, so the answer must be registered before
 * that click. CloseNextMessage builds on WhenShown to close the program's message dialog and
 * capture its text. Every test shares the same database, so rows written by one test are still
 * there for the next.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Controls;
using IXSANIX.Core.DbSql;
using IXSANIX.Core.Error;
using IXSANIX.Core.SQLHelper;
using Xunit;

namespace IXSANIX.Core.CommonSettings.Tests
{
    /// <summary>
    /// The administration screens on the Local back end: DbType.xml beside the tests says Local and
    /// names a fresh ixsanix_commonsettings_test database built from the program's scripts. The
    /// screens are shown and driven through their own buttons; their dialogs are answered by a
    /// timer, as a user would.
    /// </summary>
    public partial class CommonSettingsTests
    {
        /// <summary>
        /// Read from DbType.xml; the text must contain Database=ixsanix_commonsettings_test
        /// exactly, because the static constructor replaces that text to reach the server's
        /// postgres database.
        /// </summary>
        private static readonly string Conn = IXSANIX.Core.Data.DbType.GetConnectionStr();

        static CommonSettingsTests()
        {
            DbCommon db = new DbCommon("Local");
            // PostgreSQL can't drop or create a database from a connection to that database, so
            // both statements go through the postgres database on the same server.
            string server = Conn.Replace("Database=ixsanix_commonsettings_test", "Database=postgres");
            db.ExecuteSqlTran("DROP DATABASE IF EXISTS ixsanix_commonsettings_test", server);
            db.ExecuteSqlTran("CREATE DATABASE ixsanix_commonsettings_test", server);
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "database");
            // The data script is the first file in the folder whose name contains DBData and whose
            // path contains en-US; First throws if there is no such file, and no test runs.
            string data = Directory.GetFiles(folder).First(f => Path.GetFileName(f).Contains("DBData") && f.Contains("en-US"));
            foreach (string script in new[] { Path.Combine(folder, "InitDB.sql"), data })
            {
                // Init script first, then the data script; a script that returns false throws, so
                // no test runs on a half-built database.
                if (!db.ExecuteSqlTran(File.ReadAllText(script), Conn))
                    throw new InvalidOperationException(script + " failed");
            }
        }

        /// <summary>
        /// Reads a field by name, private ones included, so tests can reach designer controls; a
        /// wrong name gives a null FieldInfo and a NullReferenceException, and a wrong T gives an
        /// InvalidCastException.
        /// </summary>
        private static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        private static string Md5(string text)
        {
            // Upper-case hex MD5 of the UTF-8 text with the dashes of BitConverter removed, the
            // form the password checks below compare against.
            return BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "");
        }

        /// <summary>Runs the answer once a form of type T is shown (a modal dialog included).</summary>
        private static void WhenShown<T>(Action<T> answer) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread, so it still fires inside the modal
            // loop of a ShowDialog that a PerformClick started, and can reach the dialog that
            // opened.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Only a visible form counts, so a form of the same type that has been made but
                // not yet shown is skipped.
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                // Stopped before the answer runs, because the answer can itself click buttons and
                // pump messages; without this, a later tick could answer the same form twice.
                timer.Stop();
                answer(form);
            };
            timer.Start();
        }

        /// <summary>Closes the next message the program shows and hands back its text.</summary>
        private static Func<string> CloseNextMessage()
        {
            // The text is filled only when the timer closes the dialog, so the returned function
            // must be called after the click that shows the message; called earlier, it returns
            // null.
            string message = null;
            WhenShown<ErrorPromptDialog>(d => { message = d.ErrorMessage; d.Close(); });
            return () => message;
        }

        private static Form Host(Control screen)
        {
            // The screen only runs its Load and fills its bindings once it has a shown parent;
            // DoEvents processes the messages that Show queued before the test goes on.
            Form form = new Form { Width = 800, Height = 600 };
            form.Controls.Add(screen);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Fills the dialog as a user would type; the role is found by its exact display text and
        /// then ticked.
        /// </summary>
        private static void FillUser(AddModifyUserDialog dialog, string userId, string name, string password, string role)
        {
            Get<TextBoxRegex>(dialog, "textBoxUserID").Text = userId;
            Get<TextBoxRegex>(dialog, "textBoxName").Text = name;
            Get<TextBoxCrypto>(dialog, "textBoxInitPassword").Text = password;
            IXSANIXCheckListBox roles = Get<IXSANIXCheckListBox>(dialog, "checkedListBoxRole");
            roles.SetItemChecked(roles.FindStringExact(role), true);
        }

        [Fact]
        public void UserAddedWithARoleLogsInWithThatRolesRights()
        {
            UserSetting screen = new UserSetting(false);
            using (Form host = Host(screen))
            {
                // Loads the user list before the Add click, so the assertion below can find the
                // new row in userListTable.
                screen.InitUserSetting();
                // PerformClick on Add returns only after the dialog it opens is closed, so the
                // answer is registered first and clicks OK from inside that modal loop.
                WhenShown<AddModifyUserDialog>(dialog =>
                {
                    FillUser(dialog, "doc1", "Doctor One", "pw1", "Senior physician");
                    Get<IXSANIXButton>(dialog, "OKButton").PerformClick();
                });
                Get<IXSANIXButton>(screen, "AddUserButton").PerformClick();

                // The list shows the new user once the dialog has saved it.
                DataTable list = Get<DataTable>(screen, "userListTable");
                Assert.Contains(list.Rows.Cast<DataRow>(), r => r["USER_ID"].ToString() == "doc1");
            }

            AcUcLogin login = AcUcLogin.GetAcLoginInstance();
            // The password is stored as the login compares it: the MD5 that TextBoxCrypto sends.
            Assert.Equal(0, login.GetUserStatus("doc1", Md5("pw1")));
            // The plain text gives a different status (2) than the hash (0), which shows the hash
            // was stored and not the typed text.
            Assert.Equal(2, login.GetUserStatus("doc1", "pw1"));
            // Right IDs from all of the user's roles together, converted to int so the checks
            // below compare numbers.
            int[] rights = login.GetUserRight("doc1").Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["right_id"])).ToArray();
            Assert.Contains(20, rights);  // Senior diagnosis, of the checked role
            Assert.Contains(13, rights);  // Print receipt, of role 10 that every new user gets here
            Assert.DoesNotContain(2, rights);  // System settings: the Administrator role was not checked
        }

        [Fact]
        public void ExistingUserIdIsRefusedAndNothingIsSaved()
        {
            // Counted first, so the last checks can show that the refused add saved no user row.
            int before = AcUcServerConfig.GetInstance().GetUserTableCount();
            // admin is already in the loaded data, as the last assertion confirms with its own
            // password, so this user ID clashes.
            using (AddModifyUserDialog dialog = new AddModifyUserDialog(false) { DialogType = AddModifyUserDialog.DialogClass.add })
            {
                dialog.Show();
                FillUser(dialog, "admin", "Someone Else", "pw2", "Administrator");
                // Registered before the OK click, because that click is what shows the refusal
                // message.
                Func<string> message = CloseNextMessage();
                Get<IXSANIXButton>(dialog, "OKButton").PerformClick();

                Assert.Equal("The user already exists.", message());
                // Without a DialogResult of OK, a caller opening the dialog would not treat the
                // user as saved.
                Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
            }
            Assert.Equal(before, AcUcServerConfig.GetInstance().GetUserTableCount());
            // The existing admin keeps its password: the refused add did not overwrite its row.
            Assert.Equal(0, AcUcLogin.GetAcLoginInstance().GetUserStatus("admin", Md5("admin")));
        }

        [Fact]
        public void EditingAUserTicksTheRoleOfThatExactName()
        {
            // "Senior" is a prefix of "Senior physician", which is listed before it.
            AcUcServerConfig config = AcUcServerConfig.GetInstance();
            // The role, the user and the link are written straight to the database, so Senior is
            // the only role the user holds.
            config.InsertRoleClassTable("Senior", 1, "");
            config.InsertUser("senior1", Md5("pw"), "Senior One", "1", "0", DateTime.Now, new byte[0]);
            config.InsertRoleOfUser("senior1", Convert.ToInt32(config.GetRoleClassTableByClassName("Senior").Rows[0]["CLASS_ID"]));
            // Modify with a UserID makes the dialog tick that user's roles as it is shown.
            using (AddModifyUserDialog dialog = new AddModifyUserDialog(true) { DialogType = AddModifyUserDialog.DialogClass.modify, UserID = "senior1" })
            {
                dialog.Show();

                // Only Senior may be ticked; a prefix match would pick Senior physician as well,
                // or in its place.
                Assert.Equal(new[] { "Senior" }, Get<IXSANIXCheckListBox>(dialog, "checkedListBoxRole").GetSelectedItmes());
            }
        }

        private static void AddDept(ReqDeptSetting screen, string name)
        {
            // Answers the ReqDept dialog that toolStripButton1 opens: its first TextBox gets the
            // name and the first button among its Controls confirms, so the result depends on that
            // control order.
            WhenShown<ReqDept>(dialog =>
            {
                dialog.Controls.OfType<TextBox>().First().Text = name;
                dialog.Controls.OfType<IXSANIXButton>().First().PerformClick();
            });
            Get<ToolStripButton>(screen, "toolStripButton1").PerformClick();
        }

        /// <summary>
        /// Reads the database directly and matches the name exactly, so it shows what was saved and
        /// not what the grid holds.
        /// </summary>
        private static DataRow[] Depts(string name)
        {
            return AcServerConfigBaseSetting.GetAcServerConfigBaseSetting().GetReqDeptTable().Rows.Cast<DataRow>()
                .Where(r => r["dept_name"].ToString() == name).ToArray();
        }

        [Fact]
        public void RequestDepartmentIsAddedThenDeletedOnSave()
        {
            ReqDeptSetting screen = new ReqDeptSetting();
            using (Form host = Host(screen))
            {
                AddDept(screen, "Cardiology");
                // Assert.Single also shows that the add saved exactly one row; that row's code
                // then identifies it in the grid.
                string code = Assert.Single(Depts("Cardiology"))["dept_code"].ToString();

                // The grid was reloaded with it; select its row and delete it, then save.
                IXSANIXDataGridView grid = Get<IXSANIXDataGridView>(screen, "dEPT_DICTENSDataGridView");
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["DEPT_CODE"].Value.ToString() == code);
                // The current cell and the selection are both set, as a user's click would set
                // them, before the delete button acts on the row.
                grid.CurrentCell = row.Cells["DEPT_CODE"];
                row.Selected = true;
                Get<ToolStripButton>(screen, "bindingNavigatorDeleteItem").PerformClick();
                // Only marked in the grid's table until saved.
                Assert.Single(Depts("Cardiology"));
                // Exactly one row of the bound table is marked Deleted: the department, waiting
                // for the save.
                Assert.Single(((DataTable)Get<BindingSource>(screen, "dEPT_DICTBindingSource").DataSource).Rows.Cast<DataRow>(),
                    r => r.RowState == DataRowState.Deleted);
                Func<string> message = CloseNextMessage();
                Get<IXSANIXButton>(screen, "SaveButton").PerformClick();

                Assert.Equal("Saved.", message());
            }
            // After the save, the row is gone from the database too.
            Assert.Empty(Depts("Cardiology"));
        }

        [Fact]
        public void DepartmentWithAnExistingNameIsRefused()
        {
            ReqDeptSetting screen = new ReqDeptSetting();
            using (Form host = Host(screen))
            {
                AddDept(screen, "Neurology");
                Func<string> message = CloseNextMessage();
                // The padded name is still refused, so the comparison ignores the spaces around
                // the name.
                AddDept(screen, " Neurology ");

                Assert.Equal("A department with this name already exists.", message());
            }
            // Only the first Neurology row was saved.
            Assert.Single(Depts("Neurology"));
        }

        [Fact]
        public void DepartmentInUseIsNotDeleted()
        {
            ReqDeptSetting screen = new ReqDeptSetting();
            using (Form host = Host(screen))
            {
                AddDept(screen, "Surgery");
                string code = Assert.Single(Depts("Surgery"))["dept_code"].ToString();
                // An exam_master row whose req_dept holds the new code puts the department in use;
                // the parameter table pairs @req_dept with that code.
                DataTable p = CustomerDataTable.GetDataTable();
                p.Rows.Add("@req_dept", code);
                SQLHelperBase.GetHelper("Local").ExecuteSql("insert into exam_master (exam_id, req_dept) values ('E-SURGERY', @req_dept)", p);

                IXSANIXDataGridView grid = Get<IXSANIXDataGridView>(screen, "dEPT_DICTENSDataGridView");
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["DEPT_CODE"].Value.ToString() == code);
                grid.CurrentCell = row.Cells["DEPT_CODE"];
                row.Selected = true;
                // The refusal comes at the delete click itself, before any save.
                Func<string> message = CloseNextMessage();
                Get<ToolStripButton>(screen, "bindingNavigatorDeleteItem").PerformClick();

                Assert.Equal("The record is in use and cannot be deleted.", message());
                // The bound row stays Unchanged, so a later save would not delete it either.
                Assert.Equal(DataRowState.Unchanged, ((DataTable)Get<BindingSource>(screen, "dEPT_DICTBindingSource").DataSource)
                    .Rows.Cast<DataRow>().Single(r => r["dept_code"].ToString() == code).RowState);
            }
            Assert.Single(Depts("Surgery"));
        }

        [Fact]
        public void ExamItemFeeEditedInTheItemGridIsSaved()
        {
            BasicSettingTwo screen = new BasicSettingTwo();
            using (Form host = Host(screen))
            {
                // Class code 1 must be among the loaded classes for item 1 below to exist.
                Assert.Contains(((DataTable)Get<BindingSource>(screen, "eXAM_CLASS_DICTBindingSource").DataSource).Rows.Cast<DataRow>(),
                    r => r["exam_class_code"].ToString() == "1");
                DataTable items = (DataTable)Get<BindingSource>(screen, "eXAM_ITEM_DICTBindingSource").DataSource;
                // The fee is set on the bound DataTable, bypassing the grid's editing;
                // ExamItemFeeTypedIntoTheGridIsSaved covers typing into the cell.
                items.Rows.Cast<DataRow>().Single(r => r["exam_item_code"].ToString() == "1")["exam_item_fee"] = 12.5m;
                Func<string> message = CloseNextMessage();
                Get<IXSANIXButton>(screen, "SaveButton").PerformClick();

                Assert.Equal("Saved. The change takes effect after the program restarts.", message());
            }
            DataRow saved = AcServerConfigBaseSetting.GetAcServerConfigBaseSetting().GetExamItemTable().Rows.Cast<DataRow>()
                .Single(r => r["exam_item_code"].ToString() == "1");
            // Convert.ToDecimal lets the stored value compare with 12.5 whatever numeric type the
            // column comes back as.
            Assert.Equal(12.5m, Convert.ToDecimal(saved["exam_item_fee"]));
        }
        [Fact]
        public void MadeUpRegisterCodeIsRefusedAndTheProductStaysUnregistered()
        {
            // Every message is closed: here the machine's disk serial number, which the licence
            // is bound to, can't be read, and Load says so too.
            List<string> messages = new List<string>();
            // Unlike WhenShown, this timer keeps running and collects the text of every visible
            // message in order until it is stopped after the host closes.
            Timer closer = new Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                foreach (ErrorPromptDialog d in Application.OpenForms.OfType<ErrorPromptDialog>().Where(f => f.Visible).ToList())
                {
                    messages.Add(d.ErrorMessage);
                    d.Close();
                }
            };
            closer.Start();
            // As the settings dialog opens it: the eight licence flags, then the product.
            ProductSetting screen = new ProductSetting(false, false, true, false, false, false, false, false) { Procduct = "Release" };
            using (Form host = Host(screen))
            {
                IXSANIXButton register = Get<IXSANIXButton>(screen, "btnRegister");
                // The button caption is Register both before and after the click, so the screen
                // stays in its unregistered state.
                Assert.Equal("Register", register.Text);
                Get<TextBox>(screen, "txtIdentityCode").Text = "CUSTOMER-1";
                Get<TextBox>(screen, "txtRegisterCode").Text = "0123456789ABCDEF";
                // Messages shown while the screen loaded are dropped, so only those raised by the
                // click are checked.
                messages.Clear();
                register.PerformClick();

                // Either of the two refusals passes the check.
                Assert.Contains(messages, m => m == "Cannot save the register code." || m == "Registration failed: the register code is wrong.");
                Assert.Equal("Register", register.Text);
            }
            closer.Stop();
            string error = "";
            // The register info table has no rows, so nothing was written to the database.
            Assert.Empty(AcSystemSetting.GetInstance().GetRegisterInfo(ref error).Rows);
        }
    }
}
