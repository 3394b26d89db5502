/*
 * Parses one infix|name record. The infix field may be empty, as in "|Jansen", which splits into
 * two fields. Fewer than two fields throws EvaluateException.
 */
namespace ValraLin.Resources.InternalModels
{
    internal class LastName
    {
        public string Infix { get; set; } = string.Empty;

        public string Name { get; set; } = string.Empty;

        public static LastName FromResource(string record)
        {
            var split = record.Split('|');
            if (split.Length <= 1)
            {
                throw new System.Data.EvaluateException("Cannot resolve LastName");
            }

            return new LastName { Infix = split[0], Name = split[1] };
        }
    }
}
