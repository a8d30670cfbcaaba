namespace FennoNo.Properties
{
    /// <summary>
    /// Strongly typed access to the images in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("FennoNo.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// The default avatar: blank placeholder art.
        /// </summary>
        internal static global::System.Drawing.Bitmap avatar002
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("avatar002"); }
        }
    }
}
