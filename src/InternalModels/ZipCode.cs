/*
 * Parses one number|city record, so the zip code and city always come from the same line. Fewer
 * than two fields throws EvaluateException.
 */
namespace ValraLin.Resources.InternalModels
{
    internal class ZipCode
    {
        public string Number { get; set; } = string.Empty;

        public string City { get; set; } = string.Empty;

        public static ZipCode FromResource(string record)
        {
            var split = record.Split('|');
            if (split.Length <= 1)
            {
                throw new System.Data.EvaluateException("Cannot resolve ZipCode");
            }

            return new ZipCode { Number = split[0], City = split[1] };
        }
    }
}
