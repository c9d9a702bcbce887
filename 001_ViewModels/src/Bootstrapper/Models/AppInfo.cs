/*
 * Reads bundle identity, language choices, the default install path and sizes from engine
 * variables into static properties. It also collects name/value install parameters that
 * App.ApplyParameters later pushes to the engine. Initialize needs App.Engine already set, and it
 * fills LanguageList before LanguageIndex because Languages.GetDefaultIndex looks entries up in
 * that list. The size strings drop the application's own size once App.State is Installed.
 */
using System;
using System.Collections.Generic;

namespace Bootstrapper.Models
{
    //
    // AppInfo 应用程序信息类
    // 保存应用程序的标识,语言,安装路径等信息
    //
    static class AppInfo
    {
        public static string Id { get; set; }

        public static string Name { get; private set; }   // 与bundle.wxs中的Name变量对应

        public static string Brand { get; private set; }  // 与variable.wxi中的变量对应

        public static string Version { get; private set; }

        public static string RelatedVersion { get; set; }

        // 拥有对应语言包的语言列表
        public static List<string> LanguageList { get; private set; }

        public static List<string> LanguageDisplayList { get; private set; }

        public static int LanguageIndex { get; set; }

        public static string InstallPath { get; set; }

        public static Dictionary<string, string> InstallParameters { get; set; }

        // 应用程序的安装空间大小
        public static long Size { get; set; }

        // 应用程序的前置组件的安装空间大小
        public static long PrerequisitesSize { get; set; }

        public static void Initialize()
        {
            Id = App.Engine.GetVariableString("AppId");
            Name = App.Engine.GetVariableString("WixBundleName");
            Brand = App.Engine.GetVariableString("Brand");
            Version = App.Engine.GetVariableVersion("WixBundleVersion");
            RelatedVersion = string.Empty;

            // Order matters here: GetDisplayList and GetDefaultIndex both read LanguageList, so it
            // has to be assigned first.
            LanguageList = Languages.GetList();
            LanguageDisplayList = Languages.GetDisplayList();
            LanguageIndex = Languages.GetDefaultIndex();

            InstallPath = GetDefaultInstallPath();
            InstallParameters = new Dictionary<string, string>();

            Size = App.Engine.GetVariableNumeric("Size");
            // Starts at 0 and grows only through AddPrerequisitesSize.
            PrerequisitesSize = 0;

        }

        /// <summary>
        /// Rebuilds only the display names after a culture change, so they show in the new UI
        /// language; LanguageList and LanguageIndex are kept.
        /// </summary>
        public static void UpdateForLocalization()
        {
            LanguageDisplayList = Languages.GetDisplayList();
        }

        /// <summary>
        /// InstallPathBase must name an Environment.SpecialFolder member, e.g. "ProgramFiles"
        /// resolves to that folder's path. An empty or unparsable value gives an empty base, and
        /// then InstallPathDefaultTarget is appended as it is.
        /// </summary>
        private static string GetDefaultInstallPath()
        {
            string defaultPath = App.Engine.GetVariableString("InstallPathBase");

            if (string.IsNullOrEmpty(defaultPath))
            {
                defaultPath = string.Empty;
            }
            else if (System.Enum.TryParse(defaultPath, out Environment.SpecialFolder value))
            {
                defaultPath = Environment.GetFolderPath(value);
            }
            else
            {
                defaultPath = string.Empty;
            }

            string subPath = App.Engine.GetVariableString("InstallPathDefaultTarget");
            if (!string.IsNullOrEmpty(subPath))
            {
                // With an empty base, Combine returns just the sub path, so the result can be
                // relative.
                defaultPath = System.IO.Path.Combine(defaultPath, subPath);
            }

            return defaultPath;
        }

        /// <summary>
        /// Null or empty names are ignored, and a name already present has its value replaced, so
        /// the last call for a name wins.
        /// </summary>
        public static void AddParameter(string name, string value)
        {
            if (!string.IsNullOrEmpty(name))
            {
                if (!InstallParameters.TryAdd(name, value))
                {
                    InstallParameters[name] = value; // 禁止重复添加
                }
            }
        }

        // 每添加一项前置组件更新其安装空间大小
        public static void AddPrerequisitesSize(string prerequisites)
        {
            // Reads the engine variable named after the prerequisite plus "_Size", e.g. "X" reads
            // "X_Size". Each call adds, so calling twice for one prerequisite counts it twice.
            long size = App.Engine.GetVariableNumeric($"{prerequisites}_Size");
            PrerequisitesSize += size;
        }

        private static long GetAppSize()
        {
            long size = 0;
            // An installed application contributes 0, so the strings show only space still to be
            // used.
            if (App.State != AppState.Installed)
            {
                size += Size;
            }

            return size;
        }

        public static string GetAppSizeString()
        {
            return Conversion.LongSizeToString(GetAppSize());
        }

        public static string GetTotalSizeString()
        {
            // Example: prerequisites of 500 bytes plus an app of 1,048,576 bytes give 1,049,076,
            // shown as "1.0 MB".
            return Conversion.LongSizeToString(0 + PrerequisitesSize + GetAppSize());
        }
    }
}
