/*
 * Builds the text of a query filter, sort order and limit by appending to three string properties.
 * Comparison and LIKE methods each add one condition to the filter. Not, And and Or merge another
 * query's filter into this one. OrderBy accumulates a comma-separated sort list. Values are quoted
 * and escaped before they are appended.
 */
using System;
using System.Globalization;

namespace Torbetor.MulticamGateway
{
    public class SQLQuery
    {
        public SQLQuery()
        {
        }
        
        /// <summary>
        /// Always reports QueryBoType, whatever the query holds.
        /// </summary>
        internal BusinessObjectType BoType{ get { return BusinessObjectType.QueryBoType; } }

        /// <summary>
        /// The properties start out null. C# concatenation treats null as empty, so appending works
        /// before Reset is called too.
        /// </summary>
        public void Reset()
        {
            FilterString = "";
            OrderByString = "";
            LimitString = "";
        }

        public string FilterString { get; set; }
        public string OrderByString { get; set; }
        public string LimitString { get; set; }

        public void IsNull(string column)
        {
            FilterString += " " + column + " ISNULL";
        }

        public void Equals<T>(string column, T value)
        {
            AddCondition<T>(column, " = ", value);
        }

        public void LessThan<T>(string column, T value)
        {
            AddCondition<T>(column, " < ", value);
        }

        public void LessThanOrEquals<T>(string column, T value)
        {
            AddCondition<T>(column, " <= ", value);
        }

        public void GreaterThan<T>(string column, T value)
        {
            AddCondition<T>(column, " > ", value);
        }

        public void GreaterThanOrEquals<T>(string column, T value)
        {
            AddCondition<T>(column, " >= ", value);
        }

        public void StartsWith(string column, string start)
        {
            // ESCAPE makes the backslashes added by EscapeChars literal prefixes. For example,
            // StartsWith("n", "50%") appends " n LIKE '50\%%' ESCAPE '\'".
            FilterString += " " + column + " LIKE '" + EscapeChars(start) + "%' ESCAPE '\\'";
        }
        
        public void Contains(string column, string middle)
        {
            FilterString += " " + column + " LIKE '%" + EscapeChars(middle) + "%' ESCAPE '\\'";
        }

        public void EndsWith(string column, string end)
        {
            FilterString += " " + column + " LIKE '%" + EscapeChars(end) + "' ESCAPE '\\'";
        }

        public void Not(SQLQuery filteredQuery)
        {
            // Reads the other query's filter as it is now; later changes to that query are not
            // picked up.
            FilterString += " NOT (" + filteredQuery.FilterString + ")";
        }

        public void And(SQLQuery filteredQuery)
        {
            Combine(filteredQuery, "AND");
        }

        public void Or(SQLQuery filteredQuery)
        {
            Combine(filteredQuery, "OR");
        }

        public void OrderBy(string column, bool ascending)
        {
            // Because the separator goes in only once a term exists, OrderBy("a", true) then
            // OrderBy("b", false) gives "a ASC,b DESC".
            if(!String.IsNullOrEmpty(OrderByString))
            {
                OrderByString += ",";
            }
            OrderByString += column + (ascending ? " ASC" : " DESC");
        }


        private void AddCondition<T>(string column, string comparisonOperator, T value)
        {
            FilterString += " " + column + comparisonOperator + ConvertToString(value);
        }

        private void Combine(SQLQuery filteredQuery, string combiningOperator)
        {
            // Both sides are wrapped so nesting keeps its grouping. For example, " a = 1" combined
            // with " b = 2" using AND gives " ( a = 1) AND ( b = 2)".
            FilterString = " (" + FilterString + ") " + combiningOperator + " (" + filteredQuery.FilterString + ")";
        }

        /// <summary>
        /// A null value throws NullReferenceException from GetType. Strings have single quotes
        /// doubled, so O'Neil becomes 'O''Neil'. Booleans become 1 or 0. Everything else uses the
        /// invariant culture, so 1.5 never becomes "1,5".
        /// </summary>
        private string ConvertToString(object value)
        {
            if (value.GetType() == typeof(string))
            {
                return "'" + ((string)value).Replace("'", "''") + "'";
            }
            else if (value.GetType() == typeof(bool))
            {
                return ((bool)value)?"1":"0";
            }
            else
            {
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        private string EscapeChars(string data)
        {
            // Backslashes must be doubled first; otherwise the backslashes added before % and _
            // would be doubled again. For example, "a_b" becomes "a\_b".
            if (data.Contains(@"\"))
            {
                data = data.Replace(@"\", @"\\");
            }

            if(data.Contains("%"))
            {
                data = data.Replace("%", @"\%");
            }

            if (data.Contains("_"))
            {
                data = data.Replace("_", @"\_");
            }

            // Both kinds of quote are doubled so the text cannot close the literal; a null
            // argument throws at the first Contains.
            if (data.Contains("\""))
            {
                data = data.Replace("\"", "\"\"");
            }

            if(data.Contains("'"))
            {
                data = data.Replace("'", "''");
            }

            return data;
        }        
    }
}
