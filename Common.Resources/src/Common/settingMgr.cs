/*
 * Holds environment settings built around one mutable base path, httpPath. The demo and QA checks,
 * the environment prefix, the document URL and the FTP user name are all derived from it on each
 * call, and setHttpPath rebuilds it from a host label. Most email addresses and the latest
 * application version are read from settings tables through SQLQuery. SQLQuery copies the debug
 * flag from here when it is initialized.
 */
using System;
using System.Linq;

namespace Common.Resources.Common
{
    public static class  settingMgr
    {

        private static bool DEBUG = false;
      
        public static string httpPath = "http://paperless.brilatro.example/elrevio/";
        public static string httpPathForCSV = "http://daldenia-cartes-fidelite0.brilatro.example/";

        private static string ftpUser = " ";
        private static string ftpPwd = " ";
        private static string  webURLCondGenerales = " ";
        private static int posID = -1;


        //SPECIAL DEMO MAIL
        //-------------------------
        // SAME FOR ALL FINAL CUSTOMER
        public static string GetEmailTesting()
        {

            return "info@brilatro.example";
      
        }

        public static string GetEmailBureau()
        {
         
            // Each GetEmail* query below reads one column from GENERAL_SETTING rows whose Client
            // is non-empty and returns the single record the helper yields.
            return SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT emailBureau FROM GENERAL_SETTING WHERE Client<>'' ;");

        }


        public static string GetEmailSocial()
        {
  
            return SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT emailToSocial FROM GENERAL_SETTING WHERE Client<>'' ;");

        }

        public static string GetEmailFrom()
        {

            return SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT emailFrom FROM GENERAL_SETTING WHERE Client<>'' ;");

        }

        public static string GetEmailFromStockCommander()
        {

            return SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT emailFromCommandes FROM GENERAL_SETTING WHERE Client<>'' ;");

        }


        public static string GetEmailGrossiste()
        {

            return SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT emailGrossisteStockCmd FROM GENERAL_SETTING WHERE Client<>'' ;");

        }



        public static bool isDemo()
        {
            // This test is case-sensitive: only lowercase "demo" anywhere in httpPath counts,
            // whereas isQA lower-cases the path first.
            if (httpPath.Contains("demo"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool isQA()
        {
            if (httpPath.ToLower().Contains("qa"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        



        public static string getDocOnlineURL()
        {
           
                return httpPath + "PDF";
          
               

        }

        public static bool checkIfUpdateAvailable(int currentAppVersion)
        {

                string latestVersion = SQLQuery.FnExecSelectQuery("SELECT APPVERSION FROM GENERAL_SETTINGS;", 0).Replace("|", "").Replace(";", "").Replace(".",",");

                // An empty result, or one containing the connection-lost marker, counts as no
                // update. Otherwise the value goes to int.Parse, which throws out of this method
                // on text it rejects. Only a strictly higher number returns true: 12 against 11
                // gives true, 11 against 11 gives false.
                if (latestVersion!="" &&  !latestVersion.Contains("ERROR WARNING CONNECTION LOST"))
                    {

                        if (int.Parse(latestVersion)>currentAppVersion)
                        {

                            return true;
                        }

                        else
                        {

                            return false;
                        }

                }
      
                else
                {
                    //connection lost
                    return false;
                
                }

       
        }




        public static string getWebSiteURL()
        {
            return "http://www.brilatro.example";
        }


        public static string getwebURLCondGenerales()
        {
            return "http://www.brilatro.example";
        }

        //*******************************************
        // GESTION DU LIEN ONLINE POUR UPDATE
        //*******************************************

        public static string getUpdateURL()
        {
            return "";
        }

        //******
        // FIN
        //******

        public static bool getDebugMode()
        {
            return DEBUG;
        }

        public static string getEnvironment()
        {


           
                // Uses the same lower-cased "qa" test as isQA, returning the prefix "QA/" for such
                // paths and an empty prefix otherwise.
                if (httpPath.ToLower().Contains("qa"))
                {

                    return "QA/";


                }
                else
                {

                    return "";
                }

           

        }

        public static string getHTTPPath()
        {
            return httpPath;
        }


        public static string getHTTPPathForCSV()
        {
            return httpPathForCSV;
        }


        public static string getFTPUser()
        {

            // Takes the host from httpPath as the third '/'-separated piece (after the scheme and
            // the empty piece between the two slashes) and keeps its text before the first dot.
            // For example, after setHttpPath("abc") this returns the fixed prefix followed by abc.
            // A path with fewer than two slashes throws IndexOutOfRangeException.
            return "brilatro-" + httpPath.Split('/')[2].Split('.')[0];



        }


        public static string getFTPPwd()
        {

            return "<FTP_PWD_PREFIX>" + httpPath.Split('/')[2].Split('.')[0].ToLower() + "<FTP_PWD_SUFFIX>";

        }


        public static bool isForAlexXP()
        {

            return false;

        }




        public static bool setHttpPath(string s)
        {

            // s becomes the first host label of the new path. Every method here that reads
            // httpPath sees the change on its next call, but SQLQuery's copy of the path is not
            // updated.
            httpPath = "http://" + s + ".brilatro.example/";


            return true;
        }


        public static bool isSetHttpPath()
        {

            // True whenever httpPath is non-empty. Its initial value and every value setHttpPath
            // builds are non-empty, so only a direct assignment of "" to the public field makes
            // this false.
            if (httpPath != "")
            {

                return true;
            }

            return false;

        }




    }
}
