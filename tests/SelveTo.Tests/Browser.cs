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

        public Browser()
        {
            client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
        }

        public Uri Url { get; private set; }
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
            var fields = FormFields();
            if (values != null)
                foreach (var pair in values) fields[NameOf(pair.Key, fields.Keys)] = pair.Value;
            if (button != null)
            {
                HtmlNode node = Element(button);
                fields[node.GetAttributeValue("name", button)] = WebUtility.HtmlDecode(node.GetAttributeValue("value", ""));
            }
            if (eventTarget != null)
            {
                fields["__EVENTTARGET"] = eventTarget;
                fields["__EVENTARGUMENT"] = eventArgument ?? "";
            }
            HtmlNode form = Document.DocumentNode.SelectSingleNode("//form");
            var action = new Uri(Url, WebUtility.HtmlDecode(form.GetAttributeValue("action", "")));
            return Read(client.PostAsync(action, new FormUrlEncodedContent(fields)).Result);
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

        private Browser Read(HttpResponseMessage response)
        {
            Url = response.RequestMessage.RequestUri;
            Status = response.StatusCode;
            Html = response.Content.ReadAsStringAsync().Result;
            Document = new HtmlDocument();
            Document.LoadHtml(Html);
            return this;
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
            return names.FirstOrDefault(n => n == key || n.EndsWith("$" + key)) ?? key;
        }
    }
}
