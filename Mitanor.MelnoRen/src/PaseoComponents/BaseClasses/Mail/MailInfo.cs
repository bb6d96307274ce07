/*
 * Holds mail content and its parts. MailInfo keeps the raw text, MIME items and size shared by
 * messages and parts, and MailData adds a part's content together with its content type, transfer
 * encoding and disposition. MailBody and MailAttachment tell the two kinds of part apart. MailData
 * resolves its text encoding from the charset of its content type and can write its content to a
 * file, decoding it by transfer encoding with the parser's helpers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Mime;
using System.IO;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses.Mail
{
    #region MailInfo
    /// <summary>
    /// Mail informations
    /// </summary>
    public class MailInfo
    {
        /// <summary>
        /// Mime collection
        /// </summary>
        protected	List<MimeItem>		mimeCollection;
        /// <summary>
        /// Raw content
        /// </summary>
        protected string    raw;
        /// <summary>
        /// Size in bytes, 0 until set; IMAP4Client.GetMessage sets it from the server's
        /// RFC822.SIZE.
        /// </summary>
        private int         size;
        /// <summary>
        /// Mime collection property
        /// </summary>
        public List<MimeItem> MimeCollection { get { return this.mimeCollection; } set { this.mimeCollection = value; } }
        /// <summary>
        /// Raw property
        /// </summary>
        public string Raw { get { return this.raw; } set { this.raw = value; } }
        /// <summary>
        /// Size property
        /// </summary>
        public int Size { get { return this.size; } set { this.size = value; } }
        /// <summary>
        /// All members start non-null: an empty MIME list, empty raw text and size 0.
        /// </summary>
        public MailInfo()
        {
            this.mimeCollection = new List<MimeItem>();
            this.raw            = string.Empty;
            this.size           = 0;
        }
    }
    #endregion MailInfo
    #region MailData
    /// <summary>
    /// Mail data
    /// </summary>
    public class MailData : MailInfo
    {
        private string                  content;
        private ContentType contentType;
        private ContentTransferEncoding contentTransfertEncoding;
        private ContentDisposition      contentDisposition;
        #region Properties
        public string               Content { get { return this.content; } set { this.content = value; } }
        public ContentType          ContentType { get { return this.contentType; } set { this.contentType = value; } }
        /// <summary>
        /// Recomputed from the current content type on every read, not cached.
        /// </summary>
        public System.Text.Encoding Encoding { get { return this.GetEncoding(); } }
        public ContentDisposition   ContentDisposition { get { return this.contentDisposition; } set { this.contentDisposition = value; } }
        public ContentTransferEncoding ContentTransfertEncoding { get { return this.contentTransfertEncoding; } set { this.contentTransfertEncoding = value; } }
        #endregion Properties
        /// <summary>
        /// The defaults describe an inline plain-text part with an unknown transfer encoding, which
        /// SaveAs writes unchanged as text.
        /// </summary>
        public MailData()
            : base()
        {
            this.content                = string.Empty;
            this.contentType            = new ContentType("text/plain");
            this.contentTransfertEncoding   = ContentTransferEncoding.Unknown;
            this.contentDisposition     = new ContentDisposition("inline");
        }
        /// <summary>
        /// Uses the charset of the content type when present. A missing charset, or a name that
        /// Encoding.GetEncoding does not recognise and throws on, falls back to Encoding.Default.
        /// Example: "text/plain; charset=utf-8" gives UTF-8, while plain "text/plain" gives
        /// Encoding.Default.
        /// </summary>
        public System.Text.Encoding GetEncoding()
        {
            try
            {
                if (contentType != null && contentType.CharSet != null)
                {
                    return System.Text.Encoding.GetEncoding(this.contentType.CharSet);
                }
                else
                {
                    return System.Text.Encoding.Default;
                }
            }
            catch
            {
                return System.Text.Encoding.Default;
            }
        }
        /// <summary>
        /// Get file extension corresponding to media type
        /// </summary>
        /// <param name="mediaType">Media type</param>
        /// <returns>Returns file extension</returns>
        public static string GetFileExtensionOfMediaType(string mediaType)
        {
            // Lower-casing makes the match case-insensitive, so "Image/PNG" gives "png". Any
            // unlisted type gives "txt", and a null mediaType throws NullReferenceException.
            switch (mediaType.ToLower())
            {
                case "text/css":
                    return "css";
                case "text/html":
                    return "html";
                case "text/javascript":
                    return "js";
                case "image/gif":
                    return "gif";
                case "image/jpeg":
                    return "jpg";
                case "image/png":
                    return "png";
                case "image/tiff":
                    return "tif";
                default:
                    return "txt";
            }
        }
        /// <summary>
        /// Save content into a file
        /// </summary>
        /// <param name="filename">File name</param>
        public void SaveAs(string filename)
        {
            // Writes the content to filename, replacing any existing file, and decodes it by
            // transfer encoding. Text encodings are written as characters in the part's charset,
            // while Base64 and UUEncode are written as decoded bytes.
            byte[]          barray      = null;

            switch (this.contentTransfertEncoding)
            {
                case ContentTransferEncoding.QuotedPrintable:
                    // Quoted-printable text is decoded with the same charset it is then written
                    // in.
                    File.WriteAllText(filename, MailParser.QPDecodeText(this.content, this.GetEncoding()), this.GetEncoding());
                    break;
                case ContentTransferEncoding.Base64:
                    // Invalid Base64 content makes Convert.FromBase64String throw FormatException
                    // before any file is written.
                    barray      = Convert.FromBase64String(content);
                    File.WriteAllBytes(filename, barray);
                    break;
                case ContentTransferEncoding.SevenBit:
                    File.WriteAllText(filename, this.content, this.GetEncoding());
                    break;
                case ContentTransferEncoding.EightBit:
                    File.WriteAllText(filename, this.content, this.GetEncoding());
                    break;
                case ContentTransferEncoding.UUEncode:
                    barray  = MailParser.UUDecode(this.content);
                    File.WriteAllBytes(filename, barray);
                    break;
                case ContentTransferEncoding.Binary:
                    break;
                default:
                    // Unknown and other encodings write the content unchanged as text.
                    File.WriteAllText(filename, this.content, this.GetEncoding());
                    break;
            }
        }
    }
    #endregion MailData
    #region MailAttachment
    /// <summary>
    /// Mail attachment
    /// </summary>
    public class MailAttachment : MailData
    {
        private string fileName;
        /// <summary>
        /// File name property
        /// </summary>
        public string FileName { get { return this.fileName; } set { this.fileName = value; } }
        /// <summary>
        /// FileName starts empty until it is set.
        /// </summary>
        public MailAttachment()
            : base()
        {
            this.fileName   = string.Empty;
        }
    }
    #endregion MailAttachment
    #region MailBody
    /// <summary>
    /// Mail body
    /// </summary>
    public class MailBody : MailData
    {
        /// <summary>
        /// Adds no members; as a separate type it lets MailMessage keep bodies and attachments in
        /// distinct lists.
        /// </summary>
        public MailBody() : base() { }
    }
    #endregion MailBody
}
