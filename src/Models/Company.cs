/*
 * Companies are built once at load by FromResource, and Generate returns those stored instances.
 * Repeated picks can therefore return the same object, and changing one affects every later pick
 * of it.
 */
using System.Collections.Generic;
using ValraLin.NetCore.Extensions;
using ValraLin.Resources.Internal;

namespace ValraLin.Resources.Models
{
    public class Company
    {
        public string Name { get; set; } = string.Empty;

        public string Domain { get; set; } = string.Empty;

        public string Website { get; set; } = string.Empty;

        internal static Company Generate(Repository repo) => repo.GetCompany();

        internal static List<Company> Generate(Repository repo, int count)
        {
            var result = new List<Company>();
            for (var i = 1; i <= count; i++)
            {
                result.Add(Generate(repo));
            }

            return result;
        }

        public static Company FromResource(string record, CountryCode2 iso2)
        {
            // The domain is the name after TextCorrection, space removal and OnlyAscii, followed
            // by the country code. The enum's name is interpolated and then lower-cased, so NL
            // gives ".nl".
            var company = new Company { Name = record, Domain = $"{record.TextCorrection().Replace(" ", "").OnlyAscii()}.{iso2}".ToLower() };
            company.Website = "www." + company.Domain;
            return company;
        }
    }
}
