/*
 * Stores one checklist (an ID, a title and a barcode value) and renders it for printing in two
 * ways: as an HTML page with a tick box per line, and as a ZPL label showing the title and the
 * barcode. The constructor does not load the lines. setlistCheckListLines fetches them from
 * CheckListManager by the checklist ID, and ToPrint and the line renderers walk that list, so it
 * must run before them. PrintBarCode finds the target printer from the device serial and sends the
 * label, reporting success as a bool.
 */
namespace Common.Resources.Objects
{
    using System;
    using System.Collections.Generic;
    using global::Common.Resources.Managers;
	using global::Common.Resources.Common;
	using global::Common.Resources;
	using Android.OS;
    public class CheckList
    {
        private string ID;
        private string titre;
        private string DBIDPos;
        private string CodeBarre;
        private bool isActive;
        /// <summary>
        /// Stays null until setlistCheckListLines runs; every line renderer walks it with foreach.
        /// </summary>
        private List<CheckListLine> listCheckListLines;

        /// <summary>
        /// Only the fields are set here; the line list is left unloaded.
        /// </summary>
        public CheckList(string ID,  string titre,string CodeBarre , string DBIDPos)
        {
            this.ID = ID;
            this.titre = titre;
            this.CodeBarre = CodeBarre;
            this.DBIDPos = DBIDPos;
        }

        public void setlistCheckListLines()
        {
            // Replaces any list loaded before, so calling it again reloads the lines from the
            // manager.
            this.listCheckListLines = CheckListManager.GetListLinesForCheckList(ID);
        }

        public override string ToString()
        {
            return titre;
        }

        /// <summary>
        /// Wraps the title table and the lines table in an XHTML 1.0 Transitional doctype and a
        /// body element; the lines must be loaded first.
        /// </summary>
        public string ToPrint()
        {
            DateTime.Now.ToString("dddd dd/MM/yy HH:mm");
            int num = 0;
            int num1 = 200 - (4 * this.titre.Length) + num;
            return "<!DOCTYPE html " +
                            "PUBLIC \" " +
                            "-//W3C//DTD XHTML 1.0 Transitional//EN\" " +
                            "\"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\"> <body>" + 
                        this.getToPrintTitleHTML() + this.getToPrintTxtListLinesHTML()+
                        "</body>";
        }

        private string getToPrintTitleHTML()
        {
            // The title sits alone in a one-cell table, with a font five steps above the base
            // size.
            return "<table>"+
                            "<tr><td><strong><font size=\"+5\">" +
                            this.titre+
                            "</font></strong></td></tr>" + "</table>";
        }

         private string getToPrintTxtListLinesHTML()
         {
            string result = "<table>";
            foreach (CheckListLine checkListLine in listCheckListLines)
            {
                // Each line becomes its own row, prefixed by an empty bracket two non-breaking
                // spaces wide as a box to tick by hand.
                result = result + "<tr><td><font size=\"+3\">"+
                            "[ &nbsp;&nbsp; ]"+checkListLine.ToString() + "</font></td></tr>";
            }
            result += "</table>";
             return result;
        }

        private string getToPrintTxtListLines()
        {
            string result = "";
            foreach (CheckListLine checkListLine in listCheckListLines)
            {
                result = result + "\n" + checkListLine.ToString();
            }
            return result;
        }
        /// <summary>
        /// Builds one ZPL field block per line at column FOLine1. The first line sits 70 dots below
        /// FOdecalageY and each next one 20 dots lower, so with FOdecalageY 100 the lines land at
        /// 170, 190 and 210.
        /// </summary>
        private string getToPrintZPLListLines(int FOLine1, int FOdecalageY)
        {
            string result = "";
            FOdecalageY += 50;
            foreach (CheckListLine checkListLine in listCheckListLines)
            {
                FOdecalageY += 20;
                result = result +
                    "^FO"
                        + FOLine1
                        + ","
                        + FOdecalageY.ToString()
                        + "^FD[     ]"
                        + checkListLine.ToString()
                        + "^FS";
            }
            return result;
        }

        /// <summary>
        /// Returns false if resolving the printer or sending throws, and true otherwise; the
        /// exception is not passed on.
        /// </summary>
        public bool PrintBarCode()
        {
            int currentHeight = 0;
            int xOffset = 0;
            // Rough centring of the title by taking four dots per character off 200: a
            // 10-character title starts at x 160. A title of 50 or more characters gives 0 or less
            // and falls back to 20 below.
            int xTitle = 200 - (4 * this.titre.Length) + xOffset;
            if (xTitle <= 0)
            {
                xTitle = 20;
            }
            int xBarcode = 150 + xOffset;
            int xHorizontalLine = 150 + xOffset;
            // Label layout in ZPL: ^XA and ^XZ open and close the label, ^CI28 selects UTF-8, and
            // ^CF0,50 sets the title font. The two ^GB500,1,3 boxes draw 500-dot rules at y 70 and
            // y 260. ^BY3,2,150 with ^BC prints CodeBarre as a Code 128 barcode 150 dots tall at y
            // 80. currentHeight and xOffset shift the whole layout; both are 0 here.
            string ZPLString = " ^XA\r\n                                    ^CI28\r\n                                    ^FWN\r\n\r\n                                    ^FX Top section : Article name\r\n                                    ^CF0,50\r\n                                    ^FO" + xTitle + "," + (20 + currentHeight).ToString() + "^FD" + this.titre + "^FS\r\n\r\n                                    ^FX Horizontal line\r\n                                    ^FO" + xHorizontalLine + "," + (70 + currentHeight).ToString() + "^GB500,1,3^FS\r\n\r\n                                  \r\n                                    ^FX Third section with barcode.\r\n                                    ^BY3,2,150\r\n                                    ^FO" + xBarcode + "," + (80 + currentHeight).ToString() + "^BC^FD" + this.CodeBarre + "^FS\r\n\r\n\r\n                                    ^FX Horizontal line\r\n                                    ^FO" + xHorizontalLine + "," + (260 + currentHeight).ToString() + "^GB500,1,3^FS\r\n\r\n                                   \r\n\r\n                                    ^XZ\r\n                                    ";
            try
            {
                // The printer host is found in two steps: the device serial maps to a POS ID, and
                // that POS together with the small-label type maps to a host name.
                SendZPLToPrinter.SendZPLtoPrinter(ZPLString, DeviceMappingManager.getPrinterHostNamePerPOSAndType(DeviceMappingManager.getPOSIDForDevice(Build.Serial), SolConst._SMALL_ETIQ));
            }
            catch (Exception exception)
            {
                return false;
            }
            return true;
        }
    }
}
