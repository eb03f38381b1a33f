/*
 * Loads EtherCAT slave description (ESI) XML files into EtherCATInfo objects with XmlSerializer
 * and keeps each parsed object in a static cache keyed by full file path. The static constructor
 * creates a local ESI folder under the user's local application data and builds the cache before
 * any load can run. LoadEsiSource walks a directory tree for .xml files and parses each one
 * through LoadEsiByPath. It writes each valid file into the local folder so that LoadEsiByName can
 * later find it by file name alone. LoadEsiByPath and ResetCache both take syncObj, so a cache
 * lookup-and-insert never interleaves with a reset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace EtherCatConfig.Doc
{
    public static class EsiUtilities
    {
        /// <summary>
        /// Lock shared by LoadEsiByPath and ResetCache.
        /// </summary>
        private static object syncObj = new object();
		
        /// <summary>
        /// Local ESI folder, set once in the static constructor; it is the base for LoadEsiByName
        /// and the copy target of LoadEsiSource.
        /// </summary>
        private static string appFolderPath;
        /// <summary>
        /// Maps a full file path to its parsed EtherCATInfo; the Hashtable indexer yields null for
        /// a missing key, which LoadEsiByPath treats as a cache miss.
        /// </summary>
        private static Hashtable _EtherCATInfoCache;

        static EsiUtilities()
        {
            var folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
            appFolderPath = System.IO.Path.Combine(folder, "FLAT", "ETHERCAT");
            // CreateDirectory does nothing when the folder already exists; the folder must exist
            // because File.Create in SaveEsiToLocalPath does not create folders.
            System.IO.Directory.CreateDirectory(appFolderPath);

            // The cache must exist before the first LoadEsiByPath call, and the static constructor
            // runs before any member of the class is used.
            InitCache();

            // 建立静态的从站信息
            SlaveDevices = new List<EtherCATInfo>();
        }

        /// <summary>
        /// 根据文件ID 返回ESI信息
        /// </summary>
        /// <param name="fileID"></param>
        /// <returns></returns>
        private static EtherCATInfo GetEsiByFileID(string fileID)
        {
            return null;
        }

        /// <summary>
        /// 根据文件路径，加载EtherCATInfo文件
        /// </summary>
        /// <param name="esiFilePath"></param>
        /// <returns></returns>
        public static EtherCATInfo LoadEsiByPath(string esiFilePath)
        {
            lock (syncObj)
            {
                // Normalizing to a full path makes "a.xml" and ".\a.xml" one cache entry.
                string key = Path.GetFullPath(esiFilePath);
                EtherCATInfo info = _EtherCATInfoCache[key] as EtherCATInfo;
                if (info != null)
                    return info;

                // 不是ESI文件（不是XML或根节点不是EtherCATInfo）时返回null
                try
                {
                    using (FileStream stream = File.OpenRead(key))
                    {
                        // XmlSerializer reports malformed XML or a root other than EtherCATInfo as
                        // InvalidOperationException; a missing or locked file throws from
                        // File.OpenRead and reaches the caller instead.
                        info = (EtherCATInfo)new XmlSerializer(typeof(EtherCATInfo)).Deserialize(stream);
                    }
                }
                catch (InvalidOperationException)
                {
                    // Failures are not cached, so a non-ESI file is opened and parsed again on
                    // every call.
                    return null;
                }
                _EtherCATInfoCache[key] = info;
                return info;
            }
        }

        /// <summary>
        /// 根据文件名字，加载EtherCATInfo文件
        /// </summary>
        /// <param name="esiFileName"></param>
        /// <returns></returns>
        public static EtherCATInfo LoadEsiByName(string esiFileName)
        {
            // A missing file returns null without touching the cache; if esiFileName is a rooted
            // path, Path.Combine returns it unchanged.
            string path = Path.Combine(appFolderPath, esiFileName);
            if (!File.Exists(path))
                return null;
            return LoadEsiByPath(path);
        }



        /// <summary>
        /// 保存信息
        /// </summary>
        /// <param name="info"></param>
        /// <param name="path"></param>
        private static void SaveEsiToLocalPath(EtherCATInfo info, string path)
        {
            // File.Create overwrites any existing file of the same name.
            using (FileStream stream = File.Create(path))
            {
                new XmlSerializer(typeof(EtherCATInfo)).Serialize(stream, info);
            }
        }

        /// <summary>
        /// 初始化缓存
        /// </summary>
        private static void InitCache()
        {
            _EtherCATInfoCache = new Hashtable();
        }

        /// <summary>
        /// 重置缓存
        /// </summary>
        public static void ResetCache()
        {
            lock (syncObj)
            {
                InitCache();
                // A reset also drops the list stored by the last LoadEsiSource.
                CachedEsiInfos = null;
            }
        }

        /// <summary>
        /// 加载此路径下的ESI文件
        /// </summary>
        /// <param name="sourceDirectoryPath"></param>
        /// <returns></returns>
        public static List<EtherCATInfo> LoadEsiSource(string sourceDirectoryPath)
        {
            List<EtherCATInfo> infos = new List<EtherCATInfo>();
            // Files from all subfolders end up flattened into one list and one local folder.
            foreach (string file in EnumerateFiles(sourceDirectoryPath, "*.xml", SearchOption.AllDirectories))
            {
                // XML files that are not ESI come back null and are skipped.
                EtherCATInfo info = LoadEsiByPath(file);
                if (info == null)
                    continue;

                // 复制到本地ESI目录，之后可按文件名字加载（LoadEsiByName）
                string localPath = Path.Combine(appFolderPath, Path.GetFileName(file));
                // Skips the copy when the source already is the local file, so a file is never
                // rewritten onto itself. Two sources with the same name in different subfolders
                // both stay in the result, but the later one overwrites the local copy.
                if (!string.Equals(Path.GetFullPath(file), Path.GetFullPath(localPath), StringComparison.OrdinalIgnoreCase))
                    SaveEsiToLocalPath(info, localPath);
                infos.Add(info);
            }
            // Replaces the previous list instead of merging with it.
            CachedEsiInfos = infos;
            return infos;
        }

        /// <summary>
        /// 获取文件列表
        /// </summary>
        /// <param name="directoryPath"></param>
        /// <param name="searchPatternExpression"></param>
        /// <param name="searchOption"></param>
        /// <returns></returns>
        public static IEnumerable<string> EnumerateFiles(string directoryPath,
             string searchPatternExpression,
             SearchOption searchOption)
        {
            // The dot is escaped first so the "." produced from "?" is not escaped again; "*.xml"
            // becomes "*[.]xml" and then ".*?[.]xml". Only ".", "?" and "*" are translated; other
            // characters go into the regex as written.
            var expression = searchPatternExpression.Replace(".", "[.]")
                                         .Replace("?", ".")
                                         .Replace("*", ".*?");
            // An empty pattern gives no regex, and then every file is returned.
            var regex = string.IsNullOrEmpty(expression) ? null : new Regex("^" + expression + "$", RegexOptions.Compiled | RegexOptions.IgnoreCase);
            // The regex is anchored and tested against the file name alone, so "*.xml" matches
            // neither "a.xml.bak" nor a file in a folder named "b.xml". The filtering is lazy and
            // runs only while the result is enumerated.
            return Directory.EnumerateFiles(directoryPath, "*", searchOption).Where<string>(x => regex == null || regex.IsMatch(Path.GetFileName(x)));
        }


        /// <summary>
        /// 解析为数字：#x开头为16进制，否则为10进制
        /// </summary>
        /// <param name="value">16进制或10进制字符串</param>
        /// <returns></returns>
        public static long ParseHexDecString(string value)
        {
            // ETG的HexDecValue：#x开头为16进制，否则为10进制
            if (value.StartsWith("#x", StringComparison.OrdinalIgnoreCase))
                return Convert.ToInt64(value.Substring(2), 16);
            // "#x1A00" and "#X1A00" both give 6656, and "100" gives 100; any other text throws
            // FormatException from Convert.ToInt64.
            return Convert.ToInt64(value, 10);
        }

        /// <summary>
        /// Holds the list from the last LoadEsiSource call, or null after ResetCache.
        /// </summary>
        private static List<EtherCATInfo> CachedEsiInfos { get; set; }

        private static List<EtherCATInfo> SlaveDevices { get; set; }
    }
}
