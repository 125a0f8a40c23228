namespace Common.Resources.Managers
{
    internal static class SqlText
    {
        /// <summary>
        /// Doubles backslashes and single quotes so the value stays inside a quoted SQL string
        /// literal; null passes through unchanged.
        /// </summary>
        internal static string Escape(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
