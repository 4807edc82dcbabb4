namespace WindowsApplication1.Properties
{
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("WindowsApplication1.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Icon Icon1
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("Icon1"); }
        }

        internal static System.Drawing.Bitmap new1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("new1"); }
        }

        internal static System.Drawing.Bitmap open
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("open"); }
        }

        internal static System.Drawing.Bitmap hozon
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("hozon"); }
        }

        internal static System.Drawing.Bitmap subt
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("subt"); }
        }

        internal static System.Drawing.Bitmap pass
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("pass"); }
        }
    }
}
