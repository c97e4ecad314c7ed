/*
 * Checks that GetChineseSpell turns "张国a1" into "ZGa1": Chinese characters become capital
 * initials, while the letter and digit pass through.
 */
using velvolio.utils;
using Xunit;

namespace velvolio.Tests
{
    public class UtilsTests
    {
        [Fact]
        public void PinyinInitialsOfChineseKeepOtherCharacters()
        {
            Assert.Equal("ZGa1", new ChineseConvertPinyin().GetChineseSpell("张国a1"));
        }
    }
}
