/*
 * Gathers static helpers for keyboard input, comma splitting, file reading and window placement,
 * plus two public static fields that the whole process shares. Because those fields are mutable,
 * any caller can replace them and every later reader sees the new value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ZalleDor
{
    internal static class Variables
    {
        /// <summary>
        /// Empty until something assigns it; there is one copy for the whole process.
        /// </summary>
        public static string currentTemperature = "";
    }

    internal static class MainWorker
    {
        /// <summary>
        /// Computed once from the roaming application-data folder; reassigning it redirects every
        /// later read.
        /// </summary>
        public static string userPathSettings =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Winter-Field-Day");
    }

    internal static class StringFunctions
    {
        public static void CapitalForce(KeyPressEventArgs e)
        {
            // Changes the event in place, so the control receives the uppercase character: 'f'
            // becomes 'F'.
            e.KeyChar = char.ToUpper(e.KeyChar);
        }

        public static List<string> ParseCommaDelimitedData(string line)
        {
            // Keeps empty fields and surrounding spaces, so "a,,b " gives "a", "" and "b ".
            return line.Split(',').ToList();
        }
    }

    internal static class FileFunctions
    {
        public static List<string> ReadAsciiFile(string path, bool skipBlankLines)
        {
            // Whitespace-only lines count as blank; with false every line is kept.
            return File.ReadAllLines(path).Where(line => !skipBlankLines || line.Trim().Length > 0).ToList();
        }
    }

    internal static class ApplicationPath
    {
        public static bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        public static bool FileExists(string path)
        {
            return File.Exists(path);
        }
    }

    internal static class FormResize
    {
        /// <summary>
        /// Gives the form a client area of width x height at left, top; a true flag centres it on
        /// its screen along that axis instead.
        /// </summary>
        public static void Resize(Form form, int left, int top, int width, int height, bool centerHorizontally,
            bool centerVertically)
        {
            // Size is set first so the Width and Height used for centring already include the new
            // client area plus borders.
            form.ClientSize = new Size(width, height);
            var screen = Screen.FromControl(form).WorkingArea;
            // Manual placement makes the form open at Location rather than a system-chosen spot.
            form.StartPosition = FormStartPosition.Manual;
            // For example, a 1920-wide area at left 0 and an 800-wide form give x = 560.
            form.Location = new Point(
                centerHorizontally ? screen.Left + (screen.Width - form.Width) / 2 : left,
                centerVertically ? screen.Top + (screen.Height - form.Height) / 2 : top);
        }
    }
}
