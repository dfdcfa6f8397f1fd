namespace IXSANIX.Core.CommonSettings
{
    using System.Resources;

    /// <summary>
    /// The part's strings (Properties/Resource.resx), looked up for the current UI culture.
    /// </summary>
    internal class Resource
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("IXSANIX.Core.CommonSettings.Properties.Resource", typeof(Resource).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string ActivateFail
        {
            get { return ResourceManager.GetString("ActivateFail"); }
        }

        internal static string ActivateSuccess
        {
            get { return ResourceManager.GetString("ActivateSuccess"); }
        }

        internal static string AddUserTitle
        {
            get { return ResourceManager.GetString("AddUserTitle"); }
        }

        internal static string AnewActivate
        {
            get { return ResourceManager.GetString("AnewActivate"); }
        }

        internal static string AnewActivateConfirm
        {
            get { return ResourceManager.GetString("AnewActivateConfirm"); }
        }

        internal static string CanNotInit
        {
            get { return ResourceManager.GetString("CanNotInit"); }
        }

        internal static string ConfirmRegisterAgain
        {
            get { return ResourceManager.GetString("ConfirmRegisterAgain"); }
        }

        internal static string ConflictWithReservedWord
        {
            get { return ResourceManager.GetString("ConflictWithReservedWord"); }
        }

        internal static string DeptNameIsExist
        {
            get { return ResourceManager.GetString("DeptNameIsExist"); }
        }

        internal static string ExerciseBox
        {
            get { return ResourceManager.GetString("ExerciseBox"); }
        }

        internal static string ExerciseCode
        {
            get { return ResourceManager.GetString("ExerciseCode"); }
        }

        internal static string ExerciseECGCodeFail
        {
            get { return ResourceManager.GetString("ExerciseECGCodeFail"); }
        }

        internal static string ExpiringDate
        {
            get { return ResourceManager.GetString("ExpiringDate"); }
        }

        internal static string FindElectronicSignature
        {
            get { return ResourceManager.GetString("FindElectronicSignature"); }
        }

        internal static string HasRegister
        {
            get { return ResourceManager.GetString("HasRegister"); }
        }

        internal static string IDExistDetail
        {
            get { return ResourceManager.GetString("IDExistDetail"); }
        }

        internal static string IdentifyCode
        {
            get { return ResourceManager.GetString("IdentifyCode"); }
        }

        internal static string Identity
        {
            get { return ResourceManager.GetString("Identity"); }
        }

        internal static string InitPasswordRange
        {
            get { return ResourceManager.GetString("InitPasswordRange"); }
        }

        internal static string Invalid
        {
            get { return ResourceManager.GetString("Invalid"); }
        }

        internal static string ModifyUserTitle
        {
            get { return ResourceManager.GetString("ModifyUserTitle"); }
        }

        internal static string PassWordErro
        {
            get { return ResourceManager.GetString("PassWordErro"); }
        }

        internal static string PasswordPattenInvalid
        {
            get { return ResourceManager.GetString("PasswordPattenInvalid"); }
        }

        internal static string ProductCode
        {
            get { return ResourceManager.GetString("ProductCode"); }
        }

        internal static string Register
        {
            get { return ResourceManager.GetString("Register"); }
        }

        internal static string RegisterAgain
        {
            get { return ResourceManager.GetString("RegisterAgain"); }
        }

        internal static string RegisterCanNotEmpty
        {
            get { return ResourceManager.GetString("RegisterCanNotEmpty"); }
        }

        internal static string RegisterFail
        {
            get { return ResourceManager.GetString("RegisterFail"); }
        }

        internal static string SaveField
        {
            get { return ResourceManager.GetString("SaveField"); }
        }

        internal static string SaveRegisterFail
        {
            get { return ResourceManager.GetString("SaveRegisterFail"); }
        }

        internal static string SaveRegisterSuccess
        {
            get { return ResourceManager.GetString("SaveRegisterSuccess"); }
        }

        internal static string SaveSuccess
        {
            get { return ResourceManager.GetString("SaveSuccess"); }
        }

        internal static string SaveSuccessReStart
        {
            get { return ResourceManager.GetString("SaveSuccessReStart"); }
        }

        internal static string SaveSuceed
        {
            get { return ResourceManager.GetString("SaveSuceed"); }
        }

        internal static string Search
        {
            get { return ResourceManager.GetString("Search"); }
        }

        internal static string TextLengthInvalid
        {
            get { return ResourceManager.GetString("TextLengthInvalid"); }
        }

        internal static string TxtActivate
        {
            get { return ResourceManager.GetString("TxtActivate"); }
        }

        internal static string UnAbleDeleteRecord
        {
            get { return ResourceManager.GetString("UnAbleDeleteRecord"); }
        }

        internal static string UnAbleUpdateDB
        {
            get { return ResourceManager.GetString("UnAbleUpdateDB"); }
        }

        internal static string UserIDExist
        {
            get { return ResourceManager.GetString("UserIDExist"); }
        }

        internal static string UserIDPattenInvalid
        {
            get { return ResourceManager.GetString("UserIDPattenInvalid"); }
        }

        internal static string UserIDPrompt
        {
            get { return ResourceManager.GetString("UserIDPrompt"); }
        }

        internal static string UserNameIsExist
        {
            get { return ResourceManager.GetString("UserNameIsExist"); }
        }

        internal static string UserNamePattenInvalid
        {
            get { return ResourceManager.GetString("UserNamePattenInvalid"); }
        }

        internal static string UserNamePrompt
        {
            get { return ResourceManager.GetString("UserNamePrompt"); }
        }

        internal static string Valid
        {
            get { return ResourceManager.GetString("Valid"); }
        }

        internal static string WebConnectErr
        {
            get { return ResourceManager.GetString("WebConnectErr"); }
        }

        internal static string productHint
        {
            get { return ResourceManager.GetString("productHint"); }
        }

        internal static string prompt
        {
            get { return ResourceManager.GetString("prompt"); }
        }
    }
}
