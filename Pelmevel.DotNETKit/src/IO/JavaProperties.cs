namespace Pelmevel.DotNETKit.IO
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    /// <summary>
    /// Key and value pairs read from a Java ".properties" stream: ISO-8859-1 text, "#" and "!"
    /// comments, "key=value", "key: value" or "key value" entries, lines continued by a trailing
    /// backslash, and backslash escapes including \uXXXX.
    /// </summary>
    public class JavaProperties
    {
        private static readonly char[] s_whiteSpace = { ' ', '\t', '\f' };

        private readonly Dictionary<string, string> m_properties = new Dictionary<string, string>();

        /// <summary>
        /// Reads every entry of the stream. A key read again replaces the earlier value.
        /// </summary>
        /// <param name="stream">Stream to read.</param>
        public void Load(Stream stream)
        {
            var reader = new StreamReader(stream, Encoding.GetEncoding("ISO-8859-1"));
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                line = line.TrimStart(s_whiteSpace);
                if (line.Length == 0 || line[0] == '#' || line[0] == '!')
                {
                    continue;
                }

                string next;
                while (IsContinued(line) && (next = reader.ReadLine()) != null)
                {
                    line = line.Substring(0, line.Length - 1) + next.TrimStart(s_whiteSpace);
                }

                if (IsContinued(line))
                {
                    line = line.Substring(0, line.Length - 1);
                }

                var keyEnd = 0;
                while (keyEnd < line.Length && "=: \t\f".IndexOf(line[keyEnd]) < 0)
                {
                    keyEnd += line[keyEnd] == '\\' ? 2 : 1;
                }
                keyEnd = Math.Min(keyEnd, line.Length);

                var valueStart = keyEnd;
                while (valueStart < line.Length && Array.IndexOf(s_whiteSpace, line[valueStart]) >= 0)
                {
                    valueStart++;
                }
                if (valueStart < line.Length && (line[valueStart] == '=' || line[valueStart] == ':'))
                {
                    valueStart++;
                }

                m_properties[Unescape(line.Substring(0, keyEnd))] = Unescape(line.Substring(valueStart).TrimStart(s_whiteSpace));
            }
        }

        /// <summary>
        /// Value of the key, or null when the key is absent.
        /// </summary>
        /// <param name="key">Key.</param>
        /// <returns>Value read for the key.</returns>
        public string GetProperty(string key)
        {
            string value;
            return m_properties.TryGetValue(key, out value) ? value : null;
        }

        private static bool IsContinued(string line)
        {
            // An odd number of trailing backslashes ends in one that is not escaped.
            var count = 0;
            for (var i = line.Length - 1; i >= 0 && line[i] == '\\'; i--)
            {
                count++;
            }
            return count % 2 == 1;
        }

        private static string Unescape(string text)
        {
            var result = new StringBuilder(text.Length);
            for (var i = 0; i < text.Length; i++)
            {
                var c = text[i];
                if (c == '\\' && i + 1 < text.Length)
                {
                    c = text[++i];
                    switch (c)
                    {
                        case 't': c = '\t'; break;
                        case 'n': c = '\n'; break;
                        case 'r': c = '\r'; break;
                        case 'f': c = '\f'; break;
                        case 'u':
                            c = (char)Convert.ToInt32(text.Substring(i + 1, 4), 16);
                            i += 4;
                            break;
                    }
                }
                result.Append(c);
            }
            return result.ToString();
        }
    }
}
