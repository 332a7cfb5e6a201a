using System.Drawing;

namespace FontFactory.Properties
{
    /// <summary>
    /// The arrow buttons' art is not in the project: each image is a blank placeholder.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap LeftArrow { get { return new Bitmap(16, 16); } }
        internal static Bitmap Reset { get { return new Bitmap(16, 16); } }
        internal static Bitmap DownArrow { get { return new Bitmap(16, 16); } }
        internal static Bitmap UpArrow { get { return new Bitmap(16, 16); } }
        internal static Bitmap RightArrow { get { return new Bitmap(16, 16); } }
    }
}
