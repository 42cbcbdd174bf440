// Stand-in for the control processor's runtime (Crestron.Logos.SplusLibrary), written from the
// module's calls: the string and number functions it uses. Positions are 1-based.
using System;
using System.Text.RegularExpressions;
using Crestron.Logos.SplusObjects;

namespace Crestron.Logos.SplusLibrary
{
    public static class Functions
    {
        public static bool TestForTrue(int value) { return value != 0; }

        public static int BoolToInt(bool value) { return value ? 1 : 0; }

        public static int Not(int value) { return value == 0 ? 1 : 0; }

        public static int Length(CrestronString text) { return text.ToString().Length; }

        public static string ItoA(int value) { return value.ToString(); }

        // The first number in the text, 0 when there is none.
        public static int Atoi(CrestronString text)
        {
            Match number = Regex.Match(text.ToString(), "[0-9]+");
            return number.Success ? int.Parse(number.Value) : 0;
        }

        public static int Find(string match, CrestronString text)
        {
            return text.ToString().IndexOf(match, StringComparison.Ordinal) + 1;
        }

        public static string Left(CrestronString text, int count)
        {
            string value = text.ToString();
            return count <= 0 ? "" : value.Substring(0, Math.Min(count, value.Length));
        }

        // Cuts the text up to and including the first match at or after START and returns it.
        public static string Remove(string match, CrestronString text, int start)
        {
            string value = text.ToString();
            int at = value.IndexOf(match, start - 1, StringComparison.Ordinal);
            if (at < 0)
                return "";
            int end = at + match.Length;
            text.UpdateValue(value.Substring(end));
            return value.Substring(0, end);
        }

        // The 1-based place, in its array, of the input that fired.
        public static int GetLastModifiedArrayIndex(SignalEventArgs args)
        {
            DigitalInput input = (DigitalInput)args.Signal;
            return (int)(input.Number - input.FirstOfArray) + 1;
        }
    }
}
