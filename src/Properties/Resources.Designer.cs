namespace ARESII_Data_Transfer.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), CompilerGenerated, DebuggerNonUserCode]
    internal class Resources
    {
        private static System.Globalization.CultureInfo resourceCulture;
        private static System.Resources.ResourceManager resourceMan;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return Resources.resourceCulture;
            }
            set
            {
                Resources.resourceCulture = value;
            }
        }

        internal static Bitmap _2D___edge
        {
            get
            {
                return (Bitmap) Resources.ResourceManager.GetObject("_2D___edge", Resources.resourceCulture);
            }
        }

        internal static Bitmap _2D_position
        {
            get
            {
                return (Bitmap) Resources.ResourceManager.GetObject("_2D_position", Resources.resourceCulture);
            }
        }

        internal static Bitmap _2D_smin_smax_length
        {
            get
            {
                return (Bitmap) Resources.ResourceManager.GetObject("_2D_smin_smax_length", Resources.resourceCulture);
            }
        }

        internal static Bitmap _3D___edge
        {
            get
            {
                return (Bitmap) Resources.ResourceManager.GetObject("_3D___edge", Resources.resourceCulture);
            }
        }

        internal static Bitmap _3D_position
        {
            get
            {
                return (Bitmap) Resources.ResourceManager.GetObject("_3D_position", Resources.resourceCulture);
            }
        }

        internal static Bitmap _3D_smin_smax_length
        {
            get
            {
                return (Bitmap) Resources.ResourceManager.GetObject("_3D_smin_smax_length", Resources.resourceCulture);
            }
        }

        internal static Bitmap BB_position
        {
            get
            {
                return (Bitmap) Resources.ResourceManager.GetObject("BB_position", Resources.resourceCulture);
            }
        }

        internal static Bitmap BS_position
        {
            get
            {
                return (Bitmap) Resources.ResourceManager.GetObject("BS_position", Resources.resourceCulture);
            }
        }

        internal static Bitmap BS_position_reverse
        {
            get
            {
                return (Bitmap) Resources.ResourceManager.GetObject("BS_position_reverse", Resources.resourceCulture);
            }
        }

        internal static Bitmap connect_inf_el
        {
            get
            {
                return (Bitmap) Resources.ResourceManager.GetObject("connect_inf_el", Resources.resourceCulture);
            }
        }

        internal static Bitmap gps___cable
        {
            get
            {
                return (Bitmap) Resources.ResourceManager.GetObject("gps___cable", Resources.resourceCulture);
            }
        }

        internal static Bitmap gps___cable___reverse
        {
            get
            {
                return (Bitmap) Resources.ResourceManager.GetObject("gps___cable___reverse", Resources.resourceCulture);
            }
        }

        internal static Bitmap gps___P_D_10
        {
            get
            {
                return (Bitmap) Resources.ResourceManager.GetObject("gps___P_D_10", Resources.resourceCulture);
            }
        }

        internal static Bitmap gps___P_D_10_reverse
        {
            get
            {
                return (Bitmap) Resources.ResourceManager.GetObject("gps___P_D_10_reverse", Resources.resourceCulture);
            }
        }

        internal static Bitmap inf_el_pos
        {
            get
            {
                return (Bitmap) Resources.ResourceManager.GetObject("inf_el_pos", Resources.resourceCulture);
            }
        }

        internal static Bitmap inf_el_pos_gps
        {
            get
            {
                return (Bitmap) Resources.ResourceManager.GetObject("inf_el_pos_gps", Resources.resourceCulture);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(Resources.resourceMan, null))
                {
                    System.Resources.ResourceManager manager = new System.Resources.ResourceManager("ARESII_Data_Transfer.Properties.Resources", typeof(Resources).Assembly);
                    Resources.resourceMan = manager;
                }
                return Resources.resourceMan;
            }
        }

        internal static Bitmap pulse_ip_length
        {
            get
            {
                return (Bitmap) Resources.ResourceManager.GetObject("pulse_ip_length", Resources.resourceCulture);
            }
        }
    }
}
