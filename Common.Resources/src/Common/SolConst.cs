/*
 * Shared constants: string flags "0", "1" and "2" for day and label sizes, integer point-of-sale
 * IDs, and holiday status codes. The fields are public static and not readonly, so any code can
 * reassign them.
 */
using System;
using Android.Content;
using System.Net.NetworkInformation;
using Android.Content.Res;


namespace Common.Resources.Common
{
    public static class SolConst
    {

        public static String _BIG_JOURNEE = "1";
        public static String _SMALL_JOURNEE = "0";

        public static String _SMALL_ETIQ = "0";
        public static String _BIG_ETIQ = "1";
        public static String _ROULEAU_ETIQ = "2";

        /// <summary>
        /// POS IDs run from 0 to 17 and are what GeoLocalizationHelper returns; _ID_POS_TRAITEUR
        /// (3) has no keyword there.
        /// </summary>
        public static int _ID_POS_INCOURT = 0;

        public static int _ID_POS_NORRANIA = 1;

        public static int _ID_POS_ELSANIA = 2;

        public static int _ID_POS_TRAITEUR = 3;

        public static int _ID_POS_DINANT = 4;

        public static int _ID_POS_MARCINELLE = 5;

        public static int _ID_POS_LODELINSART = 6;

        public static int _ID_POS_HENSIES = 7;

        public static int _ID_POS_AIRPORT = 8;

        public static int _ID_POS_GERPINNES = 9;

        public static int _ID_POS_BINCHES = 10;

        public static int _ID_POS_ANDENNE = 11;

        public static int _ID_POS_CHATELET = 12;

        public static int _ID_POS_STREPY = 13;

        public static int _ID_POS_WATERLOO = 14;

        public static int _ID_POS_WIERDE = 15;

        public static int _ID_POS_NAMUR = 16;

        public static int _ID_POS_MANAGE = 17;
        public static int _HOLIDAY_DEFAULT = 0;
        public static int _HOLIDAY_ACCEPTED = 1;
        public static int _HOLIDAY_REFUSED = 2;

        /// <summary>
        /// 99 stands apart from the 0 to 17 range and is returned for the genappe and bousval
        /// keywords.
        /// </summary>
        public static int _ID_POS_SNACKTESTING = 99;


    }
}
