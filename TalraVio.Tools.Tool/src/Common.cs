using System;
using System.Reflection;
using System.Text;

namespace TalraVio.Tools
{
    public static class Common
    {
        /// <summary>
        /// Text of the public fields and properties of an object, one "Name: value" per line.
        /// </summary>
        public static String GetFieldsAndProperties(object obj)
        {
            StringBuilder text = new StringBuilder();
            foreach (FieldInfo field in obj.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                text.AppendLine($"{field.Name}: {field.GetValue(obj)}");
            foreach (PropertyInfo property in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                if (property.GetIndexParameters().Length == 0)
                    text.AppendLine($"{property.Name}: {property.GetValue(obj, null)}");
            return text.ToString();
        }
    }
}
