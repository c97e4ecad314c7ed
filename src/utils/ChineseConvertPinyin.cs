/*
 * Turns Chinese text into the initials of its pinyin, one letter per character, and leaves other
 * characters as they are. GetChineseSpell walks the text, and GetSpell maps each character by
 * finding which range of the sorted areaCodes table its GB2312 code falls in.
 */
using System.Text;

namespace velvolio.utils
{
    /// <summary>
    /// 汉字转拼音首字母
    /// </summary>
    public class ChineseConvertPinyin
    {
        // GB2312 一级汉字按拼音排序，每个声母区的起始区位码
        private static readonly int[] areaCodes = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 49062, 49324, 49896, 50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52980, 53689, 54481, 55290 };
        private const string letters = "ABCDEFGHJKLMNOPQRSTWXYZ";

        /// <summary>
        /// 取每个汉字的拼音首字母，其它字符原样保留
        /// </summary>
        public string GetChineseSpell(string text)
        {
            StringBuilder sb = new StringBuilder();
            // A null text gives an empty result.
            foreach (char c in text ?? "")
            {
                sb.Append(GetSpell(c));
            }
            return sb.ToString();
        }

        private static char GetSpell(char c)
        {
            // Only characters in the CJK Unified Ideographs range U+4E00 to U+9FA5 are looked up.
            if (c < 0x4E00 || c > 0x9FA5)
            {
                return c;
            }
            byte[] bytes = Encoding.GetEncoding("GB2312").GetBytes(c.ToString());
            // A character GB2312 cannot encode comes back as a single replacement byte and is kept
            // as is.
            if (bytes.Length < 2)
            {
                return c;
            }
            // The two bytes form one number, high byte first. letters[i] covers codes from
            // areaCodes[i] up to just below areaCodes[i + 1], so the 24 starts bound the 23
            // letters.
            int code = bytes[0] * 256 + bytes[1];
            for (int i = 0; i < letters.Length; i++)
            {
                if (code >= areaCodes[i] && code < areaCodes[i + 1])
                {
                    return letters[i];
                }
            }
            // Codes below the first start, or at or past the last, stay unchanged.
            return c;
        }
    }
}
