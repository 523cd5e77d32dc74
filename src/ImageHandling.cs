using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Bluetooth_GUI
{
    // Fits an image into an area, keeping its aspect ratio.
    public static class ImageHandling
    {
        /// <summary>
        /// The largest rectangle with the image's aspect ratio that fits in Area, centred in it.
        /// </summary>
        public static Rectangle GetScaledRectangle(Image Img, Rectangle Area)
        {
            double Scale = Math.Min((double)Area.Width / Img.Width, (double)Area.Height / Img.Height);
            int Width = Math.Max(1, (int)(Img.Width * Scale));
            int Height = Math.Max(1, (int)(Img.Height * Scale));

            return new Rectangle(Area.X + (Area.Width - Width) / 2, Area.Y + (Area.Height - Height) / 2, Width, Height);
        }

        /// <summary>
        /// A new bitmap of the rectangle's size holding the whole image.
        /// </summary>
        public static Image GetResizedImage(Image Img, Rectangle Size)
        {
            Bitmap Resized = new Bitmap(Size.Width, Size.Height);

            using (Graphics g = Graphics.FromImage(Resized))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(Img, 0, 0, Size.Width, Size.Height);
            }
            return Resized;
        }
    }
}
