/*
 * Holds a generated account's bank code or routing number and its number.
 */
namespace ValraLin.Resources.BankInformation
{
    public class BankAccount
    {
        public string Bank { get; set; } = string.Empty;

        public string Number { get; set; } = string.Empty;
    }
}
