namespace ColorSidebar.Properties {
    /// <summary>
    ///   The images of Properties/Resources.resx (blank placeholders).
    /// </summary>
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) resourceMan = new global::System.Resources.ResourceManager("ColorSidebar.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap palette {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("palette"))); }
        }
    }
}
