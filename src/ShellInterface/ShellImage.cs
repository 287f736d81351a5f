using System.Drawing;
using System.Windows.Forms;

namespace ShellInterface
{
    // What IShellService.Get(string) returns: an image list that is used either as the list or as its first image.
    public sealed class ShellImage
    {
        public ShellImage(ImageList imageList) { ImageList = imageList; }

        public ImageList ImageList { get; }
        public ImageList.ImageCollection Images => ImageList.Images;

        public static implicit operator ImageList(ShellImage image) => image?.ImageList;
        public static implicit operator Image(ShellImage image) => image?.ImageList.Images[0];
    }
}
