using System.Drawing;

namespace KAT_Browser.Properties
{
    /// <summary>
    /// The images embedded from the Resources folder.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Load(string name)
        {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("KAT_Browser.Resources." + name + ".png"));
        }

        internal static Bitmap Cog { get { return Load("Cog"); } }
        internal static Bitmap Left_Arrow { get { return Load("Left_Arrow"); } }
        internal static Bitmap Left_Arrow_Disabled { get { return Load("Left_Arrow_Disabled"); } }
        internal static Bitmap Right_Arrow { get { return Load("Right_Arrow"); } }
        internal static Bitmap Right_Arrow_Disabled { get { return Load("Right_Arrow_Disabled"); } }
        internal static Bitmap KAT_Logo_Small { get { return Load("KAT_Logo_Small"); } }
        internal static Bitmap KAT_Header { get { return Load("KAT_Header"); } }
    }
}
