/*
 * Maps one table onto the public properties of T by reflection, with each property a column of the
 * same name. Insert and Update build their column list, placeholders and values from one property
 * list, so the i-th value always fills @pi. Value shapes the outgoing values and Read reverses it:
 * contacts travel as ids and enums as ints, both ways.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace AccessControlClassLibrary.BusinessObjects
{
    /// <summary>
    /// One table whose columns are the properties of T, keyed by "id". A property that holds a
    /// contact (SynFlModel) is stored as the contact's id. Read, Insert, Update and Delete give
    /// "" on success and the error text otherwise.
    /// </summary>
    public abstract class BusinessObject<T> where T : new()
    {
        public T Fields { get; set; } = new T();
        protected string find = "";
        protected abstract string Table { get; }

        protected static PropertyInfo[] Properties { get { return typeof(T).GetProperties(); } }

        object Value(PropertyInfo p)
        {
            object v = p.GetValue(Fields);
            if (v is SynFlModel) return ((SynFlModel)v).id;
            if (v is Enum) return Convert.ToInt32(v);
            return v;
        }

        public string Read(string id)
        {
            try
            {
                DataTable t = Db.Query("SELECT * FROM " + Table + " WHERE id = @p0", id);
                if (t.Rows.Count == 0) return "Η εγγραφή " + id + " δεν βρέθηκε !";
                T f = new T();
                foreach (PropertyInfo p in Properties)
                {
                    object v = t.Rows[0][p.Name];
                    if (p.PropertyType == typeof(SynFlModel))
                    {
                        // The contact is rebuilt by a SynFl read. If that read fails, its error is
                        // dropped and the contact carries only the id, which is "" for a null
                        // column.
                        SynFl contact = new SynFl();
                        contact.Read(v.ToString());
                        contact.Fields.id = v.ToString();
                        v = contact.Fields;
                    }
                    else if (v == DBNull.Value) continue;
                    else if (p.PropertyType.IsEnum) v = Enum.ToObject(p.PropertyType, Convert.ToInt32(v));
                    else v = Convert.ChangeType(v, p.PropertyType);
                    p.SetValue(f, v);
                }
                // Fields is replaced only here, so any failure above leaves the previous record in
                // place.
                Fields = f;
                return "";
            }
            catch (Exception e) { return e.Message; }
        }

        protected string Run(string sql, params object[] values)
        {
            try
            {
                Db.Execute(sql, values);
                return "";
            }
            catch (Exception e) { return e.Message; }
        }

        public virtual string Insert()
        {
            List<PropertyInfo> ps = Properties.ToList();
            // For example, an AbsencesModel gives six columns and @p0 to @p5.
            return Run("INSERT INTO " + Table + " (" + string.Join(", ", ps.Select(p => p.Name)) + ") VALUES (" +
                       string.Join(", ", ps.Select((p, i) => "@p" + i)) + ")", ps.Select(Value).ToArray());
        }

        public virtual string Update()
        {
            // id stays out of SET and is bound as @p0, so the rest number from @p1: for WorHModel,
            // dts = @p1 up to Sxolia = @p6. T needs an id property, or Value throws outside Run's
            // catch.
            List<PropertyInfo> ps = Properties.Where(p => p.Name != "id").ToList();
            List<object> values = new List<object> { Value(typeof(T).GetProperty("id")) };
            values.AddRange(ps.Select(Value));
            return Run("UPDATE " + Table + " SET " + string.Join(", ", ps.Select((p, i) => p.Name + " = @p" + (i + 1))) +
                       " WHERE id = @p0", values.ToArray());
        }

        public string Delete(string id)
        {
            return Run("DELETE FROM " + Table + " WHERE id = @p0", id);
        }
    }
}
