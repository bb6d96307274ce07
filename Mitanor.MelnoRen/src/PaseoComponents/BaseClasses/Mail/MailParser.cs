/*
 * Turns raw mail text (a header block ended by an empty line, then a body) into a MailMessage with
 * its bodies and attachments. ParseMime scans header text with a character state machine and
 * produces MimeItem entries whose SubItems hold the ";name=value" parameters. ParseMail builds the
 * message from the top-level headers. It then either passes the body to ParseBody or cuts it at
 * each boundary delimiter through ParseBoundary, which calls ParseMail again with the same message
 * so every part is added to it. Static helpers decode quoted-printable and uuencoded text, and
 * DecodeSubject expands encoded words.
 */
namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses.Mail
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Net.Mail;
    using System.Net.Mime;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.IO;

    /// <summary>
    /// Item de gestion du type MIME.
    /// </summary>
    public class MimeItem
    {
        /// <summary>
        /// Nom du type MIME.
        /// </summary>
        private string name;

        /// <summary>
        /// Name property.
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// Valeur du type MIME.
        /// </summary>
        private string value;

        /// <summary>
        /// Value property.
        /// </summary>
        public string Value
        {
            get { return value; }
            set { this.value = value; }
        }
        /// <summary>
        /// Sous type MIME.
        /// </summary>
        private Hashtable subItems;

        /// <summary>
        /// SubItems property.
        /// </summary>
        public Hashtable SubItems
        {
            // Keys are the lowercased parameter names written by ParseMime, and values are the raw
            // parameter strings with any quotes still in place. Callers cast entries to string,
            // and reading a missing key from a Hashtable returns null rather than throwing.
            get { return subItems; }
            set { subItems = value; }
        }
        /// <summary>
        /// constructeur.
        /// </summary>
        /// <param name="name">Nom du type MIME.</param>
        /// <param name="value">Valeur du type MIME.</param>
        public MimeItem(string name, string value)
        {
            this.name = name;
            this.value = value;
            // The table starts empty so that ParseMime can add parameters right after it creates
            // the item.
            this.subItems = new Hashtable();
        }
    }
    /// <summary>
    /// Analyseur de message.
    /// 
    /// 
    /// Cet analyseur utilise les expression rationnelle pour extraire les parties du message.
    /// </summary>
    public class MailParser
    {
        /// <summary>
        /// Code correspondant aux états de l'analyse d'un type MIME.
        /// </summary>
        private enum MimeStatus
        {
            /// <summary>
            /// Etat non valide.
            /// </summary>
            NONE,

            /// <summary>
            /// Début de la lecture du nom du type MIME.
            /// </summary>
            BEGIN_TAG_NAME,

            /// <summary>
            /// Fin de la lecture du nom du type MIME.
            /// </summary>
            END_TAG_NAME,

            /// <summary>
            /// Début de la lecture de la valeur du type MIME.
            /// </summary>
            BEGIN_TAG_VALUE,

            /// <summary>
            /// Fin de la lecture de la valeur du type MIME.
            /// </summary>
            END_TAG_VALUE,

            /// <summary>
            /// Début de la lecture du nom du sous type MIME.
            /// </summary>
            BEGIN_SUB_TAG_NAME,

            /// <summary>
            /// Fin de la lecture du nom du sous type MIME.
            /// </summary>
            END_SUB_TAG_NAME,

            /// <summary>
            /// Début de la lecture de la valeur du sous type MIME.
            /// </summary>
            BEGIN_SUB_TAG_VALUE,

            /// <summary>
            /// Fin de la lecture de la valeur du sous type MIME.
            /// </summary>
            END_SUB_TAG_VALUE
        }

        /// <summary>
        /// constructeur.
        /// </summary>
        public MailParser()
        {
        }
        /// <summary>
        /// Décoder un tableau d'octets encodé en base64.
        /// </summary>
        /// <param name="text">Le tableau d'octets est encodé en base 64.</param>
        /// <returns>Le tableau d'octet décodé.</returns>
        private byte[] Base64Decode(string text)
        {
            // Convert.FromBase64String throws FormatException when the text is not valid base64,
            // for example when its length is not a multiple of four. DecodeSubject lets that
            // exception reach its caller.
            return Convert.FromBase64String(text);
        }
        /// <summary>
        /// Décoder une chaîne de caractère encodé en quoted printable.
        /// </summary>
        /// <param name="text">La chaîne de caractère est encodé en quoted printable.</param>
        /// <returns>La chaîne de caractère décodé.</returns>	
        public static string QPDecodeLine(string text)
        {
            // Encoding.Default is the platform's default encoding, so the characters produced for
            // bytes above 127 depend on the machine unless the overload taking an encoding is
            // used.
            return QPDecodeLine(text, Encoding.Default);
        }
        /// <summary>
        /// Décoder une chaîne de caractère encodé en quoted printable.
        /// </summary>
        /// <param name="text">La chaîne de caractère est encodé en quoted printable.</param>
        /// <param name="encoding">Un encodage.</param>
        /// <returns>La chaîne de caractère décodé.</returns>	
        public static string QPDecodeLine(string text, Encoding encoding)
        {
            string result = text;
            byte[] buffer = new byte[1];
            // Each match is a run of consecutive "=XX" escapes, and all bytes of a run are decoded
            // together so that a character spread over several bytes comes out whole. For example,
            // with UTF-8, "a=C3=A9b" gives one match at index 1 of length 6 with captures C3 and
            // A9. The bytes 0xC3 0xA9 decode to "é", so the result is "aéb". An "=" not followed
            // by two hex digits, such as a soft line break, is left untouched.
            MatchCollection matchCollection = Regex.Matches(result, @"(?<code>(?:\=(?<hex>[0-9A-Fa-f]{2}))+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // Matches are handled from last to first so that replacing one run, which shortens the
            // string, does not shift the Index of runs still waiting to be replaced.
            for (int m = matchCollection.Count - 1; m >= 0; m--)
            {
                Match match = matchCollection[m];
                if (match.Success)
                {
                    buffer = new byte[match.Groups["hex"].Captures.Count];
                    for (int i = 0; i < buffer.Length; i++)
                        buffer[i] = (byte)Convert.ToInt16(match.Groups["hex"].Captures[i].Value, 16);
                    // Remove followed by Insert at the same index swaps the escape run for its
                    // decoded text in place.
                    result = result.Remove(match.Index, match.Length).Insert(match.Index, encoding.GetString(buffer));
                }
            }
            return result;

        }
        /// <summary>
        /// Décoder un texte encodé en quoted printable.
        /// </summary>
        /// <param name="text">Le text est encodé en quoted printable.</param>
        /// <returns>Le text décodé.</returns>
        public static string QPDecodeText(string text)
        {
            return QPDecodeText(text, Encoding.Default);
        }
        /// <summary>
        /// Décoder un texte encodé en quoted printable.
        /// </summary>
        /// <param name="text">Le text est encodé en quoted printable.</param>
        /// <param name="encoding">Un encodage.</param>
        /// <returns>Le text décodé.</returns>	
        public static string QPDecodeText(string text, Encoding encoding)
        {
            string result = text;
            // Finds each line that ends in a soft line break "=\r\n". Because "." does not match
            // "\n", the lineencoded group holds just that one line without its trailing "=".
            MatchCollection matchCollection = Regex.Matches(result, @"(?<line>(?<lineencoded>.*)\=\r\n)", RegexOptions.IgnoreCase);
            foreach (Match match in matchCollection)
            {
                if (match.Success)
                {
                    string line = match.Groups["lineencoded"].Value;
                    line = QPDecodeLine(line, encoding);
                    // Replacing the whole matched line with its decoded text also drops the
                    // "=\r\n", which joins it to the following line. string.Replace changes every
                    // identical copy of that line at once. For example, "ab=\r\ncd=41\r\n" becomes
                    // "abcd=41\r\n" here, and the final pass below turns it into "abcdA\r\n".
                    result = result.Replace(match.Groups["line"].Value, line);
                }
            }
            // Ligne par ligne.
            result = QPDecodeLine(result, encoding);
            return result;
        }
        /// <summary>
        /// Décoder une chaîne de caractère encodé en UUEncode.
        /// </summary>
        /// <param name="text">La chaîne de caractère est encodé en UUEncode.</param>
        /// <returns>La chaîne de caractère décodé.</returns>
        public static byte[] UUDecode(string text)
        {
            // Expects uuencoded lines without the begin and end lines around them. Every line must
            // be non-empty, because its first character is read unconditionally to get the byte
            // count.
            StringReader stringReader = new StringReader(text);
            MemoryStream memoryStream = new MemoryStream();

            string line = string.Empty;
            while ((line = stringReader.ReadLine()) != null)
            {
                // The first character gives the number of bytes the line encodes, as (c - 32) &
                // 0x3F. "M" (77) gives 45, the usual full line, and "`" (96) gives 0, because the
                // mask maps 64 to 0.
                int count = ((line[0] - 32) & 0x3F);
                int index = 1;
                while (count > 0)
                {
                    byte c1 = (byte)line[index + 0];
                    byte c2 = (byte)line[index + 1];
                    byte c3 = (byte)line[index + 2];
                    byte c4 = (byte)line[index + 3];
                    byte b;

                    // Each group of four characters holds 24 bits, six per character, which are
                    // split into three bytes. For the group "86)C" the six-bit values are 24, 22,
                    // 9 and 35. The first byte is (24 << 2) | (22 >> 4) = 97. The second is (22 <<
                    // 4) | (9 >> 2) = 354, which the byte cast truncates to 98. The third is (9 <<
                    // 6) | 35 = 611, truncated to 99. The result is "abc".
                    b = (byte)((((c1 - 32) & 0x3F) << 2) | (((c2 - 32) & 0x3F) >> 4));
                    memoryStream.WriteByte(b);

                    b = (byte)((((c2 - 32) & 0x3F) << 4) | (((c3 - 32) & 0x3F) >> 2));
                    memoryStream.WriteByte(b);

                    b = (byte)((((c3 - 32) & 0x3F) << 6) | ((c4 - 32) & 0x3F));
                    memoryStream.WriteByte(b);

                    // Each pass consumes four characters and counts off three bytes. The loop runs
                    // while count stays above zero, so a count of 45 reads 15 groups.
                    count -= 3;
                    index += 4;
                }
            }
            // The bytes of all lines are returned as one array, in reading order.
            return memoryStream.ToArray();
        }
        /// <summary>
        /// Décoder le sujet du message.
        /// </summary>
        /// <param name="text">Les données contenant le sujet du message.</param>
        /// <returns>Le sujet décodé.</returns>
        private string DecodeSubject(string text)
        {
            // Scans for encoded words of the form "=?charset?B?text?=" or "=?charset?Q?text?=" and
            // swaps each one for its decoded text. Text outside encoded words, including
            // whitespace between adjacent words, is kept as it is. The pattern also matches when
            // the leading or trailing "=" is absent.
            string result = text;
            // Code rx.
            foreach (Match matchSubject in Regex.Matches(text, @"(?<subject>\=?\?(?<charset>[^?]+)\?(?<encoding>[BbQq])\?(?<text>[^?]+)\?\=?)", RegexOptions.IgnoreCase))
            {
                if (matchSubject.Success)
                {
                    // Encoding.GetEncoding throws ArgumentException for an unknown charset name,
                    // which stops the whole subject decode.
                    Encoding encoding = Encoding.GetEncoding(matchSubject.Groups["charset"].Value);
                    if ((matchSubject.Groups["encoding"].Value != null) && (matchSubject.Groups["encoding"].Value.ToLower() == "q"))
                    {
                        // In the Q form "_" stands for a space, so it is replaced before
                        // quoted-printable decoding. For example, "=?ISO-8859-1?Q?Caf=E9_ouvert?="
                        // gives charset ISO-8859-1 and text "Caf=E9_ouvert". That becomes "Caf=E9
                        // ouvert" and then "Café ouvert".
                        string decoded = QPDecodeLine(matchSubject.Groups["text"].Value.Replace("_", " "), encoding);
                        result = result.Replace(matchSubject.Groups["subject"].Value, decoded);
                    }
                    else if ((matchSubject.Groups["encoding"].Value != null) && (matchSubject.Groups["encoding"].Value.ToLower() == "b"))
                    {
                        // In the B form the text is base64 bytes, which are turned into characters
                        // with the encoded word's own charset.
                        string decoded = encoding.GetString(this.Base64Decode(matchSubject.Groups["text"].Value));
                        result = result.Replace(matchSubject.Groups["subject"].Value, decoded);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Lire la méthode d'encodage utilisé pour una partie du message.
        /// </summary>
        /// <param name="text">La valeur du type MIME contenant la méthode d'encodage.</param>
        /// <returns>La méthode d'encodage.</returns>
        private ContentTransferEncoding GetTransferEncoding(string text)
        {
            // Matching is case-insensitive and also accepts spelled-out aliases. Any other value,
            // including an empty one, gives Unknown, which ParseBody treats like UUEncode by
            // scanning for a begin/end block. The value must not be null, since ToLower is called
            // on it.
            switch (text.ToLower())
            {
                case "base64":
                    return ContentTransferEncoding.Base64;
                case "binary":
                    return ContentTransferEncoding.Binary;
                case "quoted-printable":
                case "quotedprintable":
                    return ContentTransferEncoding.QuotedPrintable;
                case "7bit":
                case "sevenbit":
                    return ContentTransferEncoding.SevenBit;
                case "8bit":
                case "heightbit":
                    return ContentTransferEncoding.EightBit;
                case "uuencode":
                    return ContentTransferEncoding.UUEncode;
                default:
                    return ContentTransferEncoding.Unknown;
            }
        }
        /// <summary>
        /// Lire les valeurs du type MIME.
        /// </summary>
        /// <param name="text">Les valeurs MIME.</param>
        /// <returns>La liste des types MIME.</returns>
        public List<MimeItem> ParseMime(string text)
        {
            // Walks the text one character at a time, with mimeStatus as the state and index
            // marking where the current name or value began. A name runs from its first letter,
            // digit or "-" up to ":". The value starts at the next non-blank character and ends at
            // ";" or at "\r". After ";", a "name=value" pair goes into SubItems and ends the same
            // way. Names are lowercased, so callers compare against lowercase strings.
            List<MimeItem> mimeCollection = new List<MimeItem>();
            MimeItem mimeItem = null;
            MimeStatus mimeStatus = MimeStatus.NONE;
            string name = string.Empty;
            int index = 0;

            // For "Content-Type: text/plain; charset=\"utf-8\"\r\n" the loop yields one item named
            // "content-type" with Value "text/plain". Its SubItems["charset"] is "\"utf-8\"" with
            // the quotes kept, which callers trim. A value is only stored when ";" or "\r" closes
            // it, so every line must end with "\r\n".
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == ':')
                {
                    // A ":" only ends a name. Inside a value it is kept, so times such as
                    // "10:20:30" in a Date header stay whole. Every name creates a new MimeItem,
                    // so a repeated header appears twice in the list, in order.
                    if (mimeStatus == MimeStatus.BEGIN_TAG_NAME)
                    {
                        name = text.Substring(index, i - index).ToLower();

                        mimeItem = new MimeItem(name, string.Empty);
                        mimeCollection.Add(mimeItem);

                        index = i + 1;
                        mimeStatus = MimeStatus.END_TAG_NAME;
                    }
                }
                else if (text[i] == ';')
                {
                    if (mimeStatus == MimeStatus.BEGIN_TAG_VALUE)
                    {
                        if (mimeItem != null)
                            mimeItem.Value += text.Substring(index, i - index);
                        // index stays on the ";" itself and is moved to the start of the parameter
                        // name once its first letter or digit is seen.
                        index = i;
                        mimeStatus = MimeStatus.END_TAG_VALUE;
                    }
                    else if (mimeStatus == MimeStatus.BEGIN_SUB_TAG_VALUE)
                    {
                        if (mimeItem != null)
                            mimeItem.SubItems[name] = text.Substring(index, i - index);
                        index = i;
                        mimeStatus = MimeStatus.END_SUB_TAG_VALUE;
                    }
                }
                else if (text[i] == '=')
                {
                    if (mimeStatus == MimeStatus.BEGIN_SUB_TAG_NAME)
                    {
                        name = text.Substring(index, i - index).ToLower();
                        if (mimeItem != null)
                            mimeItem.SubItems.Add(name, string.Empty);
                        index = i + 1;
                        mimeStatus = MimeStatus.END_SUB_TAG_NAME;
                    }
                }
                else if (text[i] == '\r')
                {
                    // Skips the "\n" that follows "\r". The stored length is then i - index - 1,
                    // which leaves the "\r" out. A "\r" seen in END_TAG_VALUE changes no state, so
                    // after a line ending in ";" the parameters on the next, folded line are still
                    // read.
                    i++;
                    if (mimeStatus == MimeStatus.BEGIN_TAG_VALUE)
                    {
                        if (mimeItem != null)
                            mimeItem.Value += text.Substring(index, i - index - 1);
                        // index now points at the "\n". If the next line starts with whitespace it
                        // is a continuation, and the text from this "\n" onward, leading blanks
                        // included, is appended to the same item's Value.
                        index = i;
                        mimeStatus = MimeStatus.NONE;
                    }
                    else if (mimeStatus == MimeStatus.BEGIN_SUB_TAG_VALUE)
                    {
                        if (mimeItem != null)
                            mimeItem.SubItems[name] = text.Substring(index, i - index - 1);
                        index = i;
                        mimeStatus = MimeStatus.NONE;
                    }
                }
                else if (char.IsWhiteSpace(text, i))
                {
                    // Whitespace at the start of a line (state NONE) begins a continuation value.
                    // Whitespace inside a parameter name turns that text back into value text,
                    // later appended to Value from where the name began. Elsewhere whitespace
                    // changes no state. After ":" this leaves index unset until the first
                    // non-blank character, so the value has no leading blanks.
                    if (mimeStatus == MimeStatus.BEGIN_SUB_TAG_NAME)
                        mimeStatus = MimeStatus.BEGIN_TAG_VALUE;
                    else if (mimeStatus == MimeStatus.NONE)
                        mimeStatus = MimeStatus.BEGIN_TAG_VALUE;
                }
                else if (mimeStatus == MimeStatus.END_TAG_NAME)
                {
                    // The first non-blank character after ":" is where the header value begins.
                    index = i;
                    mimeStatus = MimeStatus.BEGIN_TAG_VALUE;
                }
                else if (mimeStatus == MimeStatus.END_SUB_TAG_NAME)
                {
                    // The first character after "=", a quote included, is where the parameter
                    // value begins.
                    index = i;
                    mimeStatus = MimeStatus.BEGIN_SUB_TAG_VALUE;
                }
                else if ((char.IsLetterOrDigit(text, i) == true) || (text[i] == '-'))
                {
                    // A letter, digit or "-" only starts something in NONE, where it is a header
                    // name, or right after a ";", where it is a parameter name. In every other
                    // state it is just part of the current text.
                    if (mimeStatus == MimeStatus.NONE)
                    {
                        index = i;
                        mimeStatus = MimeStatus.BEGIN_TAG_NAME;
                    }
                    else if ((mimeStatus == MimeStatus.END_TAG_VALUE) || (mimeStatus == MimeStatus.END_SUB_TAG_VALUE))
                    {
                        index = i;
                        mimeStatus = MimeStatus.BEGIN_SUB_TAG_NAME;
                    }
                }
            }
            // Text still being read when the input ends is never stored, because only ";" or "\r"
            // writes a value.
            return mimeCollection;
        }
        /// <summary>
        /// Lire les informations d'entête du message.
        /// </summary>
        /// <param name="text">Les informations d'entête.</param>
        /// <returns>La liste des types MIME.</returns>
        public List<MimeItem> ParseHeader(string text)
        {
            // Headers follow the same grammar as part headers, so the text goes straight to
            // ParseMime. Each line must end with "\r\n" for its value to be kept.
            return ParseMime(text);
        }
        /// <summary>
        /// Lire les données d'un corps.
        /// </summary>
        /// <param name="data">Les données à lire.</param>
        /// <param name="mailBody">Le corps du message.</param>
        /// <param name="mailMessage">Le message auquel appartient les données.</param>
        private void ParseBody(string data, MailBody mailBody, MailMessage mailMessage)
        {
            // Fills mailBody.Content from data. When the encoding is UUEncode or Unknown it first
            // looks for an embedded begin/end block and moves it into an attachment. A null
            // mailBody leaves everything unchanged. mailMessage must not be null when a block is
            // found.
            if (mailBody != null)
            {
                // Spécifique au UUEncode.
                // Les données inclues dans l'attendu comme en pièce jointe sont écrites après 'begin' et avant 'end' et peuvent contenir toutes type de caractère compris (UNICODE).
                if ((mailBody.ContentTransfertEncoding == ContentTransferEncoding.UUEncode) || (mailBody.ContentTransfertEncoding == ContentTransferEncoding.Unknown))
                {
                    /* Exemple.
                     * Mime-Version: 1.0
                     * Content-Type: multipart/mixed; boundary="----=_Part_15101_29716918.1188127512015"
                     * Content-Transfer-Encoding: 7bit
                     * Content-Disposition: inline
                     * 
                     * v\r\nbegin 644 contrat.doc\r\n7^`1-2I0@`$```````````````"`@("`@(!`<'!@\"`@`````````````
                     * B`````````````````````````````````````````````````````````````````````
                     * ````````````````````````````````````````````````````````````````````` 
                     * ```````````````````````````````````````````````````````````````````````````
                     * ````````````````````````````````````````````````````````````````````$`Q(X@"" 
                     * L#_P`0=$%C0$1+>S4V`E\"!`%$">(0```N````$``````````(```&,`E\"!HPD1"@Q`&;U%%4Y 
                     * ````````````````````````````````#T````````-`$0`````````````````````````0
                     * 
                     * M!````````````````````$``(P````````````````````V,@,@QH````````````````` 
                     * ````````````````/5W0O3@D^[T<``````````````````````!!+````````````````````
                     * ````````````````````````````````````````````````````````````````````````
                     * ````````````````````````````````````````````````````````````````````````
                     * ````````````````````````````````````````````````````````````````````````
                     * ````````````````````````````````````````````````````````````````````````
                     * ````````````````````P!.`0`````````````````````````````````````````````$`,
                     * 
                     * ```$<0`0``````````````````````````````,`$`5(```!6`P<````````````````````
                     * ````````````````````````````````````````````````````````````````````````
                     * ````````````````````````````````````````````````````````````````````0&`R`
                     * ````````````"`A4!U(0```8,!`P```````````````````````````````````````````0
                     * 
                     * M"`````````````````````@`"`````````````````````````````````````````````(
                     * ````````````````````````````````````````````````````````````````````````
                     * ````````````````````````````````````````````````````````````````````````
                     * ````````````````````````````````````````````````````,!PP````````````````
                     * ````````````````````````````````````^#OL`Q(H`$%"`P$```````````````````
                     * ````````````````<`````````````````````````````````````````````````````(#
                     * M`0````````$```````````````````````````````````````````````````P%P````
                     * ````````````````````````````````````````````````````````````````````````
                     * ````````````````````````````````````````````````````````````````````````
                     * ``````````````````````````````````````````````````````````````````&-C@```
                     * ``````````````````````````````````````````````````````````````````````#G
                     * M:50``````````````````````````````````````````````````````````````````^`
                     * ````````(`````````````````````````````````````````````````````````````!Z
                     * M=&AI<R!%`@,````````````````````````````````````````````````````````4`0`
                     * ````````````````````````````+`````````````````````````````````````````4K
                     * M````````%0T%````````````0`````````````````````````````````````````8`)@
                     * ``````````````````````````````````````````````````````````````#'````W;V]
                     * M<B`@#````````````````````````````````````````````````````````5PT`````
                     * ````````````````````````````````````````````````````````````%T````````
                     * 
                     * M"`````````````````````ZP"_``````````````````````````````````````````!*U
                     * B96XN96YR<&5P=6)I;B`@```````````````````````````````````````````````#"T
                     * 
                     * M`P```````````````````````(P`,```````````````````````````````````````
                     * ````0!S`0`````````````````````````````````````````````````````````````
                     * ````````````````````````````````````````````````````````````````````````
                     * ````````````````````````````````````````````````````````````````````````
                     * 
                     * M`````````````````````````````````````````````````````````````````````!
                     * M^````````````````````````````````````````````````````````````````````0
                     * ```````````````````````````````````````````````````````````````````````0T
                     * M````````````````````````````````````````````````````````````````````!P`
                     * ````````````````````````````````````````````````````````````````````````
                     * ```````````````````````````````````````````````````````$````%````````0′,
                     * 
                     * end'
                     */
                    string uuPattern = @"(?<content>.*)\r\nbegin\s+(?<mode>\d+)\s+(?<filename>[^\r\n]+)\r\n(?<attachment>.+)\r\nend";
                    // With Singleline, "." also matches line breaks, and both content and
                    // attachment are greedy, so the last "begin" line and the last "\r\nend" in
                    // data are used. The begin line must follow a "\r\n", so a body that starts
                    // directly with "begin" does not match. IgnoreCase also accepts "BEGIN" or
                    // "End".
                    Match matchAttachment = Regex.Match(data, uuPattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    if (matchAttachment.Success == true)
                    {
                        // The body keeps only the text before the begin line, and its encoding is
                        // set to Unknown.
                        mailBody.Content = matchAttachment.Groups["content"].Value;
                        mailBody.ContentTransfertEncoding = ContentTransferEncoding.Unknown;
                        // Ajout du fichier en piéce jointe.
                        MailAttachment mailAttachment = new MailAttachment();
                        // The attachment keeps the uuencoded lines between begin and end,
                        // undecoded, as both Raw and Content; UUDecode can turn them into bytes.
                        // The file name is the rest of the begin line after the mode digits.
                        mailAttachment.Raw = matchAttachment.Groups["attachment"].Value;
                        mailAttachment.FileName = matchAttachment.Groups["filename"].Value;
                        mailAttachment.ContentType = mailBody.ContentType;
                        mailAttachment.ContentTransfertEncoding = ContentTransferEncoding.UUEncode;
                        mailAttachment.ContentDisposition = mailBody.ContentDisposition;
                        mailAttachment.Content = matchAttachment.Groups["attachment"].Value;

                        mailMessage.AttachmentCollection.Add(mailAttachment);
                    }
                    else
                    {
                        // Without a begin/end block, the whole data is the body content.
                        mailBody.Content = data;
                    }
                }
                else
                {
                    mailBody.Content = data;
                }
            }
        }
        /// <summary>
        /// Lire l'information d'adressage.
        /// </summary>
        /// <param name="text">Les informations d'adressage.</param>
        /// <returns>Liste des informations d'adressage.</returns>
        public List<MailAddress> ParseAddress(string text)
        {
            List<MailAddress> mailAddressCollection = new List<MailAddress>();

            // Splits on ",", ";", CR, LF and tab, but a double-quoted run is taken whole, so
            // separators inside quotes do not split. For example, "a@x, \"Doe, J\" <j@y>" yields
            // "a@x" and " \"Doe, J\" <j@y>". Each piece goes to the MailAddress constructor, which
            // throws FormatException when it is not a valid address.
            MatchCollection matchCollection = Regex.Matches(text, @"(?<address>(?:""[^""]*""|[^;,\r\n\t])+)", RegexOptions.IgnoreCase);
            foreach (Match match in matchCollection)
            {
                mailAddressCollection.Add(new MailAddress(match.Groups["address"].Value));
            }
            return mailAddressCollection;
        }
        /// <summary>
        /// Convertir les données d'un message au format mail.
        /// </summary>
        /// <param name="text">Un message au format mail.</param>
        /// <returns>Le message.</returns>
        public MailMessage ParseMail(string text)
        {
            MailMessage mailMessage = null;

            // Passing null makes ParseMail treat the text as a whole message and create the
            // MailMessage.
            return ParseMail(text, mailMessage);
        }
        /// <summary>
        /// Convertir les données d'un message au format mail.
        /// </summary>
        /// <param name="text">Un message au format mail.</param>
        /// <param name="mailMessage">Le message mail ouvert.</param>
        /// <returns>Le message.</returns>
        public MailMessage ParseMail1(string text, MailMessage mailMessage)
        {
            // Reads the headers the same way ParseMail does and fills the same top-level fields,
            // but without the charset. Every nested part, whatever its headers, becomes a
            // MailAttachment whose Content is the text after the part's empty line. Nested parts
            // are parsed by ParseMail, not by this method.
            string boundary = string.Empty;
            // Exemple.
            /* Mime-Version: 1.0
             * Content-Type: multipart/mixed; boundary="----=_Part_15101_29716918.1188127512015"
             * Content-Transfer-Encoding: 7bit
             * Content-Disposition: inline
             */
            StringReader stringReader = new StringReader(text);
            string line = string.Empty;

            // Les entêtes sont avant une ligne vide.
            StringBuilder headerBuilder = new StringBuilder();
            while ((line = stringReader.ReadLine()).Length > 0)
            {
                headerBuilder.Append(line).Append("\r\n");
            }

            List<MimeItem> mimeCollection = ParseMime(headerBuilder.ToString());
            if (mimeCollection.Count > 0)
            {
                // Premier parse, on recherche les informations de l'entete du mail.
                if (mailMessage == null)
                {
                    mailMessage = new MailMessage();
                    mailMessage.MimeCollection = mimeCollection;
                    mailMessage.Raw = text;

                    foreach (MimeItem mimeItem in mimeCollection)
                    {
                        switch (mimeItem.Name)
                        {
                            case "from":
                                mailMessage.From = new MailAddress(mimeItem.Value);
                                break;
                            case "to":
                                mailMessage.To = ParseAddress(mimeItem.Value);
                                break;
                            case "date":
                                mailMessage.Date = Convert.ToDateTime(Regex.Replace(mimeItem.Value, @"\s*\([^)]*\)\s*$", string.Empty));
                                break;
                            // Typiquement quand plusieurs parties à analyser.
                            case "content-type":
                                mailMessage.ContentType = new ContentType(mimeItem.Value);
                                // A missing boundary parameter gives null here, which skips the
                                // split below.
                                boundary = (string)mimeItem.SubItems["boundary"];
                                if (boundary != null)
                                {
                                    boundary = boundary.Trim('"');
                                }
                                break;
                            case "subject":
                                mailMessage.Subject = DecodeSubject(mimeItem.Value);
                                break;
                            default:
                                break;
                        }
                    }
                    // Les informations du messages doivent être séparées du contenu par un ligne vide!!.

                    // Extraction du corps du message.
                    string data = stringReader.ReadToEnd();
                    // Le corps haut niveau se termine par --{boudary} ou  --{boudary}--
                    // Pour chaque boundary trouvé on génére un nouveau objet message contenant la partie haut niveau de ce boundary.
                    if (data.Length > 0)
                    {
                        if (boundary != null)
                        {
                            // This is the same delimiter split as in ParseBoundary. Each part is
                            // handed to ParseMail with this message, so it lands in that method's
                            // nested branch.
                            string pattern = string.Format(@"(?<=--{0})\r\n(?<boundary>.*?)(?=--{0})", Regex.Escape(boundary));
                            MatchCollection matchCollection = Regex.Matches(data, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                            foreach (Match match in matchCollection)
                            {
                                ParseMail(match.Groups["boundary"].Value, mailMessage);
                            }
                        }
                    }
                }
                else
                {
                    MailAttachment mailAttachment = new MailAttachment();
                    mailAttachment.MimeCollection = mimeCollection;
                    mailAttachment.Raw = text;

                    foreach (MimeItem mimeItem in mimeCollection)
                    {
                        switch (mimeItem.Name)
                        {
                            case "content-type":
                                // Quotes around the whole value are trimmed before ContentType
                                // parses it.
                                mailAttachment.ContentType = new ContentType(mimeItem.Value.Trim('"'));
                                break;
                            case "content-transfer-encoding":
                                mailAttachment.ContentTransfertEncoding = this.GetTransferEncoding(mimeItem.Value);
                                break;
                            case "content-disposition":
                                mailAttachment.ContentDisposition = new ContentDisposition(mimeItem.Value.Trim('"'));
                                // The file name comes from the Content-Disposition parameter. When
                                // it is absent the name is empty, but the part is still added as
                                // an attachment.
                                string filename = (string)mimeItem.SubItems["filename"];
                                if (filename != null)
                                {
                                    filename = filename.Trim('"');
                                }
                                else
                                {
                                    filename = string.Empty;
                                }
                                mailAttachment.FileName = filename;
                                break;
                            default:
                                break;
                        }
                    }
                    // The reader sits just after the part's empty line, so Content is the part
                    // body still in its transfer encoding.
                    mailAttachment.Content = stringReader.ReadToEnd();

                    mailMessage.AttachmentCollection.Add(mailAttachment);
                }
            }

            return mailMessage;
        }
        /// <summary>
        /// Convertir les données d'un message au format mail.
        /// </summary>
        /// <param name="text">Un message au format mail.</param>
        /// <param name="mailMessage">Le message mail ouvert.</param>
        /// <returns>Le message.</returns>
        public MailMessage ParseMailImap(string text, MailMessage mailMessage)
        {
            // At the top level this does the same as ParseMail1. A nested part becomes a
            // MailAttachment when Content-Disposition has a filename parameter, and a MailBody
            // otherwise. In both cases the content is the text after the part's empty line. That
            // content is not passed through ParseBody, so an embedded uuencoded block stays inside
            // the body.
            string boundary = string.Empty;
            // Exemple.
            /* Mime-Version: 1.0
             * Content-Type: multipart/mixed; boundary="----=_Part_15101_29716918.1188127512015"
             * Content-Transfer-Encoding: 7bit
             * Content-Disposition: inline
             */
            StringReader stringReader = new StringReader(text);
            string line = string.Empty;

            // Les entêtes sont avant une ligne vide.
            StringBuilder headerBuilder = new StringBuilder();
            while ((line = stringReader.ReadLine()).Length > 0)
            {
                headerBuilder.Append(line).Append("\r\n");
            }

            List<MimeItem> mimeCollection = ParseMime(headerBuilder.ToString());
            if (mimeCollection.Count > 0)
            {
                // Premier parse, on recherche les informations de l'entete du mail.
                if (mailMessage == null)
                {
                    mailMessage = new MailMessage();
                    mailMessage.MimeCollection = mimeCollection;
                    mailMessage.Raw = text;

                    foreach (MimeItem mimeItem in mimeCollection)
                    {
                        switch (mimeItem.Name)
                        {
                            case "from":
                                mailMessage.From = new MailAddress(mimeItem.Value);
                                break;
                            case "to":
                                mailMessage.To = ParseAddress(mimeItem.Value);
                                break;
                            case "date":
                                mailMessage.Date = Convert.ToDateTime(Regex.Replace(mimeItem.Value, @"\s*\([^)]*\)\s*$", string.Empty));
                                break;
                            // Typiquement quand plusieurs parties à analyser.
                            case "content-type":
                                mailMessage.ContentType = new ContentType(mimeItem.Value);
                                boundary = (string)mimeItem.SubItems["boundary"];
                                if (boundary != null)
                                {
                                    boundary = boundary.Trim('"');
                                }
                                break;
                            case "subject":
                                mailMessage.Subject = DecodeSubject(mimeItem.Value);
                                break;
                            default:
                                break;
                        }
                    }//foreach (MimeItem mimeItem in mimeCollection)
                    // Les informations du messages doivent être séparées du contenu par un ligne vide!!.

                    // Extraction du corps du message.
                    string data = stringReader.ReadToEnd();
                    // Le corps haut niveau se termine par --{boudary} ou  --{boudary}--
                    // Pour chaque boundary trouvé on génére un nouveau objet message contenant la partie haut niveau de ce boundary.
                    if (data.Length > 0)
                    {
                        if (boundary != null)
                        {
                            string pattern = string.Format(@"(?<=--{0})\r\n(?<boundary>.*?)(?=--{0})", Regex.Escape(boundary));
                            MatchCollection matchCollection = Regex.Matches(data, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                            foreach (Match match in matchCollection)
                            {
                                ParseMail(match.Groups["boundary"].Value, mailMessage);
                            }
                        }
                    }
                }
                else
                {
                    MailData mailData = new MailData();
                    mailData.MimeCollection = mimeCollection;
                    mailData.Raw = text;
                    string filename = string.Empty;

                    foreach (MimeItem mimeItem in mimeCollection)
                    {
                        switch (mimeItem.Name)
                        {
                            case "content-type":
                                mailData.ContentType = new ContentType(mimeItem.Value.Trim('"'));
                                boundary = (string)mimeItem.SubItems["boundary"];
                                if (boundary != null)
                                {
                                    boundary = boundary.Trim('"');
                                }
                                break;
                            case "content-transfer-encoding":
                                mailData.ContentTransfertEncoding = this.GetTransferEncoding(mimeItem.Value);
                                break;
                            case "content-disposition":
                                mailData.ContentDisposition = new ContentDisposition(mimeItem.Value.Trim('"'));
                                // Only the filename parameter is read here. The null check below
                                // turns a missing parameter into an empty name.
                                filename = (string)mimeItem.SubItems["filename"];
                                break;
                            default:
                                break;
                        }
                    }//foreach (MimeItem mimeItem in mimeCollection)
                    if (filename != null)
                    {
                        filename = filename.Trim('"');
                    }
                    else
                    {
                        filename = string.Empty;
                    }
                    // C'est un fichier.
                    if (filename.Length > 0)
                    {
                        MailAttachment mailAttachment = new MailAttachment();
                        mailAttachment.FileName = filename;
                        mailAttachment.ContentType = mailData.ContentType;
                        mailAttachment.ContentTransfertEncoding = mailData.ContentTransfertEncoding;
                        mailAttachment.ContentDisposition = mailData.ContentDisposition;
                        mailAttachment.Content = stringReader.ReadToEnd();

                        mailMessage.AttachmentCollection.Add(mailAttachment);
                    }
                    else
                    {
                        MailBody mailBody = new MailBody();
                        mailBody.ContentType = mailData.ContentType;
                        mailBody.ContentTransfertEncoding = mailData.ContentTransfertEncoding;
                        mailBody.ContentDisposition = mailData.ContentDisposition;
                        mailBody.Content = stringReader.ReadToEnd();

                        mailMessage.BodyCollection.Add(mailBody);
                    }
                }
            }

            return mailMessage;
        }
        /// <summary>
        /// Parser les parties du message délimitées par la valeur boundary.
        /// </summary>
        /// <param name="data">Les données à parser.</param>
        /// <param name="boundary">La clé de délimitation.</param>
        /// <param name="mailMessage">Le message en cours.</param>
        private void ParseBoundary(string data, string boundary, MailMessage mailMessage)
        {
            // Each part is the text between one "--boundary" and the next. The lookbehind and
            // lookahead do not consume the delimiters, so each delimiter can close one part and
            // open the next. The "\r\n" right after a delimiter is required, so the closing
            // "--boundary--" starts no part, and any preamble before the first delimiter is
            // dropped. For example, "pre\r\n--b\r\nA\r\n--b\r\nB\r\n--b--" gives the parts "A\r\n"
            // and "B\r\n". Regex.Escape keeps characters such as "." in the boundary literal.
            if (data.Length > 0)
            {
                if (boundary != null)
                {
                    string pattern = string.Format(@"(?<=--{0})\r\n(?<boundary>.*?)(?=--{0})", Regex.Escape(boundary));
                    MatchCollection matchCollection = Regex.Matches(data, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    foreach (Match match in matchCollection)
                    {
                        // Each part is parsed with the message passed in, so it takes the nested
                        // branch of ParseMail and adds its body or attachment to that message. A
                        // part whose first line is empty has no headers and adds nothing.
                        ParseMail(match.Groups["boundary"].Value, mailMessage);
                    }
                }
            }
        }
        /// <summary>
        /// Convertir les données d'un message au format mail.
        /// </summary>
        /// <param name="text">Un message au format mail.</param>
        /// <param name="mailMessage">Le message mail ouvert.</param>
        /// <returns>Le message.</returns>
        public MailMessage ParseMail(string text, MailMessage mailMessage)
        {
            // boundary starts empty and stays empty when no boundary parameter is read.
            // IsNullOrEmpty below then treats the body as a single part.
            string boundary = string.Empty;
            // Exemple.
            /* Mime-Version: 1.0
             * Content-Type: multipart/mixed; boundary="----=_Part_15101_29716918.1188127512015"
             * Content-Transfer-Encoding: 7bit
             * Content-Disposition: inline
             */
            string charset = string.Empty;
            StringReader stringReader = new StringReader(text);
            string line = string.Empty;

            // Les entêtes sont avant une ligne vide.
            StringBuilder headerBuilder = new StringBuilder();
            // The text must contain an empty line. ReadLine returns null at the end of the text,
            // and reading Length on null throws NullReferenceException.
            while ((line = stringReader.ReadLine()).Length > 0)
            {
                // Lines are rejoined with "\r\n" because ReadLine removed their breaks and
                // ParseMime only stores a value when "\r" ends it.
                headerBuilder.Append(line).Append("\r\n");
            }

            List<MimeItem> mimeCollection = ParseMime(headerBuilder.ToString());
            // With no header item, the method returns mailMessage as it was passed in, which is
            // null for a top-level call.
            if (mimeCollection.Count > 0)
            {
                // Premier parse, on recherche les informations de l'entete du mail.
                if (mailMessage == null)
                {
                    mailMessage = new MailMessage();
                    mailMessage.MimeCollection = mimeCollection;
                    mailMessage.Raw = text;

                    foreach (MimeItem mimeItem in mimeCollection)
                    {
                        switch (mimeItem.Name)
                        {
                            case "from":
                                // MailAddress throws FormatException on a malformed From value.
                                // Repeated headers are applied in list order, so the last one
                                // wins.
                                mailMessage.From = new MailAddress(mimeItem.Value);
                                break;
                            case "to":
                                mailMessage.To = ParseAddress(mimeItem.Value);
                                break;
                            case "date":
                                // The regex removes a trailing parenthesized comment such as "
                                // (CET)", so only the date text reaches Convert.ToDateTime. That
                                // call uses the current culture and throws FormatException when it
                                // cannot read the text.
                                mailMessage.Date = Convert.ToDateTime(Regex.Replace(mimeItem.Value, @"\s*\([^)]*\)\s*$", string.Empty));
                                break;
                            // Typiquement quand plusieurs parties à analyser.
                            case "content-type":
                                // ContentType throws FormatException on a malformed media type.
                                // ParseMime cut Value at the first ";", so ContentType sees only
                                // the media type, and charset and boundary are copied in from
                                // SubItems with their quotes trimmed.
                                mailMessage.ContentType = new ContentType(mimeItem.Value);
                                if (mailMessage.ContentType != null)
                                {
                                    charset = (string)mimeItem.SubItems["charset"];
                                    if (charset != null)
                                    {
                                        charset = charset.Trim('"');
                                        mailMessage.ContentType.CharSet = charset;
                                    }
                                    boundary = (string)mimeItem.SubItems["boundary"];
                                    if (boundary != null)
                                    {
                                        boundary = boundary.Trim('"');
                                        mailMessage.ContentType.Boundary = boundary;
                                    }
                                }
                                break;
                            case "subject":
                                // Encoded words in the subject are expanded; any unknown charset
                                // or bad base64 in them throws from here.
                                mailMessage.Subject = DecodeSubject(mimeItem.Value);
                                break;
                            default:
                                break;
                        }
                    }
                    // Les informations du messages doivent être séparées du contenu par un ligne vide!!.

                    // Extraction du corps du message.
                    string data = stringReader.ReadToEnd();
                    // Le corps haut niveau se termine par --{boudary} ou  --{boudary}--
                    // Pour chaque boundary trouvé on génére un nouveau objet message contenant la partie haut niveau de ce boundary.
                    if (string.IsNullOrEmpty(boundary))
                    {
                        // Without a boundary, the whole body becomes one MailBody. ParseBody may
                        // still move a uuencoded block out of it into an attachment.
                        MailBody mailBody = new MailBody();

                        mailBody.MimeCollection = mimeCollection;
                        mailBody.Raw = text;
                        mailBody.ContentType = mailMessage.ContentType;

                        this.ParseBody(data, mailBody, mailMessage);

                        mailMessage.BodyCollection.Add(mailBody);
                    }
                    else
                    {
                        // For a multipart message, each part is parsed into this same message. The
                        // text before the first delimiter is not kept anywhere.
                        this.ParseBoundary(data, boundary, mailMessage);
                    }
                }
                else
                {
                    // These locals gather the part's headers before deciding what the part
                    // becomes. boundary is reset to null so that, after the loop, it is non-null
                    // only when this part is itself multipart.
                    ContentType contentType = null;
                    ContentTransferEncoding contentTransfertEncoding = ContentTransferEncoding.Unknown;
                    ContentDisposition contentDisposition = null;
                    string filename = string.Empty;
                    boundary = null;

                    foreach (MimeItem mimeItem in mimeCollection)
                    {
                        switch (mimeItem.Name)
                        {
                            case "content-type":
                                contentType = new ContentType(mimeItem.Value.Trim('"'));
                                // Name is null when the header has no name parameter, since the
                                // Hashtable returns null for a missing key.
                                contentType.Name = (string)mimeItem.SubItems["name"];
                                if (contentType != null)
                                {
                                    charset = (string)mimeItem.SubItems["charset"];
                                    if (charset != null)
                                    {
                                        charset = charset.Trim('"');
                                        contentType.CharSet = charset;
                                    }
                                    boundary = (string)mimeItem.SubItems["boundary"];
                                    if (boundary != null)
                                    {
                                        boundary = boundary.Trim('"');
                                        contentType.Boundary = boundary;
                                        // A nested multipart part is split right away. The whole
                                        // part text, headers included, is scanned, but only text
                                        // after delimiter lines is captured. Its sub-parts are
                                        // added to the same message, and the part itself adds
                                        // nothing because boundary stays non-null.
                                        this.ParseBoundary(text, boundary, mailMessage);
                                    }
                                }
                                break;
                            case "content-transfer-encoding":
                                contentTransfertEncoding = this.GetTransferEncoding(mimeItem.Value);
                                break;
                            case "content-disposition":
                                contentDisposition = new ContentDisposition(mimeItem.Value.Trim('"'));
                                // A missing filename parameter gives null, which is turned into an
                                // empty string below.
                                filename = (string)mimeItem.SubItems["filename"];
                                break;
                            default:
                                break;
                        }
                    }
                    if (boundary == null)
                    {
                        if (filename != null)
                        {
                            filename = filename.Trim('"');
                        }
                        else
                        {
                            filename = string.Empty;
                        }
                        // C'est un fichier.
                        if (filename.Length > 0)
                        {
                            MailAttachment mailAttachment = new MailAttachment();
                            mailAttachment.MimeCollection = mimeCollection;
                            mailAttachment.Raw = text;

                            mailAttachment.FileName = filename;
                            mailAttachment.ContentType = contentType;
                            mailAttachment.ContentTransfertEncoding = contentTransfertEncoding;
                            mailAttachment.ContentDisposition = contentDisposition;
                            // The reader sits just after the part's empty line, so Content is the
                            // part body still in its transfer encoding.
                            mailAttachment.Content = stringReader.ReadToEnd();

                            mailMessage.AttachmentCollection.Add(mailAttachment);
                        }
                        else
                        {
                            MailBody mailBody = new MailBody();
                            mailBody.MimeCollection = mimeCollection;
                            mailBody.Raw = text;

                            mailBody.ContentType = contentType;
                            mailBody.ContentTransfertEncoding = contentTransfertEncoding;
                            mailBody.ContentDisposition = contentDisposition;
                            // A body part goes through ParseBody, so a part whose transfer
                            // encoding is UUEncode or Unknown (no such header) is still searched
                            // for an embedded uuencoded file.
                            this.ParseBody(stringReader.ReadToEnd(), mailBody, mailMessage);

                            mailMessage.BodyCollection.Add(mailBody);
                        }
                    }
                }
            }

            return mailMessage;
        }
    }
}
