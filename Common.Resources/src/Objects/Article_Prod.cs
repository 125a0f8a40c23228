/*
 * Holds one product article's data and turns it into ZPL label programs for a networked label
 * printer. Each print method reads the fields and formats dates from the current clock. It breaks
 * long texts into a fixed number of lines by counting spaces, fills a ZPL template with absolute
 * dot coordinates, and sends the result to the printer host that the device mapping resolves from
 * this device's serial number and the SolConst._BIG_ETIQ type. Any exception thrown while
 * resolving the printer or sending is reported as false. ToPrintBigEtiq rewrites the ingredients
 * field and two other methods may append a euro sign to prix, so the order of calls changes what
 * later labels show.
 */
using Android.OS;
using Common.Resources.Common;
using System;
using System.Linq;

namespace Common.Resources.Objects
{
    /// <summary>
    /// Fields are private and set once by the constructor; afterwards only ingredients and prix are
    /// reassigned, and only by the print methods.
    /// </summary>
    public class Article_Prod
    {
        private string ID;
        private string Nom;
        private string DBIDPos; //DBPOS where infos are (ingredients and stuff)
        private string CodeBarre;
        /// <summary>
        /// Shelf life in days. The three large and small label methods add it to today's date to
        /// get the printed use-by date, so 0 prints today; PrintBarCode prints the raw number after
        /// "DLC ".
        /// </summary>
        private int DLC;
        /// <summary>
        /// Printed as it stands; the two variants that place it in the rotated right-hand column
        /// pad it on the left to 10 characters.
        /// </summary>
        private string poids;
        /// <summary>
        /// ToPrintBigEtiq overwrites this with normalised comma spacing, so any later call on the
        /// same object sees the normalised text.
        /// </summary>
        private string ingredients;
        private string valNut; //valeur nutritives
        private string allergenes; //si produit allergène "produit fabriqué dans un atelier qui manipule ce produit"
        private string notice;
        /// <summary>
        /// The small label and the variant with the fixed heading append "€" to this field when it
        /// has no euro sign, and the change stays on the object.
        /// </summary>
        private string prix;

        /// <summary>
        /// Parameter order differs from the field order: CodeBarre comes before DLC and DBIDPos,
        /// and prix comes before ingredients, so positional callers must follow this signature. No
        /// argument is checked. Between them, the print methods call string members on Nom,
        /// ingredients, notice, valNut, allergenes, prix and poids, so those need values before any
        /// printing.
        /// </summary>
        public Article_Prod(string ID, string Nom,string CodeBarre, int DLC, string DBIDPos, string poids, string prix,
            string ingredients, string valNut, string allergenes, string notice
           )
        {
            this.ID = ID;
            this.Nom = Nom;
            this.CodeBarre = CodeBarre;
            this.DLC = DLC;
            this.DBIDPos = DBIDPos;
            this.poids = poids;
            this.ingredients = ingredients;
            this.valNut = valNut;
            this.allergenes = allergenes;
            this.notice = notice;
            this.prix = prix;
        }

        /// <summary>
        /// Returns only the name, so wherever the object is converted to text the article name is
        /// shown.
        /// </summary>
        public override string ToString()
        {
            return Nom;
        }

        public int GetDLC()
        {
            return DLC;
        }
        public string GetID()
        {
            return ID;
        }
        /// <summary>
        /// Prints a short label with the name, a barcode of CodeBarre between two horizontal rules,
        /// and "DLC" followed by the raw day count. The name is shifted left as it grows longer.
        /// Returns false when resolving the printer or sending throws. The ZPL is written to the
        /// console only after a successful send.
        /// </summary>
        public bool PrintBarCode()
        {
            //var
            int currentHeight = 0;
            // It is 0 here, so every x position below equals its base value.
            int xOffset = 0;  //cas particulier si genre 3tr pour decaler le texte
            // Each character moves the title 4 dots left: a 10-character name starts at 200 - 40 =
            // 160, and a 50-character name gives 0 and is then set to 20.
            int xTitle = 200 - Nom.Length *4  +xOffset; //si xtitle <= 0 -> xtitle = 20
            if (xTitle <= 0)
            {
                xTitle = 20;
            }
            // The barcode and both rules start at 150 and the DLC text at 300, whatever the name
            // length.
            int xBarcode = 150 + xOffset;
            int xHorizontalLine = 150 + xOffset;
            int xSecPart = 300 + xOffset;
            //string
            string ZPLString = @"^XA
                                    ^CI28
                                    ^FWN

                                    ^FX Top section : Article name
                                    ^CF0,50
                                    ^FO"+ xTitle+","+(20+currentHeight)+@"^FD"+Nom+@"^FS

                                    ^FX Horizontal line
                                    ^FO"+ xHorizontalLine+","+(70+currentHeight)+@"^GB500,1,3^FS

                                  
                                    ^FX Third section with barcode.
                                    ^BY3,2,150
                                    ^FO"+ xBarcode +","+(80+currentHeight)+@"^BC^FD"+CodeBarre+@"^FS


                                    ^FX Horizontal line
                                    ^FO"+ xHorizontalLine  +","+(260+currentHeight)+@"^GB500,1,3^FS

                                    ^FX Second section details.
                                    ^CFA,40
                                    ^FO"+ xSecPart +","+(270+currentHeight)+@"^FDDLC "+DLC +@"^FS

                                    ^XZ
                                    ";
            // The template above runs from ^XA to ^XZ. ^CI28 selects UTF-8 so accented names
            // print, ^FWN sets normal orientation, and each ^FO x,y … ^FS places one field in
            // printer dots. ^GB500,1,3 draws a 500-dot rule, and ^BY3,2,150 followed by ^BC prints
            // a Code 128 barcode 150 dots tall. currentHeight is added to every y, so raising it
            // moves the whole layout down.
            try
            {
                // The printer is found in two steps: the Android build serial maps to a POS id,
                // then that id plus the big-label type constant maps to a printer host name.
                // Exceptions from either lookup or from the send end in the catch below.
                SendZPLToPrinter.SendZPLtoPrinter(ZPLString, DeviceMappingManager.getPrinterHostNamePerPOSAndType(DeviceMappingManager.getPOSIDForDevice(Build.Serial), SolConst._BIG_ETIQ));
            }
            catch (Exception)
            {
                // Any failure, including a failed lookup, is reported only as false.
                return false;
            }
            Console.WriteLine(ZPLString);
            return true;
        }
        /// <summary>
        /// Prints the large label: price top right, then the name, then an INGREDIENTS heading over
        /// seven lines of ingredient words, then a CONSERVATION line. At the bottom come the POS
        /// text, address, GetTVA value, GETNumeroAgreement value and weight. A rotated column holds
        /// the use-by date with its caption and the production date or lot. pos must be non-null,
        /// since its methods are called outside the try.
        /// </summary>
        public bool ToPrintBigEtiq(POS pos, string dateProdLot)
        {
            // The production line defaults to "PRODUIT:" plus today's date as dd/MM/yy. A
            // non-null, non-empty lot string replaces it, so lot "A12" gives "LOT: A12".
            string dateProd = "PRODUIT:"+ DateTime.Now.ToString("dd/MM/yy");
            if (dateProdLot != null && dateProdLot != "")
            {
                dateProd = "LOT: "+ dateProdLot;
            }
            // The use-by date is today plus DLC days, rolling over months and years: DLC 5 on the
            // 28th of a 31-day month prints the 2nd of the next month.
            string dateDLC = DateTime.Now.AddDays(DLC).ToString("dd/MM/yy");
            string jusque = "A CONSOMMER JUSQU AU";
            string artisanal = "";

            //ingredients
            ingredients =  ingredients.Replace(",", ", ").Replace(",  ", ", ");
            // The line above writes back into the field. It turns "," into ", " and then collapses
            // the double space left after commas already followed by a space, so "sel,sucre" and
            // "sel, sucre" both become "sel, sucre". Here spaces become "#" and one "#" is
            // appended, so n single-spaced words hold n "#" characters.
            string x = ingredients.Replace(" ", "#")+"#";
            string sub = "#";
            char c = '#';
            // split the whole string based on the substring count
            int count = (x.Length - x.Replace(sub, "").Length) / sub.Length;
            // count, the number of "#" characters, is the word count, and it is shared over seven
            // lines by integer division. Lines one to six take count/7 words each and line seven
            // takes the rest. With 23 words, count/7 is 3, lines one to six get 3 words and line
            // seven gets words 18 to 22. With fewer than 7 words every bound is 0 and all words
            // land on line seven.
            int count1 = count / 7;
            int count2 = (count / 7)*2;
            int count3 = (count / 7) * 3;
            int count4 = (count / 7) * 4;
            int count5 = (count / 7) * 5;
            int count6 = (count / 7) * 6;

            // In this layout the heading stands on its own line above the seven word lines.
            string printIngredients = "INGREDIENTS:";
            string printIngredients1 = "";
            string printIngredients2 = "";
            string printIngredients3 = "";
            string printIngredients4 = "";
            string printIngredients5 = "";
            string printIngredients6 = "";
            string printIngredients7 = "";

            // Each loop copies words from its start index up to its end index, re-adding "#" as
            // the separator. The split has count + 1 parts, the last being the empty part after
            // the appended "#", so every index below count is in range. Empty parts from doubled
            // spaces count as words and come out as extra spaces.
            for (int i = 0; i < count1; i++)
            {
                if (x.Split(c)[i] != null)
                {
                    printIngredients1 += x.Split(c)[i] + sub;
                }
            }
            // TrimEnd drops the trailing separator and the remaining "#" turn back into spaces, so
            // words "farine", "de" and "blé" give "farine de blé".
            printIngredients1 = printIngredients1.TrimEnd(c).Replace(sub, " ");
            for (int i = count1; i < count2; i++)
            {
                if (x.Split(c)[i] != null)
                {
                    printIngredients2 += x.Split(c)[i] + sub;
                }
            }
            printIngredients2 = printIngredients2.TrimEnd(c).Replace(sub, " ");
            for (int i = count2; i < count3; i++)
            {
                if (x.Split(c)[i] != null)
                {
                    printIngredients3 += x.Split(c)[i] + sub;
                }
            }
            printIngredients3 = printIngredients3.TrimEnd(c).Replace(sub, " ");
            for (int i = count3; i < count4; i++)
            {
                if (x.Split(c)[i] != null)
                {
                    printIngredients4 += x.Split(c)[i] + sub;
                }
            }
            printIngredients4 = printIngredients4.TrimEnd(c).Replace(sub, " ");
            for (int i = count4; i < count5; i++)
            {
                if (x.Split(c)[i] != null)
                {
                    printIngredients5 += x.Split(c)[i] + sub;
                }
            }
            printIngredients5 = printIngredients5.TrimEnd(c).Replace(sub, " ");
            for (int i = count5; i < count6; i++)
            {
                if (x.Split(c)[i] != null)
                {
                    printIngredients6 += x.Split(c)[i] + sub;
                }
            }
            printIngredients6 = printIngredients6.TrimEnd(c).Replace(sub, " ");
            // The last loop runs to count rather than to a multiple of count/7, so it takes the
            // remainder of count divided by 7 as well as its own share.
            for (int i = count6; i < count; i++)
            {
                if (x.Split(c)[i] != null)
                {
                    printIngredients7 += x.Split(c)[i] + sub;
                }
            }
            printIngredients7 = printIngredients7.TrimEnd(c).Replace(sub, " ");

            //notice
            x = notice;
            sub = "#";
            c = '#';
            count = (x.Length - x.Replace(sub, "").Length) / sub.Length;

            // The notice goes out unsplit on a single line after the "CONSERVATION:" prefix.
            string printNotice = "CONSERVATION:"+ x;

            //valeur nutritives
            x = valNut.Replace(" ", "#") + "#";
            sub = "#";
            c = '#';
            count = (x.Length - x.Replace(sub, "").Length) / sub.Length;
            //allergenes
            x = allergenes.Replace(" ", "#") + "#";
            sub = "#";
            c = '#';
            count = (x.Length - x.Replace(sub, "").Length) / sub.Length;


            //xoffset
            int xOffsetGlobal = 110;

            //x grande etiq
            int xinf = 10 + xOffsetGlobal;
            // Every x here includes the 110-dot global offset, so changing xOffsetGlobal moves the
            // left and bottom blocks sideways. The rotated right-hand fields use literal
            // coordinates and do not move with it.
            int xinf2 = 20 + xOffsetGlobal;
            int xsup = 500 + xOffsetGlobal;
            // The title moves 2 dots left per character: a 20-character name starts at 290 - 40 =
            // 250.
            int xtitre = 180 + xOffsetGlobal - Nom.Length * 2; //en fonction de la longueur du nom
            int xbotinf = 40 + xOffsetGlobal;
            // Weight field position at the bottom right, 410 dots from the left edge.
            int xbotright = 300 + xOffsetGlobal;
            //y grande etiq
            int yoffset = 0;
            //logo
            string le = "";
            string le2 = "";
            string logo = "";
            // The logo graphic and the two captions printed beside the number are filled only when
            // the trimmed GETNumeroAgreement value is non-empty. Otherwise they stay empty strings
            // and their fields print nothing. The trimmed number itself is printed either way.
            if (pos.GETNumeroAgreement().Trim() != "")
            {
                le = "  Be";
                le2 = "  CE";
                // ^GFA places a pre-encoded graphic at x = xinf, y = 345, to the left of the
                // bottom text column.
                logo = @"^FO"+xinf+@",345^GFA,1098,1098,18,,::::S03MF,Q03QF,P0KF8I07JFC,O0IFCO0IFE,N03FFCQ07FF8,M03FF8S03FF,L01FFV03FE,L07F8W03F8,K01FEY0FE,K07Fg01F8,J01FCgG07E,J03FgH01F8,J0F8gI07C,I01FgJ03E,I03EgJ01F8,I0F8gK07C,I0FgL03E,001EgL01F,003CgM0F,007CgM078,0078gM038,00FgN03C,:00EgN01E,01EgN01E,00EgN01E,:01EgN01E,00FgN03E,00FgN03C,007gN03C,0078gM078,003CgM078,003EgL01F,001EgL01E,I0F8gK03C,I07CgK0F8,I03EgJ01F,I01F8gI03E,J07CgH01F8,J03FgH03F,J01FCgG0FE,K03F8Y07F8,L0FEX01FE,L03FEW0FF8,M0FFCU0FFC,M01FFES0FFE,N03FFCQ0IF,O03IFCM0JF8,P01RFE,R07OFC,U07IFC,,:::^FS";
            }
            //string
            string ZPLString = @"^XA
                                    ^CI28
                                    ^FWN
                                    ^CF0,20
                                    ^FO"+ xtitre + "," + (40 + yoffset) + @"^FD^FS
                                    "+logo+@"
                                    ^FX Top right : prix
                                    ^CF0,50
                                    ^FO"+ xsup+","+(30 + yoffset)+@"^FD"+prix+@"^FS
                                    ^FO"+(xsup+2) + "," + (30 + yoffset) +@"^FD" + prix + @"^FS

                                    ^FX Top section : Article name
                                    ^CF0,50
                                    ^FO"+ xtitre+","+(60 + yoffset) + @"^FD"+Nom+@"^FS
                                    
                                    ^CF0,19
                                    ^FO"+(xtitre+75) + "," + (110 + yoffset) +@"^FD"+ artisanal+@"^FS


               
                                    ^FX left info.
                                    ^CF0,18

                                    ^FO"+xinf2+","+(100 + yoffset) +@"^FD"+ printIngredients +@"^FS
                                    ^FO" + xinf2 + "," + (120 + yoffset) + @"^FD" + printIngredients1 + @"^FS
                                    ^FO" + xinf2 + "," + (140 + yoffset) + @"^FD" + printIngredients2 + @"^FS
                                    ^FO" + xinf2 + "," + (160 + yoffset) + @"^FD" + printIngredients3 + @"^FS
                                    ^FO" + xinf2 + "," + (180 + yoffset) + @"^FD" + printIngredients4 + @"^FS
                                    ^FO" + xinf2 + "," + (200 + yoffset) + @"^FD" + printIngredients5 + @"^FS
                                    ^FO" + xinf2 + "," + (220 + yoffset) + @"^FD" + printIngredients6 + @"^FS
                                    ^FO" + xinf2 + "," + (240 + yoffset) + @"^FD" + printIngredients7 + @"^FS
                                   

                                     ^FO"+xinf2+","+(260 + yoffset) +@"^FD"+ printNotice +@"^FS
                                    

                                    ^FX botton info.
                                    ^CFA,14
                                    ^FO"+ xbotinf + "," + (290 + yoffset) +@"^FD"+ pos.ToString()+@"^FS
                                    ^FO" + xbotinf + "," + (310 + yoffset) + @"^FD" + pos.GetAddress()+@"^FS
                                    ^FO" + xbotinf + "," + (330 + yoffset) + @"^FD" + pos.GetTVA()+@"^FS
                                    ^FO" + xbotinf + "," + (370 + yoffset) + @"^FD" + pos.GETNumeroAgreement().Trim() + @"^FS

                                   
                                    ^FO" + xbotinf +","+(355+yoffset) +@"^FD"+ le +@"^FS
                                    ^FO" + xbotinf + "," + (385 + yoffset) + @"^FD" + le2 + @"^FS

                                     ^CFA,16
                                     ^FO"+xbotright+","+(370+yoffset) +@"^FD"+poids+@"^FS


                                    ^FX right info.
                                    ^FWB
                                    ^CFA,30
                                  
                                   
                                     ^FO"+  690 + "," + (  200   ) +@"^FD"+dateDLC+@"^FS

                            

                                    ^CF0,16
                                    ^FO" + (650) + "," + ( 250) + @"^FD" + dateProd.PadLeft(10) + @"^FS
                                    ^FO" + (670) + "," + ( 200) + @"^FD" + jusque + @"^FS


                                    ^FWN


                                 

                                    ^XZ
                                    ";
            //fin string

            try
            {
                // In the template above, the price is drawn twice two dots apart, which thickens
                // its strokes, and an empty field sits at the title position. Ingredient lines
                // step 20 dots from y 100 to 240. The number sits at y 370 between its captions at
                // 355 and 385. ^FWB makes the right-hand fields read bottom to top, and ^FWN
                // restores normal orientation before ^XZ. yoffset is added to the y of the fixed
                // left and bottom fields. The printer lookup is the same as in PrintBarCode.
                SendZPLToPrinter.SendZPLtoPrinter(ZPLString, DeviceMappingManager.getPrinterHostNamePerPOSAndType(DeviceMappingManager.getPOSIDForDevice(Build.Serial), SolConst._BIG_ETIQ));
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Prints a large-label variant: a fixed heading text, the price with a euro sign added,
        /// the name and a fixed claim line. Below them come ingredients, allergens and notice, each
        /// split over two lines, a "VALEUR NUTRITIVE:" line, a packaging line, and the POS address,
        /// GetTVA value and e-mail at the bottom. The rotated column holds weight, use-by date with
        /// caption, and production date or lot. Unlike ToPrintBigEtiq, it leaves the ingredients
        /// field untouched.
        /// </summary>
        public bool ToPrintBigEtiqArchive20220207(POS pos, string dateProdLot)
        {
            string dateProd = "PRODUIT:" + DateTime.Now.ToString("dd/MM/yy");
            if (dateProdLot != null && dateProdLot != "")
            {
                dateProd = "LOT: " + dateProdLot;
            }
            // The production line and use-by date follow the same rules as ToPrintBigEtiq. The
            // three fixed strings below are printed as they stand.
            string dateDLC = DateTime.Now.AddDays(DLC).ToString("dd/MM/yy");
            string emballage = "Emballé sous atmosphère protectrice";
            string jusque = "A CONSOMMER JUSQU AU";
            string artisanal = "Produit artisanal, sans colorant ni conservateur";


            //ingredients
            string x = ingredients.Replace(" ", "#")+"#";
            string sub = "#";
            char c = '#';
            // split the whole string based on the substring count
            int count = (x.Length - x.Replace(sub,"").Length) / sub.Length;
            // Two-line split: the first line takes count/2 words after the "INGREDIENTS:" prefix
            // and the second takes the rest. With 9 words, the first gets 4 and the second 5. The
            // first word follows the colon with no space, as in "INGREDIENTS:farine sel".
            int count1 = count / 2;

            string printIngredients = "INGREDIENTS:";
            string printIngredients2 = "";

            for (int i = 0; i < count1; i++)
            {
                if (x.Split(c)[i] != null)
                {
                    printIngredients += x.Split(c)[i] + sub;
                }
            }
            printIngredients = printIngredients.TrimEnd(c).Replace(sub, " ");
            for (int i = count1; i < count; i++)
            {
                if (x.Split(c)[i] != null)
                {
                    printIngredients2 += x.Split(c)[i] + sub;
                }
            }
            printIngredients2 = printIngredients2.TrimEnd(c).Replace(sub, " ");
            //notice
            x = notice.Replace(" ", "#")+"#";
            sub = "#";
            c = '#';
            count = (x.Length - x.Replace(sub, "").Length) / sub.Length;
            // The notice uses the same halving under "NOTICE:". A one-word notice has count 1 and
            // count2 0, so the first line is just "NOTICE:" and the word goes to the second line.
            int count2 = count / 2;

            string printNotice = "NOTICE:";
            string printNotice2 = "";
            for (int i = 0; i < count2; i++)
            {
                if (x.Split(c)[i] != null)
                {
                    printNotice += x.Split(c)[i] + sub;
                }
            }
            printNotice = printNotice.TrimEnd(c).Replace(sub, " ");
            for (int i = count2; i < count; i++)
            {
                if (x.Split(c)[i] != null)
                {
                    printNotice2 += x.Split(c)[i] + sub;
                }
            }
            printNotice2 = printNotice2.TrimEnd(c).Replace(sub, " ");


            //valeur nutritives
            x = valNut.Replace(" ", "#") + "#";
            sub = "#";
            c = '#';
            count = (x.Length - x.Replace(sub, "").Length) / sub.Length;

            string printValNut = "VALEUR NUTRITIVE:";
            string printValNut2 = "";

            //allergenes
            x = allergenes.Replace(" ", "#") + "#";
            sub = "#";
            c = '#';
            count = (x.Length - x.Replace(sub, "").Length) / sub.Length;
            // Allergens are halved the same way under "ALLERGÈNES:". An empty allergen text
            // becomes "#" with count 1, giving the heading and an empty second line.
            int count3 = count / 2;

            string printAllergenes = "ALLERGÈNES:";
            string printAllergenes2 = "";


            for (int i = 0; i < count3; i++)
            {
                if (x.Split(c)[i] != null)
                {
                    printAllergenes += x.Split(c)[i] + sub;
                }
            }
            printAllergenes = printAllergenes.TrimEnd(c).Replace(sub, " ");
            for (int i = count3; i < count; i++)
            {
                if (x.Split(c)[i] != null)
                {
                    printAllergenes2 += x.Split(c)[i] + sub;
                }
            }
            printAllergenes2 = printAllergenes2.TrimEnd(c).Replace(sub, " ");

            // Appends "€" to the field itself when no euro sign is present, so "4,50" becomes
            // "4,50€" and repeated calls do not add a second one. ToPrintBigEtiq, which adds none,
            // then prints the suffixed value too.
            if (!prix.Contains("€"))
            {
                prix = prix + "€";
            }


            //xoffset
            int xOffsetGlobal = 110;

            //x grande etiq
            int xinf2 = 20 +xOffsetGlobal;
            // The left column at 130 and the price at 610 include the 110-dot offset; the bottom
            // block starts at 210.
            int xsup = 500 + xOffsetGlobal;
            // With a 20-character name, the fixed heading and the name both start at 250 and the
            // claim line at 325.
            int xtitre = 180 + xOffsetGlobal - Nom.Length*2; //en fonction de la longueur du nom
            int xbotinf = 100 + xOffsetGlobal; 
            //y grande etiq
            int yoffset = 0;
            //logo
            string logo = "";
            //string
            string ZPLString = @"^XA
                                    ^CI28
                                    ^FWN
                                    ^CF0,20
                                    ^FO"+ xtitre + "," + (40 + yoffset) + @"^FD"+ "Maison Exemple" + @"^FS
                                    "+logo+@"
                                    ^FX Top right : prix
                                    ^CF0,50
                                    ^FO"+ xsup+","+(30 + yoffset)+@"^FD"+prix+@"^FS
                                    ^FO"+(xsup+2) + "," + (30 + yoffset) +@"^FD" + prix + @"^FS

                                    ^FX Top section : Article name
                                    ^CF0,50
                                    ^FO"+ xtitre+","+(70 + yoffset) + @"^FD"+Nom+@"^FS
                                    
                                    ^CF0,19
                                    ^FO"+(xtitre+75) + "," + (110 + yoffset) +@"^FD"+ artisanal+@"^FS


               
                                    ^FX left info.
                                    ^CF0,18
                                    ^FO"+xinf2+","+(140 + yoffset) +@"^FD"+ printIngredients +@"^FS
                                    ^FO" + xinf2 + "," + (160 + yoffset) + @"^FD" + printIngredients2 + @"^FS
                                    ^FO" + xinf2 + "," + (190 + yoffset) + @"^FD" + printValNut + @"^FS
                                    ^FO" + xinf2 + "," + (210 + yoffset) + @"^FD" + printValNut2 + @"^FS

                                    ^FO" + xinf2 + "," + (240 + yoffset) + @"^FD" + printAllergenes + @"^FS
                                    ^FO" + xinf2 + "," + (260 + yoffset) + @"^FD" + printAllergenes2 + @"^FS
                                    ^FO" + xinf2 + "," + (290 + yoffset) + @"^FD" + printNotice + @"^FS
                                    ^FO" + xinf2 + "," + (310 + yoffset) + @"^FD" + printNotice2 + @"^FS
                                     ^FO" + xinf2 + "," + (340 + yoffset) + @"^FD" + emballage + @"^FS
                                 



                                    ^FX botton info.
                                    ^CFA,14
                                    ^FO"+ xbotinf + "," + (370 + yoffset) +@"^FD"+ pos.GetAddress() + @"^FS
                                    ^FO" + xbotinf + "," + (390 + yoffset) + @"^FD" + pos.GetTVA() +" "+pos.GetEmail() + @"^FS


                                    ^FX right info.
                                    ^FWB
                                    ^CFA,30
                                     ^FO" + 620 + "," + (170) + @"^FD" + poids.PadLeft(10) + @"^FS
                                     ^FO" + 690 + "," + (150) + @"^FD" + dateDLC + @"^FS

                                    ^CF0,16
                                    ^FO" + (650) + "," + ( 250) + @"^FD" + dateProd.PadLeft(10) + @"^FS
                                    ^FO" + (670) + "," + (150) + @"^FD" + jusque + @"^FS


                                    ^FWN


                                 

                                    ^XZ
                                    ";
            try
            {
                // Same printer lookup and false-on-exception handling as the other label methods.
                SendZPLToPrinter.SendZPLtoPrinter(ZPLString, DeviceMappingManager.getPrinterHostNamePerPOSAndType(DeviceMappingManager.getPOSIDForDevice(Build.Serial), SolConst._BIG_ETIQ));
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Prints the small label. Three graphics run across the top, followed by the price, the
        /// name and a fixed claim line. Ingredients, nutrition values and allergens each take two
        /// lines, then come the notice on one line and a packaging line. Address, GetTVA value and
        /// e-mail share a single bottom line. Weight, "DLC:" with the use-by date, and production
        /// date or lot sit in a rotated column at the right edge. It sends to the same printer type
        /// constant as the large labels.
        /// </summary>
        public bool ToPrintSmallEtiq(POS pos, string dateProdLot)
        {
            string dateProd = "PRODUIT:" + DateTime.Now.ToString("dd/MM/yy");
            if (dateProdLot != null && dateProdLot != "")
            {
                dateProd = "LOT: " + dateProdLot;
            }
            string dateDLC = DateTime.Now.AddDays(DLC).ToString("dd/MM/yy");
            string emballage = "Emballé sous atmosphère protectrice ";
            string artisanal = "Produit artisanal, sans colorant ni conservateur";


            //ingredients
            string x = ingredients.Replace(" ", "#")+"#";
            string sub = "#";
            char c = '#';
            // split the whole string based on the substring count
            int count = (x.Length - x.Replace(sub, "").Length) / sub.Length;
            int count1 = count / 2;

            string printIngredients = "INGREDIENTS:";
            string printIngredients2 = "";

            for (int i = 0; i < count1; i++)
            {
                if (x.Split(c)[i] != null)
                {
                    printIngredients += x.Split(c)[i] + sub;
                }
            }
            printIngredients = printIngredients.TrimEnd(c).Replace(sub, " ");
            for (int i = count1; i < count; i++)
            {
                if (x.Split(c)[i] != null)
                {
                    printIngredients2 += x.Split(c)[i] + sub;
                }
            }
            printIngredients2 = printIngredients2.TrimEnd(c).Replace(sub, " ");

            // The notice is kept whole here, prefixed "NOTICE:", unlike the two-line split used
            // for the other texts.
            string printNotice = "NOTICE:" + notice;

            //valeur nutritives
            x = valNut.Replace(" ", "#") + "#";
            sub = "#";
            c = '#';
            count = (x.Length - x.Replace(sub, "").Length) / sub.Length;
            // Nutrition text is halved like the ingredients: 6 words give 3 after "VALEUR
            // NUTRITIVE:" and 3 on the next line.
            int count2 = count / 2;

            string printValNut = "VALEUR NUTRITIVE:";
            string printValNut2 = "";
            for (int i = 0; i < count2; i++)
            {
                if (x.Split(c)[i] != null)
                {
                    printValNut += x.Split(c)[i] + sub;
                }
            }
            printValNut = printValNut.TrimEnd(c).Replace(sub, " ");
            for (int i = count2; i < count; i++)
            {
                if (x.Split(c)[i] != null)
                {
                    printValNut2 += x.Split(c)[i] + sub;
                }
            }
            printValNut2 = printValNut2.TrimEnd(c).Replace(sub, " ");
            //allergenes
            x = allergenes.Replace(" ", "#") + "#";
            sub = "#";
            c = '#';
            count = (x.Length - x.Replace(sub, "").Length) / sub.Length;
            int count3 = count / 2;

            string printAllergenes = "ALLERGÈNES:";
            string printAllergenes2 = "";


            for (int i = 0; i < count3; i++)
            {
                if (x.Split(c)[i] != null)
                {
                    printAllergenes += x.Split(c)[i] + sub;
                }
            }
            printAllergenes = printAllergenes.TrimEnd(c).Replace(sub, " ");
            for (int i = count3; i < count; i++)
            {
                if (x.Split(c)[i] != null)
                {
                    printAllergenes2 += x.Split(c)[i] + sub;
                }
            }
            printAllergenes2 = printAllergenes2.TrimEnd(c).Replace(sub, " ");

            // Same in-place euro suffix as in the other variant, so the field stays changed for
            // later calls.
            if (!prix.Contains("€"))
            {
                prix += "€";
            }


            //xoffset
            int xOffsetGlobal = 0;

            //x petite etiq
            int xinf = 20 + xOffsetGlobal;
            // This label has no global offset: left text at 20, price at 650, and the bottom line
            // at 360.
            int xsup = 650 + xOffsetGlobal;
            int xtitre = 260 + xOffsetGlobal;
            // Sets the name position only: a 15-character name starts at 210 - 30 = 180 and the
            // claim line at 255. xtitre, fixed at 260, places the second graphic.
            int xtitre2 = 210 + xOffsetGlobal - Nom.Length*2; //en fonction de la longueur du nom
            int xbotinf = 360 + xOffsetGlobal; 
            int xbotright = 500 + xOffsetGlobal;
            //y petite etiq
            int yoffset = 0;
            //logo
            string logo = @"^FO" + xinf + "," + (10 + yoffset) + @"^GFA,1785,1785,15,,:R03JFE,Q07EJ07E,P03CL03C,O01E003FFC0078,O0700LF00E,N0180NF01C,N0607IFC3IFE06,M0181FFCJ01FF818,M0707FCL03FF06,M0C1FEN07FC3,L0307FP0FE0C,L061FCP03F86,L0C3FJ08I08I0FE1,K010FC00408001CI03F08,K021F80060C201CJ0F86,K043EK0C201BJ07E3,J018FC00C01E3398J01F18,J031F001C01A22F2K0F8C,J023E001C01BA7B62J07C6,J047C001803D3626DJ03E3,J0878I0C0519BE4D6I01F1,I010FJ04190801FEF8I0F88,I021EJ063EK0CC8I07C4,I063CJ076L038J03E2,I0478J0B8R01E3,I08FK04T0F1,0019FO03CO0788,0011EN0JFN078C,0023CM078001EM03C4,00678L01CJ018L01E2,00478L0601FFC06L01E2,00CFL01C1JF818L0F1,008FL030LF0CL071,019EL041LFC3L0788,011C01800187LFE18I080388,033C03C0030NF8C001C03CC,023C07C0063NFC6001C01C4,02380DE00C7NFE3001E01E6,06780D6008PF1801E00E2,04700A6011JFC7JF8801F00F2,04F00A6033JF01JFC401F00F3,0CF00A4023FFCJ03FFE601F0071,08E00DC047FFL0FFE201F8071,08E00F80CIF01FF00IF101F8079,09E007008FFE0IFE01FF101F8039819C002019FF83FC7F007F881F8038811C006011FF07I03C03FC80F803C811C004013FE0CJ0E03FCC0F803C813C004033FE18J0203FC40FC01C813C004023FC1K0101FE40FC01CC338004027FC3M03FE60FC01C433800C067FEN03FE207C01C423800C067FCN01FE207C01C4238008047F8O0FF203C01C4238018047FP07F201E01E423801C04FFP07F201E01E423801C04FFP07F200E01E423803C04FFP07F200E01E423803804FF6O0FF200F01E423803804IFO0FF200F01E4238038047FFEM01FF200F01E4238078047FFCM03FF200F01E4238078047FF803006003FE200701C4338070067FF802004003FE200701C4338070027FFCM07FE600701C4138070027FFEM07FE400781C413C060023IFM0FFC400781CC13CJ033IFM0FFC400303C811CJ011IF8K01FFC8J03C811CJ019IF8I0807FF88J038819EK08IFC0C100IF98J038809EK0CIFE04003IF1K079808EK047IF0200IFE3K079,08E0060067IF8001IFE20040071,04F00F3023IFC003IFC400900F3,047018F811IFE00JF8C00380F2,047811F018JF00JF1800C80E2,02780FI0C7FFE00IFE1I0501E6,023804I063FFE007FFC2003601E4,033C05E0031FFE007FF84005203C4,011C0190018FFC003FF08003203CC,011E01FI0C3F8001FC3I0BC0788,008E01J060EJ0706I0C80798,008F001C0018L01C003I0F1,0047807AI0EL030073800F3,0067804AI038K0CI0CC01E2,0023C028J0EJ07J0AE03C6,0033E0181C001F00FCJ0A803C4,0011EI03BI01FFCI0F0C80788,I08FI0618O098700F18,I0C7800418N0788001F1,I047C00CP098C801E2,I023E00C08M038C6803C6,I011F0044EJ0C0048430078C,I018F802DBJ0C004C6I0F18,J0C7C03B0F001CI062001E3,J063E0D3192018I06I03C2,J031F0B01B3479E302I0F84,J018F8601B64D90F0A001F08,K0C7EI0F64D9E00C003E1,K063FI016DDB2K0FC6,K030FCJ065BEJ01F8C,K0187EK024K07E18,L0C1F8P01FC3,L030FEP07F0C,L0183FCN01FC18,M060FF8M0FF07,M0383FFL0FFC0C,N0C0IF8001IF03,N0381NF80C,O0E03LFC07,O03C01JF801C,P078M0E,Q0F8K0F,R0FF00FF,S03FFC,,^FS";
            // The second graphic sits at x 260, y 10, to the right of the first at x 20.
            string logo2 = @"^FO" + xtitre + "," + (10 + yoffset) + @"^GFA,1900,1900,38,,::K0E,K0F0038L01R04,0078030038L078P01EgH03CQ0C,00C4020018L064P01AgH064Q06,00C4060018L0E4P03AN01F8Q064I07C7E1F807,01CCJ03CL0E48O03AN070EQ064I0CEC331C03,01F8J03CL0E5CO03AN0E06Q06C0018783E0C038,0FEK03C038I0EDCO03EM01C03Q0680018781C0E018,01CK06E03J0E8P03CM03803Q0780018701C06008,01CK06603J0F8P038M038S07J08701C06,01CK066038078F080384J03F80E078003I06003904E0076K070180601C2001C0F,01CK0C703F8DCE1C0DCEF800E783B0CE003I0678E78FB81CEK070180606637C6639C,01CK0C703018CE1C18CF9800C3831983007I078CC30F18386K07018060C63IC630C,01CK0C303018CE1C18CF1801C38619C2007I078D830E1C306K07018060C238CC6304,01CJ018303038CE1C38CE1801C38610EI07I070D830E1C3060FFC07018061C638DC63C,01CJ0183830318E1C39CEI018386307C003003701830E1C3060FF807018061CE301CE1F,01CI01JFB03F0E1C3F0EI018387E31E003007701830E1C3061J07018061F8701F843C,1F80187301830380E1C380EI01C3870307003807601830E1C7061J07018061C0701C040E,118018C301C38380E1C380EI01C38E0303003807701830E1C7061I0C7018061C0700C040E,31C0118701C18581E3C7C1EJ0C78B0783001C03701C78E0C78F3I0C6018061E0F00E0E0E,1370318600C1ECE776ECF76J0EDD1DDCEI0E07700EDDE0E9D3EI0C60180337BB007BB9C,1E3FE10600E0703C18383C4J030607078I07FF200306403061CI0EC01801E1E3001E0F,I0F810C00EgN0F7V038,K0198gR0F,L0FgR033,gY027,gY067,gY047,gY046,gY066,gY03C,,:gV0EO07100C,gG07FS06O03380C,gG0318K0108J06O03008,gG0218K0118J06I04K0301,gG0610F0E0E7BC7807C381E6C703E27C83C6E,gG06319193B318C80CC640C7IC667318C67B,gG07CI31I3118818IC0C618CC633088663,gG06C3F207E211F818CF80C618CC623198663,gG0463060606318010D8008610C8663198663,gG0C620606063180309801861088462198642,gG0C631736263188119CC184198CC66198CC6,g01E73E3C3C738F01FCF01CC1FCFE6718F8C7,,:^FS";
            // The third graphic sits at x 500, y 50; xbotright serves only this placement on this
            // label.
            string logo3 = @"^FO" + xbotright + "," + (50 + yoffset) + @"^GFA,315,315,15,,L0E002,2J03F007R0400F00182J07F0072Q0403F005,3D1007F0077N0633C07F,36900FJ07N0B7E40F0070C26A00E00207880C00419CE41E01F,26A00E00F77FC3F01E09CEC1C03D8,26E00E01F77FE7F83E0FCB81C070F,3C400FF3E77FCFFC3E040101C0603,00400FF387700E7838K01C0601800400FF387700EF03L01C0C018K0F038770CCE03L01C0C018K0E038770EEC03L01C06018K0E038771CE007M0E0603,K0E03873FCFA0FM0F8703,K0E03873FC7F1FM07F387,K0E03871F83F1EM03F1FE,K0603020E01F0CN0F0F8,,:^FS";

            //string
            string ZPLString = @"^XA
                                    ^CI28
                                    ^FWN
                                    "+logo+logo2+logo3+@"
                                    ^FX Top right : prix
                                    ^CF0,50
                                    ^FO"+ xsup+","+(30 + yoffset)+@"^FD"+prix+@"^FS
                                    ^FO"+(xsup+2) + "," + (30 + yoffset) +@"^FD" + prix + @"^FS

                                    ^FX Top section : Article name
                                    ^CF0,50
                                    ^FO"+ xtitre2+","+(70 + yoffset) + @"^FD"+Nom+@"^FS
                                    
                                    ^CF0,19
                                    ^FO"+(xtitre2+75) + "," + (110 + yoffset) +@"^FD"+ artisanal+@"^FS


               
                                    ^FX left info.
                                    ^CF0,18
                                    ^FO"+xinf+","+(135 + yoffset) +@"^FD"+ printIngredients +@"^FS
                                    ^FO" + xinf + "," + (155 + yoffset) + @"^FD" + printIngredients2 + @"^FS
                                    ^FO" + xinf + "," + (175 + yoffset) + @"^FD" + printValNut + @"^FS
                                    ^FO" + xinf + "," + (195 + yoffset) + @"^FD" + printValNut2 + @"^FS

                                    ^FO" + xinf + "," + (215 + yoffset) + @"^FD" + printAllergenes + @"^FS
                                    ^FO" + xinf + "," + (235 + yoffset) + @"^FD" + printAllergenes2 + @"^FS
                                    ^FO" + xinf + "," + (255 + yoffset) + @"^FD" + printNotice + @"^FS
                                     ^FO" + xinf + "," + (275 + yoffset) + @"^FD" + emballage + @"^FS


                                    ^FX botton info.
                                    ^CFA,12
                                    ^FO"+ xbotinf + "," + (290 + yoffset) +@"^FD"+ pos.GetAddress() +" "+ pos.GetTVA() +" "+pos.GetEmail() + @"^FS


                                    ^FX right info.
                                    ^FWB
                                    ^CFA,30
                                     ^FO" + 730 + "," + (90) + @"^FD" + poids.PadLeft(10) + @"^FS
                                     ^FO" + 780 + "," + (90) + @"^FDDLC:" + dateDLC + @"^FS

                                    ^CF0,16
                                    ^FO" + (760) + "," + (90) + @"^FD" + dateProd.PadLeft(10) + @"^FS
                                    ^FWN


                                 

                                    ^XZ
                                    ";
            //fin string

            try
            {
                // In the template, the graphics come first, text lines step 20 dots from y 135 to
                // 275 in size 18, and the bottom line uses font A at 12. Under ^FWB, the three
                // right-edge fields share y 90 and sit at x 730, 760 and 780, so they run as
                // parallel rotated columns.
                SendZPLToPrinter.SendZPLtoPrinter(ZPLString, DeviceMappingManager.getPrinterHostNamePerPOSAndType(DeviceMappingManager.getPOSIDForDevice(Build.Serial), SolConst._BIG_ETIQ));
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
