/*
 * Builds a random postal address from one repository. Zip code and city come from the same record
 * so they match each other. The street comes from the repository, and the house number and
 * extension come from Generator. Dutch zip codes also get two random letters appended. The list
 * overload repeats the single build count times.
 */
using System.Collections.Generic;
using ValraLin.Resources.Internal;

namespace ValraLin.Resources.Models
{
    public class Address
    {
        public string Street { get; set; } = string.Empty;

        public int Housenumber { get; set; } = 0;

        public string Housenumberextension { get; set; } = string.Empty;

        public string ZipCode { get; set; } = string.Empty;

        public string City { get; set; } = string.Empty;

        public string Country { get; set; } = string.Empty;

        internal static Address Generate(Repository repo)
        {
            var zip = repo.GetZipCode();
            var zipNumber = zip.Number;
            // BE and US keep the stored number as it is, while NL turns "1234" into something like
            // "1234 AB".
            if (repo.Iso2 == CountryCode2.NL)
            {
                // Dutch extension only
                zipNumber += " " + Generator.ZipCodeExt();
            }

            return new Address
                       {
                           Street = repo.GetStreetName(),
                           Housenumber = Generator.Number(1, 60),
                           Housenumberextension = Generator.HousenumberExt(),
                           ZipCode = zipNumber,
                           City = zip.City,
                           Country = repo.GetCountry()
                       };
        }

        internal static List<Address> Generate(Repository repo, int count)
        {
            var result = new List<Address>();
            // A zero or negative count returns an empty list.
            for (var i = 1; i <= count; i++)
            {
                result.Add(Generate(repo));
            }

            return result;
        }
    }
}
