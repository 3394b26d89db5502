using System;
using System.Linq;
using System.Text;

namespace ValraLin.NetCore.Extensions
{
    internal static class Extensions
    {
        /// <summary>
        /// Diacritics are removed and any other non-ASCII character is dropped, for example
        /// "Zoë Müller" becomes "Zoe Muller".
        /// </summary>
        public static string OnlyAscii(this string value)
            => new string(value.Normalize(NormalizationForm.FormD).Where(ch => ch < 128).ToArray());

        /// <summary>
        /// Keeps letters, digits and single spaces, for example "Jansen &amp; Zn.  B.V." becomes
        /// "Jansen Zn BV".
        /// </summary>
        public static string TextCorrection(this string value)
            => string.Join(" ", new string(value.Where(ch => char.IsLetterOrDigit(ch) || char.IsWhiteSpace(ch)).ToArray())
                .Split((char[])null, StringSplitOptions.RemoveEmptyEntries));

        public static int MinMax(this int value, int min, int max) => Math.Clamp(value, min, max);
    }
}
