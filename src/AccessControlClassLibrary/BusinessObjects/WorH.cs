/*
 * Maps the WorH table of work schedules onto WorHModel through BusinessObject and lists it for the
 * list window.
 */
using System;
using System.Data;

namespace AccessControlClassLibrary.BusinessObjects
{
    public class WorHModel
    {
        public string id { get; set; }
        public DateTime dts { get; set; }
        public DateTime dte { get; set; }
        public string Dates { get; set; }
        public int sDelay { get; set; }
        public int eDelay { get; set; }
        public string Sxolia { get; set; }
    }

    /// <summary>The work schedules: start and end, allowed delays in minutes, a Dates group.</summary>
    public class WorH : BusinessObject<WorHModel>
    {
        protected override string Table { get { return "WorH"; } }

        public WorH() { }
        public WorH(string _find) { find = _find; }

        public DataTable ReadZoom(string layout)
        {
            // find matches the id exactly, or any part of the Dates group name or of Sxolia. A
            // schedule whose Dates has no FilPin row still shows, with a null description.
            return Db.Query("SELECT w.id, w.dts, w.dte, p.name AS DatesDescription, w.sDelay, w.eDelay, w.Sxolia " +
                            "FROM WorH w LEFT JOIN FilPin p ON p.id = w.Dates " +
                            "WHERE w.id = @p0 OR p.name LIKE '%' || @p0 || '%' OR w.Sxolia LIKE '%' || @p0 || '%' ORDER BY w.dts", find);
        }
    }
}
