/*
 * Converts between System.Drawing images and OLE StdPicture objects, subclassing AxHost only to
 * reach its protected static picture-conversion helpers.
 */
using System.Windows.Forms;
namespace AnsurProSimPlugIn
{
    public class PictureConverter : AxHost
    {
        public PictureConverter()
            : base("59EE46BA-677D-4d20-BF10-8D8067CB8B33")
        {
        }

        public static stdole.StdPicture ImageToIPicture(System.Drawing.Image img)
        {
            // The helper returns object, so it is cast to StdPicture here.
            return (stdole.StdPicture)AxHost.GetIPictureFromPicture(img);
        }

        public static System.Drawing.Image PictureToImage(stdole.StdPicture sdPicture)
        {
            return AxHost.GetPictureFromIPicture(sdPicture);
        }
    }
}
