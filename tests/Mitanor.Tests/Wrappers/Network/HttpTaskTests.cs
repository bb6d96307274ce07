using System.IO;
using File = System.IO.File;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.Tests.Wrappers.Files;
using Mitanor.Wrappers.Runtime;
using Xunit;

namespace Mitanor.Tests.Wrappers.Network
{
    /// <summary>
    /// Requests to the HTTP server of scripts/services/network.sh (lighttpd on 127.0.0.1:8088:
    /// /sample.txt, /private/ behind basic authentication mitanor / mitanor, /moved/ redirecting,
    /// /cgi-bin/echo.cgi answering with the request it received).
    /// </summary>
    public class HttpTaskTests
    {
        private const string Server = "http://127.0.0.1:8088";

        /// <summary>
        /// The properties frmHTTPBase and the get-file/send-form forms create, with a parameters
        /// table holding the given name/value(/type) rows.
        /// </summary>
        private static FileTaskRunner HttpStep(FileTaskRunner runner, string path, params string[][] rows)
        {
            Table parameters = new Table("httpRequestParametersTable");
            parameters.Columns.Add(new Column("ParameterName", ColumnType.Text));
            parameters.Columns.Add(new Column("ParameterType", ColumnType.Text));
            parameters.Columns.Add(new Column("ParameterValue", ColumnType.Text));
            foreach (string[] cells in rows)
            {
                Row row = parameters.AddNewRow();
                row.SetCellValue("ParameterName", "\"" + cells[0] + "\"");
                row.SetCellValue("ParameterValue", "\"" + cells[1] + "\"");
                row.SetCellValue("ParameterType", cells.Length > 2 ? cells[2] : "POST_FIELD");
            }
            runner.Scenario.Tables.Add(parameters);
            runner.Set("HttpRequestParametersTableId", parameters.ID.ToString()).Set("HttpUrl", "\"" + Server + path + "\"")
                .Set("HttpTimeout", "10000").Set("HttpUseAutoRedirecton", "true").Set("ProxyServerHost", "")
                .Set("ProxyServerPort", "8080").Set("ProxyLogin", "").Set("ProxyPassword", "").Set("ProxySecured", "false")
                .Set("HttpUseSSL", "\"Auto\"").Set("HttpUseCertificate", "false").Set("HttpPathCertificate", "")
                .Set("HttpLogin", "").Set("HttpPassword", "").Set("HttpSecured", "false")
                .Set("HttpUserAgent", "\"Mozilla Mitanor\"").Set("HttpReferer", "").Set("HttpCookies", "");
            foreach (string output in new[] { "LastModified", "ContentType", "Expires", "Charset", "ContentEncoding", "ContentLength",
                "CumulatedCookies", "HttpStatusCode", "HttpRedirected", "HttpLocation", "HttpResponseHeaders", "ConnectionStatus",
                "TimeToConnect", "FileName", "FilePath" })
                runner.Set(output, "");
            Directory.CreateDirectory(runner.PathOf("save"));
            return runner.Set("SavePath", runner.Quoted("save")).Set("ResponseFileName", "").Set("RenameResponseFile", "false")
                .Set("CanOverwrite", "false");
        }

        [Fact]
        public void FileIsDownloadedThroughARedirect()
        {
            using (FileTaskRunner runner = HttpStep(new FileTaskRunner("Get"), "/moved/sample.txt", new[] { "q", "a b" }))
            {
                runner.Completes(new HTTPGetFileTask());
                Assert.Equal("Mitanor sample file\nsecond line\n", File.ReadAllText(runner.PathOf("save/sample.txt")));
                Assert.Equal(new[] { "sample.txt", runner.PathOf("save/sample.txt"), "200", "true", Server + "/sample.txt?q=a%20b" },
                    new[] { runner["FileName"], runner["FilePath"], runner["HttpStatusCode"], runner["HttpRedirected"], runner["HttpLocation"] });
                Assert.StartsWith("text/plain", runner["ContentType"]);
            }
        }

        [Fact]
        public void ProtectedFileNeedsTheLoginAndAnExistingFileNeedsOverwrite()
        {
            using (FileTaskRunner runner = HttpStep(new FileTaskRunner("Get"), "/private/secret.txt"))
            {
                runner.Set("RenameResponseFile", "true").Set("ResponseFileName", "\"kept.txt\"");
                Assert.Equal(PaseoStatus.Error, runner.Run(new HTTPGetFileTask()));
                Assert.Equal("401", runner["HttpStatusCode"]);
                Assert.False(File.Exists(runner.PathOf("save/kept.txt")));

                runner.Set("HttpSecured", "true").Set("HttpLogin", "\"mitanor\"").Set("HttpPassword", "\"mitanor\"");
                runner.Completes(new HTTPGetFileTask());
                Assert.Equal("secret content\n", File.ReadAllText(runner.PathOf("save/kept.txt")));

                File.WriteAllText(runner.PathOf("save/kept.txt"), "mine");
                Assert.Equal(PaseoStatus.Error, runner.Run(new HTTPGetFileTask()));
                Assert.Equal("mine", File.ReadAllText(runner.PathOf("save/kept.txt")));
                runner.Set("CanOverwrite", "true");
                runner.Completes(new HTTPGetFileTask());
                Assert.Equal("secret content\n", File.ReadAllText(runner.PathOf("save/kept.txt")));
            }
        }

        private static string SentForm(FileTaskRunner runner)
        {
            runner.Completes(new HTTPSendFormularyDatasTask());
            return File.ReadAllText(runner.PathOf("save/echo.cgi"));
        }

        [Fact]
        public void FormWithAFileIsPostedAsMultipartAndTheResponseKept()
        {
            using (FileTaskRunner runner = new FileTaskRunner("Form"))
            {
                File.WriteAllText(runner.PathOf("upload.txt"), "file body");
                HttpStep(runner, "/cgi-bin/echo.cgi", new[] { "field", "value 1" }, new[] { "doc", runner.PathOf("upload.txt"), "FILE_TO_POST" })
                    .Set("HttpMethod", "\"POST\"").Set("RecordResponse", "true").Set("HttpCookies", "\"sent=1\"");
                string echoed = SentForm(runner);
                Assert.Contains("METHOD=POST", echoed);
                Assert.Contains("TYPE=multipart/form-data; boundary=", echoed);
                Assert.Contains("name=\"field\"\r\n\r\nvalue 1\r\n", echoed);
                Assert.Contains("name=\"doc\"; filename=\"upload.txt\"\r\nContent-Type: application/octet-stream\r\n\r\nfile body\r\n", echoed);
                Assert.Contains("COOKIE=sent=1", echoed);
                Assert.Contains("AGENT=Mozilla Mitanor", echoed);
                Assert.Contains("echoed=yes", runner["CumulatedCookies"]);
            }
        }

        [Fact]
        public void FieldsAreSentUrlEncodedOrAsQueryAndAFileNeedsPost()
        {
            using (FileTaskRunner runner = new FileTaskRunner("Form"))
            {
                HttpStep(runner, "/cgi-bin/echo.cgi", new[] { "a", "1" }, new[] { "b", "x y&z" })
                    .Set("HttpMethod", "POST").Set("RecordResponse", "true").Set("CanOverwrite", "true");
                string echoed = SentForm(runner);
                Assert.Contains("TYPE=application/x-www-form-urlencoded", echoed);
                Assert.EndsWith("BODY=\na=1&b=x%20y%26z", echoed);

                runner.Set("HttpMethod", "\"GET\"");
                Assert.Contains("METHOD=GET\nQUERY=a=1&b=x%20y%26z\n", SentForm(runner));

                HttpStep(runner, "/cgi-bin/echo.cgi", new[] { "doc", runner.PathOf("save/echo.cgi"), "FILE_TO_POST" });
                Assert.Equal(PaseoStatus.Error, runner.Run(new HTTPSendFormularyDatasTask()));
            }
        }
    }
}
