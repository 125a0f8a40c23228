/*
 * Talks to a network label printer over a raw TCP socket on one fixed port. CheckPrinterState
 * opens a connection, sends a status request and checks four comma-separated fields of the reply.
 * SendZPLtoPrinter calls it first and only then opens a second connection to write the ZPL text.
 * Both methods return false instead of throwing, logging any exception to the console.
 */
using System.Net.Sockets;
using System.IO;
using System;

namespace Common.Resources.Common
{
    public static class SendZPLToPrinter
    {
        static int port = 9100;


        public static bool CheckPrinterState(string hostName)
        {
            try
            {
                using TcpClient client = new TcpClient();
                client.Connect(hostName, port);

                if (client.Connected)
                {
                    NetworkStream theStream = client.GetStream();

                    StreamReader theInStream = new StreamReader(theStream);

                    StreamWriter theOutStream = new StreamWriter(theStream);

                    string send = "~hs";
                    // WriteLine appends a line terminator after the command. The reply is read
                    // with a single Read into a 200-character buffer, and positions it does not
                    // fill stay '\0'.
                    theOutStream.WriteLine(send);
                    theOutStream.Flush();
                    char[] theChars = new char[200];
                    theInStream.Read(theChars, 0, theChars.Length);

                    String resultat = new string(theChars);

                    // The reply is split on commas, and fields 1, 2, 13 and 14 must each be
                    // exactly "0". A reply with fewer than 15 fields throws an index exception,
                    // which the catch turns into false.
                    String RecvPrintingInverted = resultat.Split(',')[1];
                    String RecvHeadOpen = resultat.Split(',')[2];
                    String RecvRibbonOut = resultat.Split(',')[13];
                    String RecvPaperOut = resultat.Split(',')[14];
                    if (RecvPrintingInverted != "0" || RecvHeadOpen != "0" || RecvRibbonOut != "0" || RecvPaperOut != "0")
                    {
                        client.Close();
                        return (false);
                    }

                    client.Close();
                    return true;


                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("-----------------Erreur durant l'impression: " + e);
                return false;

            }



        }



        public static bool SendZPLtoPrinter(string ZPLString, string hostName)
        {



            // The status check runs on its own connection before the print connection opens, so a
            // printer reporting a nonzero field receives no data.
            if (!CheckPrinterState(hostName))
            {
                return (false);
            }


            try
            {
                using TcpClient client = new TcpClient();
                client.Connect(hostName, port);
                if (client.Connected)
                {
                    StreamWriter theOutStream = new StreamWriter(client.GetStream());
                    // Write sends the ZPL text as given, with no added line end. A true result
                    // only means the text was flushed and the socket closed without an exception.
                    theOutStream.Write(ZPLString);
                    theOutStream.Flush();
                    theOutStream.Close();
                    client.Close();
                    return true;


                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("-----------------Erreur durant l'impression: " + e);
                return false;

            }








        }


    }
}
