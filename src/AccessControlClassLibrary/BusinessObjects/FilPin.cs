using System.Data;

namespace AccessControlClassLibrary.BusinessObjects
{
    public class FilPinModel
    {
        public string id { get; set; }
        public string name { get; set; }
        public FilPin.TypeOfPin type { get; set; }
    }

    /// <summary>
    /// Generic records: the lists of one type (login users, absence types, departments, stores,
    /// positions, schedule groups) and the settings, which are read by their id (xr001 ...).
    /// </summary>
    public class FilPin : BusinessObject<FilPinModel>
    {
        public enum TypeOfPin { TeachersPin, absencestypes, Department, Store, Position, Dates }

        protected override string Table { get { return "FilPin"; } }

        public FilPin() { find = "%"; }
        public FilPin(string _find) { find = _find; }

        /// <summary>Writes the name alone, so a setting keeps its type.</summary>
        public override string Update()
        {
            return Run("UPDATE FilPin SET name = @p1 WHERE id = @p0", Fields.id, Fields.name);
        }

        public DataTable ReadZoom(TypeOfPin type, int layout)
        {
            return Db.Query("SELECT id, name FROM FilPin WHERE type = @p0 AND name LIKE @p1 ORDER BY name", (int)type, find);
        }
    }
}
