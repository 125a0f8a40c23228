namespace Common.Resources.Managers
{
    internal static class SqlText
    {
        /// <summary>
        /// Doubles backslashes and single quotes so the value stays inside a single-quoted SQL
        /// literal; null is returned unchanged.
        /// </summary>
        public static string Escape(string value)
        {
            if (value == null)
                return value;

            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
