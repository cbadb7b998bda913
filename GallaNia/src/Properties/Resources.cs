namespace GallaNia.Properties
{
    // Missing from the first commit: the resources class the ribbon reads (its picture is a blank placeholder).
    internal static class Resources
    {
        private static readonly System.Resources.ResourceManager resourceMan = new System.Resources.ResourceManager("GallaNia.Properties.Resources", typeof(Resources).Assembly);

        internal static System.Drawing.Bitmap Untitled___10 => (System.Drawing.Bitmap)resourceMan.GetObject("Untitled___10");
    }
}
