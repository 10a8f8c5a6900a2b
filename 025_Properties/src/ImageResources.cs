// Stand-in for the missing image resources of the wizard (no image files are in the tree): every image is null.
internal static class ImageResources
{
    public static System.Drawing.Bitmap GetBitmap01() { return null; }
    public static System.Drawing.Bitmap GetBitmap02() { return null; }
    public static System.Drawing.Bitmap GetBitmap04() { return null; }
    public static System.Drawing.Bitmap GetBitmap08() { return null; }
    public static System.Drawing.Bitmap GetBitmap09() { return null; }
    public static System.Drawing.Bitmap GetBitmap10() { return null; }
    public static System.Drawing.Bitmap GetBitmap11() { return null; }
    public static System.Drawing.Bitmap GetBitmap14() { return null; }
    public static System.Drawing.Bitmap GetBitmap15() { return null; }
    public static System.Drawing.Bitmap GetBitmap16() { return null; }
    public static System.Drawing.Bitmap GetBitmap17() { return null; }
}
