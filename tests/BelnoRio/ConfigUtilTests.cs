/*
 * Reads values through ConfigUtil from the test configuration. The default section holds "name"
 * and "uploadSize", and the getters fall back to a given default when a key is missing or, for
 * GetIntValue, is not a number.
 */
using System;
using BelnoRio;
using Xunit;

namespace ProofsAndAlgorithms.Tests.BelnoRio
{
    public class ConfigUtilTests
    {
        [Fact]
        public void ReadsValuesOfTheSectionWithDefaults()
        {
            var config = new ConfigUtil();
            Assert.Equal("proofs", config["name"]);
            Assert.Equal(150150, config.GetIntValue("uploadSize"));
            Assert.Equal(5, config.GetIntValue("notNumber", 5));
            Assert.Equal("fallback", config.GetStringValue("missing", "fallback"));
            Assert.Equal(7, config.GetIntValue("missing", 7));
        }

        [Fact]
        public void MissingValuesOrSectionThrowWhenAskedTo()
        {
            var config = new ConfigUtil("Interactive.Utility");
            // Assert.Throws matches the exact type, so a missing key read with true must raise a
            // plain Exception, not a subclass.
            Assert.Throws<Exception>(() => config.GetStringValue("missing", true));
            Assert.Throws<Exception>(() => config.GetIntValue("missing", true));
            Assert.Throws<ArgumentException>(() => config.GetStringValue(""));
            Assert.Throws<Exception>(() => new ConfigUtil("NoSuchSection").GetStringValue("name"));
        }
    }
}
