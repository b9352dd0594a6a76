using System;
using System.IO;
using System.Text;

namespace Obvilia
{
    /// <summary>
    /// Writes RTF groups, control words and text to a file or to a given TextWriter. Text outside
    /// ASCII is written as \uN? so that it does not depend on the code page the reader assumes.
    /// </summary>
    public class RTFWriter : IDisposable
    {
        private TextWriter _writer;
        //记录写入器是否由本类创建，只有本类创建的文件写入器才在Dispose时关闭
        private bool _ownWriter;
        private Encoding _encoding = Encoding.Default;

        public RTFWriter(string path)
        {
            // Every character written is ASCII, so the file needs no byte order mark.
            _writer = new StreamWriter(path, false, new UTF8Encoding(false));
            _ownWriter = true;
        }

        public RTFWriter(TextWriter writer)
        {
            _writer = writer;
            _ownWriter = false;
        }

        /// <summary>
        /// The code page the document declares (the caller writes it as \ansicpg).
        /// </summary>
        public Encoding Encoding
        {
            get { return _encoding; }
            set { _encoding = value; }
        }

        public void WriteStartGroup()
        {
            _writer.Write('{');
        }

        /// <summary>
        /// Closes a group and flushes, so a caller reading the underlying stream sees the whole
        /// document even when the writer is never disposed.
        /// </summary>
        public void WriteEndGroup()
        {
            _writer.Write('}');
            _writer.Flush();
        }

        public void WriteKeyword(string keyword)
        {
            _writer.Write('\\');
            _writer.Write(keyword);
            _writer.Write(' ');
        }

        public void WriteText(string text)
        {
            foreach (char c in text)
            {
                if (c == '\n')
                {
                    _writer.Write("\\par ");
                }
                else if (c == '\t')
                {
                    _writer.Write("\\tab ");
                }
                else if (c == '\\' || c == '{' || c == '}')
                {
                    _writer.Write('\\');
                    _writer.Write(c);
                }
                else if (c > 127)
                {
                    // \u takes a signed 16-bit value; '?' stands in for readers without Unicode.
                    _writer.Write("\\u" + ((short)c).ToString() + "?");
                }
                else
                {
                    _writer.Write(c);
                }
            }
        }

        public void Dispose()
        {
            _writer.Flush();
            if (_ownWriter)
            {
                _writer.Close();
            }
        }
    }
}
