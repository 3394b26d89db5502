/*
 * Returns random color names picked from the repository's list. The list overload repeats the
 * single pick count times and returns an empty list when count is zero or negative.
 */
using System.Collections.Generic;
using ValraLin.Resources.Internal;

namespace ValraLin.Resources.Models
{
    public class Color
    {
        internal static string Generate(Repository repo) => repo.GetColor();

        internal static List<string> Generate(Repository repo, int count)
        {
            var result = new List<string>();
            for (var i = 1; i <= count; i++)
            {
                result.Add(Generate(repo));
            }

            return result;
        }
    }
}
