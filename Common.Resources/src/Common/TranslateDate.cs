/*
 * Converts date strings between fixed-position layouts, choosing the layout by string length
 * alone. A length that matches no layout yields "" or DateTime.Today. A matching length with
 * non-digit or out-of-range parts makes Int32.Parse or the DateTime constructor throw. Separator
 * characters are never checked, and a null input throws on its Length.
 */
using System;

namespace Common.Resources.Common
{
    public static class  TranslateDate
    {

        public static string TranslateYYYYMMDDtoDDMMYYYY(string dateIn)
        {
            string yyyyDirectForm = "yyyy-mm-dd";

            if (dateIn.Length == yyyyDirectForm.Length)
            {
                // Characters 8–9, 5–6 and 0–3 are reordered, so ABCD-EF-GH becomes GH/EF/ABCD.
                return dateIn.Substring(8, 2) + "/" + dateIn.Substring(5, 2) + "/" + dateIn.Substring(0, 4) ;
            }
            else
            {

                return "";
            }


        }



        public static DateTime TranslateStringToDate(this string dateIn)
        {

            string yyyyDirectForm = "yyyy?mm?dd";



            // A 10-character input is read as day-first when index 2 holds '-' or '/', and as
            // year-first otherwise. For example, GH/EF/ABCD and ABCD-EF-GH both give year ABCD,
            // month EF, day GH.
            if (dateIn.Length == yyyyDirectForm.Length)
            {

                //CHK dd-mm-yyyy as input....
                if ((dateIn.Substring(2, 1) == "-") || (dateIn.Substring(2, 1) == "/"))
                {
                    return new DateTime(Int32.Parse(dateIn.Substring(6, 4)), Int32.Parse(dateIn.Substring(3, 2)), Int32.Parse(dateIn.Substring(0, 2)));
                }
                else // ELSE yyyy-mm-dd
                {
                    return new DateTime(Int32.Parse(dateIn.Substring(0, 4)), Int32.Parse(dateIn.Substring(5, 2)), Int32.Parse(dateIn.Substring(8, 2)));
                }
            }
            else
            {

                return DateTime.Today; // BIEN DECANDANT...
            }


        }


        public static DateTime TranslateReversedStringToDate(string dateIn)
        {

            string yyyyDirectForm = "dd?mm?yyyy";



            // Uses the same index-2 test as TranslateStringToDate, so year-first input is accepted
            // here too.
            if (dateIn.Length == yyyyDirectForm.Length)
            {

                //CHK dd-mm-yyyy as input....
                if ((dateIn.Substring(2, 1) == "-") || (dateIn.Substring(2, 1) == "/"))
                {
                    return new DateTime(Int32.Parse(dateIn.Substring(6, 4)), Int32.Parse(dateIn.Substring(3, 2)), Int32.Parse(dateIn.Substring(0, 2)));
                }
                else // ELSE yyyy-mm-dd
                {
                    return new DateTime(Int32.Parse(dateIn.Substring(0, 4)), Int32.Parse(dateIn.Substring(5, 2)), Int32.Parse(dateIn.Substring(8, 2)));
                }
            }
            else
            {

                return DateTime.Today; // BIEN DECANDANT...
            }


        }


        public static DateTime TranslateStringToDateTime(string dateIn)
        {

            string yyyyDirectForm = "yyyy?mm?dd?hh?mm?ss";



            if (dateIn.Length == yyyyDirectForm.Length)
            {


                // A 19-character input supplies year, month, day, hour and minute from fixed
                // offsets. Seconds are always 0, whatever characters 17–18 hold.
                return new DateTime(Int32.Parse(dateIn.Substring(0, 4)), Int32.Parse(dateIn.Substring(5, 2)), Int32.Parse(dateIn.Substring(8, 2)), Int32.Parse(dateIn.Substring(11, 2)), Int32.Parse(dateIn.Substring(14, 2)), 0);

            }
            else
            {


                yyyyDirectForm = "yyyymmddhhmm";

                if (dateIn.Length == yyyyDirectForm.Length)
                {
                    // TRAITEMENT 24H..
                   
                    if (Int32.Parse(dateIn.Substring(8, 4))>=2400)
                    {
                        // A compact HHMM of 2400 or more is clamped to 2359, so 2400 maps to 23:59
                        // of the same day. Other values reach the constructor as they are, and it
                        // throws for hours above 23 or minutes above 59.
                        dateIn = dateIn.Substring(0, 8) + "2359";
                    }



                    return new DateTime(Int32.Parse(dateIn.Substring(0, 4)), Int32.Parse(dateIn.Substring(4, 2)), Int32.Parse(dateIn.Substring(6, 2)), Int32.Parse(dateIn.Substring(8, 2)), Int32.Parse(dateIn.Substring(10, 2)), 0);

                }
                else
                { 
                return DateTime.Today; // BIEN DECANDANT...
                }



            }


        }

    }
}
