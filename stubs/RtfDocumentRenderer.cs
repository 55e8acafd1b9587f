// Stand-in for MigraDoc's RTF renderer (MigraDoc.RtfRendering.RtfDocumentRenderer), which the served
// MigraDocCore packages do not include. It writes the text of each section's paragraphs of a MigraDocCore
// Document as a plain RTF file that a word processor opens.
using System.IO;
using System.Text;
using MigraDocCore.DocumentObjectModel;

namespace MigraDoc.RtfRendering
{
    public class RtfDocumentRenderer
    {
        /// <summary>
        /// Unlike MigraDoc's renderer, which keeps formatting, tables and images, this stub writes
        /// only the plain text of paragraphs, drops tables, images and styles, and ignores
        /// workingDirectory.
        /// </summary>
        public void Render(Document document, string file, string workingDirectory)
        {
            var rtf = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Times New Roman;}}\\f0\\fs24\r\n");
            foreach (Section section in document.Sections)
            {
                foreach (object element in section.Elements)
                {
                    Paragraph paragraph = element as Paragraph;
                    if (paragraph != null)
                        rtf.Append(Escape(ParagraphText(paragraph.Elements))).Append("\\par\r\n");
                }
                rtf.Append("\\page\r\n");
            }
            rtf.Append("}");
            File.WriteAllText(file, rtf.ToString(), Encoding.ASCII);
        }

        static string ParagraphText(ParagraphElements elements)
        {
            var text = new StringBuilder();
            foreach (object element in elements)
            {
                if (element is Text) text.Append(((Text)element).Content);
                else if (element is FormattedText) text.Append(ParagraphText(((FormattedText)element).Elements));
                else if (element is Character) text.Append(((Character)element).SymbolName == SymbolName.LineBreak ? "\n" : " ");
            }
            return text.ToString();
        }

        static string Escape(string text)
        {
            var rtf = new StringBuilder();
            foreach (char c in text.Replace("\r\n", "\n"))
            {
                if (c == '\\' || c == '{' || c == '}') rtf.Append('\\').Append(c);
                else if (c == '\n') rtf.Append("\\line ");
                else if (c > 127) rtf.Append("\\u").Append((short)c).Append('?');
                else rtf.Append(c);
            }
            return rtf.ToString();
        }
    }
}
