/*
 * Holds one employee's HR record, colour and weekly schedule, and turns that schedule into
 * planning records. The schedule lives in arrays indexed [place, day, slot], for up to
 * NbrHorairesMax places, 7 days and 3 slots. Hours are stored as floats and start and end times as
 * HHMM integers, so 1000 means 10:00. GetListEZPlanningHoraireForCurrentData reads these arrays
 * into EZH_Planning_Horaire records for a given Monday, while per-day and per-month totals come
 * from EZH_Planning_Horaire_Manager. Coded fields such as fonction or contrat are indexes into
 * option lists that each constructor fills, with index 0 as "non défini".
 */
using Android.OS;
using Common.Resources.Common;
using Common.Resources.Managers;
using System;
using System.Collections.Generic;

namespace Common.Resources.Objects
{
    public class employe
    {

		internal string LastName;
		internal string FirstName;
		internal string Color;
		internal float HoursWeek;
		internal float HoursWeekBO;
		internal float HoursWeekInc;
		internal int Status;
		internal int PrintCol;
		internal bool listingSecSocial_HasWorkedInMonth;
        private bool multiPOS;
        internal bool manager;
        public bool EZH_Is_Admin;
		internal int Nbrehd;
		internal string BirthPlace;
		internal string Langue;
		internal string Nation;
		internal string NoCardId;
		internal string Telephone2;
		internal string GSM;
		internal string DateIn;
		internal string Sex;
		internal string NoCompte;
		internal int Extra;
		internal bool Etudiant;
		internal float Rate;
        internal float MaxHoursWeek;
        internal float MaxHoursMonth;
		internal float KM;

		internal int StartStudentYear;
		internal int StartStudentNbrDays;
		internal int StartStudentNbrDaysHoliday;

		internal int PrimaryPlace;

		internal int ColorA;
		internal int ColorR;
		internal int ColorG;
		internal int ColorB;

		internal string EmpID;
		internal string DBID;
		
		internal int NbrERAct;
		internal float NbrHolidayPerYear;

		internal float accompte = 0;
		
		internal bool ouvrier;
		internal bool employe_statut;
		internal bool interim;
		internal bool etudiantExtra;

		public bool isOut;

		internal List<EmpHoliday> list_EmpHoliday = new List<EmpHoliday>();

		internal float[] listingSecSocial_nbrHoursWorkedPerDay = new float[31];
		internal float[] listingSecSocial_nbrHoursWorkedPerDaySHS = new float[31];

		internal string[] MonthHol = new string[13];
		internal string[] MonthHolNext = new string[13];
		internal string[] MonthHolPrev = new string[13];
		internal int[,] TabAct = new int[7, 3]; // Semaine 

		internal float[,] TabHourDayInc = new float[7, 3]; // Semaine 
		internal float[,] TabHourDayBO = new float[7, 3]; // Semaine 

		internal int[,] TabHourTTStartInc = new int[7, 3]; // Semaine 
		internal int[,] TabHourTTEndInc = new int[7, 3]; // Semaine 
		internal int[,] TabHourTTStartBO = new int[7, 3]; // Semaine 
		internal int[,] TabHourTTEndBO = new int[7, 3]; // Semaine 

		internal bool active = true;

        #region infoRh
        internal string NumNat = "";
		internal string BirthDate = "";
		internal string Telephone = "";
		internal string AddrStreet = "";
		internal string AddrNr = "";
		internal string City = "";
		internal string PostCode = "";
		internal string Transport = "";
		internal string HrLetter = "";
		internal string email = "";
		internal string DateOut = "";
		internal string SISnr = "";
		#endregion
		public int cohab { get; set; }
		public int conjoint { get; set; }
		public int contrat { get; set; }
		public int essai { get; set; }
		public int etatCivil { get; set; }
		public int fonction { get; set; }
		public int enfantACharge { get; set; }

        public List<String> lstFonction { get; private set; }
		public List<String> lstEtatCivil { get; private set; }
		public List<String> lstEssai { get; private set; }
		public List<String> lstConjoint { get; private set; }
		public List<String> lstContrat { get; private set; }
		public List<String> lstCohab { get; private set; }

		public int ordre = 999;

		internal EmpHoliday[] ehd = new EmpHoliday[99999];

		/// <summary>
		/// The N arrays take their size from this value when an instance is created, and the loops
		/// take their bounds from it, so it must not change once instances exist.
		/// </summary>
		internal static int NbrHorairesMax = 99;
		/// <summary>
		/// Marks, per place, day and slot, whether the slot's hours are HSH hours; each planning
		/// record copies this flag.
		/// </summary>
		internal bool[,,] TabHourTTHSH = new bool[NbrHorairesMax, 7, 3]; // Semaine 

		internal float[, ,] TabHourDayN = new float[NbrHorairesMax, 7, 3]; // Semaine  // n places, 7 dayAction , 3 plages horaires

		/// <summary>
		/// Start and end times as HHMM integers, e.g. 1830 for 18:30; planning records read them
		/// back by padding to four digits.
		/// </summary>
		internal int[,,] TabHourTTStartN = new int[NbrHorairesMax, 7, 3]; // Semaine 
		internal int[,,] TabHourTTEndN = new int[NbrHorairesMax, 7, 3]; // Semaine 
        
		internal float[] TabHoursWeekN = new float[NbrHorairesMax];

        public void initListFonction()
		{
            // The list is rebuilt from scratch on each call, so it always holds these three
            // entries; getFonctionString indexes it with fonction.
            lstFonction = new List<String>();
            lstFonction.Add("non défini");
            lstFonction.Add("FRITURIER");
            lstFonction.Add("FRITURIER ETUDIANT");
        }

        public void SetMultiPOS(bool m)
        {
            multiPOS = m;
        }

        public bool IsMultiPOS()
        {
            return multiPOS;
        }

        public System.Drawing.KnownColor getKnowColor()
        {
            // A colour built from ARGB carries no name, so the named colours are searched for the
            // same value; gives 0 when it matches none.
            int argb = System.Drawing.Color.FromArgb(ColorA, ColorR, ColorG, ColorB).ToArgb();
            foreach (System.Drawing.KnownColor known in Enum.GetValues(typeof(System.Drawing.KnownColor)))
            {
                System.Drawing.Color named = System.Drawing.Color.FromKnownColor(known);
                if (!named.IsSystemColor && named.ToArgb() == argb)
                {
                    return known;
                }
            }
            return 0;
        }

        public string getHexColor()
        {
            // Alpha is dropped: the colour "255:108:200:82" gives "#6CC852".
            return "#" + ColorR.ToString("X2") + ColorG.ToString("X2") + ColorB.ToString("X2");
        }

        public string getFonctionString()
        {
            // fonction must be 0 to 2; an index past the list throws ArgumentOutOfRangeException.
            return lstFonction[fonction];
        }

        /// <summary>
        /// Sets only the ID, the order and the option lists. Names, colour and default slot times
        /// are left unset, and every schedule cell of every place is zeroed.
        /// </summary>
        public employe(string EmpID)
        {
			this.EmpID = EmpID;
            ordre = 999;
            initListConjoint();
            initListContrat();
            initListEssai();
            initListEtatCivil();
            initListFonction();
            initListCohab();

            ResetHoursBeforeSync();
		}

        public int GetIDMainPOSForDB()
        {
            return PrimaryPlace;
        }

        /// <summary>
        /// Fills defaults: Status 1, place 0, birth and entry date "01011950", and out date
        /// "31122999" so that isFired stays false. It also sets a 160-hour monthly cap and slots of
        /// 10:00–14:00, 14:00–18:00 and 18:00–22:00 on every day of every place.
        /// </summary>
        public employe(string lnam, string fnam, string col, float hrs)
		{
			ordre = 999;

			this.LastName = lnam;
			this.FirstName = fnam;
			this.HoursWeek = hrs;
			this.HoursWeekBO = 0;
			this.HoursWeekInc = 0;
			this.Status = 1;

			this.StartStudentYear = 2010;
			this.StartStudentNbrDays = 0;
			this.StartStudentNbrDaysHoliday = 0;

			this.PrimaryPlace = 0;

			this.BirthDate = "01011950";
			this.EmpID = "";
			this.DateIn = "01011950";
			this.DateOut = "31122999";

			this.NbrERAct = 0;

			this.Nbrehd = 0;

			// col must hold four colon-separated integers in A:R:G:B order. Fewer parts throw
			// IndexOutOfRangeException, and a part that is not a number throws FormatException.
			this.ColorA = int.Parse(col.Split(':')[0]); // 255:108:200:82
			this.ColorR = int.Parse(col.Split(':')[1]); // 255:108:200:82
			this.ColorG = int.Parse(col.Split(':')[2]);
			this.ColorB = int.Parse(col.Split(':')[3]);

			for (int i = 0; i < 7; i++)
			{
				for (int j = 0; j < 3; j++)
				{
					this.TabHourDayInc[i, j] = 0.00f;
					this.TabHourDayBO[i, j] = 0.00f;
				}
			}

			this.Etudiant = false;
			this.Rate = 0f;
			this.MaxHoursWeek = 0f;
            this.MaxHoursMonth = 160f;
			this.email = "";
			KM = 0.0f;
			SISnr = "";

			for (int nn = 0; nn < employe.NbrHorairesMax; nn++)
			{
				this.TabHoursWeekN[nn] = 0;

				// The hour cells in TabHourDayN stay 0, so these default times alone produce no
				// planning record.
				this.TabHourTTStartN[nn, 0, 0] = 1000;
				this.TabHourTTEndN[nn, 0, 0] = 1400;
				this.TabHourTTStartN[nn, 0, 1] = 1400;
				this.TabHourTTEndN[nn, 0, 1] = 1800;
				this.TabHourTTStartN[nn, 0, 2] = 1800;
				this.TabHourTTEndN[nn, 0, 2] = 2200;

				this.TabHourTTStartN[nn, 1, 0] = 1000;
				this.TabHourTTEndN[nn, 1, 0] = 1400;
				this.TabHourTTStartN[nn, 1, 1] = 1400;
				this.TabHourTTEndN[nn, 1, 1] = 1800;
				this.TabHourTTStartN[nn, 1, 2] = 1800;
				this.TabHourTTEndN[nn, 1, 2] = 2200;

				this.TabHourTTStartN[nn, 2, 0] = 1000;
				this.TabHourTTEndN[nn, 2, 0] = 1400;
				this.TabHourTTStartN[nn, 2, 1] = 1400;
				this.TabHourTTEndN[nn, 2, 1] = 1800;
				this.TabHourTTStartN[nn, 2, 2] = 1800;
				this.TabHourTTEndN[nn, 2, 2] = 2200;

				this.TabHourTTStartN[nn, 3, 0] = 1000;
				this.TabHourTTEndN[nn, 3, 0] = 1400;
				this.TabHourTTStartN[nn, 3, 1] = 1400;
				this.TabHourTTEndN[nn, 3, 1] = 1800;
				this.TabHourTTStartN[nn, 3, 2] = 1800;
				this.TabHourTTEndN[nn, 3, 2] = 2200;

				this.TabHourTTStartN[nn, 4, 0] = 1000;
				this.TabHourTTEndN[nn, 4, 0] = 1400;
				this.TabHourTTStartN[nn, 4, 1] = 1400;
				this.TabHourTTEndN[nn, 4, 1] = 1800;
				this.TabHourTTStartN[nn, 4, 2] = 1800;
				this.TabHourTTEndN[nn, 4, 2] = 2200;

				this.TabHourTTStartN[nn, 5, 0] = 1000;
				this.TabHourTTEndN[nn, 5, 0] = 1400;
				this.TabHourTTStartN[nn, 5, 1] = 1400;
				this.TabHourTTEndN[nn, 5, 1] = 1800;
				this.TabHourTTStartN[nn, 5, 2] = 1800;
				this.TabHourTTEndN[nn, 5, 2] = 2200;

				this.TabHourTTStartN[nn, 6, 0] = 1000;
				this.TabHourTTEndN[nn, 6, 0] = 1400;
				this.TabHourTTStartN[nn, 6, 1] = 1400;
				this.TabHourTTEndN[nn, 6, 1] = 1800;
				this.TabHourTTStartN[nn, 6, 2] = 1800;
				this.TabHourTTEndN[nn, 6, 2] = 2200;
			}
            // Contrat Info
            cohab = 0;
            conjoint = 0;
            contrat = 0;
            enfantACharge = 0;
            essai = 0;
            etatCivil = 0;
            fonction = 0;

            initListConjoint();
            initListContrat();
            initListEssai();
            initListEtatCivil();
            initListFonction();
            initListCohab();
		}

        public void initListCohab()
        {
            lstCohab = new List<String>();
            lstCohab.Add("non défini");
            lstCohab.Add("OUI");
            lstCohab.Add("NON");
        }

        public string getCohabString()
        {
            // Every option getter follows the same rule: its index field must fall inside its
            // list, where 0 is "non défini".
            return lstCohab[cohab];
        }

        public void initListEtatCivil()
        {
            lstEtatCivil = new List<String>();
            lstEtatCivil.Add("non défini");
            lstEtatCivil.Add("Célibataire");
            lstEtatCivil.Add("Marié(e)");
        }

        public string getEtatCivilString()
        {
            return lstEtatCivil[etatCivil];
        }

        public void initListEssai()
        {
            lstEssai = new List<String>();
            lstEssai.Add("non défini");
            lstEssai.Add("Non");
            lstEssai.Add("Oui -  7 jours");
            lstEssai.Add("Oui - 14 jours");
        }

        public string getEssaiString()
        {
            return lstEssai[essai];
        }

        public void initListConjoint()
        {
            lstConjoint = new List<String>();
            lstConjoint.Add("non défini");
            lstConjoint.Add("Pas de conjoint/cohab");
            lstConjoint.Add("avec revenus prof.");
        }

        public string getConjointString()
        {
            return lstConjoint[conjoint];
        }

        public void initListContrat()
        {
            lstContrat = new List<String>();
            lstContrat.Add("non défini");
            lstContrat.Add("C. OUVRIER ORDINAIRE DUREE DETERMINEE");
            lstContrat.Add("C.OCC. ETUDIANT OUVRIER DUREE DETERMINEE");
            lstContrat.Add("C. TRAVAILLEUR ORDINAIRE DUREE INDETERMINEE");
        }

        public string getContratString()
        {
            return lstContrat[contrat];
        }

        public string getListElemStringForIndex(List<String> l, int idx)
        {
            return l[idx];
        }
        
        /// <summary>
        /// Produces one record for each slot with more than zero hours, dated on the matching day
        /// of the week that starts at mondayWeek.
        /// </summary>
        public List<EZH_Planning_Horaire> GetListEZPlanningHoraireForCurrentData(DateTime mondayWeek)
        {
            List<EZH_Planning_Horaire> resultEZHP = new List<EZH_Planning_Horaire>();
            DateTime originalMondayWeek = mondayWeek;

            for (int np = 0; np < NbrHorairesMax; np++)
            {
                // Each place starts again from the Monday, because the day loop below moved the
                // date on by seven days.
                mondayWeek = originalMondayWeek;
                for (int j = 0; j < 7; j++) // dayAction
                {
                    for (int k = 0; k < 3; k++) // TT
                    {
                        if (TabHourDayN[np, j, k] > 0)
                        {
                            // Pads to four digits so the hour and minute split works: 930 becomes
                            // "0930", which gives 9:30.
                            string xTTStart = TabHourTTStartN[np, j, k].ToString().PadLeft(4,'0');
                            string xTTEnd = TabHourTTEndN[np, j, k].ToString().PadLeft(4, '0');

                            DateTime DateTimeStart = new DateTime(
                                        mondayWeek.Year,
                                        mondayWeek.Month,
                                        mondayWeek.Day,
                                        int.Parse(xTTStart.Substring(0,2)),
                                        int.Parse(xTTStart.Substring(2,2)),
                                        0
                                    );

                            DateTime DateTimeStop = new DateTime(
                                        mondayWeek.Year,
                                        mondayWeek.Month,
                                        mondayWeek.Day,
                                        int.Parse(xTTEnd.Substring(0, 2)),
                                        int.Parse(xTTEnd.Substring(2, 2)),
                                        0
                                    );
                           
                            bool HSHHours = TabHourTTHSH[np, j, k];

                            // The ID is the literal string "NULL"; the slot index becomes
                            // PlageHoraire and the place index becomes IDMainPOS. The hours travel
                            // as a string from ToString and are parsed back by the record's
                            // constructor.
                            resultEZHP.Add(new EZH_Planning_Horaire(
                                "NULL",
                                DBID,
                                DateTimeStart,
                                DateTimeStop,
                                k,
                                np,
                                TabHourDayN[np, j, k].ToString(),
                                HSHHours
                            ));
                        }   
                    }
                    // Moves on once per day, after all three slots, so j and the date stay in
                    // step.
                    mondayWeek = mondayWeek.AddDays(1.0);
                }     
            }
            return resultEZHP;
        }

		/// <summary>
		/// Adds the daily totals from startDate to endDate inclusive; an endDate before startDate
		/// gives 0.
		/// </summary>
		public float getNbrHoursWorkedPerMonth(string basePath, DateTime startDate, DateTime endDate, int activePlace , bool isCloud)
		{
			float result = 0;

			while (startDate.CompareTo(endDate) <= 0)
			{
				result += getNbrHoursPerDay(basePath, startDate, activePlace, isCloud );
				startDate = startDate.AddDays(1.0);
			}

			return result;
		}

		public float getNbrDaysWorkedPerMonth(string basePath, DateTime startDate, DateTime endDate, int activePlace , bool isCloud)
		{
			float result = 0;
			
			while (startDate.CompareTo(endDate) <= 0)
			{
				// Counts a day when its total is not zero, so a week with hours on 3 days gives 3.
				if (getNbrHoursPerDay(basePath, startDate, activePlace, isCloud) != 0f) result += 1.0f;
				startDate = startDate.AddDays(1.0);
			}

			return result;
		}

		/// <summary>
		/// Reads the in-memory schedule, not the manager: it sums the three slots of day dow at
		/// place activePlace.
		/// </summary>
		public float getNbrHoursPerDayCloud( int dow, int activePlace)
		{
			float result = 0;
			int tt;

			// This Hours are summed up on each liens : you might wanna have different salary, so you also need to sum hours with less fees.
			for (tt = 0; tt < 3; tt++) result += this.TabHourDayN[activePlace, dow, tt];
			
			return result;
		}
        
		public float getNbrHoursPerDay(string basePath, DateTime yyyymmdd, int activePlace , bool isCloud)
		{
            // Asks the manager for the range from the day to itself, so the result covers that
            // single day; basePath and isCloud are not passed on.
            return EZH_Planning_Horaire_Manager.GetTotalHoursWorkedForDaysPeriodInclusiveAndEmployeeAndPOS(yyyymmdd, yyyymmdd, this, activePlace);
        }

        public float getNbrHoursSupHSHPerDay(string basePath, DateTime yyyymmdd, int activePlace, bool isCloud)
        {
            // Same single-day range as getNbrHoursPerDay, but only HSH hours are totalled.
            return EZH_Planning_Horaire_Manager.GetTotalHoursHSHWorkedForDaysPeriodInclusiveAndEmployeeAndPOS(yyyymmdd, yyyymmdd, this, activePlace);
        }
        
        public String FnReverseEmpID()
		{
			// Swaps the first two dot-separated parts, so "A.B" becomes "B.A" and any further
			// parts are dropped. An ID without a dot throws IndexOutOfRangeException.
			return EmpID.Split('.')[1] + "." + EmpID.Split('.')[0];
		}


		// GETTERS

		public string getEmpFName()
		{
			return FirstName;
		}
		public string getEmpLName()
		{
			return LastName;
		}
		public string getEmpColor()
		{
			return Color;
		}

		public void setEmpColor(string col)
		{
			Color = col;
		}

		public string getEmpPhone()
		{
			return Telephone;
		}
		public void setEmpPhone(string t)
		{
			Telephone = t;
		}
		public string getNumNat()
		{
			return NumNat;
		}
		public void setNumNat(string n)
		{
			NumNat = n;
		}
		public void setAddrStreet(string a)
		{
			AddrStreet = a;
		}
		public void setAddrNr(string n)
		{
			AddrNr = n;
		}
		public void setPostCode(string PC)
		{
			PostCode = PC;
		}
		public void setTransport(string t)
		{
			Transport = t;
		}

		public float getEmpHours()
		{
			return HoursWeek;
		}

		public float getEmpHoursBO()
		{
			return HoursWeekBO;
		}

		public float getEmpHoursInc()
		{
			return HoursWeekInc;
		}

		public int getStatus()
		{
			return Status;
		}

		public void setStatus(int s)
		{
			Status = s;
		}

		public void SetBirthDate(String b)
		{
			BirthDate = b;
		}
		public void setCity(String c)
		{
			City = c;
		}

        public String GetBirthDate()
        {
            // A missing birth date falls back to "01011950", the DDMMYYYY default that the name
            // constructor also uses.
            if ((BirthDate == null) || (BirthDate == ""))
            {
                return "01011950";
            }
            return BirthDate;
        }

		public string getFormattedBirthDate()
		{
			if ((this.BirthDate == null) || (this.BirthDate == ""))
			{
				return "";
			}
			// Reads DDMMYYYY, so "01011950" becomes "01/01/1950"; the string needs at least eight
			// characters.
			return BirthDate.Substring(0, 2) + "/" + BirthDate.Substring(2, 2) + "/" + BirthDate.Substring(4, 4);
		}

		public String getFormattedDateIn()
		{
			// Same DDMMYYYY split, but with no check for an empty value.
			return DateIn.Substring(0, 2) + "/" + DateIn.Substring(2, 2) + "/" + DateIn.Substring(4, 4);
		}

		public String getFormattedDateOut()
		{
			// DateOut is shown only when isOut is set; otherwise the result is empty.
			if (isOut)
			{
				return DateOut.Substring(0, 2) + "/" + DateOut.Substring(2, 2) + "/" + DateOut.Substring(4, 4);
			}
			
			return "";
			
		}

		public String GetAddrStreet()
		{
			return AddrStreet;
		}
		public String GetAddrNr()
		{
			return AddrNr;
		}
		public String GetCity()
		{
			return City;
		}
		public String GetPostCode()
		{
			return PostCode;
		}
		public String GetTransport()
		{
			return Transport;
		}
		public void setBirthPlace(String bp)
		{
			BirthPlace = bp;
		}

		public void setLangue(String l)
		{
			Langue = l;
		}

		public void setNation(String n)
		{
			Nation = n;
		}

		public void setNoCardId(String n)
		{
			NoCardId = n;
		}

		public void setTelephone2(String t)
		{
			Telephone2 = t;
		}

		public void setGSM(String g)
		{
			GSM = g;
		}

		public void setNoCompte(String n)
		{
			NoCompte = n;
		}

		public void setDateIn(String d)
		{
			DateIn = d;
		}

		public void setSex(String s)
		{
			Sex = s;
		}

		public String getBirthPlace()
		{
			return BirthPlace;
		}

		public String getLangue()
		{
			return Langue;
		}

		public String getNation()
		{
			return Nation;
		}

		public String getNoCardId()
		{
			return NoCardId;
		}

		public String getTelephone2()
		{
			return Telephone2;
		}

		public String getGSM()
		{
			return GSM;
		}

		public String getNoCompte()
		{
			return NoCompte;
		}

		public String getDateIn()
		{
			return DateIn;
		}

		public String getSex()
		{
			return Sex;
		}

		public Boolean isFired(DateTime d)
		{
			return this.isFired(d.ToString("yyyyMMdd"));
		}

		public Boolean isFired(String YYYYMMDD)
		{
			// Reorders DDMMYYYY into a YYYYMMDD number so that dates compare as integers:
			// "31122999" becomes 29991231.
			int outDate = int.Parse(this.DateOut.Substring(4, 4) + this.DateOut.Substring(2, 2) + this.DateOut.Substring(0, 2));

			// The comparison is strict, so on the out date itself the employee is not yet fired.
			if (outDate < int.Parse(YYYYMMDD))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public void AddHours(float h)
		{
			this.HoursWeek = this.HoursWeek + h;
		}

		public void AddHoursBO(float h)
		{
			this.HoursWeekBO = this.HoursWeekBO + h;
		}

		public void AddHoursInc(float h)
		{
			this.HoursWeekInc = this.HoursWeekInc + h;
		}

		public void SetHoursWeek(float h)
		{
			this.HoursWeek = h;
		}

		public void SetHoursWeekBO(float h)
		{
			this.HoursWeekBO = h;
		}

		public void SetHoursWeekInc(float h)
		{
			this.HoursWeekInc = h;
		}

		/// <summary>
		/// Clears the hours and times of one day at one place; the HSH flags keep their values.
		/// </summary>
		public void ResetHoursBeforeSync(int day, int n)
		{
			for (int ii = 0; ii < 3; ii++)
			{
				this.TabHourDayN[n, day, ii] = 0f;
				this.TabHourTTStartN[n, day, ii] = 0;
				this.TabHourTTEndN[n, day, ii] = 0;
			}
		}

		public void ResetHoursBeforeSync()
		{

			// Clears hours and times for every place, day and slot; the HSH flags keep their
			// values here too.
			for (int n = 0; n < employe.NbrHorairesMax; n++)
			{
				for (int i = 0; i < 7; i++) // 7 days
				{
					for (int ii = 0; ii < 3; ii++)
					{
						this.TabHourDayN[n, i, ii] = 0f;
						this.TabHourTTStartN[n, i, ii] = 0;
						this.TabHourTTEndN[n, i, ii] = 0;
					}
				}
			}
		}

		public void ResetHoursBeforeSyncForNonExtra()
		{
			// Applies only to employees with Extra 0 who are not student extras; everyone else
			// keeps their schedule.
			if (this.Extra == 0 && !etudiantExtra)
			{
				for (int n = 0; n < employe.NbrHorairesMax; n++)
				{
					for (int i = 0; i < 7; i++) // 7 days
					{
						for (int ii = 0; ii < 3; ii++)
						{
							this.TabHourDayN[n, i, ii] = 0f;
							this.TabHourTTStartN[n, i, ii] = 0;
							this.TabHourTTEndN[n, i, ii] = 0;
						}
					}
				}
			}
		}

		public void ResetHours()
		{
		}

		/// <summary>
		/// Reads the single-place Inc grid; d must be 0 to 6 and tt 0 to 2, as the [7,3] size
		/// allows.
		/// </summary>
		public float getEmpDailyHourInc(int d, int tt)
		{
			return this.TabHourDayInc[d, tt];
		}

		public float getEmpDailyHourBO(int d, int tt)
		{
			return this.TabHourDayBO[d, tt];
		}

		public void setEmpDailyHourInc(int d, int tt, float newhour)
		{
			this.TabHourDayInc[d, tt] = newhour;
		}

		public void setEmpDailyHourBO(int d, int tt, float newhour)
		{
			this.TabHourDayBO[d, tt] = newhour;
		}

		public int getEmpTabHourTTStartInc(int d, int tt)
		{
			return this.TabHourTTStartInc[d, tt];
		}

		public int getEmpTabHourTTStartBO(int d, int tt)
		{
			return this.TabHourTTStartBO[d, tt];
		}

		public int getEmpTabHourTTStopInc(int d, int tt)
		{
			return this.TabHourTTEndInc[d, tt];
		}

		public int getEmpTabHourTTStopBO(int d, int tt)
		{
			return this.TabHourTTEndBO[d, tt];
		}

		public void setEmpTabHourTTStartInc(int d, int tt, int newhour)
		{
			this.TabHourTTStartInc[d, tt] = newhour;
		}

		public void setEmpTabHourTTStartBO(int d, int tt, int newhour)
		{
			this.TabHourTTStartBO[d, tt] = newhour;
		}

		public void setEmpTabHourTTStopInc(int d, int tt, int newhour)
		{
			this.TabHourTTEndInc[d, tt] = newhour;
		}

		public void setEmpTabHourTTStopBO(int d, int tt, int newhour)
		{
			this.TabHourTTEndBO[d, tt] = newhour;
		}

		public int getActiv(int d, int tt)
		{
			return TabAct[d, tt];
		}

		public void setActiv(int d, int tt, int val)
		{
			TabAct[d, tt] = val;
		}

		public int getExtra()
		{
			return Extra;
		}
		public void setExtra(int e)
		{
			Extra = e;
		}

		public String getHrLetter()
		{
			return HrLetter;
		}
		public void setHrLetter(String s)
		{
			HrLetter = s;
		}


		public string CodeBarre { get; set; }

		/// <summary>
		/// Adds all 21 day-and-slot cells of one place; activePlace must be below NbrHorairesMax.
		/// </summary>
		internal float GetNbrHourPerPosPerWeek(int activePlace)
		{
			float resultSum = 0;

			for (int j = 0; j < 7; j++ ) // dayAction
			{ 
				for (int k = 0; k<3; k++) // Hours TimeTable
				{
					resultSum += TabHourDayN[activePlace, j, k];
				}			
			}

			return resultSum;
		}

		/// <summary>
		/// The same sum, limited to the three slots of day dow.
		/// </summary>
		internal float GetNbrHourPerPosPerDay(int dow, int activePlace)
		{
			float resultSum = 0;

			for (int k = 0; k<3; k++) // Hours TimeTable
			{
					resultSum += TabHourDayN[activePlace, dow, k];
			}			

			return resultSum;
		}
	}
}
