using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// A page as the browser got it: where it ended up after redirects, and its HTML.
    /// </summary>
    public class Page
    {
        public Uri Url;
        public HttpStatusCode Status;
        public string Html;
        public Uri Location;
    }

    /// <summary>
    /// One visitor of one served site: keeps its cookies, follows redirects, and posts a page back
    /// as a browser does, with the form's fields, a button or __EVENTTARGET, and files as multipart.
    /// </summary>
    public class Site
    {
        public static string WebDb => Environment.GetEnvironmentVariable("WEB_DB");
        public static string GameDb => Environment.GetEnvironmentVariable("GAME_DB");

        private readonly HttpClient client;

        public Site(string urlVariable)
        {
            HttpClientHandler handler = new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() };
            client = new HttpClient(handler) { BaseAddress = new Uri(Environment.GetEnvironmentVariable(urlVariable)), Timeout = TimeSpan.FromMinutes(3) };
        }

        public static Site Web() => new Site("WEB_URL");

        public static Site Game() => new Site("GAME_URL");

        /// <summary>
        /// The company site, signed in as admin.
        /// </summary>
        public static Site WebAdmin()
        {
            Site site = Web();
            Page page = site.Post(site.Get("Login/Login.aspx"), "btSub", new() { ["txtLoginName"] = "admin", ["txtLoginPwd"] = "admin" });
            Assert.EndsWith("/Admin/Default.aspx", page.Url.AbsolutePath);
            return site;
        }

        /// <summary>
        /// The game site, signed in as admin.
        /// </summary>
        public static Site GameAdmin()
        {
            Site site = Game();
            Page page = site.Post(site.Get("Login.aspx"), "Button1", new() { ["txtUser"] = "admin", ["txtPwd"] = "admin" });
            Assert.Equal("/Admin/", page.Url.AbsolutePath);
            return site;
        }

        public Page Get(string url, bool follow = true)
        {
            return Send(new HttpRequestMessage(HttpMethod.Get, url), follow);
        }

        /// <summary>
        /// Posts the page's form back: its fields as the page left them, changed by fields, with the
        /// button pressed (when one is named), and files (field name to file name and content).
        /// </summary>
        public Page Post(Page page, string button, Dictionary<string, string> fields = null,
            string eventTarget = null, string eventArgument = null, Dictionary<string, (string, byte[])> files = null, bool follow = true)
        {
            Dictionary<string, string> form = FormFields(page.Html);
            foreach (KeyValuePair<string, string> f in fields ?? new())
            {
                form[form.ContainsKey(f.Key) ? f.Key : FieldName(page.Html, f.Key)] = f.Value;
            }
            if (button != null)
            {
                string tag = Tag(page.Html, button);
                form[Attribute(tag, "name")] = Attribute(tag, "value") ?? "";
            }
            if (eventTarget != null)
            {
                form["__EVENTTARGET"] = eventTarget;
                form["__EVENTARGUMENT"] = eventArgument ?? "";
            }
            HttpContent content;
            string formTag = Regex.Match(page.Html, "<form[^>]*>").Value;
            if (!formTag.Contains("multipart/form-data"))
            {
                content = new FormUrlEncodedContent(form);
            }
            else
            {
                MultipartFormDataContent multipart = new MultipartFormDataContent();
                foreach (KeyValuePair<string, string> f in form)
                {
                    multipart.Add(new StringContent(f.Value), f.Key);
                }
                // Every file box is sent, an empty one with no file name, as a browser does.
                Dictionary<string, (string, byte[])> chosen = (files ?? new()).ToDictionary(f => FieldName(page.Html, f.Key), f => f.Value);
                foreach (Match box in Regex.Matches(page.Html, "<input type=\"file\" name=\"([^\"]*)\""))
                {
                    (string fileName, byte[] bytes) = chosen.GetValueOrDefault(box.Groups[1].Value, ("", new byte[0]));
                    ByteArrayContent file = new ByteArrayContent(bytes);
                    file.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data") { Name = "\"" + box.Groups[1].Value + "\"", FileName = "\"" + fileName + "\"" };
                    multipart.Add(file);
                }
                content = multipart;
            }
            string action = WebUtility.HtmlDecode(Attribute(formTag, "action"));
            return Send(new HttpRequestMessage(HttpMethod.Post, new Uri(page.Url, action)) { Content = content }, follow);
        }

        /// <summary>
        /// The name ASP.NET gave the control whose id ends in id (inside a master page it is prefixed).
        /// </summary>
        public static string FieldName(string html, string id)
        {
            return Attribute(Tag(html, id), "name");
        }

        private static string Tag(string html, string id)
        {
            Match m = Regex.Match(html, "<[^>]*\\sid=\"(\\w+_)?" + Regex.Escape(id) + "\"[^>]*>");
            Assert.True(m.Success, "no control " + id);
            return m.Value;
        }

        /// <summary>
        /// The postback target of a link whose text is text (a pager link or a grid command), in the
        /// table row that shows row when one is named.
        /// </summary>
        public static (string, string) PostBackLink(string html, string text, string row = null)
        {
            if (row != null)
            {
                int at = html.IndexOf(row);
                Assert.True(at >= 0, "no row " + row);
                int start = html.LastIndexOf("<tr", at);
                html = html.Substring(start, html.IndexOf("</tr>", at) - start);
            }
            Match m = Regex.Match(html, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;([^&]*)&#39;\\)\"[^>]*>" + Regex.Escape(text) + "</a>");
            if (!m.Success)
            {
                m = Regex.Match(html, "__doPostBack\\('([^']*)','([^']*)'\\)\"[^>]*>" + Regex.Escape(text) + "</a>");
            }
            Assert.True(m.Success, "no postback link " + text);
            return (m.Groups[1].Value, m.Groups[2].Value);
        }

        /// <summary>
        /// The name of the text box showing value (a grid row's edit box has no id).
        /// </summary>
        public static string BoxWithValue(string html, string value)
        {
            Match m = Regex.Match(html, "<input[^>]*value=\"" + Regex.Escape(value) + "\"[^>]*>");
            Assert.True(m.Success, "no box with " + value);
            return Attribute(m.Value, "name");
        }

        /// <summary>
        /// Runs SQL on a site's database file, as a test setting up its rows does; returns the output.
        /// </summary>
        public static string Sql(string db, string sql)
        {
            ProcessStartInfo start = new ProcessStartInfo("sqlite3", new[] { "-cmd", ".timeout 10000", db, sql }) { RedirectStandardOutput = true };
            using Process p = Process.Start(start);
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
            return output.Trim();
        }

        private Page Send(HttpRequestMessage request, bool follow)
        {
            HttpResponseMessage response = client.Send(request);
            Page page = new Page
            {
                Url = response.RequestMessage.RequestUri,
                Status = response.StatusCode,
                Html = response.Content.ReadAsStringAsync().Result,
                Location = response.Headers.Location == null ? null : new Uri(response.RequestMessage.RequestUri, response.Headers.Location),
            };
            if (follow && page.Location != null)
            {
                return Get(page.Location.ToString());
            }
            return page;
        }

        private static Dictionary<string, string> FormFields(string html)
        {
            Dictionary<string, string> form = new();
            foreach (Match m in Regex.Matches(html, "<input[^>]*>"))
            {
                string type = Attribute(m.Value, "type") ?? "text";
                string name = Attribute(m.Value, "name");
                if (name == null || type == "submit" || type == "file" || type == "image" || type == "button"
                    || ((type == "checkbox" || type == "radio") && !m.Value.Contains("checked")))
                {
                    continue;
                }
                form[name] = WebUtility.HtmlDecode(Attribute(m.Value, "value") ?? (type == "checkbox" ? "on" : ""));
            }
            foreach (Match m in Regex.Matches(html, "<textarea[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
            {
                form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value.TrimStart('\r', '\n'));
            }
            foreach (Match m in Regex.Matches(html, "<select[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                MatchCollection options = Regex.Matches(m.Groups[2].Value, "<option[^>]*>");
                Match chosen = options.FirstOrDefault(o => o.Value.Contains("selected")) ?? options.FirstOrDefault();
                if (chosen != null)
                {
                    form[m.Groups[1].Value] = WebUtility.HtmlDecode(Attribute(chosen.Value, "value"));
                }
            }
            return form;
        }

        private static string Attribute(string tag, string name)
        {
            Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
            return m.Success ? m.Groups[1].Value : null;
        }
    }
}
