using System;
using System.Data;
using AccessControlClassLibrary;

namespace DorlaRex.reports
{
    /// <summary>The queries of the report forms; a range runs from the first day to the end of the last.</summary>
    public static class Queries
    {
        /// <summary>One row a contact and day: the first entry and the last exit.</summary>
        public static DataTable Hmerologio(DateTime from, DateTime to)
        {
            return Db.Query("SELECT s.Name AS name, date(x.dt) AS day, " +
                            "MIN(CASE WHEN x.InOut = 1 THEN time(x.dt) END) AS firstIn, " +
                            "MAX(CASE WHEN x.InOut = -1 THEN time(x.dt) END) AS lastOut " +
                            "FROM XroFl x JOIN SynFl s ON s.id = x.SynFlid WHERE x.dt >= @p0 AND x.dt < @p1 " +
                            "GROUP BY s.id, date(x.dt) ORDER BY day, s.Name", from.Date, to.Date.AddDays(1));
        }

        /// <summary>The absences that fall in the range.</summary>
        public static DataTable Adeies(DateTime from, DateTime to)
        {
            return Db.Query("SELECT s.Name AS name, p.name AS type, a.fdt, a.ldt, a.Description " +
                            "FROM Absences a JOIN SynFl s ON s.id = a.SynId LEFT JOIN FilPin p ON p.id = a.FilId " +
                            "WHERE a.fdt < @p1 AND a.ldt >= @p0 ORDER BY a.fdt, s.Name", from.Date, to.Date.AddDays(1));
        }

        /// <summary>Each contact's last movement of the day and the absence that covers the day.</summary>
        public static DataTable GenView(DateTime day)
        {
            return Db.Query("SELECT s.Name AS name, " +
                            "CASE x.InOut WHEN 1 THEN 'Είσοδος' WHEN -1 THEN 'Έξοδος' END AS movement, time(x.dt) AS time, p.name AS absence " +
                            "FROM SynFl s LEFT JOIN XroFl x ON x.id = (SELECT id FROM XroFl WHERE SynFlid = s.id AND dt >= @p0 AND dt < @p1 ORDER BY dt DESC LIMIT 1) " +
                            "LEFT JOIN Absences a ON a.id = (SELECT id FROM Absences WHERE SynId = s.id AND fdt < @p1 AND ldt >= @p0 LIMIT 1) " +
                            "LEFT JOIN FilPin p ON p.id = a.FilId ORDER BY s.Name", day.Date, day.Date.AddDays(1));
        }
    }
}
