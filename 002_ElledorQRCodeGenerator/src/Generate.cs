/*
 * Turns a string into a QR code and saves it as a one-bit-per-pixel BMP file, for callers that
 * reach the class through COM. An optional "base64:" prefix is decoded first. ZXing then encodes
 * the text into a module matrix, and each row of that matrix is packed eight pixels per byte into
 * the locked bitmap buffer. Failures come back as the exception message rather than being thrown.
 */
using System;
using System.Collections;
using System.Text;
using com.google.zxing.qrcode;
using com.google.zxing;
using com.google.zxing.common;
using System.Drawing;
using System.Runtime.InteropServices;
namespace Elledor.QRCodeGenerator
{
    /// <summary>
    /// The fixed Guid and AutoDispatch let COM clients create this class and call it late-bound
    /// through IDispatch.
    /// </summary>
    [Guid("AF91E076-3444-4A59-87EF-655DECD774C3")]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class Generate
    {
        /// <summary>
        /// Returns the data argument unchanged and ignores the size and error-correction arguments.
        /// </summary>
        public string RenderImageInfo(string data,int imagesizeh, int imagesizew, string errorcorrection)
        {
            return data;
        }
        /// <summary>
        /// Returns an empty string on success, or the exception message if decoding, encoding or
        /// saving fails.
        /// </summary>
        public string RenderImage(string data,string outfile, int imagesizeh, int imagesizew, string errorcorrection)
        {
            string result = string.Empty;
            Bitmap b = null;
            try
            {
                // The prefix is matched case-insensitively and needs at least one character after
                // it, so a bare "base64:" is encoded literally.
                if (!string.IsNullOrEmpty(data) && data.Length > 7 && data.Substring(0, 7).ToLower() == "base64:")
                {
                    data = Base64Decode(data.Substring(7, data.Length - 7));
                }
                QRCodeWriter writer = new QRCodeWriter();
                Hashtable hints = new Hashtable();
                // A null or unrecognised level falls through to L, the same as "L".
                switch (errorcorrection)
                {
                    case "L":
                        hints.Add(EncodeHintType.ERROR_CORRECTION, com.google.zxing.qrcode.decoder.ErrorCorrectionLevel.L);
                        break;
                    case "M":
                        hints.Add(EncodeHintType.ERROR_CORRECTION, com.google.zxing.qrcode.decoder.ErrorCorrectionLevel.M);
                        break;
                    case "Q":
                        hints.Add(EncodeHintType.ERROR_CORRECTION, com.google.zxing.qrcode.decoder.ErrorCorrectionLevel.Q);
                        break;
                    case "H":
                        hints.Add(EncodeHintType.ERROR_CORRECTION, com.google.zxing.qrcode.decoder.ErrorCorrectionLevel.H);
                        break;
                    default:
                        hints.Add(EncodeHintType.ERROR_CORRECTION, com.google.zxing.qrcode.decoder.ErrorCorrectionLevel.L);
                        break;
                }

                ByteMatrix byteMatrix = writer.encode(data, BarcodeFormat.QR_CODE, imagesizew, imagesizeh, hints);
                // The bitmap takes its size from the returned matrix, not from the requested width
                // and height.
                b = new Bitmap(byteMatrix.Width, byteMatrix.Height, System.Drawing.Imaging.PixelFormat.Format1bppIndexed);
                System.Drawing.Imaging.BitmapData bd = b.LockBits(new System.Drawing.Rectangle(0, 0, b.Width, b.Height), 
                    System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format1bppIndexed);
                
                // Stride is the padded byte width of one row, so copying Height*Stride bytes keeps
                // the padding bytes intact when the buffer is written back.
                int len = bd.Height * bd.Stride;
                byte[] bytes = new byte[len];
                System.Runtime.InteropServices.Marshal.Copy(bd.Scan0, bytes, 0, len);
                
                byte black = 0x00;
                byte white = 0x01;
                byte[] arr = new byte[8];
                int x = 0;
                int i = 0;                
                for (int row = 0; row < bd.Height; row++)
                {
                    // Each row starts at its own stride offset, so a partial byte left by the
                    // previous row cannot shift this row.
                    x = row * bd.Stride;                    
                    for(int col= 0; col < bd.Width; col++)
                    {
                        // A matrix value of 0 gives bit 0 and any other value gives bit 1.
                        arr[i] = byteMatrix.Array[row][col] == black ? black : white;                        
                        i++;
                        
                        if (i == 8)
                        {
                            // The first pixel goes into the high bit; for example, pixels
                            // 0,1,1,0,0,0,0,1 give 0x61.
                            int iByte = (arr[0] << 7) | (arr[1] << 6) | (arr[2] << 5) | (arr[3] << 4) | (arr[4] << 3) | (arr[5] << 2) | (arr[6] << 1) | (arr[7]);
                            bytes[x] = Convert.ToByte(iByte);
                            while (i > 0)
                            {
                                --i;
                                arr[i] = 0;
                            }
                            ++x;
                        }
                    }
                    // Flushes the last partial byte of a row; the unused low bits stay 0 because
                    // arr was cleared after the previous byte.
                    if (i > 0)
                    {
                        int iByte = (arr[0] << 7) | (arr[1] << 6) | (arr[2] << 5) | (arr[3] << 4) | (arr[4] << 3) | (arr[5] << 2) | (arr[6] << 1) | (arr[7]);
                        bytes[x] = Convert.ToByte(iByte);
                        while (i > 0)
                        {
                            --i;
                            arr[i] = 0;
                        }
                    }
                }
                // Writing the buffer back before UnlockBits is what commits the pixels to the
                // bitmap.
                System.Runtime.InteropServices.Marshal.Copy(bytes, 0, bd.Scan0, len);
                b.UnlockBits(bd);

                b.Save(outfile, System.Drawing.Imaging.ImageFormat.Bmp);
            }
            catch(Exception ex)
            {
                result = ex.Message;
            }
            finally
            {
                // Disposes the bitmap whether the save succeeded or an exception was caught.
                if (b != null)
                {
                    b.Dispose();
                }
            }
            return result;
        }
        /// <summary>
        /// If the input is not valid Base64, the catch leaves the input text as the result.
        /// </summary>
        private string Base64Decode(string data)
        {
            string result = data;
            try
            {
                byte[] decodedBytes = Convert.FromBase64String(data);
                // ISO-8859-1 maps each decoded byte to exactly one character, so arbitrary bytes
                // survive into the string.
                Encoding encode = Encoding.GetEncoding("iso-8859-1");
                result = encode.GetString(decodedBytes);
            }
            catch (Exception)
            {
            }
            return result;
        }
    }
}
