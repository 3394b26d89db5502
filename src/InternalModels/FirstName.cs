/*
 * Parses one gender|name resource record. A record with fewer than two fields throws
 * EvaluateException, and extra fields are ignored.
 */
namespace ValraLin.Resources.InternalModels
{
    internal class FirstName
    {
        public string Name { get; set; } = string.Empty;

        public string Gender { get; set; } = string.Empty;

        internal static FirstName FromResource(string record)
        {
            var split = record.Split('|');
            if (split.Length <= 1)
            {
                throw new System.Data.EvaluateException("Cannot resolve FirstName");
            }

            return new FirstName { Gender = split[0], Name = split[1] };
        }
    }
}
