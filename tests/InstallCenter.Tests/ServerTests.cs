using System.Collections.Generic;
using System.Net;
using Dorledex.Handel.InstallCenter.Classes;
using Xunit;
using static Dorledex.Handel.InstallCenter.Tests.TestSupport;

namespace Dorledex.Handel.InstallCenter.Tests
{
    public class ServerTests
    {
        /// <summary>
        /// Only status 200 with "&lt;integer version&gt;|&lt;url&gt;" counts. A lone version, a
        /// non-numeric version or an error status gives false.
        /// </summary>
        [Theory]
        [InlineData(200, "7|http://localhost/app.zip", true)]
        [InlineData(200, "7", false)]
        [InlineData(200, "neu|http://localhost/app.zip", false)]
        [InlineData(500, "7|http://localhost/app.zip", false)]
        public void Product_answer_is_taken_only_as_version_and_url(int Status, string Answer, bool Expected)
        {
            string url;
            using (StartAnswer(out url, Status, Answer))
            {
                GlobalVars.ApiURL = url;
                Assert.Equal(Expected, GlobalVars.LoadProductDataFromServer());
            }
            // GlobalVars is shared by all tests, so its fields are only checked after a success.
            if (Expected)
            {
                Assert.Equal(7, GlobalVars.NewProductVersion);
                Assert.Equal("http://localhost/app.zip", GlobalVars.NewProductUrl);
            }
        }

        /// <summary>
        /// Status 200 and the leading OK are both required.
        /// </summary>
        [Theory]
        [InlineData(200, "OK|http://localhost/db.zip", true)]
        [InlineData(200, "NO|http://localhost/db.zip", false)]
        [InlineData(500, "OK|http://localhost/db.zip", false)]
        public void DB_server_answer_is_taken_only_with_OK(int Status, string Answer, bool Expected)
        {
            string url;
            using (StartAnswer(out url, Status, Answer))
            {
                GlobalVars.ApiURL = url;
                Assert.Equal(Expected, GlobalVars.LoadDBServerUrlFromServer());
            }
            if (Expected)
                Assert.Equal("http://localhost/db.zip", GlobalVars.DBServerUrl);
        }

        [Fact]
        public void A_stopped_server_is_reported_to_the_caller()
        {
            // FreePort releases the port again, so nothing listens there. The refused connection
            // reaches the caller as WebException, not as false.
            GlobalVars.ApiURL = "http://localhost:" + FreePort() + "/";
            Assert.Throws<WebException>(() => GlobalVars.LoadProductDataFromServer());
        }

        [Fact]
        public void HttpAPI_encodes_the_values_and_marks_a_failed_response()
        {
            string url;
            List<string> requests = new List<string>();
            using (StartAnswer(out url, 404, "nicht da", requests))
            {
                HttpAPI api = new HttpAPI() { Url = url };
                api.AppendPostData("ProductName", "DB Server & Co", false);
                api.AppendPostData("Ort", "Köln", true);

                // A 404 comes back as the text REQUEST_ERROR rather than as an exception.
                Assert.Equal("REQUEST_ERROR", api.SendData());
            }
            // Fields are joined with & in the order appended. Space becomes +, & becomes %26, and
            // ö is sent as UTF-8 bytes in lowercase hex.
            Assert.Equal("ProductName=DB+Server+%26+Co&Ort=K%c3%b6ln", requests[0]);
        }
    }
}
