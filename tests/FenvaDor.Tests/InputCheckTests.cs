/*
 * Checks the input validators in Utils against lists of values that must pass and values that must
 * fail. Each list assertion carries the tested value as its message, so a failure names the input
 * that broke it.
 */
using FenvaDor.Utilities;
using Xunit;

namespace FenvaDor.Tests
{
    public class InputCheckTests
    {
        [Fact]
        public void InputChecksAcceptGoodAndRefuseBadInput()
        {
            TestHost.Start();

            // Four digits pass while three fail, and a plus sign followed by 21 digits fails as
            // well.
            Assert.All(new[] { "0400111222", "+61400111222", "1234" }, n => Assert.True(Utils.IsMobileNumberValid(n), n));
            Assert.All(new[] { null, " ", "123", "abcd", "+612345678901234567890" }, n => Assert.False(Utils.IsMobileNumberValid(n), n));

            Assert.All(new[] { "alice@example.com", "bob.stone+taxi@mail.example.com.au" }, e => Assert.True(Utils.ValidateEmailAddress(e), e));
            Assert.All(new[] { null, "", "alice@", "alice.example.com", "alice@example" }, e => Assert.False(Utils.ValidateEmailAddress(e), e));

            Assert.True(Utils.ValidatePassword("secret1"));
            Assert.False(Utils.ValidatePassword("12345"));
            Assert.False(Utils.ValidatePassword(null));
        }

        [Fact]
        public void NamesTakeHyphensApostrophesAndUnderscoresButNotBracketsOrStars()
        {
            Assert.All(new[] { "Mary-Jane", "O'Brien", "Jo_Ann+2", "“Red” Smith" }, n => Assert.True(Utils.ValidateName(n), n));
            Assert.All(new[] { " ", "Ann (x)", "A*B", "A,B", "Zoë", new string('a', 101) }, n => Assert.False(Utils.ValidateName(n), n));
            // With the 101-character name refused above, this pins the length limit on both sides.
            Assert.True(Utils.ValidateName(new string('a', 100)));
        }
    }
}
