/*
 * Checks ValidationHelper's character-class tests, regex helpers and nullable-type check, then its
 * text checks for e-mail, URLs, phone numbers, integer ranges and search text.
 */
using BelnoRio.Utility;
using Xunit;

namespace ProofsAndAlgorithms.Tests.BelnoRio.Utility
{
    public class ValidationHelperTests
    {
        [Fact]
        public void CharactersAreCheckedByClass()
        {
            Assert.True(ValidationHelper.IsValidNumeralChar('5'));
            Assert.False(ValidationHelper.IsValidNumeralChar('a'));
            Assert.True(ValidationHelper.IsValidAlphaChar('a'));
            Assert.False(ValidationHelper.IsValidAlphaChar('1'));
            Assert.True(ValidationHelper.IsValidGeneralChar('-'));
            Assert.False(ValidationHelper.IsValidGeneralChar('#'));
            Assert.True(ValidationHelper.IsValidNumeralDashChar('-'));
            Assert.True(ValidationHelper.IsValidEmailChar('@'));
            Assert.False(ValidationHelper.IsValidEmailChar('#'));
            Assert.True(ValidationHelper.IsValidUserIDChar('x'));
            Assert.False(ValidationHelper.IsValidUserIDChar('y'));
            Assert.True(ValidationHelper.IsValidFloatChar('.'));
            // IsMatch accepts a single char as well as a string, and the anchored pattern rejects
            // "abd" because one char falls outside the class.
            Assert.True(ValidationHelper.IsMatch("[a-c]", 'b'));
            Assert.False(ValidationHelper.IsMatch("^[a-c]+$", "abd"));
            Assert.True(ValidationHelper.IsNullableType(typeof(int?)));
            Assert.False(ValidationHelper.IsNullableType(typeof(int)));
        }

        [Fact]
        public void TextsAreCheckedByKind()
        {
            Assert.True("name@example.com".IsValidEmail());
            Assert.False("example.com".IsValidEmail());
            // The e-mail and URL checks must match the whole text, so angle brackets or leading
            // words make them fail.
            Assert.False("<name@example.com>".IsValidEmail());
            Assert.True("https://example.com/a?b=1".IsValidInternateUrl());
            // IsValidInternateUrl rejects an ftp scheme that ValidUrl accepts.
            Assert.False("ftp://example.com".IsValidInternateUrl());
            Assert.False("see https://example.com".IsValidInternateUrl());
            Assert.True(ValidationHelper.ValidUrl("ftp://example.com"));
            Assert.False(ValidationHelper.ValidUrl("example.com"));
            Assert.False(ValidationHelper.ValidUrl("see ftp://example.com"));
            Assert.False(ValidationHelper.ValidUrl("_://example.com"));
            Assert.True(ValidationHelper.ValidMobile("13812345678"));
            Assert.False(ValidationHelper.ValidMobile("12812345678"));
            Assert.True(ValidationHelper.ValidPhone("010-12345678"));
            // A phone number needs an area-code prefix and a dash, and too many digits after the
            // dash fail.
            Assert.False(ValidationHelper.ValidPhone("12345678"));
            Assert.False(ValidationHelper.ValidPhone("010-123456789"));
            // ValidRange takes the maximum first, then the minimum: 5 lies between 1 and 10, while
            // 11 and 0 fall outside.
            Assert.True(5.ValidRange(10, 1));
            Assert.False(11.ValidRange(10, 1));
            Assert.False(0.ValidRange(10, 1));
            Assert.True("abc 123".IsValidSearch());
            // A semicolon makes search text invalid, while letters, digits and spaces pass.
            Assert.False("a;b".IsValidSearch());
            // An empty pattern gives false rather than matching everything.
            Assert.False(ValidationHelper.ValidRegex("", "a"));
        }
    }
}
