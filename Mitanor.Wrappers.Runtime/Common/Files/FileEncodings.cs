using System.Text;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// The encoding named by a file type chosen in the encoding chooser (its values resolved):
    /// "Default" is the machine's code page and "Unicode" is UTF-8, as the chooser maps them; any
    /// other value is an encoding name.
    /// </summary>
    public static class FileEncodings
    {
        public static Encoding Get(string name)
        {
            switch (name.Trim())
            {
                case "Default":
                    return Encoding.Default;
                case "Unicode":
                    return Encoding.UTF8;
            }
            return Encoding.GetEncoding(name.Trim());
        }
    }
}
