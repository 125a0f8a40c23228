// Stand-in for Android.Net.Uri of the Xamarin.Android runtime: the builder joins scheme,
// authority, path and query, percent-encoding each part as UTF-8 octets.
using System.Collections.Generic;
using System.Text;

namespace Android.Net
{
    public class Uri
    {
        readonly string text;

        Uri(string text)
        {
            this.text = text;
        }

        public override string ToString()
        {
            return text;
        }

        /// <summary>Leaves letters, digits, "_-!.~'()*" and the allowed characters as they are.</summary>
        static string Encode(string s, string allow = "")
        {
            var sb = new StringBuilder();
            foreach (byte b in Encoding.UTF8.GetBytes(s))
            {
                char c = (char)b;
                if (c < 128 && (char.IsAsciiLetterOrDigit(c) || "_-!.~'()*".IndexOf(c) >= 0 || allow.IndexOf(c) >= 0))
                    sb.Append(c);
                else
                    sb.Append('%').Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        public class Builder
        {
            string scheme, authority, path;
            readonly List<string> query = new List<string>();

            public Builder Scheme(string scheme)
            {
                this.scheme = scheme;
                return this;
            }

            public Builder Authority(string authority)
            {
                this.authority = authority;
                return this;
            }

            public Builder Path(string path)
            {
                this.path = path;
                return this;
            }

            public Builder AppendQueryParameter(string key, string value)
            {
                query.Add(Encode(key) + "=" + Encode(value));
                return this;
            }

            public Uri Build()
            {
                var sb = new StringBuilder();
                if (scheme != null) sb.Append(scheme).Append(':');
                if (authority != null) sb.Append("//").Append(Encode(authority, "@:"));
                // The path is appended as given; Android's builder adds a leading slash when a
                // scheme or authority is set and the path lacks one.
                if (path != null) sb.Append(Encode(path, "/"));
                if (query.Count > 0) sb.Append('?').Append(string.Join("&", query));
                return new Uri(sb.ToString());
            }
        }
    }
}
