/*
 * Pairs a holiday type's database ID with its label and exposes both through getters and ToString.
 */
namespace Common.Resources.Objects
{
    public class EmpHolidayType
    {
        private int DBID { get; set; }
        private string typeHoliday { get; set; }

        public EmpHolidayType(int ID, string typeHoliday)
        {
            this.DBID = ID;
            this.typeHoliday = typeHoliday;
        }

        public override string ToString()
        {
            return typeHoliday;
        }

        public string GetTypeHoliday()
        {
            return typeHoliday;
        }

        public int GetDBID()
        {
            return DBID;
        }
    }
}
