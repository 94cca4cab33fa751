using System.Windows.Forms;

namespace ZalleDor
{
    internal class ContestSpecific
    {
        /// <summary>
        /// Codes up to 13 (backspace, enter) always pass. Above that only 45 to 57 ('-', '.', '/',
        /// digits), 67 'C' and 70 'F' are allowed.
        /// </summary>
        public static KeyPressEventArgs TempKeypressCheck(KeyPressEventArgs e)
        {
            var badKey = false;
            if (e.KeyChar > 13)
            {
                if (e.KeyChar < 45 || e.KeyChar > 70) // valid numerics
                    badKey = true;
                if (e.KeyChar > 57 && e.KeyChar < 67)
                    badKey = true;
                if (e.KeyChar > 67 && e.KeyChar < 70)
                    badKey = true;
            }

            if (badKey)
            {
                // Clearing the char and marking it handled stops the text box from inserting it.
                e.KeyChar = '\0';
                e.Handled = true;
                System.Media.SystemSounds.Beep.Play();
            }

            return e;
        }

        /// <summary>
        /// The last character must be I, O, H or M and everything before it an int, e.g. "2H".
        /// onClassMainFormLeave skips refocusing the box.
        /// </summary>
        public static bool CategoryCheck(TextBox t, bool onClassMainFormLeave = false)
        {
            if (t.TextLength < 2)
            {
                System.Media.SystemSounds.Beep.Play();
                if (!onClassMainFormLeave)
                    t.Focus();
                return false;
            }

            var goodCount = false;
            var goodLetter = false;
            var t1 = t.Text.Substring(0, t.TextLength - 1);
            var t2 = 0;
            if (int.TryParse(t1, out t2))
                goodCount = true;
            t1 = t.Text.Substring(t.TextLength - 1, 1);
            if (t1 == "I" || t1 == "O" || t1 == "H" || t1 == "M")
                goodLetter = true;
            if (goodCount)
                if (goodLetter)
                    return true;
            System.Media.SystemSounds.Beep.Play();
            if (!onClassMainFormLeave)
                t.Focus();
            return false;
        }

        public static bool TemperatureCheck(TextBox t)
        {
            if (t.Text.Length > 0)
            {
                var t1 = t.Text.Substring(t.Text.Length - 1, 1);
                if (t1 != "F" && t1 != "C")
                {
                    System.Media.SystemSounds.Beep.Play();
                    t.Focus();
                    return false;
                }

                // "72F" parses "72". A lone "F" leaves an empty prefix, which fails.
                var t2 = t.Text.Substring(0, t.Text.Length - 1);
                double t3 = 0;
                var result = double.TryParse(t2, out t3);
                if (!result)
                {
                    System.Media.SystemSounds.Beep.Play();
                    t.Focus();
                }

                return result;
            }

            System.Media.SystemSounds.Beep.Play();
            t.Focus();
            return false;
        }
    }
}
