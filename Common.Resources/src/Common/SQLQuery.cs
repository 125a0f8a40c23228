/*
 * Entry points for running SQL text. Each single-argument method forwards the query to a
 * same-named overload with 0 as the second argument and returns that result unchanged.
 */
namespace Common.Resources.Common
{
    public static partial class SQLQuery
    {
       /// <summary>
       /// Both fields are copied from settingMgr once, when this class is first initialized; a
       /// later settingMgr.setHttpPath call does not change this copy.
       /// </summary>
       private static bool DEBUG = settingMgr.getDebugMode();
        private static string httpPath = settingMgr.getHTTPPath();

        private static int sleepTime = 150; 
        private static int maxRetry = 20; 


        public static string FnExecSelectIDQuery(string myQuery)
        {
            return FnExecSelectIDQuery(myQuery, 0);

        }


        public static string FnExecSelectQueryXML(string myQuery)
        {
            return FnExecSelectQueryXML(myQuery, 0);

        }



        public static string FnExecSelectQuery(string myQuery)
        {
            return FnExecSelectQuery(myQuery, 0);
        }


        public static string FnExecSelectQueryOneRecordReturn(string myQuery)
        {
            return FnExecSelectQueryOneRecordReturn(myQuery, 0);
        }



        public static string FnExecSelectQueryHeader(string myQuery)
        {
            return FnExecSelectQueryHeader(myQuery, 0);
        }




        public static int FnExecSelectCount(string myQuery)
        {
            return FnExecSelectCount(myQuery, 0);
        }

    }
}
