namespace SlugTestAcq.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("SlugTestAcq.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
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

        internal static global::System.Drawing.Icon di_slug
        {
            get
            {
                return (global::System.Drawing.Icon)ResourceManager.GetObject("di_slug", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap valmerex_splash
        {
            get
            {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("valmerex_splash", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap @record
        {
            get
            {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("record", resourceCulture);
            }
        }
    }
}
