/*
 * Starts the Windows Forms application. It takes the UI culture from the "Language" app setting
 * and turns on adjust mode when launched with "-m adjuster". It then opens the log, shows a splash
 * screen for three seconds and runs the main menu form. The culture and the AppCommon flag are set
 * before any form is created.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using MK9_System_Manager.Common;
using static MK9_System_Manager.Common.CommonLog;

namespace MK9_System_Manager
{
    /// <summary>
    /// アプリケーションのメイン エントリ ポイントです。
    /// </summary>
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // 言語ごとにカルチャを設定
            string lang = System.Configuration.ConfigurationManager.AppSettings["Language"];

            // If the setting is missing or empty, the current UI culture stays as it is and no
            // default is set for other threads.
            if (!string.IsNullOrEmpty(lang))
            {
                // Matching is exact and case-sensitive; any other value leaves the culture
                // unchanged.
                if (lang == "en")
                {
                    System.Threading.Thread.CurrentThread.CurrentUICulture
                        = new System.Globalization.CultureInfo("en");
                }
                else if (lang == "zh-Tw")
                {
                    // The setting must be spelled "zh-Tw"; the culture created is "zh-TW".
                    System.Threading.Thread.CurrentThread.CurrentUICulture
                        = new System.Globalization.CultureInfo("zh-TW");
                }
                else if (lang == "ko")
                {
                    System.Threading.Thread.CurrentThread.CurrentUICulture
                        = new System.Globalization.CultureInfo("ko");
                }
                // ※日本語は、en,zh-TW,ko 以外なら全て含める

                // Replies from the controller are handled on other threads (and marshalled to the
                // forms from there): they read the resources in the same culture.
                System.Globalization.CultureInfo.DefaultThreadCurrentUICulture
                    = System.Threading.Thread.CurrentThread.CurrentUICulture;
            }

            // スイッチ―――
            string[] args = Environment.GetCommandLineArgs();
            // args[0] is the executable path, so the switch is recognised only as the first two
            // arguments.
            if (args.Count() >= 3)
            {
                if ((args[1] == "-m") && (args[2] == "adjuster"))
                {
                    AppCommon.IsEnableAdjustMode = true;
                }
            }

            // ログ開始
            CLog.OpenLog();

            // アプリ起動ログ出力
            CLog.AddLog(enLogLevel.LINFO, "************************");
            CLog.AddLog(enLogLevel.LINFO, "アプリケーション起動");
            CLog.AddLog(enLogLevel.LINFO, "************************");

            // Both calls must come before the first window is created, so they precede the splash.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
                        
            // スプラッシュ画面表示と破棄
            FormSplashScreen splash = new FormSplashScreen();
            splash.Show();
            // No message loop runs yet, so Refresh paints the splash at once; Sleep then blocks
            // the thread for 3000 ms.
            splash.Refresh();
            Thread.Sleep(3000);
            splash.Close();

            FormMainMenu mainMenu = new FormMainMenu();

            mainMenu.Shown += (_, __) =>
            {
                splash.Close();
            };

            // Runs the message loop until the main menu closes, which ends Main.
            Application.Run(mainMenu);
        }
    }
}
