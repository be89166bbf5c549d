// Adapter, not the old ZXing C# port: only the names of that port's com.google.zxing namespaces
// that Generate.cs calls, handing the work on to ZXing.Net (NuGet package ZXing.Net), which no
// longer serves them under these names.
using System.Collections;
using System.Collections.Generic;

namespace com.google.zxing
{
    public enum BarcodeFormat
    {
        QR_CODE
    }

    public enum EncodeHintType
    {
        ERROR_CORRECTION
    }
}

namespace com.google.zxing.qrcode.decoder
{
    /// <summary>
    /// A QR code's error correction level, carried over to ZXing.Net's level of the same name.
    /// </summary>
    public sealed class ErrorCorrectionLevel
    {
        public static readonly ErrorCorrectionLevel L = new ErrorCorrectionLevel(ZXing.QrCode.Internal.ErrorCorrectionLevel.L);
        public static readonly ErrorCorrectionLevel M = new ErrorCorrectionLevel(ZXing.QrCode.Internal.ErrorCorrectionLevel.M);
        public static readonly ErrorCorrectionLevel Q = new ErrorCorrectionLevel(ZXing.QrCode.Internal.ErrorCorrectionLevel.Q);
        public static readonly ErrorCorrectionLevel H = new ErrorCorrectionLevel(ZXing.QrCode.Internal.ErrorCorrectionLevel.H);

        internal readonly ZXing.QrCode.Internal.ErrorCorrectionLevel _Level;

        private ErrorCorrectionLevel(ZXing.QrCode.Internal.ErrorCorrectionLevel level)
        {
            _Level = level;
        }
    }
}

namespace com.google.zxing.common
{
    /// <summary>
    /// The encoded modules by row and column: 0 for a dark module, -1 for a light one.
    /// </summary>
    public sealed class ByteMatrix
    {
        public ByteMatrix(int width, int height)
        {
            Width = width;
            Height = height;
            Array = new sbyte[height][];
            for (int row = 0; row < height; row++)
            {
                Array[row] = new sbyte[width];
            }
        }

        public int Width { get; private set; }

        public int Height { get; private set; }

        public sbyte[][] Array { get; private set; }
    }
}

namespace com.google.zxing.qrcode
{
    using com.google.zxing.common;

    public sealed class QRCodeWriter
    {
        public ByteMatrix encode(string contents, BarcodeFormat format, int width, int height, Hashtable hints)
        {
            var zxingHints = new Dictionary<ZXing.EncodeHintType, object>();
            var level = hints == null ? null : hints[EncodeHintType.ERROR_CORRECTION] as decoder.ErrorCorrectionLevel;
            if (level != null)
            {
                zxingHints[ZXing.EncodeHintType.ERROR_CORRECTION] = level._Level;
            }
            ZXing.Common.BitMatrix bits = new ZXing.QrCode.QRCodeWriter().encode(contents, ZXing.BarcodeFormat.QR_CODE, width, height, zxingHints);
            var matrix = new ByteMatrix(bits.Width, bits.Height);
            for (int row = 0; row < bits.Height; row++)
            {
                for (int col = 0; col < bits.Width; col++)
                {
                    matrix.Array[row][col] = bits[col, row] ? (sbyte)0 : (sbyte)-1;
                }
            }
            return matrix;
        }
    }
}
