using System;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace CIM
{
    /// <summary>
    /// Shared helpers: the build time shown in the title, value conversion, and XML settings files.
    /// </summary>
    public static class Lib
    {
        /// <summary>
        /// The assembly version is 1.0.*, so its build number is days since 2000-01-01 and its
        /// revision is half the seconds since midnight of that day.
        /// </summary>
        public static DateTime BuildDateTime
        {
            get
            {
                Version version = Assembly.GetExecutingAssembly().GetName().Version;
                return new DateTime(2000, 1, 1).AddDays(version.Build).AddSeconds(version.Revision * 2);
            }
        }

        public static T ConvertValue<T>(object value)
        {
            return (T)Convert.ChangeType(value, typeof(T));
        }

        /// <summary>Returns null when the file is missing or cannot be read.</summary>
        public static T LoadObjectFromXml<T>(string path) where T : class
        {
            if (!File.Exists(path)) return null;
            try
            {
                using (var stream = File.OpenRead(path))
                    return new XmlSerializer(typeof(T)).Deserialize(stream) as T;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>Creates the folder when needed; returns whether the file was written.</summary>
        public static bool SaveObjectToXml(object obj, string path)
        {
            try
            {
                string folder = Path.GetDirectoryName(Path.GetFullPath(path));
                Directory.CreateDirectory(folder);
                using (var stream = File.Create(path))
                    new XmlSerializer(obj.GetType()).Serialize(stream, obj);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    public static class ParamUtil
    {
        /// <summary>The text of a database value; null or DBNull gives an empty string.</summary>
        public static string Nvl(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        /// <summary>A database value as int; null, DBNull or text that is no number gives the default.</summary>
        public static int Nvl(object value, int defaultValue)
        {
            return int.TryParse(Nvl(value), out int result) ? result : defaultValue;
        }

        public static double Nvl(object value, double defaultValue)
        {
            return double.TryParse(Nvl(value), out double result) ? result : defaultValue;
        }
    }
}
