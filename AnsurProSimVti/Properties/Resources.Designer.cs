//------------------------------------------------------------------------------
// Strongly typed access to Resources.resx: the command templates that GBFunctions.ResourceCommand
// fills, and the blank placeholder images of the step and timer windows.
//------------------------------------------------------------------------------

namespace AnsurProSimVti.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("AnsurProSimVti.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string NSR_110
        {
            get { return ResourceManager.GetString("NSR_110", resourceCulture); }
        }

        internal static string PFW_120
        {
            get { return ResourceManager.GetString("PFW_120", resourceCulture); }
        }

        internal static string RWD_130
        {
            get { return ResourceManager.GetString("RWD_130", resourceCulture); }
        }

        internal static string QRS_140
        {
            get { return ResourceManager.GetString("QRS_140", resourceCulture); }
        }

        internal static string TTR_150
        {
            get { return ResourceManager.GetString("TTR_150", resourceCulture); }
        }

        internal static string ART_160
        {
            get { return ResourceManager.GetString("ART_160", resourceCulture); }
        }

        internal static string RES_200
        {
            get { return ResourceManager.GetString("RES_200", resourceCulture); }
        }

        internal static string TEM_300
        {
            get { return ResourceManager.GetString("TEM_300", resourceCulture); }
        }

        internal static string IBP_400
        {
            get { return ResourceManager.GetString("IBP_400", resourceCulture); }
        }

        internal static string IBP_430
        {
            get { return ResourceManager.GetString("IBP_430", resourceCulture); }
        }

        internal static string IBP_440
        {
            get { return ResourceManager.GetString("IBP_440", resourceCulture); }
        }

        internal static string COS_500
        {
            get { return ResourceManager.GetString("COS_500", resourceCulture); }
        }

        internal static string NIBPD_610
        {
            get { return ResourceManager.GetString("NIBPD_610", resourceCulture); }
        }

        internal static string NIBPL_620
        {
            get { return ResourceManager.GetString("NIBPL_620", resourceCulture); }
        }

        internal static string NIBPP_630
        {
            get { return ResourceManager.GetString("NIBPP_630", resourceCulture); }
        }

        internal static string NIBPPP_640
        {
            get { return ResourceManager.GetString("NIBPPP_640", resourceCulture); }
        }

        internal static string NIBPM_650
        {
            get { return ResourceManager.GetString("NIBPM_650", resourceCulture); }
        }

        internal static string NIBPZ_651
        {
            get { return ResourceManager.GetString("NIBPZ_651", resourceCulture); }
        }

        internal static string SPO2_700
        {
            get { return ResourceManager.GetString("SPO2_700", resourceCulture); }
        }

        internal static string SPO2_710
        {
            get { return ResourceManager.GetString("SPO2_710", resourceCulture); }
        }

        internal static string SPO2_720
        {
            get { return ResourceManager.GetString("SPO2_720", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap pencil
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pencil", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap pencil1
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pencil1", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap Timere
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Timere", resourceCulture))); }
        }
    }
}
