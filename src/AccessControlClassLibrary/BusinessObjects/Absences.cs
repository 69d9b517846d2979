/*
 * Maps the Absences table onto AbsencesModel through BusinessObject, which does the row reads and
 * writes. ReadZoom adds the list for the list window and searches with the text given to the
 * constructor.
 */
using System;
using System.Data;

namespace AccessControlClassLibrary.BusinessObjects
{
    public class AbsencesModel
    {
        public string id { get; set; }
        /// <summary>
        /// Stored as the contact's id; Read rebuilds the whole contact from it.
        /// </summary>
        public SynFlModel SynId { get; set; } = new SynFlModel();
        public DateTime fdt { get; set; }
        public DateTime ldt { get; set; }
        public string FilId { get; set; }
        public string Description { get; set; }
    }

    /// <summary>The absences of the contacts, from fdt to ldt, of an absencestypes FilPin.</summary>
    public class Absences : BusinessObject<AbsencesModel>
    {
        protected override string Table { get { return "Absences"; } }

        public Absences() { }
        public Absences(string _find) { find = _find; }

        public DataTable ReadZoom(string layout)
        {
            // An empty find matches every absence whose contact has a name, since LIKE '%%' fits
            // any non-null text; layout is not used.
            return Db.Query("SELECT a.id, a.fdt, a.ldt, a.SynId, s.Name AS SynDescription, a.FilId, p.name AS FilDescription, a.Description " +
                            "FROM Absences a LEFT JOIN SynFl s ON s.id = a.SynId LEFT JOIN FilPin p ON p.id = a.FilId " +
                            "WHERE a.SynId = @p0 OR s.Name LIKE '%' || @p0 || '%' ORDER BY a.fdt DESC", find);
        }
    }
}
