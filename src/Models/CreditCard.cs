/*
 * Plain data holder for a card's name, number, internal prefix, PIN and expiry date; it contains
 * no generation logic.
 */
using System;
using ValraLin.NetCore.Extensions;
using ValraLin.Resources.Internal;

namespace ValraLin.Resources.Models
{
    public class CreditCard
    {
        public string Name { get; set; } = string.Empty;

        public string Number { get; set; } = string.Empty;

        internal string Prefix { get; set; } = string.Empty;

        public int Pincode { get; set; }

        public DateTime ExpirationDate { get; set; }
    }
}
