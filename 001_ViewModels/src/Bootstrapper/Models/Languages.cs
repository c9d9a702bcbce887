/*
 * Manages the installer's UI languages: which three-letter codes are offered, their localized
 * display names, and switching the UI culture. GetList filters a fixed list of nine codes by the
 * engine's DisableLanguage variable. GetDefaultIndex maps the system UI culture to a code and
 * finds its position in AppInfo.LanguageList. UpdateCulture sets the thread and default UI
 * cultures under a lock, stores the choice in _currentCulture, raises CultureChanged and then
 * rebuilds AppInfo's display names. EnsureCurrentThreadCulture and GetCurrentCulture read that
 * stored choice, so resource lookups on other threads use the same culture.
 */
using Bootstrapper.Resources;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using WixToolset.BootstrapperApplicationApi;

namespace Bootstrapper.Models
{
    //
    // Languages 语言类
    // 实现语言切换功能
    //
    static class Languages
    {
        /// <summary>
        /// This order becomes the order of the offered list, and index 0 is the fallback in
        /// GetDefaultIndex, so whichever code comes first is used when the system language has no
        /// match.
        /// </summary>
        private static readonly List<string> DefaultList = new(capacity: 9)
            {
                "ENU", //英语
                "DEU", //德语
                "ESP", //西班牙语
                "FRA", //法语
                "JPN", //日语
                "ITA", //意大利语
                "KOR", //韩语
                "PTB", //葡萄牙语
                "CHS", //简体中文
            };

        // 全局主界面可用 更新当前界面文化的事件参数
        public static event EventHandler? CultureChanged;

        // 当前UI文化
        private static CultureInfo? _currentCulture;

        // 文化更新的线程锁
        private static readonly object _cultureLock = new object();

        public static List<string> GetList()
        {
            // DisableLanguage: "ENU,...,CHS"
            var disable = App.Engine.GetVariableString("DisableLanguage");
            if (string.IsNullOrEmpty(disable))
            {
                // The shared DefaultList instance itself is returned here, so callers must not
                // modify the result.
                return DefaultList;
            }

            // Select: 移除左右空格  ToList: 转换为List<string>
            var disableList = disable.Split(',', StringSplitOptions.RemoveEmptyEntries)
                                        .Select(language => language.Trim())
                                        .ToList();

            // Except keeps DefaultList order and compares codes case-sensitively, so "enu" would
            // not disable ENU. E.g. "JPN, KOR" leaves ENU, DEU, ESP, FRA, ITA, PTB, CHS. If every
            // code is disabled, the list is empty and later lookups at index 0 throw.
            return DefaultList.Except(disableList).ToList();
        }

        public static List<string> GetDisplayList()
        {
            var list = new List<string>();

            // Reads AppInfo.LanguageList, so that list must be set first; the names come out in
            // the current UI culture.
            foreach (string language in AppInfo.LanguageList)
            {
                list.Add(GetDisplayLanguageString(language));
            }

            App.Log(LogLevel.Standard, "Generate display language list complete.");
            return list;
        }

        //语言缩写 -> 语言名称
        public static string GetDisplayLanguageString(string language)
        {
            // 确保资源管理器和线程文化同步
            EnsureCurrentThreadCulture();

            // Codes outside the nine cases return an empty string.
            string value = string.Empty;
            switch (language)
            {
                case "ENU":
                    value = Resources.Resources.IDS_LANGUAGE_ENU;
                    break;
                case "DEU":
                    value = Resources.Resources.IDS_LANGUAGE_DEU;
                    break;
                case "ESP":
                    value = Resources.Resources.IDS_LANGUAGE_ESP;
                    break;
                case "FRA":
                    value = Resources.Resources.IDS_LANGUAGE_FRA;
                    break;
                case "JPN":
                    value = Resources.Resources.IDS_LANGUAGE_JPN;
                    break;
                case "KOR":
                    value = Resources.Resources.IDS_LANGUAGE_KOR;
                    break;
                case "PTB":
                    value = Resources.Resources.IDS_LANGUAGE_PTB;
                    break;
                case "ITA":
                    value = Resources.Resources.IDS_LANGUAGE_ITA;
                    break;
                case "CHS":
                    value = Resources.Resources.IDS_LANGUAGE_CHS;
                    break;
            }

            return value;
        }

        //
        // 以下函数区域不能使用资源文件(与文化相关)
        //

        //获取当前系统文化对应的索引
        public static int GetDefaultIndex()
        {
            // Uses the calling thread's UI culture, which at startup is the system setting.
            string culture = Thread.CurrentThread.CurrentUICulture.Name;
            App.Log(LogLevel.Standard, $"Current UI culture is {culture}.");
            string language = GetLanguageFromCulture(culture);

            // A mapped code can still be missing when it was disabled, e.g. system ja-JP with JPN
            // disabled gives -1.
            int index = AppInfo.LanguageList.IndexOf(language);

            // 系统语言无对应的语言包
            if (index < 0)
            {
                index = 0; //设置为英文
                // Only this fallback switches the culture; a matched system language leaves the
                // thread culture alone and _currentCulture stays null. This call also refreshes
                // AppInfo.LanguageDisplayList, which AppInfo.Initialize has just built under the
                // old culture.
                UpdateCulture(GetCultureFromLanguage(AppInfo.LanguageList[index]));
            }

            return index;
        }
               
        // 当设定文化时,更新资源管理器文化和线程文化
        public static void UpdateCulture(string? culture = null)
        {
            // 1. 未指定文化,使用名称索引LanguageIndex
            if (string.IsNullOrEmpty(culture))
            {
                // Without an argument the culture comes from the selected LanguageIndex, e.g.
                // index 8 of the full list is CHS, giving "zh-CN".
                culture = GetCultureFromLanguage(AppInfo.LanguageList[AppInfo.LanguageIndex]);
            }

            // CultureChanged handlers run while this lock is held; because the lock is reentrant
            // they may call GetCurrentCulture on this thread, but other threads needing the lock
            // wait until the handlers return.
            lock (_cultureLock)
            {
                try
                {
                    // An invalid name throws here before anything is assigned, so the catch leaves
                    // _currentCulture and both thread settings unchanged.
                    var cultureInfo = new CultureInfo(culture);
                    _currentCulture = cultureInfo;

                    // 2. 更新资源管理的文化
                    Thread.CurrentThread.CurrentUICulture = cultureInfo;

                    // 3. 更新线程的文化 使新创建的线程和字符串格式化使用正确的文化
                    CultureInfo.DefaultThreadCurrentUICulture = cultureInfo;

                    // 4. 日志信息
                    App.Log(LogLevel.Standard, $"Set current culture to {culture}.");

                    // 5. 通知全局主界面, 更新当前界面文化
                    CultureChanged?.Invoke(null, EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    App.Log(LogLevel.Error, $"Failed to set current culture.");
                    // Even after a failure, execution continues and refreshes AppInfo's display
                    // list under whatever culture is current.
                    App.Log(LogLevel.Error, $"{ex.Message}");
                }
            }

            // 6. 应用安装语言列表需要更新
            AppInfo.UpdateForLocalization();
        }

        // 确保当前线程使用系统设置的文化
        public static void EnsureCurrentThreadCulture()
        {
            lock (_cultureLock)
            {
                // Acts only after UpdateCulture has stored a culture. Threads started afterwards
                // already get it from DefaultThreadCurrentUICulture, so this mainly corrects
                // threads that existed earlier.
                if (_currentCulture != null && Thread.CurrentThread.CurrentUICulture != _currentCulture)
                {
                    Thread.CurrentThread.CurrentUICulture = _currentCulture;
                }
            }
        }

        // 获取当前文化
        public static CultureInfo GetCurrentCulture()
        {
            lock (_cultureLock)
            {
                // Until UpdateCulture succeeds, this falls back to the calling thread's own UI
                // culture.
                return _currentCulture ?? Thread.CurrentThread.CurrentUICulture;
            }
        }

        //文化名称 -> 语言名称
        private static string GetLanguageFromCulture(string culture)
        {
            string language;
            // Only exact names match, e.g. "en-GB" or "zh-TW" fall to the default ENU, while both
            // Spanish names map to ESP.
            switch (culture)
            {
                case "en-US":
                    language = "ENU";
                    break;
                case "de-DE":
                    language = "DEU";
                    break;
                case "es-ES":
                case "es-ES_tradnl":
                    language = "ESP";
                    break;
                case "fr-FR":
                    language = "FRA";
                    break;
                case "ja-JP":
                    language = "JPN";
                    break;
                case "ko-KR":
                    language = "KOR";
                    break;
                case "pt-BR":
                    language = "PTB";
                    break;
                case "it-IT":
                    language = "ITA";
                    break;
                case "zh-CN":
                    language = "CHS";
                    break;
                default:
                    language = "ENU";
                    break;
            }

            return language;
        }

        //语言缩写 -> 文化名称
        private static string GetCultureFromLanguage(string language)
        {
            string culture;
            switch (language)
            {
                case "ENU":
                    culture = "en-US";
                    break;
                case "DEU":
                    culture = "de-DE";
                    break;
                case "ESP":
                    // Maps to a name that GetLanguageFromCulture also accepts, so converting each
                    // code to a culture and back returns the same code.
                    culture = "es-ES_tradnl";
                    break;
                case "FRA":
                    culture = "fr-FR";
                    break;
                case "JPN":
                    culture = "ja-JP";
                    break;
                case "KOR":
                    culture = "ko-KR";
                    break;
                case "PTB":
                    culture = "pt-BR";
                    break;
                case "ITA":
                    culture = "it-IT";
                    break;
                case "CHS":
                    culture = "zh-CN";
                    break;
                default:
                    // Unknown codes get en-US, matching the ENU default used in the reverse
                    // mapping.
                    culture = "en-US";
                    break;
            };

            return culture;
        }
    }
}
