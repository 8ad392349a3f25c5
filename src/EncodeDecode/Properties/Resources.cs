/*
 * Exposes the embedded "aboutbg.png" resource, creating a new Bitmap from it on each get.
 */
using System.Drawing;

namespace CALLABEXCryptoCoder.Properties
{
    internal static class Resources
    {
        internal static Bitmap aboutbg
        {
            get
            {
                return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("aboutbg.png"));
            }
        }
    }
}
