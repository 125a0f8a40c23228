/*
 * Prepares text for single-quoted SQL literals; null passes through.
 */
namespace Common.Resources.Managers
{
	internal static class SqlText
	{
		internal static string Escape (string value)
		{
			if (value == null)
				return null;
			// Doubles backslashes and quotes, so a'b becomes a''b.
			return value.Replace ("\\", "\\\\").Replace ("'", "''");
		}
	}
}
