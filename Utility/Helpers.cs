using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using BusinessEntity.Enums;
using ZXing.Common;

namespace Utility.Helpers
{
    public static class BitmapHelper
    {
        /// <summary>
        /// Black for every set module, white elsewhere, one pixel per module.
        /// </summary>
        public static Bitmap BitMatrixToBitmap(BitMatrix matrix)
        {
            var bitmap = new Bitmap(matrix.Width, matrix.Height, PixelFormat.Format32bppArgb);
            for (int y = 0; y < matrix.Height; y++)
                for (int x = 0; x < matrix.Width; x++)
                    bitmap.SetPixel(x, y, matrix[x, y] ? Color.Black : Color.White);
            return bitmap;
        }

        public static byte[] ToBytes(Bitmap bitmap, OutputImageFormat format)
        {
            using var stream = new MemoryStream();
            bitmap.Save(stream, format switch
            {
                OutputImageFormat.JPEG => ImageFormat.Jpeg,
                OutputImageFormat.BMP => ImageFormat.Bmp,
                _ => ImageFormat.Png
            });
            return stream.ToArray();
        }
    }

    /// <summary>
    /// Indian digit grouping: the last three digits, then pairs (1234567 gives 12,34,567).
    /// </summary>
    public static class CurrencyFormatter
    {
        /// <summary>
        /// Groups a finished value; decimals are kept as typed. Text that is not a number comes
        /// back unchanged.
        /// </summary>
        public static string FormatIndianCurrency(string value)
        {
            string plain = (value ?? string.Empty).Replace(",", string.Empty).Trim();
            if (!decimal.TryParse(plain, NumberStyles.Number, CultureInfo.InvariantCulture, out _))
                return value ?? string.Empty;
            return FormatLiveInput(plain);
        }

        /// <summary>
        /// Groups a half-typed value: only digits and the first '.' are kept, leading zeros of the
        /// whole part dropped, and a trailing '.' stays so typing can go on.
        /// </summary>
        public static string FormatLiveInput(string value)
        {
            var kept = new string((value ?? string.Empty).Where(c => char.IsDigit(c) || c == '.').ToArray());
            int dot = kept.IndexOf('.');
            string whole = dot < 0 ? kept : kept.Substring(0, dot);
            string fraction = dot < 0 ? string.Empty : "." + kept.Substring(dot + 1).Replace(".", string.Empty);

            whole = whole.TrimStart('0');
            if (whole.Length == 0)
                return kept.Length == 0 ? string.Empty : "0" + fraction;

            string grouped = whole.Length <= 3 ? whole : whole.Substring(whole.Length - 3);
            for (int end = whole.Length - 3; end > 0; end -= 2)
                grouped = whole.Substring(Math.Max(0, end - 2), Math.Min(2, end)) + "," + grouped;
            return grouped + fraction;
        }
    }
}
