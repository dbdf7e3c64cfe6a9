// Stand-in for the small outside HTML tag parser (namespace HTML) that 047 and 049 call; no registry serves it.
// Written from its callers: Parse() hands back text one character at a time, or 0 when a tag was read;
// GetTag() then gives that tag's name ("td", "/td", or a comment's whole text) and its attributes.
using System;
using System.Collections;
using System.Globalization;
using System.Text;

namespace HTML
{
    /// <summary>One name="value" pair of a tag.</summary>
    public class Attribute
    {
        public Attribute(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public string Value { get; set; }
    }

    /// <summary>A tag: its name and its attributes in the order they were written.</summary>
    public class AttributeList
    {
        public string Name { get; set; } = string.Empty;
        public ArrayList List { get; } = new ArrayList();
    }

    /// <summary>Reads an HTML source as a run of text characters and tags.</summary>
    public class ParseHTML
    {
        private string _source = string.Empty;
        private int _pos;
        private AttributeList _tag;

        public string Source
        {
            get { return _source; }
            set { _source = value ?? string.Empty; _pos = 0; _tag = null; }
        }

        public bool Eof()
        {
            return _pos >= _source.Length;
        }

        /// <summary>The tag read by the last Parse() call that returned 0.</summary>
        public AttributeList GetTag()
        {
            return _tag;
        }

        /// <summary>Returns the next text character (entities decoded), or 0 after reading a whole tag.</summary>
        public char Parse()
        {
            char ch = _source[_pos];
            if (ch == '<' && _pos + 1 < _source.Length && (char.IsLetter(_source[_pos + 1]) || "/!?".IndexOf(_source[_pos + 1]) >= 0))
            {
                _pos++;
                _tag = ReadTag();
                return (char)0;
            }
            _pos++;
            if (ch == '&') return ReadEntity();
            return ch == (char)0 ? ' ' : ch;
        }

        private AttributeList ReadTag()
        {
            var tag = new AttributeList();
            if (string.CompareOrdinal(_source, _pos, "!--", 0, 3) == 0)
            {
                int end = _source.IndexOf("-->", _pos + 3, StringComparison.Ordinal);
                if (end < 0) end = _source.Length;
                tag.Name = _source.Substring(_pos + 3, end - _pos - 3);
                _pos = Math.Min(_source.Length, end + 3);
                return tag;
            }
            tag.Name = ReadWord(true);
            while (!Eof())
            {
                SkipSpace();
                if (Eof()) break;
                char ch = _source[_pos];
                if (ch == '>') { _pos++; break; }
                if (ch == '/' || ch == '?') { _pos++; continue; }
                string name = ReadWord(false);
                if (name.Length == 0) { _pos++; continue; }
                SkipSpace();
                string value = string.Empty;
                if (!Eof() && _source[_pos] == '=')
                {
                    _pos++;
                    SkipSpace();
                    value = ReadValue();
                }
                tag.List.Add(new Attribute(name, value));
            }
            return tag;
        }

        private string ReadWord(bool tagName)
        {
            int start = _pos;
            while (!Eof())
            {
                char ch = _source[_pos];
                if (char.IsWhiteSpace(ch) || ch == '>' || ch == '=' || (ch == '/' && !(tagName && _pos == start))) break;
                _pos++;
            }
            return _source.Substring(start, _pos - start);
        }

        private string ReadValue()
        {
            if (Eof()) return string.Empty;
            char quote = _source[_pos];
            int start, end;
            if (quote == '"' || quote == '\'')
            {
                start = _pos + 1;
                end = _source.IndexOf(quote, start);
                if (end < 0) end = _source.Length;
                _pos = Math.Min(_source.Length, end + 1);
            }
            else
            {
                start = _pos;
                while (!Eof() && !char.IsWhiteSpace(_source[_pos]) && _source[_pos] != '>') _pos++;
                end = _pos;
            }
            return DecodeEntities(_source.Substring(start, end - start));
        }

        private void SkipSpace()
        {
            while (!Eof() && char.IsWhiteSpace(_source[_pos])) _pos++;
        }

        /// <summary>Called after '&amp;': decodes a named or numeric entity, or gives back '&amp;' as text.</summary>
        private char ReadEntity()
        {
            int semi = _source.IndexOf(';', _pos);
            if (semi < 0 || semi - _pos > 10) return '&';
            string name = _source.Substring(_pos, semi - _pos);
            char? decoded = Entity(name);
            if (decoded == null) return '&';
            _pos = semi + 1;
            return decoded.Value;
        }

        private static char? Entity(string name)
        {
            switch (name.ToLowerInvariant())
            {
                case "amp": return '&';
                case "lt": return '<';
                case "gt": return '>';
                case "quot": return '"';
                case "apos": return '\'';
                case "nbsp": return '\u00a0';
            }
            int code;
            if (name.StartsWith("#x", StringComparison.OrdinalIgnoreCase) && int.TryParse(name.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out code))
                return (char)code;
            if (name.StartsWith("#") && int.TryParse(name.Substring(1), NumberStyles.Integer, CultureInfo.InvariantCulture, out code))
                return (char)code;
            return null;
        }

        private static string DecodeEntities(string text)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                int semi = text[i] == '&' ? text.IndexOf(';', i) : -1;
                char? decoded = semi > i && semi - i <= 11 ? Entity(text.Substring(i + 1, semi - i - 1)) : null;
                if (decoded == null) { sb.Append(text[i]); continue; }
                sb.Append(decoded.Value);
                i = semi;
            }
            return sb.ToString();
        }
    }
}
