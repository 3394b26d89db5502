/*
 * Generates random network settings. The single form picks the first two IPv4 octets and uses them
 * for both the host address and a gateway ending in .0.1. The domain defaults to a random
 * company's domain, and the machine name joins a repository machine name with that domain. The
 * list form fixes the domain, first two octets and gateway once for the whole batch, so every host
 * shares them, and then overwrites each generated Ip4 and Gateway.
 */
using System.Collections.Generic;
using ValraLin.Resources.Internal;

namespace ValraLin.Resources.Models
{
    public class Network
    {
        public string Ip4 { get; set; } = string.Empty;

        public string Ip6 { get; set; } = string.Empty;

        public string Mac { get; set; } = string.Empty;

        public string Machine { get; set; } = string.Empty;

        public string Gateway { get; set; } = string.Empty;

        public string Domain { get; set; } = string.Empty;

        internal static Network Generate(Repository repo, string domain = "")
        {
            // An empty or whitespace-only domain triggers a random company pick.
            if (string.IsNullOrWhiteSpace(domain))
            {
                domain = repo.GetCompany().Domain;
            }

            var firstOctet = InternalGenerator.GenNext(1, 254);
            var secondOctet = InternalGenerator.GenNext(0, 254);

            return new Network
                       {
                           Ip4 = InternalGenerator.IpAddressV4(firstOctet, secondOctet),
                           Gateway = InternalGenerator.IpAddressV4(firstOctet, secondOctet, 0, 1),
                           Ip6 = InternalGenerator.IpAddressV6(),
                           Mac = InternalGenerator.Mac(),
                           Machine = $"{repo.GetMachineName()}.{domain}",
                           Domain = domain
                       };
        }

        internal static List<Network> Generate(Repository repo, int count)
        {
            var result = new List<Network>();
            var domain = repo.GetCompany().Domain;
            var firstOctet = InternalGenerator.GenNext(1, 254);
            var secondOctet = InternalGenerator.GenNext(0, 254);
            var gateway = InternalGenerator.IpAddressV4(firstOctet, secondOctet, 0, 1);
            for (var i = 1; i <= count; i++)
            {
                // Generate draws its own octets and gateway, which the next two lines replace, so
                // only Ip6, Mac and Machine are kept from it.
                var network = Generate(repo, domain);
                network.Ip4 = InternalGenerator.IpAddressV4(firstOctet, secondOctet);
                network.Gateway = gateway;
                result.Add(network);
            }

            return result;
        }
    }
}
