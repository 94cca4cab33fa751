/*
 * Filters and checks typed contest entries: a temperature is a number followed by C or F, and a
 * category is a whole number followed by I, O, H or M. TempKeypressCheck screens each key, while
 * the two check methods test the finished text, beep on failure and put focus back in the box.
 */
using System.Windows.Forms;

namespace ZalleDor
{
    internal class ContestSpecific
    {
        public static KeyPressEventArgs TempKeypressCheck(KeyPressEventArgs e)
        {
            var badKey = false;
            // Codes 13 and below, such as Backspace and Enter, always pass; above 13, only '-',
            // '.', '/', the digits, 'C' and 'F' survive the three range tests.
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
                // Clearing the character and marking the event handled stops the TextBox from
                // inserting it; the same event object is returned.
                e.KeyChar = '\0';
                e.Handled = true;
                System.Media.SystemSounds.Beep.Play();
            }

            return e;
        }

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
            // For 12H the part before the last character is 12, which parses, and H is an allowed
            // letter, so the check passes; AH fails on the count.
            var part = t.Text.Substring(0, t.TextLength - 1);
            if (int.TryParse(part, out _))
                goodCount = true;
            part = t.Text.Substring(t.TextLength - 1, 1);
            if (part == "I" || part == "O" || part == "H" || part == "M")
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
                var unit = t.Text.Substring(t.Text.Length - 1, 1);
                if (unit != "F" && unit != "C")
                {
                    System.Media.SystemSounds.Beep.Play();
                    t.Focus();
                    return false;
                }

                // For 37.5C the unit is C and 37.5 parses, so the result is true; 37.5K is
                // rejected on its unit before any parsing.
                var number = t.Text.Substring(0, t.Text.Length - 1);
                var result = double.TryParse(number, out _);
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
