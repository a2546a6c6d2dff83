using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using HtmlAgilityPack;

namespace SelveTo.Tests
{
    /// <summary>
    /// Does what a browser does with a Web Forms page: keeps the cookies, follows redirects, and
    /// posts back the hidden fields, the inputs, the chosen options and the pressed button.
    /// </summary>
    public class Browser
    {
        public static readonly Uri Root = new Uri(Environment.GetEnvironmentVariable("SELVETO_URL") ?? "http://127.0.0.1:8080/");

        private readonly HttpClient client;

        public CookieContainer Cookies { get; } = new CookieContainer();

        public Browser()
        {
            client = new HttpClient(new HttpClientHandler { CookieContainer = Cookies, AllowAutoRedirect = false });
        }

        public Uri Url { get; private set; }

        /// <summary>The addresses the last request was redirected to, in order.</summary>
        public List<Uri> Redirects { get; } = new List<Uri>();
        private readonly List<string> shownAlerts = new List<string>();
        public HttpStatusCode Status { get; private set; }
        public string Html { get; private set; }
        public HtmlDocument Document { get; private set; }

        public string Path { get { return Url.AbsolutePath; } }

        public Browser Get(string path)
        {
            return Read(client.GetAsync(new Uri(Root, path)).Result);
        }

        /// <summary>Posts the form back with the given values (keys are control ids or names) and,
        /// when named, the pressed button or the postback target and argument.</summary>
        public Browser Post(IDictionary<string, string> values = null, string button = null,
            string eventTarget = null, string eventArgument = null)
        {
            var fields = FormFields(values, button);
            if (eventTarget != null)
            {
                fields["__EVENTTARGET"] = eventTarget;
                fields["__EVENTARGUMENT"] = eventArgument ?? "";
            }
            HtmlNode form = Document.DocumentNode.SelectSingleNode("//form");
            var action = new Uri(Url, WebUtility.HtmlDecode(form.GetAttributeValue("action", "")));
            return Read(client.PostAsync(action, new FormUrlEncodedContent(fields)).Result);
        }

        /// <summary>Posts the form back as multipart/form-data, as a browser does when a file input
        /// holds a file, with the given values and the pressed button.</summary>
        public Browser Upload(IDictionary<string, string> values, string button, string fileInput, string fileName, byte[] file)
        {
            var fields = FormFields(values, button);
            var content = new MultipartFormDataContent();
            foreach (var pair in fields) content.Add(new StringContent(pair.Value), pair.Key);
            content.Add(new ByteArrayContent(file), Element(fileInput).GetAttributeValue("name", fileInput), fileName);
            return Read(client.PostAsync(Url, content).Result);
        }

        /// <summary>Follows a postback link (href javascript:__doPostBack('target','argument')), as a
        /// click on a grid row or a menu node does.</summary>
        public Browser Click(HtmlNode link)
        {
            var call = System.Text.RegularExpressions.Regex.Match(WebUtility.HtmlDecode(link.GetAttributeValue("href", "")),
                @"__doPostBack\('([^']*)','([^']*)'\)");
            return Post(null, null, call.Groups[1].Value, call.Groups[2].Value);
        }

        /// <summary>The tree or menu link of a node by its Name.</summary>
        public HtmlNode Node(string name)
        {
            return Document.DocumentNode.SelectSingleNode("//a[@data-name='" + name + "']");
        }

        /// <summary>The selecting link of a grid row by its key.</summary>
        public HtmlNode Row(string key)
        {
            return Document.DocumentNode.SelectSingleNode("//tr[@data-key='" + key + "']//a");
        }

        /// <summary>The keys of a grid's rows.</summary>
        public List<string> Keys(string gridId)
        {
            return Element(gridId).SelectNodes(".//tr[@data-key]")?.Select(r => r.GetAttributeValue("data-key", "")).ToList()
                ?? new List<string>();
        }

        /// <summary>The alert texts that the page's startup scripts show.</summary>
        public List<string> Alerts()
        {
            return shownAlerts.Concat(AlertsOf(Html)).ToList();
        }

        /// <summary>Calls a page method as a page's script does: a JSON post that leaves the page as it is; returns its answer.</summary>
        public string PostJson(string path, string json)
        {
            HttpResponseMessage response = client.PostAsync(new Uri(Url, path), new StringContent(json, System.Text.Encoding.UTF8, "application/json")).Result;
            return response.EnsureSuccessStatusCode().Content.ReadAsStringAsync().Result;
        }

        /// <summary>The body and content type of a GET, without reading it as a page.</summary>
        public byte[] Download(string path, out string contentType)
        {
            HttpResponseMessage response = client.GetAsync(new Uri(Root, path)).Result;
            contentType = response.Content.Headers.ContentType == null ? "" : response.Content.Headers.ContentType.MediaType;
            return response.Content.ReadAsByteArrayAsync().Result;
        }

        /// <summary>The element whose id is the control's id, under any naming container.</summary>
        public HtmlNode Element(string id)
        {
            return Document.DocumentNode.SelectSingleNode(
                "//*[@id='" + id + "' or substring(@id, string-length(@id) - " + id.Length + ") = '_" + id + "']");
        }

        public string Text(string id)
        {
            HtmlNode node = Element(id);
            return node == null ? null : WebUtility.HtmlDecode(node.InnerText).Trim();
        }

        private static IEnumerable<string> AlertsOf(string html)
        {
            return System.Text.RegularExpressions.Regex.Matches(html, @"alert\('([^']*)'\)").Cast<System.Text.RegularExpressions.Match>()
                .Select(m => m.Groups[1].Value);
        }

        /// <summary>Follows redirects, and the address a startup script sends the page to after its
        /// alerts (which Alerts() then still lists), as a browser does.</summary>
        private Browser Read(HttpResponseMessage response)
        {
            Redirects.Clear();
            shownAlerts.Clear();
            while (true)
            {
                while (response.Headers.Location != null)
                {
                    var next = new Uri(response.RequestMessage.RequestUri, response.Headers.Location);
                    Redirects.Add(next);
                    response = client.GetAsync(next).Result;
                }
                Url = response.RequestMessage.RequestUri;
                Status = response.StatusCode;
                Html = response.Content.ReadAsStringAsync().Result;
                var script = System.Text.RegularExpressions.Regex.Match(Html, @"window\.location\.href\s*=\s*'([^']*)'");
                if (!script.Success) break;
                shownAlerts.AddRange(AlertsOf(Html));
                var target = new Uri(Url, System.Text.RegularExpressions.Regex.Unescape(script.Groups[1].Value));
                Redirects.Add(target);
                response = client.GetAsync(target).Result;
            }
            Document = new HtmlDocument();
            Document.LoadHtml(Html);
            return this;
        }

        /// <summary>The form's fields with the given values (keys are control ids or names) and,
        /// when named, the pressed button.</summary>
        private Dictionary<string, string> FormFields(IDictionary<string, string> values, string button)
        {
            var fields = FormFields();
            if (values != null)
                foreach (var pair in values) fields[NameOf(pair.Key, fields.Keys) ?? Element(pair.Key)?.GetAttributeValue("name", null) ?? pair.Key] = pair.Value;
            if (button != null)
            {
                HtmlNode node = Element(button);
                fields[node.GetAttributeValue("name", button)] = WebUtility.HtmlDecode(node.GetAttributeValue("value", ""));
            }
            return fields;
        }

        private Dictionary<string, string> FormFields()
        {
            var fields = new Dictionary<string, string>();
            foreach (HtmlNode input in Document.DocumentNode.Descendants("input"))
            {
                string name = input.GetAttributeValue("name", null);
                string type = input.GetAttributeValue("type", "text").ToLowerInvariant();
                if (name == null || input.Attributes["disabled"] != null) continue;
                if (type == "submit" || type == "button" || type == "image" || type == "file") continue;
                if ((type == "checkbox" || type == "radio") && input.Attributes["checked"] == null) continue;
                fields[name] = WebUtility.HtmlDecode(input.GetAttributeValue("value", type == "checkbox" ? "on" : ""));
            }
            foreach (HtmlNode select in Document.DocumentNode.Descendants("select"))
            {
                string name = select.GetAttributeValue("name", null);
                if (name == null || select.Attributes["disabled"] != null) continue;
                HtmlNode option = select.Descendants("option").FirstOrDefault(o => o.Attributes["selected"] != null);
                fields[name] = option == null ? "" : WebUtility.HtmlDecode(option.GetAttributeValue("value", ""));
            }
            foreach (HtmlNode area in Document.DocumentNode.Descendants("textarea"))
            {
                string name = area.GetAttributeValue("name", null);
                if (name != null) fields[name] = WebUtility.HtmlDecode(area.InnerText);
            }
            return fields;
        }

        private static string NameOf(string key, IEnumerable<string> names)
        {
            return names.FirstOrDefault(n => n == key || n.EndsWith("$" + key));
        }
    }
}
