using System;
using System.Text;
using Xunit;

namespace Tests
{
    public class ProgramStartTests
    {
        private static string Base64Url(string p_strText)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(p_strText)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        /// <summary>
        /// The programs' Main runs the token check; a token that does not validate, even one that
        /// claims a full licence, gives "" and so a demo start.
        /// </summary>
        [Fact]
        public void ValidateJwtToken_TokenThatDoesNotValidate_GivesDemo()
        {
            string l_strUnsigned = Base64Url("{\"alg\":\"none\",\"typ\":\"JWT\"}") + "." + Base64Url("{\"aud\":\"EMLVIEWERPROPLUS\",\"LicenseType\":\"FULL\"}") + ".";
            Assert.Equal("", SysStartUpHelper.ValidateParameters.ValidateJwtToken(l_strUnsigned, "EMLVIEWERPROPLUS"));
            Assert.Equal("", SysStartUpHelper.ValidateParameters.ValidateJwtToken("not-a-token", "EMLVIEWERPROPLUS"));
        }
    }
}
