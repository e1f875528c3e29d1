namespace MovieSaver {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class WinFormStrings {

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal WinFormStrings() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("MovieSaver.WinFormStrings", typeof(WinFormStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string TXT_FLV_ANALYZINGURL {
            get {
                return ResourceManager.GetString("TXT_FLV_ANALYZINGURL", resourceCulture);
            }
        }

        internal static string TXT_FLV_UNKNOWNURL {
            get {
                return ResourceManager.GetString("TXT_FLV_UNKNOWNURL", resourceCulture);
            }
        }

        internal static string TXT_FORM_CANCEL {
            get {
                return ResourceManager.GetString("TXT_FORM_CANCEL", resourceCulture);
            }
        }

        internal static string TXT_FORM_DEMOEXPIRED {
            get {
                return ResourceManager.GetString("TXT_FORM_DEMOEXPIRED", resourceCulture);
            }
        }

        internal static string TXT_FORM_DEMOPERIODEXPIRED {
            get {
                return ResourceManager.GetString("TXT_FORM_DEMOPERIODEXPIRED", resourceCulture);
            }
        }

        internal static string TXT_FORM_INVALIDKEY {
            get {
                return ResourceManager.GetString("TXT_FORM_INVALIDKEY", resourceCulture);
            }
        }

        internal static string TXT_FORM_INVALIDSERIALFORMAT {
            get {
                return ResourceManager.GetString("TXT_FORM_INVALIDSERIALFORMAT", resourceCulture);
            }
        }

        internal static string TXT_FORM_NO {
            get {
                return ResourceManager.GetString("TXT_FORM_NO", resourceCulture);
            }
        }

        internal static string TXT_FORM_OK {
            get {
                return ResourceManager.GetString("TXT_FORM_OK", resourceCulture);
            }
        }

        internal static string TXT_FORM_PORTALNOTWORKING {
            get {
                return ResourceManager.GetString("TXT_FORM_PORTALNOTWORKING", resourceCulture);
            }
        }

        internal static string TXT_FORM_REGISTERED {
            get {
                return ResourceManager.GetString("TXT_FORM_REGISTERED", resourceCulture);
            }
        }

        internal static string TXT_FORM_RETRY {
            get {
                return ResourceManager.GetString("TXT_FORM_RETRY", resourceCulture);
            }
        }

        internal static string TXT_FORM_RUNNINGDEMO {
            get {
                return ResourceManager.GetString("TXT_FORM_RUNNINGDEMO", resourceCulture);
            }
        }

        internal static string TXT_FORM_VIDEOSITESVERSION {
            get {
                return ResourceManager.GetString("TXT_FORM_VIDEOSITESVERSION", resourceCulture);
            }
        }

        internal static string TXT_FORM_YES {
            get {
                return ResourceManager.GetString("TXT_FORM_YES", resourceCulture);
            }
        }

        internal static string TXT_MR_NO {
            get {
                return ResourceManager.GetString("TXT_MR_NO", resourceCulture);
            }
        }

        internal static string TXT_MR_SIZE {
            get {
                return ResourceManager.GetString("TXT_MR_SIZE", resourceCulture);
            }
        }

        internal static string TXT_MR_YES {
            get {
                return ResourceManager.GetString("TXT_MR_YES", resourceCulture);
            }
        }

        internal static string TXT_UP_UPDATE {
            get {
                return ResourceManager.GetString("TXT_UP_UPDATE", resourceCulture);
            }
        }

        internal static string TXT_WARNING_ONCLOSE {
            get {
                return ResourceManager.GetString("TXT_WARNING_ONCLOSE", resourceCulture);
            }
        }
    }
}
