/*
 * Maps a free-text address to a point-of-sale ID from SolConst. The address is lowercased and
 * tested against a fixed chain of keyword substrings, where the first match wins. Only when no
 * keyword matches does it query the POS table and test each row's comma-separated GeoLocation
 * fragments in ID order. The result is -1 when neither step matches.
 */
using System;

namespace Common.Resources.Common
{
    public static class GeoLocalizationHelper
    {
        public static int GetIDForAddress(string address)
        {

            // Lowercasing lets the lowercase keywords match any casing. Contains is ordinal, so
            // accented and unaccented spellings need separate keywords, as with "chaussée" and
            // "chaussee". A null address throws here.
            address = address.ToLower();



            if (address.Contains("incourt") || address.Contains("opprebais"))
            {
                return SolConst._ID_POS_INCOURT;
            }
            else if (address.Contains("thorembais") || address.Contains("perwez"))
            {
                return SolConst._ID_POS_NORRANIA;
            }
            else if (address.Contains("jodoigne") || address.Contains("jodoigne"))
            {
                return SolConst._ID_POS_ELSANIA;
            }
            else if (address.Contains("dinant") || address.Contains("sorinnes"))
            {
                return SolConst._ID_POS_DINANT;
            }
            else if (address.Contains("genappe") || address.Contains("bousval"))
            {
                return SolConst._ID_POS_SNACKTESTING;
            }
            else if (address.Contains("marcinelle") || address.Contains("philippeville"))
            {
                return SolConst._ID_POS_MARCINELLE;
            }
            else if (address.Contains("lodelinsart") || address.Contains("gill") || address.Contains("jumet") || address.Contains("chaussée de bruxelles") || address.Contains("chaussee de bruxelles"))
            {
                return SolConst._ID_POS_LODELINSART;
            }
            else if (address.Contains("hensies") || address.Contains("douane"))
            {
                return SolConst._ID_POS_HENSIES;
            }
            else if (address.Contains("gosselies") || address.Contains("wright"))
            {
                return SolConst._ID_POS_AIRPORT;
            }
            else if (address.Contains("nalinnes") || address.Contains("rue des écoles"))
            {
                return SolConst._ID_POS_GERPINNES;
            }
            else if (address.Contains("binches") || address.Contains("rue zéphirin fontaine"))
            {
                return SolConst._ID_POS_BINCHES;
            }
            else if (address.Contains("andenne") || address.Contains("chaussée de ciney") || address.Contains("chaussee de ciney"))
            {
                return SolConst._ID_POS_ANDENNE;
            }
            else if (address.Contains("chatelet") || address.Contains("rue de namur"))
            {
                // Branch order decides overlaps: "rue de namur 5, chatelet" stops here with 12
                // before the later "namur" test could give 16.
                return SolConst._ID_POS_CHATELET;
            }
            else if (address.Contains("strepy") || address.Contains("strépy") || address.Contains("ascenseur"))
            {
                return SolConst._ID_POS_STREPY;
            }
            else if (address.Contains("waterloo") || address.Contains("henri rolin"))
            {
                return SolConst._ID_POS_WATERLOO;
            }
            else if (address.Contains("wierde") || address.Contains("marche"))
            {
                return SolConst._ID_POS_WIERDE;
            }
            else if (address.Contains("julie billiard") || address.Contains("namur"))
            {
                return SolConst._ID_POS_NAMUR;
            }
            else if (address.Contains("bascoup") || address.Contains("manage"))
            {
                return SolConst._ID_POS_MANAGE;
            }
            else
            {
                // The reply is read as rows ending in ';', each split on '|' into ID and
                // GeoLocation.
                String respMAINPOS = SQLQuery.FnExecSelectQuery("SELECT ID, GeoLocation FROM POS  ORDER BY ID  ; ");

                string countposes = ";";
                // Counts ';' separators, one per row.
                int nbr_poses = respMAINPOS.Length - respMAINPOS.Replace(countposes, "").Length;

                string count_poses_position = ",";


                for (int iposes = 0; iposes < nbr_poses; iposes++)
                {

                  
                    // The reply is split again for every row and field. A non-numeric ID throws
                    // FormatException, and a row without '|' throws IndexOutOfRangeException on
                    // the next line.
                    int id_pos = Int32.Parse(respMAINPOS.Split(';')[iposes ].Split('|')[0]);
                    // A trailing ',' is added so the comma count equals the fragment count:
                    // "north,south" becomes "north,south," with 2 commas, giving fragments 0 and
                    // 1.
                    string geoloc_pos = respMAINPOS.Split(';')[iposes].Split('|')[1] + ",";


                   

                    int nb_locations = geoloc_pos.Length - geoloc_pos.Replace(count_poses_position, "").Length;

                    for (int i = 0; i < nb_locations; i++)
                    {
                        // Fragments are lowercased like the address; an empty fragment matches nothing.
                        if (geoloc_pos.Split(',')[i] != "" && address.Contains(geoloc_pos.Split(',')[i].ToLower()))
                        {
                            // The first POS in ID order with a fragment found in the address wins.
                            return id_pos;
                        }

                    }

                }




                // Reached when no keyword or fragment matches, including an empty reply, where the
                // row count is 0.
                return -1;
            }
        }


    }
}
