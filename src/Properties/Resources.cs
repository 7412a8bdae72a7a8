/*
 * Loads Form1's images by name from the embedded resources. Each property looks its bitmap up
 * again through one shared ResourceManager, on every read.
 */
namespace filesJoiner.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// The menu and button images of Form1, read from Resources.resx.
    /// </summary>
    internal class Resources
    {
        #region Resource Manager
        /// <summary>
        /// The base name must match the namespace-qualified name of the embedded resources, or
        /// every lookup fails.
        /// </summary>
        private static ResourceManager resourceMan = new ResourceManager("filesJoiner.Properties.Resources", typeof(Resources).Assembly);

        private static Bitmap Get(string name)
        {
            // GetObject returns null for an unknown name, and the cast lets that null through to
            // the caller.
            return (Bitmap)resourceMan.GetObject(name);
        }
        #endregion

        #region Images
        //------------------------------context menu, 16x16
        internal static Bitmap _21 { get { return Get("_21"); } }
        /// <summary>
        /// Each property's string must match its resource key exactly, since the lookup is
        /// case-sensitive by default.
        /// </summary>
        internal static Bitmap _51 { get { return Get("_51"); } }
        internal static Bitmap clear_co { get { return Get("clear_co"); } }
        internal static Bitmap all_obj { get { return Get("all_obj"); } }
        internal static Bitmap Compile { get { return Get("Compile"); } }
        internal static Bitmap Doc_Info { get { return Get("Doc_Info"); } }

        //------------------------------buttons, 32x32
        internal static Bitmap tangerine_32x32 { get { return Get("tangerine_32x32"); } }
        internal static Bitmap arrowRight2_32x32 { get { return Get("arrowRight2_32x32"); } }
        #endregion
    }
}
