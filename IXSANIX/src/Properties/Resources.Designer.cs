namespace IXSANIX.Properties {
    /// <summary>
    ///   A strongly-typed resource class for the main window's tool-bar images (blank placeholders,
    ///   src/Resources/blank.png).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("IXSANIX.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap HolterIn {
            get {
                object obj = ResourceManager.GetObject("HolterIn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap HolterMove {
            get {
                object obj = ResourceManager.GetObject("HolterMove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap HolterOut {
            get {
                object obj = ResourceManager.GetObject("HolterOut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LogoutMove {
            get {
                object obj = ResourceManager.GetObject("LogoutMove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LogoutOut_ {
            get {
                object obj = ResourceManager.GetObject("LogoutOut_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MatchingIn {
            get {
                object obj = ResourceManager.GetObject("MatchingIn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MatchingInvalid {
            get {
                object obj = ResourceManager.GetObject("MatchingInvalid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MatchingMove {
            get {
                object obj = ResourceManager.GetObject("MatchingMove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MatchingOut {
            get {
                object obj = ResourceManager.GetObject("MatchingOut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewPatientIn {
            get {
                object obj = ResourceManager.GetObject("NewPatientIn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewPatientMove {
            get {
                object obj = ResourceManager.GetObject("NewPatientMove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewPatientOut {
            get {
                object obj = ResourceManager.GetObject("NewPatientOut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RegisterIn {
            get {
                object obj = ResourceManager.GetObject("RegisterIn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RegisterInvalid {
            get {
                object obj = ResourceManager.GetObject("RegisterInvalid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RegisterMove {
            get {
                object obj = ResourceManager.GetObject("RegisterMove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RegisterOut {
            get {
                object obj = ResourceManager.GetObject("RegisterOut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SearchIn {
            get {
                object obj = ResourceManager.GetObject("SearchIn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SearchInvalid {
            get {
                object obj = ResourceManager.GetObject("SearchInvalid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SearchMove {
            get {
                object obj = ResourceManager.GetObject("SearchMove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SearchOut {
            get {
                object obj = ResourceManager.GetObject("SearchOut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SettingIn {
            get {
                object obj = ResourceManager.GetObject("SettingIn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SettingInvalid {
            get {
                object obj = ResourceManager.GetObject("SettingInvalid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SettingMove {
            get {
                object obj = ResourceManager.GetObject("SettingMove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SettingOut {
            get {
                object obj = ResourceManager.GetObject("SettingOut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShortcutECGIn {
            get {
                object obj = ResourceManager.GetObject("ShortcutECGIn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShortcutECGMove {
            get {
                object obj = ResourceManager.GetObject("ShortcutECGMove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShortcutECGOut {
            get {
                object obj = ResourceManager.GetObject("ShortcutECGOut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StatisticsIn {
            get {
                object obj = ResourceManager.GetObject("StatisticsIn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StatisticsInvalid {
            get {
                object obj = ResourceManager.GetObject("StatisticsInvalid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StatisticsMove {
            get {
                object obj = ResourceManager.GetObject("StatisticsMove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StatisticsOut {
            get {
                object obj = ResourceManager.GetObject("StatisticsOut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolSplit {
            get {
                object obj = ResourceManager.GetObject("toolSplit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
