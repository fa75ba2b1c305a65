/*
 * Reads resources embedded in the assembly under the "Sybenex.Resources." prefix. Every property
 * access opens a fresh stream and builds a new Icon, Image or array, so each caller gets its own
 * instance. ProgramReload copies the embedded restart helper into a byte array.
 */
using System.Drawing;
using System.IO;

namespace Sybenex.Properties
{
    /// <summary>
    /// Ресурсы, встроенные в сборку (папка Resources и помощник перезапуска pr.exe).
    /// </summary>
    internal static class Resources
    {
        private static Stream GetStream(string name)
        {
            // GetManifestResourceStream returns null when no resource has that name.
            return typeof(Resources).Assembly.GetManifestResourceStream("Sybenex.Resources." + name);
        }

        internal static Icon icon { get { return new Icon(GetStream("icon.ico")); } }
        internal static Image games { get { return Image.FromStream(GetStream("games.png")); } }
        internal static Image films { get { return Image.FromStream(GetStream("films.png")); } }
        internal static Image forum { get { return Image.FromStream(GetStream("forum.png")); } }
        internal static Image smile { get { return Image.FromStream(GetStream("smile.png")); } }
        internal static Image sybenex_website { get { return Image.FromStream(GetStream("sybenex_website.png")); } }
        internal static Image RefreshBrowser { get { return Image.FromStream(GetStream("RefreshBrowser.png")); } }
        internal static Image settings { get { return Image.FromStream(GetStream("settings.png")); } }

        internal static byte[] ProgramReload
        {
            get
            {
                using (var stream = new MemoryStream())
                {
                    GetStream("pr.exe").CopyTo(stream);
                    // ToArray copies the buffer, so the returned bytes stay valid after the
                    // MemoryStream is disposed.
                    return stream.ToArray();
                }
            }
        }
    }
}
