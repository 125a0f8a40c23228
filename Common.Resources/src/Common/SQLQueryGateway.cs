using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Common.Resources.Common
{
    /// <summary>
    /// The HTTP half of SQLQuery: each query is POSTed to httpPath as the form fields mode and
    /// query; the gateway answers "a|b|;c|d|;" rows, a count, a new id or "ERROR ...".
    /// </summary>
    public static partial class SQLQuery
    {
        private static readonly HttpClient client = new HttpClient() { Timeout = TimeSpan.FromSeconds(30) };

        private const string CONNECTION_LOST = "ERROR WARNING CONNECTION LOST";

        /// <summary>
        /// Sends one query; with no answer it waits sleepTime ms and tries again with retry + 1,
        /// and gives CONNECTION_LOST once maxRetry is reached.
        /// </summary>
        private static string FnExecGateway(string mode, string myQuery, int retry)
        {
            if (DEBUG)
            {
                Console.WriteLine("SQLQuery " + mode + ": " + myQuery);
            }

            try
            {
                var form = new FormUrlEncodedContent(new Dictionary<string, string> { { "mode", mode }, { "query", myQuery } });
                using (HttpResponseMessage response = client.PostAsync(httpPath, form).GetAwaiter().GetResult())
                {
                    response.EnsureSuccessStatusCode();
                    return response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                }
            }
            catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException)
            {
                if (retry >= maxRetry)
                {
                    return CONNECTION_LOST;
                }
                Thread.Sleep(sleepTime);
                return FnExecGateway(mode, myQuery, retry + 1);
            }
        }

        /// <summary>
        /// First field of the first row; a reply without any field ("", ERROR...) as it is.
        /// </summary>
        private static string FirstField(string reply)
        {
            return reply.Contains("|") ? reply.Split('|')[0] : reply;
        }

        private static bool IsError(string reply)
        {
            return reply.StartsWith("ERROR");
        }

        public static string FnExecSelectQuery(string myQuery, int retry)
        {
            return FnExecGateway("select", myQuery, retry);
        }

        public static string FnExecSelectQueryHeader(string myQuery, int retry)
        {
            return FnExecGateway("header", myQuery, retry);
        }

        public static string FnExecSelectQueryXML(string myQuery, int retry)
        {
            return FnExecGateway("xml", myQuery, retry);
        }

        public static string FnExecSelectIDQuery(string myQuery, int retry)
        {
            return FirstField(FnExecGateway("select", myQuery, retry));
        }

        public static string FnExecSelectQueryOneRecordReturn(string myQuery, int retry)
        {
            return FirstField(FnExecGateway("select", myQuery, retry));
        }

        public static int FnExecSelectCount(string myQuery, int retry)
        {
            int count;
            return int.TryParse(FirstField(FnExecGateway("select", myQuery, retry)), out count) ? count : 0;
        }

        /// <summary>
        /// True when the server ran the statement, even on 0 rows.
        /// </summary>
        public static bool FnExecUpdateQuery(string myQuery)
        {
            return !IsError(FnExecGateway("exec", myQuery, 0));
        }

        public static bool FnExecInsertQuery(string myQuery)
        {
            return FnExecUpdateQuery(myQuery);
        }

        public static bool FnExecDeleteQuery(string myQuery)
        {
            return FnExecUpdateQuery(myQuery);
        }

        /// <summary>
        /// The new row's id, -1 on an error or a lost connection.
        /// </summary>
        public static int FnExecInsertQueryREturnID(string myQuery)
        {
            int id;
            return int.TryParse(FnExecGateway("insert", myQuery, 0), out id) ? id : -1;
        }
    }
}
