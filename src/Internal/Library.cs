/*
 * Process-wide singleton built by the static constructor on first use of the type. It loads one
 * Repository per supported country and the lorem ipsum word list once, and all Generator instances
 * and InternalGenerator.LoremIpsum read that shared data afterwards.
 */
using System.Collections.Generic;
using System.Reflection;
using ValraLin.Resources.Data;

namespace ValraLin.Resources.Internal
{
    internal class Library
    {
        public static Assembly ResourcesAssembly;

        static Library()
        {
            ResourcesAssembly = Assembly.GetAssembly(typeof(Library));
            if (Instance == null)
            {
                Instance = new Library();
            }
        }

        public string[] LorumIpsum { get; }

        public static Library Instance { get; }

        public Dictionary<CountryCode2, Repository> Dictionary { get; }

        private Library()
        {
            // Only NL, BE and US are keys, so Generator's constructor throws for any other
            // CountryCode2.
            Dictionary = new Dictionary<CountryCode2, Repository>
                             {
                                 { CountryCode2.NL, Repository.Get(CountryCode2.NL) },
                                 { CountryCode2.BE, Repository.Get(CountryCode2.BE) },
                                 { CountryCode2.US, Repository.Get(CountryCode2.US) }
                             };
            // InternalGenerator.LoremIpsum reads this array as its pool of random filler words.
            LorumIpsum = GeneratorResourceManager.Array(FileName.Lorum, 0);
        }
    }
}
