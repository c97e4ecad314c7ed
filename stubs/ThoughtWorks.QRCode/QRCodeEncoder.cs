// Stand-in for the ThoughtWorks.QRCode encoder, which no registry here serves: the members the
// program calls, with the encoding handed on to the QRCoder package.
using System.Drawing;
using System.Linq;
using System.Text;
using QRCoder;

namespace ThoughtWorks.QRCode.Codec
{
    public class QRCodeEncoder
    {
        /// <summary>0 lets the encoder choose the smallest version that fits.</summary>
        public int QRCodeVersion { get; set; }

        public Bitmap Encode(string content, Encoding encoding)
        {
            QRCodeGenerator.EciMode eci = encoding.WebName == "utf-8" ? QRCodeGenerator.EciMode.Utf8 : QRCodeGenerator.EciMode.Default;
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(content, QRCodeGenerator.ECCLevel.M, false, false, eci, QRCodeVersion == 0 ? -1 : QRCodeVersion))
            using (QRCoder.QRCode code = new QRCoder.QRCode(data))
            {
                return code.GetGraphic(4);
            }
        }
    }
}

namespace ThoughtWorks.QRCode.Codec.Util
{
    public static class QRCodeUtility
    {
        /// <summary>True when the text holds a character outside ASCII.</summary>
        public static bool IsUniCode(string value)
        {
            return value.Any(c => c > 127);
        }
    }
}
