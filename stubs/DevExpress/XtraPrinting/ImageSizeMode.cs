// Stand-in for DevExpress.XtraPrinting.ImageSizeMode (DevExpress printing): how a picture box sizes
// its image.
namespace DevExpress.XtraPrinting
{
    public enum ImageSizeMode
    {
        ZoomImage,
    }
}
