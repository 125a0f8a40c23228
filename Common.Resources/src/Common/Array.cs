/*
 * Holds one generated Android resource ID, refreshed through ResourceIdManager when the class is
 * first used.
 */
#pragma warning disable 1591

namespace Common.Resources.Common
{
	public class Array
	{
		
		// aapt resource value: 0x7f050000
		public static int triggers_array = 2131034112;
		
		static Array ()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
		}

		private Array ()
		{
		}
	}
}
#pragma warning restore 1591
