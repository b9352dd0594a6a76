using System;
using System.IO;
using System.Text;

namespace Obvilia
{
    public class RTFWriter : IDisposable
    {
        public RTFWriter(string path)
        {
            throw new NotImplementedException("#7");
        }

        public RTFWriter(TextWriter writer)
        {
            throw new NotImplementedException("#7");
        }

        public Encoding Encoding
        {
            get { throw new NotImplementedException("#7"); }
            set { throw new NotImplementedException("#7"); }
        }

        public void WriteStartGroup()
        {
            throw new NotImplementedException("#7");
        }

        public void WriteEndGroup()
        {
            throw new NotImplementedException("#7");
        }

        public void WriteKeyword(string keyword)
        {
            throw new NotImplementedException("#7");
        }

        public void WriteText(string text)
        {
            throw new NotImplementedException("#7");
        }

        public void Dispose()
        {
            throw new NotImplementedException("#7");
        }
    }
}
