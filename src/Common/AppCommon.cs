/*
 * Holds application-wide state (a version string, a main-menu reference, mode flags, the previous
 * page) and the enumerations used for pages, devices, memory banks, modes, sound sources, device
 * states, connection states, log levels and talk groups. CLog is a static logger. OpenLog reads
 * the log mask and retention period from the application config, prunes old month folders, opens a
 * daily Shift_JIS log file in append mode and arms a one-shot timer that calls OpenLog again just
 * after midnight. AddLog filters each message against the mask, writes a timestamped line, flushes
 * it, and raises LoggerEvent with the bare message. Until OpenLog has opened a file, lines reach
 * only LoggerEvent handlers.
 */
namespace MK9_System_Manager.Common
{
    using System;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    public class AppCommon
    {
        // バージョン情報
        public static string version = "2.18"; // Rev.数値前後のスペースは不可
        /// <summary>
        /// Static reference shared by the whole application; as a static field of reference type it
        /// is null until something assigns it.
        /// </summary>
        public static FormMainMenu MainMenu;

        /// <summary>
        /// 調整モードなのか?
        /// </summary>
        public static bool IsEnableAdjustMode { get; set; }
        public static bool IsApplicationExit { get; set; }
        public static Page PreviousPage { get; set; }

        /// <summary>
        /// 画面ID
        /// </summary>
        public enum Page : int
        {
            Main = 0,
            Monitor = 1,
            Easy = 2,
            BPSetting = 3,
            BPAdjustment = 4,
            MCAASetting = 5,
            MCAAAdjustment = 6,
            PortableSetting = 7,
            PortableAdjustment = 8,
            AANamed = 9
        }

        /// <summary>
        /// デバイスタイプ
        /// </summary>
        public enum DeviceType : int
        {
            MainController = 0,
            ActiveAntenna = 1,
            BeltPack = 2,
            PoratbleController = 3
        }

        /// <summary>
        /// ﾒﾓﾘﾊﾞｰﾝｸ
        /// </summary>
        public enum MemoryBankMC : int
        {
            Temp = 0,
            Bank1 = 1,
            Bank2 = 2,
            Bank3 = 3,
            /// <summary>
            /// BankNum is not a bank but the count of Temp through Bank3 (4), usable as an array
            /// size or loop bound; None (5) lies past it to mark no selection.
            /// </summary>
            BankNum = 4,
            None = 5 // 未選択
        }

        public enum MemoryBankPortable : int
        {
            Temp = 0,
            Bank1 = 1,
            Bank2 = 2,
            Bank3 = 3,
            /// <summary>
            /// Same layout as MemoryBankMC: BankNum (4) counts Temp through Bank3 and None (5)
            /// marks no selection.
            /// </summary>
            BankNum = 4,
            None = 5 // 未選択
        }

        /// <summary>
        /// モード
        /// </summary>
        public enum Mode : int
        {
            Running = 0,
            Setting = 1,
            Adjust = 2,
            None = 3
        }

        /// <summary>
        /// メイン側の音声入出力一覧
        /// </summary>
        public enum SoundSourceMC : int
        {
            GPL1 = 0,
            GPL2,
            GPL3,
            GPL4,
            Analog1,
            Analog2,
            Analog3,
            Analog4,
            PGM,
            HS,
            /// <summary>
            /// InNum is HS + 1 = 10, the count of GPL1 through HS; OutNum equals HS = 9, the count
            /// of members before HS, so HS is left out of the output count.
            /// </summary>
            InNum = HS + 1,
            OutNum = HS,
            // 音声マトリクスでの別名
            CON1 = GPL1,
            CON2 = GPL2,
            CON3 = GPL3,
            CON4 = GPL4,
            SP1 = Analog1,
            SP2 = Analog2,
            SP3 = Analog3,
            SP4 = Analog4,
        };

        public enum SoundSourcePortable : int
        {
            GPL1 = 0,
            GPL2,
            Analog1,
            Analog2,
            HS,
            PGM,
            /// <summary>
            /// InNum is PGM + 1 = 6, counting GPL1 through PGM; OutNum is PGM = 5, so here PGM is
            /// the member left out of the output count, while HS is kept.
            /// </summary>
            InNum = PGM + 1,
            OutNum = PGM,
            // 音声マトリクスでの別名
            HYB1 = Analog1,
            HYB2 = Analog2,
        }

        /// <summary>
        /// 装置状態
        /// </summary>
        public enum StateMC : int
        {
            Initialize = 0,	// 初期化中
            Running,			// 稼動中
            Setting,
            Adjust,
            VersionUpMC,
            VersionUpAA,
            /// <summary>
            /// None jumps to 255 instead of following VersionUpAA (5).
            /// </summary>
            None = 255
        }

        /// <summary>
        /// 接続状態
        /// </summary>
        public enum ConnectState : int
        {
            Disconnect = 0,
            Connect = 1,
            Unavailable = 2,
            None = 255		// 未選択
        }

        /// <summary>
        /// ログレベル
        /// </summary>
        public enum LogLevelMC : int
        {
            Simple = 0,
            Standard = 1,
            Detailed = 2,
            None = 255
        }

        /// <summary>
        /// トークグループ
        /// </summary>
        public enum TalkGroup : int
        {
            /// <summary>
            /// G1 through PGM take the implicit values 0 to 4; None is 255.
            /// </summary>
            G1,
            G2,
            G3,
            G4,
            PGM,
            None = 255
        }
    }

    /// <summary>
    /// Container for the logger class and its two flag enums; it has no members of its own.
    /// </summary>
    class CommonLog
    {
        /// <summary>
        /// ログ出力共通クラス
        /// </summary>
        public class CLog
        {
            /// <summary>
            /// Taken by the public AddLog overloads and by OpenLog, so the timer thread's reopen
            /// cannot swap the stream while a line is being written.
            /// </summary>
            private static object lockobject = new object();
            private static TextBox m_tBoxLog = null;
            /// <summary>
            /// One-shot timer that reopens the log just after midnight; OpenLog disposes and
            /// replaces it on each run.
            /// </summary>
            private static System.Threading.Timer m_timerDateChangedObserve = null;

            /// <summary>
            /// ﾛｸﾞのﾌｧｲﾙﾊﾟｽ
            /// </summary>
            public static string LogFilePath = string.Empty;

            /// <summary>
            /// ﾛｸﾞﾌｧｲﾙ作成年月日
            /// </summary>
            public static DateTime LogFileDate = DateTime.Now;

            /// <summary>
            /// ﾛｸﾞﾌｧｲﾙ書き込みｽﾄﾘｰﾑ
            /// </summary>
            private static FileStream m_TraceStream = null;

            /// <summary>
            /// ログを出力する種別指定
            /// </summary>
            public static enOutLogLevel OutputLogLevel = enOutLogLevel.ALL;

            /// <summary>
            /// ﾛｸﾞの削除周期 任意の年月の1日になったら削除する
            /// </summary>
            public static int OutputLogDeleteCycle = 3;

            /// <summary>
            /// ﾛｸﾞ書込みイベント(ログ書込み要求時にｲﾍﾞﾝﾄｺｰﾙを起動する)
            /// </summary>
            public static event LoggerEventEventHandler LoggerEvent;
            /// <summary>
            /// Handlers receive the level flags and the message without timestamp or level prefix.
            /// </summary>
            public delegate void LoggerEventEventHandler(enLogLevel Level, string Data);

            /// <summary>
            /// テキストボックスオブジェクト登録
            /// </summary>
            /// <param name="tBoxLog"></param>
            public static void SetLogTextBox(TextBox tBoxLog)
            {
                m_tBoxLog = tBoxLog;
            }

            ///
            /// Publicメソッド
            ///
            #region Publicメソッド

            /// <summary>
            /// ログファイルにも出力する為使用時注意
            /// </summary>
            public static void AddLog(enLogLevel Level, string Msg, params object[] args)
            {
                // string.Format runs inside the lock; placeholders beyond the supplied args throw
                // FormatException to the caller.
                lock (lockobject)
                {
                    string sMsg = string.Format(Msg, args);
                    // Passing string.Empty rather than null as LogObj selects the bracketed
                    // millisecond timestamp format in the private overload.
                    AddLog(string.Empty, Level, sMsg, string.Empty);
                }
            }

            /// <summary>
            /// ログファイルにも出力する為使用時注意
            /// </summary>
            public static void AddLog(enLogLevel Level, string Msg)
            {
                lock (lockobject)
                {
                    AddLog(string.Empty, Level, Msg, string.Empty);
                }
            }

            #endregion

            /// <summary>
            /// ログ出力処理
            /// </summary>
            /// <param name="LogObj">呼び出しﾌｫｰﾑ名</param>
            /// <param name="Level">ログのエラーレベル</param>
            /// <param name="Msg">ログ内容</param>
            /// <param name="sDBConn">ログサーバー日時</param>
            private static void AddLog(object LogObj, enLogLevel Level, string Msg, string sDBConn)
            {
                // Each matching check overwrites the label and can return, so with combined flags
                // the last match wins (WARN over INFO over ERROR) and every matching category must
                // be enabled; a level with none of the six bits passes with an empty label.
                string level = "";
                enOutLogLevel LogLevel = OutputLogLevel;
                if ((Level & enLogLevel.LERROR) == enLogLevel.LERROR)
                {
                    level = "ERROR::";
                    if ((LogLevel & enOutLogLevel.ERROR) == 0)
                    {
                        return;
                    }
                }
                if ((Level & enLogLevel.LINFO) == enLogLevel.LINFO)
                {
                    level = "INFO ::";
                    if ((LogLevel & enOutLogLevel.INFO) == 0)
                    {
                        return;
                    }
                }
                if ((Level & enLogLevel.LWARN) == enLogLevel.LWARN)
                {
                    level = "WARN ::";
                    if ((LogLevel & enOutLogLevel.WARN) == 0)
                    {
                        return;
                    }
                }
                // This test comes after the others, so any debug bit drops the message even when a
                // normal bit set with it is enabled.
                if ((Level & (enLogLevel.DLERROR | enLogLevel.DLWARN | enLogLevel.DLINFO)) != 0)
                {
                    // DEBUGﾚﾍﾞﾙは出力しない。
                    return;
                }

                // Only one leading CRLF is removed; LoggerEvent also receives the stripped text.
                if (Msg.StartsWith("\r\n"))
                {
                    Msg = Msg.Substring(2);
                }

                String sMsg;
                Encoding sJISEnc = Encoding.GetEncoding("Shift_JIS");

                DateTime now = DateTime.Now;
                // The public overloads pass string.Empty, so this branch is taken; LogObj adds
                // nothing and the line reads [yyyy/MM/dd HH:mm:ss.fff]INFO :: - message. The else
                // branch uses the culture-dependent DateTime.ToString().
                if (LogObj != null)
                {
                    sMsg = "[" +
                        now.ToString("yyyy/MM/dd HH:mm:ss") + "." + string.Format("{0:D3}", now.Millisecond) +
                        "]" + level + LogObj.ToString() + " - " + Msg + "\r\n";
                }
                else
                {
                    sMsg = now.ToString() + " " + level + Msg + "\r\n";
                }

                // m_TraceStream is null until OpenLog succeeds, and OpenLog swallows its own
                // failures: until then the line is not written.
                if (m_TraceStream != null && m_TraceStream.CanWrite)
                {
                    // GetByteCount equals the length of the array GetBytes returns, so the whole
                    // encoded line is written; Flush pushes each line out to the file at once.
                    m_TraceStream.Write(sJISEnc.GetBytes(sMsg), 0, sJISEnc.GetByteCount(sMsg));
                    m_TraceStream.Flush();
                }

                // Raised after the file write, and also when no file is open; handlers run on the
                // calling thread while the caller still holds lockobject.
                if (LoggerEvent != null)
                {
                    LoggerEvent(Level, Msg);
                }
            }

            /// <summary>
            /// ﾃﾞｽﾄﾗｸﾀ
            /// </summary>
            ~CLog()
            {
                //ﾛｸﾞを閉じる
                CloseLog();
                // Runs only when a CLog instance is collected, yet it closes the shared static
                // stream and timer, ending file logging for all callers.
                if (m_timerDateChangedObserve != null)
                {
                    m_timerDateChangedObserve.Dispose();
                }
                m_timerDateChangedObserve = null;
            }

            public static void CloseLog()
            {
                // Close leaves m_TraceStream set; a closed FileStream reports CanWrite as false,
                // which is what makes AddLog skip it.
                if (m_TraceStream != null)
                {
                    m_TraceStream.Close();
                }
            }

            /// <summary>
            /// ﾛｸﾞﾌｧｲﾙを開く
            /// </summary>
            public static void OpenLog()
            {
                // Called at startup and from the midnight timer; holding the lock keeps AddLog
                // from writing while the stream is closed and reopened.
                lock (lockobject)
                {
                    //前のﾛｸﾞがなくなったら開放する
                    CloseLog();

                    //ｺﾝﾌｨｸﾞﾌｧｲﾙから初期ﾊﾟﾗﾒｰﾀを読込む。
                    SetInitConfigurationParam();

                    //ｵｰﾌﾟﾝした年月日を記録する。
                    LogFileDate = DateTime.Now;

                    // An exception anywhere in this block ends it silently, so the later steps,
                    // opening the file and rearming the timer, are skipped.
                    try
                    {
                        //ﾌｫﾙﾀﾞ名YYYYMM
                        string sDirPath = Application.StartupPath;
                        // Month folder named yyyyMM under the application's startup folder; each
                        // day's file is created inside it.
                        string sFileDir = sDirPath + "\\" + LogFileDate.ToString("yyyyMM");

                        //ﾌｫﾙﾀﾞがなければ作る。
                        try
                        {
                            // Creation failures are swallowed here; the FileStream below then
                            // throws and the outer catch absorbs that.
                            if (!Directory.Exists(sDirPath))
                            {
                                Directory.CreateDirectory(sDirPath);
                            }

                            if (!Directory.Exists(sFileDir))
                            {
                                Directory.CreateDirectory(sFileDir);
                            }
                        }
                        catch (UnauthorizedAccessException)
                        {
                        }
                        catch (IOException)
                        {
                        }
                        catch (Exception)
                        {
                        }

                        //ﾌｧｲﾙ名
                        LogFilePath = sFileDir + "\\" + Application.ProductName + LogFileDate.ToString("yyyyMMdd") + ".log";

                        //古いﾛｸﾞを削除する
                        DateTime Dt = DateTime.Now.AddMonths(-OutputLogDeleteCycle);
                        // Cutoff formatted as yyyyMM to match folder names; with a cycle of 3, the
                        // folder of the month three months back and older ones go, while the
                        // current month and the two before it stay.
                        string sOldDirTmp = String.Format("{0}{1:D2}", Dt.Year, Dt.Month);

                        string[] sDirs = Directory.GetDirectories(sDirPath);

                        for (int i = 0; i < sDirs.Length; i++)
                        {
                            try
                            {
                                string sDir = Path.GetFileName(sDirs[i]);
                                // Only month folders (six digits, YYYYMM) at or below the cutoff
                                // are removed. A cycle of 0 deletes the current month folder too.
                                int iMonth;
                                // A plain string comparison orders these correctly because both
                                // sides are six digits.
                                if (sDir.Length == sOldDirTmp.Length && int.TryParse(sDir, System.Globalization.NumberStyles.None, null, out iMonth) && sDir.CompareTo(sOldDirTmp) <= 0)
                                {
                                    // The recursive delete removes the month's log files with the
                                    // folder; a failure on one folder is ignored and the loop goes
                                    // on.
                                    Directory.Delete(sDirs[i], true);
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }

                        //ﾛｸﾞﾌｧｲﾙを開く
                        if (LogFilePath != null)
                        {
                            // Append mode creates the file if absent and continues it when OpenLog
                            // runs again on the same day.
                            m_TraceStream = new FileStream(
                            LogFilePath,
                            FileMode.Append);
                        }

                        //ﾌｧｲﾙ更新の監視ﾀｲﾏ起動
                        DateTime datenow = DateTime.Now;
                        // Delay until the next midnight plus 10 seconds, so the reopen sees the
                        // new date; at 23:00:00 it is 1 h 10 s, i.e. 3,610,000 ms.
                        TimeSpan span = datenow.Date.AddDays(1) - DateTime.Now + TimeSpan.FromSeconds(10);
                        if (m_timerDateChangedObserve != null)
                        {
                            m_timerDateChangedObserve.Dispose();
                        }
                        m_timerDateChangedObserve = null;
                        // Created with no due time, then Change arms it once (period -1); the
                        // callback calls OpenLog, which arms the next one.
                        m_timerDateChangedObserve = new System.Threading.Timer(TimerDateChangedObserveProc);
                        m_timerDateChangedObserve.Change((int)span.TotalMilliseconds, -1);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            /// <summary>
            /// ｺﾝﾌｨｸﾞﾌｧｲﾙから初期ﾊﾟﾗﾒｰﾀを取得
            /// </summary>
            private static void SetInitConfigurationParam()
            {
                int iTmp = 0xFF;
                int iDef = 0;

                //出力するログレベル
                if (int.TryParse(System.Configuration.ConfigurationManager.AppSettings["OutputLogLevel"], out iTmp) == false)
                {
                    // A missing setting gives TryParse a null, which fails, so a missing or
                    // non-numeric OutputLogLevel falls back to ALL.
                    OutputLogLevel = enOutLogLevel.ALL;
                }
                else
                {
                    try
                    {
                        // Any parsed number becomes the mask as is, since an int-to-enum cast
                        // accepts values with no named member: 5 enables ERROR (1) and INFO (4),
                        // while 0 lets nothing through.
                        OutputLogLevel = (enOutLogLevel)iTmp;
                    }
                    catch
                    {
                        OutputLogLevel = enOutLogLevel.ALL;
                    }
                }

                // ﾛｸﾞﾌｧｲﾙ削除周期(月)
                iDef = 3;
                if (int.TryParse(System.Configuration.ConfigurationManager.AppSettings["OutputLogDeleteCycle"], out iTmp) == false)
                {
                    OutputLogDeleteCycle = iDef;
                }
                else
                {
                    // Taken without a range check; OpenLog feeds it to AddMonths when computing
                    // the pruning cutoff.
                    OutputLogDeleteCycle = iTmp;
                }
            }


            /// <summary>
            /// ファイル更新の監視タイマー
            /// </summary>
            /// <param name="state"></param>
            private static void TimerDateChangedObserveProc(Object state)
            {
                // Runs on a thread-pool thread; OpenLog takes the lock itself and arms a new timer
                // for the following midnight.
                OpenLog();
            }
        }

        /// <summary>
        /// Per-message flags; the first three share bit values with ERROR, WARN and INFO in
        /// enOutLogLevel, but AddLog maps each pair explicitly.
        /// </summary>
        public enum enLogLevel
        {
            LERROR = 0x0001,
            LWARN = 0x0002,
            LINFO = 0x0004,
            DLERROR = 0x0008,
            DLWARN = 0x0010,
            DLINFO = 0x0020,
        }

        /// <summary>
        /// Mask of categories to write; AddLog consults only ERROR, WARN and INFO, because
        /// debug-level messages are dropped before the mask matters.
        /// </summary>
        public enum enOutLogLevel
        {
            NULL = 0x00,
            ERROR = 0x01,
            WARN = 0x02,
            INFO = 0x04,
            DERROR = 0x08,
            DWARN = 0x10,
            DINFO = 0x20,
            ALL = 0xFF,
        }
    }
}
