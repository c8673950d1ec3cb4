using System;
using System.IO;
using System.Reflection;

namespace Got.Libraries
{
    public static class AssemblyUtil
    {
        // Static
        public static string Path
        {
            get
            {
                // FullyQualifiedName is the full file path of the module, and GetDirectoryName
                // strips the file name, leaving the folder the program runs from.
                return System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName);
            }
        }
        public static string Company
        {
            get
            {
                return GetCustomAttribute(Assembly.GetExecutingAssembly(), "Company");
            }
        }
        public static string Copyright
        {
            get
            {
                return GetCustomAttribute(Assembly.GetExecutingAssembly(), "Copyright");
            }
        }
        public static string Description
        {
            get
            {
                return GetCustomAttribute(Assembly.GetExecutingAssembly(), "Description");
            }
        }
        public static string Title
        {
            get
            {
                return GetCustomAttribute(Assembly.GetExecutingAssembly(), "Title");
            }
        }
        public static string Version
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }
        /// <summary>
        /// The first attribute with a matching string property wins. For example, "Title" matches
        /// the Title property of the assembly title attribute. Returns "" when no attribute matches
        /// or when the matching property's value is null, so callers never get null.
        /// </summary>
        public static string GetCustomAttribute(Assembly assembly, string attrName)
        {
            if (assembly == null)
            {
                throw new ArgumentNullException(nameof(assembly));
            }
            // An empty name is rejected with the same ArgumentNullException as null.
            if (attrName == null || attrName == "")
            {
                throw new ArgumentNullException(nameof(attrName));
            }

            object[] assmAttrs = assembly.GetCustomAttributes(false);
            if (assmAttrs == null || assmAttrs.Length == 0)
            {
                return "";
            }

            foreach (object attr in assmAttrs)
            {
                if (attr == null)
                {
                    continue;
                }

                var attrType = attr.GetType();
                // Matches only a property of that exact name whose type is string, so a same-named
                // property of another type is skipped.
                var propInfo = attrType.GetProperty(attrName, typeof(string));
                if (propInfo != null)
                {
                    object strVal = propInfo.GetValue(attr, null);
                    if (strVal == null)
                    {
                        return "";
                    }

                    return (string)strVal;
                }
            }

            return "";
        }

        // In out programs
        public static string GetAppFileName(string fileName)
        {
            return System.IO.Path.Combine(path1: AssemblyUtil.Path, path2: fileName);
        }
        public static string GetAppDataFileName(string fileName, string appName = null)
        {
            // A null or empty appName falls back to Title. If Title is also "", Combine returns
            // the ApplicationData folder itself.
            string appDataPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), string.IsNullOrEmpty(appName) ? Title : appName);
            if (!Directory.Exists(appDataPath))
            {
                // CreateDirectory also creates any missing parent folders.
                Directory.CreateDirectory(appDataPath);
            }
            return System.IO.Path.Combine(path1: appDataPath, path2: fileName);
        }
        public static string GetTempAppFileName(string fileName, string appName = null)
        {
            string appTempDataPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), string.IsNullOrEmpty(appName) ? Title : appName);
            if (!Directory.Exists(appTempDataPath))
            {
                Directory.CreateDirectory(appTempDataPath);
            }
            return System.IO.Path.Combine(path1: appTempDataPath, path2: fileName);
        }
    }
}
