/*
 * Turns a startup item's location text into an executable path, loads that file's associated icon
 * and keeps one image per path. ResolvePath strips quotes and arguments and falls back to a
 * directory search for bare names. Load reports a missing file or the icon it finds. TryGetCached
 * and Store share one dictionary whose keys ignore case.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace Optimizer
{
    /// <summary>Finds the executables of startup items and loads and caches their icons.</summary>
    static class StartupIcons
    {
        /// <summary>
        /// Keys ignore case, so "C:\App\a.exe" and "c:\app\A.EXE" share one entry.
        /// </summary>
        private static readonly Dictionary<string, Image> _cache
            = new Dictionary<string, Image>(StringComparer.OrdinalIgnoreCase);

        internal static bool TryGetCached(string path, out Image icon)
        {
            // A null path is looked up as the empty string, so the dictionary never receives a
            // null key here.
            return _cache.TryGetValue(path ?? string.Empty, out icon);
        }

        /// <summary>Caches the icon and returns the image that will stay on the card.</summary>
        internal static Image Store(string path, Image icon)
        {
            Image existing;
            // When the path is already cached, the new image is disposed unless it is the very
            // object cached, and the cached image is returned, so each path keeps one live image.
            if (_cache.TryGetValue(path, out existing))
            {
                if (icon != null && !ReferenceEquals(icon, existing)) icon.Dispose();
                return existing;
            }
            // A null icon is stored as well, so later lookups for that path hit and return null.
            _cache[path] = icon;
            return icon;
        }

        /// <summary>
        /// Works out which executable a startup item runs, without running anything.
        /// The location is often written with its arguments and in quoted form.
        /// </summary>
        internal static string ResolvePath(StartupItem item)
        {
            // Any exception during parsing or expansion makes the result null.
            try
            {
                string raw = item.FileLocation;
                var folder = item as FolderStartupItem;
                // A folder item with no location falls back to its shortcut.
                if (string.IsNullOrWhiteSpace(raw) && folder != null) raw = folder.Shortcut;
                if (string.IsNullOrWhiteSpace(raw)) return null;

                raw = Environment.ExpandEnvironmentVariables(raw.Trim());
                string file;
                // For "\"C:\Program Files\App\app.exe\" -min" the closing quote is found and the
                // text between the quotes is kept. With no closing quote, or an empty "" pair, the
                // quotes are trimmed instead.
                if (raw.StartsWith("\""))
                {
                    int close = raw.IndexOf('"', 1);
                    file = close > 1 ? raw.Substring(1, close - 1) : raw.Trim('"');
                }
                else if (System.IO.File.Exists(raw))
                {
                    file = raw;
                }
                else
                {
                    // Unquoted text with arguments, such as "C:\Tools\run.exe /s", is cut just
                    // after the first ".exe", giving "C:\Tools\run.exe".
                    int exe = raw.IndexOf(".exe", StringComparison.OrdinalIgnoreCase);
                    if (exe >= 0) file = raw.Substring(0, exe + 4);
                    else
                    {
                        // With no ".exe", everything before the first space is taken.
                        int space = raw.IndexOf(' ');
                        file = space > 0 ? raw.Substring(0, space) : raw;
                    }
                }

                file = file.Trim();
                if (file.Length == 0 || file.IndexOfAny(System.IO.Path.GetInvalidPathChars()) >= 0) return null;
                // A bare name such as "notepad" is searched for; a rooted path is returned without
                // checking that it exists.
                if (!System.IO.Path.IsPathRooted(file)) return SearchPath(file);
                return file;
            }
            catch { return null; }
        }

        /// <summary>
        /// Looks in the system directory, then the Windows directory, then each PATH entry in
        /// order, and returns the first hit. Each name is tried as written, then with ".exe" added
        /// when it has no extension.
        /// </summary>
        private static string SearchPath(string file)
        {
            var dirs = new System.Collections.Generic.List<string>
            {
                Environment.SystemDirectory,
                Environment.GetFolderPath(Environment.SpecialFolder.Windows),
            };
            string path = Environment.GetEnvironmentVariable("PATH");
            if (!string.IsNullOrEmpty(path)) dirs.AddRange(path.Split(';'));
            foreach (string dir in dirs)
            {
                if (string.IsNullOrWhiteSpace(dir)) continue;
                // A malformed PATH entry is skipped instead of ending the search.
                try
                {
                    string candidate = System.IO.Path.Combine(dir.Trim(), file);
                    if (System.IO.File.Exists(candidate)) return candidate;
                    if (!System.IO.Path.HasExtension(candidate) && System.IO.File.Exists(candidate + ".exe"))
                        return candidate + ".exe";
                }
                catch { }
            }
            return null;
        }

        /// <summary>
        /// Missing is set only when the path names neither a file nor a directory; Icon stays null
        /// when no icon was found.
        /// </summary>
        internal sealed class Result
        {
            internal string Path;
            internal bool Missing;
            internal Image Icon;
        }

        internal static Result Load(string path)
        {
            var result = new Result { Path = path };
            if (string.IsNullOrEmpty(path)) return result;
            try
            {
                if (!System.IO.File.Exists(path))
                {
                    // A directory path is not marked missing, but it gets no icon.
                    result.Missing = !System.IO.Directory.Exists(path);
                    return result;
                }
                // ToBitmap returns a separate bitmap, so the icon can be disposed here.
                using (Icon icon = Icon.ExtractAssociatedIcon(path))
                {
                    if (icon != null) result.Icon = icon.ToBitmap();
                }
            }
            catch { result.Icon = null; }
            return result;
        }
    }
}
