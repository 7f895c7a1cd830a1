using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Npgsql;
using Xunit;

namespace SiteTests
{
    /// <summary>
    /// One browser's session on the running site: GET a page, then post its form back with the fields
    /// a test sets and the button it presses, keeping the page's hidden fields and the cookies.
    /// </summary>
    public class WebSession
    {
        public const string Root = "http://127.0.0.1:8080/";
        public const string Database = "Host=127.0.0.1;Port=5433;Database=office;Username=postgres";

        private readonly HttpClient client;
        private string lastUrl;
        public string Html { get; private set; }
        public Uri Location { get; private set; }
        public string Charset { get; private set; }

        public WebSession()
        {
            var handler = new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = true };
            client = new HttpClient(handler) { BaseAddress = new Uri(Root), Timeout = TimeSpan.FromMinutes(3) };
            // A browser names itself; the site's browser definitions (App_Browsers) apply only then.
            client.DefaultRequestHeaders.UserAgent.ParseAdd("SiteTests");
        }

        public string Get(string url)
        {
            return Send(new HttpRequestMessage(HttpMethod.Get, url));
        }

        /// <summary>Posts the last page's form: its hidden fields, then the given fields, then the button.</summary>
        public string Post(IDictionary<string, string> fields, string button = null)
        {
            var form = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(Html, "<input[^>]*type=\"hidden\"[^>]*>", RegexOptions.IgnoreCase))
            {
                string name = Attribute(m.Value, "name");
                if (name != null) form[name] = WebUtility.HtmlDecode(Attribute(m.Value, "value") ?? "");
            }
            foreach (var field in fields) form[field.Key] = field.Value;
            if (button != null) form[button] = "x";
            var body = new System.Text.StringBuilder();
            foreach (var field in form)
            {
                if (body.Length > 0) body.Append('&');
                body.Append(System.Web.HttpUtility.UrlEncode(field.Key)).Append('=').Append(System.Web.HttpUtility.UrlEncode(field.Value));
            }
            // Written by hand: FormUrlEncodedContent refuses a field (a big view state) longer than about 65K characters.
            var request = new HttpRequestMessage(HttpMethod.Post, lastUrl) { Content = new StringContent(body.ToString(), System.Text.Encoding.UTF8, "application/x-www-form-urlencoded") };
            return Send(request);
        }

        /// <summary>Posts the last page's form back as a control's __doPostBack would.</summary>
        public string PostBack(string target, string argument = "", IDictionary<string, string> fields = null)
        {
            var all = new Dictionary<string, string>(fields ?? new Dictionary<string, string>());
            all["__EVENTTARGET"] = target;
            all["__EVENTARGUMENT"] = argument;
            return Post(all);
        }

        private string Send(HttpRequestMessage request)
        {
            HttpResponseMessage response = client.SendAsync(request).Result;
            Html = response.Content.ReadAsStringAsync().Result;
            Location = response.RequestMessage.RequestUri;
            Charset = response.Content.Headers.ContentType?.CharSet;
            lastUrl = Location.ToString();
            if (response.StatusCode != HttpStatusCode.OK)
            {
                string body = Regex.Replace(Regex.Replace(Html, "(?s).*<body[^>]*>|<[^>]*>", ""), "\\s+", " ");
                throw new InvalidOperationException(request.RequestUri + " answered " + (int)response.StatusCode + ": " + body.Substring(0, Math.Min(body.Length, 1500)));
            }
            return Html;
        }

        private static string Attribute(string tag, string name)
        {
            Match m = Regex.Match(tag, "\\b" + name + "=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            return m.Success ? m.Groups[1].Value : null;
        }

        /// <summary>The text of the element with this id in the last page, tags removed.</summary>
        public string Text(string id)
        {
            Match m = Regex.Match(Html, "id=\"" + id + "\"[^>]*>(.*?)</", RegexOptions.Singleline);
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value).Trim() : null;
        }

        /// <summary>Signs in through the login page and returns the page it lands on.</summary>
        public string SignIn(string code, string password)
        {
            Get("Login.aspx");
            return Post(new Dictionary<string, string> { { "txtUserCode", code }, { "txtPassword", password }, { "ddlLanguage", "3" } }, "btnSignin");
        }

        /// <summary>A new session signed in as the preset administrator.</summary>
        public static WebSession Admin()
        {
            var web = new WebSession();
            web.SignIn("admin", "admin");
            return web;
        }

        /// <summary>The posted name of the input, select or text area of the last page whose id ends with this control id.</summary>
        public static string Name(WebSession web, string id)
        {
            Match m = Regex.Match(web.Html, "<(?:input|select|textarea)[^>]*\\bid=\"(?:[A-Za-z0-9_]*_)?" + id + "\"[^>]*>", RegexOptions.IgnoreCase);
            Assert.True(m.Success, id + " is not on the page");
            return Regex.Match(m.Value, "\\bname=\"([^\"]*)\"").Groups[1].Value;
        }

        /// <summary>A name no other test uses: the prefix, a space and ten hex digits.</summary>
        public static string Unique(string prefix)
        {
            return prefix + " " + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        public static object Scalar(string sql, params object[] values)
        {
            using (var connection = new NpgsqlConnection(Database))
            {
                connection.Open();
                using (var command = new NpgsqlCommand(sql, connection))
                {
                    foreach (object value in values) command.Parameters.Add(new NpgsqlParameter { Value = value });
                    return command.ExecuteScalar();
                }
            }
        }

        /// <summary>Adds a value to a basic-data category (its DataType) on Administration's BasicInfoEdit page, the
        /// page the category list's Add button opens, with the text in every language; returns its id.</summary>
        public static string NewDictionaryEntry(WebSession web, int type, string text)
        {
            web.Get("Administration/BasicInfoEdit.aspx?datatype=" + type);
            web.Post(new Dictionary<string, string> {
                { "txtSequence", "1" }, { "txtDataValue1", text }, { "txtDataValue2", text }, { "txtDataValue3", text },
                { "txtDataValue4", text }, { "txtDataValue5", text } }, "btnSave");
            return (string)Scalar("SELECT \"ID\" FROM \"DataDictionary\" WHERE \"DataType\" = $1 AND \"DataValue3\" = $2", type, text);
        }
    }
}
