namespace DalveDex.Properties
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

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("DalveDex.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap open
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("open", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap cogs
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("cogs", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap folder
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("folder", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap sync
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("sync", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap close
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("close", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap refresh_min
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("refresh_min", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap banner2
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("banner2", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap planos
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("planos", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap painel
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("painel", resourceCulture)));
            }
        }
    }
}
