/*
 * Runs the PC side of a framed binary request/response protocol with a main controller over one
 * TCP socket. Public Send_* methods pack a command's payload and pass it to Send, which lets one
 * transmission run at a time and queues the rest. Send wraps the payload in a frame with a length,
 * a rolling cycle ID and a checksum, and records it in currentSendList under that ID with a
 * 10-second retry timer. Connect opens the socket, starts a polling thread that checks the link
 * every three seconds, and posts the first asynchronous receive. OnPacketReceived collects bytes,
 * ReceiveMessage cuts out whole frames, and AnalyzeReceive hands each frame to a Received*
 * handler, which matches it to its pending request, removes that request, parses the payload and
 * raises an event. Timeouts resend a request up to three times; after that Disconnect clears the
 * queue, stops the polling thread, closes the socket and raises the disconnect and reconnect
 * events.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Timers;
using MK9_System_Manager.Common;

namespace MK9_System_Manager
{
    /// <summary>
    /// TCPクライアントクラス
    /// </summary>
    public partial class TcpClient
    {
        #region メッセージ

        /// <summary>
        /// 情報種別
        /// </summary>
        public enum MessageDestination
        {
            /// <summary>
            /// Direction values. BuildMessage does not use this enum: it writes the literal 1 in
            /// the sender byte, which is the same number as PCtoMC.
            /// </summary>
            PCtoMC = 0x0001,
            MCtoPC = 0x0002,
        }

        /// <summary>
        /// コマンド
        /// </summary>
        public enum CommandCode
        {
            /// <summary>
            /// A command code travels as two big-endian bytes at frame offsets 6 and 7.
            /// BuildMessage splits the value and ExtractReceiveBuffer joins it again, so
            /// MC_INFO_REQ (0x1001) goes out as 0x10, 0x01. Most reply codes are their request code
            /// plus one. Each Received* handler checks the pending entry for the request code it
            /// expects, not the reply code. NONE marks a SendInfo that holds no request.
            /// </summary>
            NONE = 0x0000,
            MC_CONNECT_REQ = 0x0001,
            MC_CONNECT_RESP = 0x0002,
            MC_DISCONNECT_REQ = 0x0003,
            MC_DISCONNECT_RESP = 0x0004,
            PC_DISCONNECT_REQ = 0x0005,
            PC_DISCONNECT_RESP = 0x0006,
            GET_TIME_INFO_REQ = 0x0011,
            GET_TIME_INFO_RESP = 0x0012,
            SET_TIME_INFO_REQ = 0x0013,
            SET_TIME_INFO_RESP = 0x0014,
            SET_IP_ADDRESS_REQ = 0x0021,
            SET_IP_ADDRESS_RESP = 0x0022,
            MODE_START_REQ = 0x0101,
            MODE_START_RESP = 0x0102,
            MODE_END_REQ = 0x0103,
            MODE_END_RESP = 0x0104,
            /// <summary>
            /// This is a second reply to MODE_START_REQ. Its handler looks for a pending
            /// MODE_START_REQ entry, as the MODE_START_RESP handler does, and raises the same
            /// event.
            /// </summary>
            MODE_START_COMP_RESP = 0x0105,
            MC_INFO_REQ = 0x1001,
            MC_INFO_RESP = 0x1002,
            MONITOR_MC_REQ = 0x2001,
            MONITOR_MC_RESP = 0x2002,
            MONITOR_AA_REQ = 0x2003,
            MONITOR_AA_RESP = 0x2004,
            MONITOR_BP_REQ = 0x2005,
            MONITOR_BP_RESP = 0x2006,
            MONITOR_PORTABLE_REQ = 0x2007,
            MONITOR_PORTABLE_RESP = 0x2008,
            SOUND_ROOTING_REQ = 0x2101,
            SOUND_ROOTING_RESP = 0x2102,
            SET_LOG_LEVEL_REQ = 0x2103,
            SET_LOG_LEVEL_RESP = 0x2104,
            LOG_START_REQ = 0x2105,
            LOG_START_RESP = 0x2106,
            LOG_STOP_REQ = 0x2107,
            LOG_STOP_RESP = 0x2108,
            AA_LED_BLINK_REQ = 0x2201,
            AA_LED_BLINK_RESP = 0x2202,
            AA_LED_OFF_REQ = 0x2203,
            AA_LED_OFF_RESP = 0x2204,
            MEMORY_READ_REQ = 0x3001,
            MEMORY_READ_RESP = 0x3002,
            MEMORY_WRITE_REQ = 0x3003,
            MEMORY_WRITE_RESP = 0x3004,
            WRITE_AA_NAME_REQ = 0x3011,
            WRITE_AA_NAME_RESP = 0x3012,
            AA_INFO_REQ = 0x3013,
            AA_INFO_RESP = 0x3014,
            PORTABLE_MEMORY_READ_REQ = 0x3101,
            PORTABLE_MEMORY_READ_RESP = 0x3102,
            PORTABLE_MEMORY_WRITE_REQ = 0x3103,
            PORTABLE_MEMORY_WRITE_RESP = 0x3104,
            PORTABLE_MEMORY_INIT_REQ = 0x3105,
            PORTABLE_MEMORY_INIT_RESP = 0x3106,
            ADJUST_READ_REQ = 0x4001,
            ADJUST_READ_RESP = 0x4002,
            MCID_WRITE_REQ = 0x4003,
            MCID_WRITE_RESP = 0x4004,
            LCD_CAL_ON_REQ = 0x4101,
            LCD_CAL_ON_RESP = 0x4102,
            LCD_CAL_OFF_REQ = 0x4103,
            LCD_CAL_OFF_RESP = 0x4104,
            LCD_ALL_REQ = 0x4105,
            LCD_ALL_RESP = 0x4106,
            VOLUME_GET_REQ = 0x4109,
            VOLUME_GET_RESP = 0x410A,
            RELAY_SET_REQ = 0x410B,
            RELAY_SET_RESP = 0x410C,
            VOICE_INIT_REQ = 0x410D,
            VOICE_INIT_RESP = 0x410E,
            RF_LEVEL_GET_REQ = 0x4201,
            RF_LEVEL_GET_RESP = 0x4202,
            RF_LEVEL_SET_REQ = 0x4203,
            RF_LEVEL_SET_RESP = 0x4204,
            RF_LEVEL_OUTPUT_REQ = 0x4205,
            RF_LEVEL_OUTPUT_RESP = 0x4206,
            RF_CONT_OUTPUT_REQ = 0x4209,
            RF_CONT_OUTPUT_RESP = 0x420A,
            RF_BURST_OUTPUT_REQ = 0x420D,
            RF_BURST_OUTPUT_RESP = 0x420E,
            RF_BURST_INPUT_REQ = 0x4211,
            RF_BURST_INPUT_RESP = 0x4212,
            /// <summary>
            /// The handler for ALARM_NOTIFY removes any pending entry that has the frame's cycle
            /// ID, whatever command that entry holds. The answer, ALARM_NOTIFY_RESP, goes out only
            /// through Send_AlarmNotifyResponce.
            /// </summary>
            ALARM_NOTIFY = 0x5001,
            ALARM_NOTIFY_RESP = 0x5002,
            /// <summary>
            /// AnalyzeReceive has no case for FIRM_UPDATE_RESP, so that code lands in the default
            /// branch and is only logged. The pending firmware request is cleared only by
            /// FIRM_UPDATE_COMP_RESP.
            /// </summary>
            FIRM_UPDATE_REQ = 0x4300,
            FIRM_UPDATE_RESP = 0x4301,
            FIRM_UPDATE_COMP_RESP = 0x4302,
            /// <summary>
            /// Log retrieval works the same way: LOG_GET_RESP has no case in AnalyzeReceive, and
            /// only LOG_GET_COMP_RESP clears the pending LOG_GET_REQ entry.
            /// </summary>
            LOG_GET_REQ = 0x4303,
            LOG_GET_RESP = 0x4304,
            LOG_GET_COMP_RESP = 0x4305,

            LCD_BACKLIGHT_REQ = 0x4321,
            LCD_BACKLIGHT_RESP = 0x4322,
        }

        #endregion メッセージ

        #region 受信=============================================================================

        #region 受信=ﾗﾑﾀﾞ==============

        /// <summary>
        /// 接続発生通知
        /// </summary>
        public event EventHandler OnConnected;

        /// <summary>
        /// 切断発生通知
        /// </summary>
        public event EventHandler OnDisconnected;

        /// <summary>
        /// 再接続要求通知
        /// </summary>
        public event EventHandler OnReconnect;

        /// <summary>
        /// 受信通知 メインコントローラ接続応答
        /// </summary>
        public event RecvMCConnectEventHandler OnRecvMCConnectResp;

        /// <summary>
        /// 受信通知 メインコントローラ切断応答
        /// </summary>
        public event RecvAckEventHandler OnRecvMCDisconnectResp;

        /// <summary>
        /// 受信通知 PC切断要求
        /// </summary>
        public event EventHandler OnRecvPCDisconnectReq;

        /// <summary>
        /// 受信通知 時刻情報取得応答
        /// </summary>
        public event RecvTimeEventHandler OnRecvGetTimeInfoResp;

        /// <summary>
        /// 受信通知 時刻情報設定応答
        /// </summary>
        public event RecvAckEventHandler OnRecvSetTimeInfoResp;

        /// <summary>
        /// 受信通知 IPアドレス設定応答
        /// </summary>
        public event RecvAckEventHandler OnRecvSetIpAddressResp;

        /// <summary>
        /// 受信通知 モード開始応答
        /// </summary>
        public event RecvModeEventHandler OnRecvModeStartResp;

        /// <summary>
        /// 受信通知 モード終了応答
        /// </summary>
        public event RecvAckEventHandler OnRecvModeEndResp;

        /// <summary>
        /// 受信通知 装置情報取得応答
        /// </summary>
        public event RecvMachineInfoEventHandler OnRecvMCInfoResp;

        /// <summary>
        /// 受信通知 システムモニタ情報(メインコントローラ)取得応答
        /// </summary>
        public event RecvMCMonitorEventHandler OnRecvMonitorMCResp;

        /// <summary>
        /// 受信通知 システムモニタ情報(ポータブル)取得応答
        /// </summary>
        public event RecvPortableMonitorEventHandler OnRecvMonitorPortableResp;

        /// <summary>
        /// 受信通知 システムモニタ情報(アクティブアンテナ)取得応答
        /// </summary>
        public event RecvAAMonitorEventHandler OnRecvMonitorAAResp;

        /// <summary>
        /// 受信通知 システムモニタ情報(子機)取得応答
        /// </summary>
        public event RecvBPMonitorEventHandler OnRecvMonitorBPResp;

        /// <summary>
        /// 受信通知 音声ルーティング設定応答
        /// </summary>
        public event RecvAckEventHandler OnRecvSoundRootingResp;

        /// <summary>
        /// 受信通知 ログレベル設定応答
        /// </summary>
        public event RecvAckEventHandler OnRecvLogLevelResp;

        /// <summary>
        /// 受信通知 ログ開始応答
        /// </summary>
        public event RecvAckEventHandler OnRecvLogStartResp;

        /// <summary>
        /// 受信通知 ログ停止応答
        /// </summary>
        public event RecvAckEventHandler OnRecvLogStopResp;

        /// <summary>
        /// 受信通知 アクティブアンテナLED点滅開始応答
        /// </summary>
        public event RecvAAAckEventHandler OnRecvAALedBlinkResp;

        /// <summary>
        /// 受信通知 アクティブアンテナLED点滅停止応答
        /// </summary>
        public event RecvAAAckEventHandler OnRecvAALedOffResp;

        /// <summary>
        /// 受信通知 設定メモリ取得応答
        /// </summary>
        public event RecvMemoryInfoEventHandler OnRecvMemoryReadResp;

        /// <summary>
        /// 受信通知 ポータブル設定メモリ取得応答
        /// </summary>
        public event RecvPortableMemoryInfoEventHandler OnRecvPortableMemoryReadResp;

        /// <summary>
        /// 受信通知 設定メモリ書込応答
        /// </summary>
        public event EventHandler OnRecvMemoryWriteResp;

        /// <summary>
        /// 受信通知 ポータブル設定メモリ書込応答
        /// </summary>
        public event EventHandler OnRecvPortableMemoryWriteResp;

        /// <summary>
        /// 受信通知 アクティブアンテナ名称書込応答
        /// </summary>
        public event RecvAAAckEventHandler OnRecvWriteAANameResp;

        /// <summary>
        /// 受信通知 アクティブアンテナ情報取得応答
        /// </summary>
        public event RecvAAInfoEventHandler OnRecvAAInfoResp;

        #endregion 受信=ﾗﾑﾀﾞ==============

        #region 使用クラス

        /// <summary>
        /// This is the size of each asynchronous read into receiveTempBuffer, not a limit on frame
        /// size. A frame longer than 1024 bytes still arrives whole, because partial reads collect
        /// in receiveBuffer until the length in bytes 2 and 3 has been reached.
        /// </summary>
        private const int bufferSize = 1024;

        #endregion 使用クラス

        #region 受信=メンバ

        /// <summary>
        /// アクティブアンテナ情報リスト更新フラグ
        /// </summary>
        public bool m_bInfoAAlistUpdate;

        /// <summary>
        /// アクティブアンテナ情報リスト
        /// </summary>
        public List<TcpClient.AAInfo> m_InfoAAList;

        /// <summary>
        /// RF送信出力値更新フラグ
        /// </summary>
        public bool m_bRfLevelUpdate;

        /// <summary>
        /// RF送信出力値(強)
        /// </summary>
        public int m_RfLevelHigh;

        /// <summary>
        /// RF送信出力値(中)
        /// </summary>
        public int m_RfLevelMid;

        /// <summary>
        /// RF送信出力値(弱)
        /// </summary>
        public int m_RfLevelLow;

        /// <summary>
        /// ボリューム値更新フラグ
        /// </summary>
        public bool m_bVrUpdate;

        /// <summary>
        /// ボリューム値
        /// </summary>
        public int m_nVR;

        /// <summary>
        /// 受信一時バッファ 0埋フレーム長
        /// </summary>
        private byte[] receiveTempBuffer = new byte[bufferSize];

        /// <summary>
        /// 受信バッファ
        /// </summary>
        private List<byte> receiveBuffer = new List<byte>();

        /// <summary>
        /// 対向装置アドレス
        /// </summary>
        public IPEndPoint serverIPEndPoint;

        /// <summary>
        /// ソケット
        /// </summary>
        private Socket socket;

        #endregion 受信=メンバ

        #endregion 受信

        #region 送信====================================================

        #region 送信=ﾗﾑﾀﾞ

        /// <summary>
        /// 送信タイムアウト(ミリ秒)
        /// </summary>
        private readonly int SendTimeout = 5000;

        /// <summary>
        /// 送信に対する受信リトライ回数
        /// </summary>
        private readonly int SendRetryCount = 3;

        /// <summary>
        /// 応答待ちの送信情報（サイクルIDごと）
        /// </summary>
        public Dictionary<byte, SendInfo> currentSendList;

        /// <summary>
        /// サイクルID
        /// </summary>
        private byte cycleId = 0;

        /// <summary>
        /// 送信キューリスト
        /// </summary>
        private Queue<SendQueueInfo> sendQueueList = new Queue<SendQueueInfo>();

        /// <summary>
        /// ポーリングスレッド
        /// </summary>
        private Thread pollingThread;

        /// <summary>
        /// 送信状態
        /// </summary>
        private bool isSending = false;

        /// <summary>
        /// 送信状態・送信キュー・応答待ちリストの排他用
        /// </summary>
        private readonly object sendLock = new object();

        #endregion 送信=ﾗﾑﾀﾞ

        #region 送信=使用クラス

        #region 送信情報クラス

        /// <summary>
        /// 送信情報クラス
        /// </summary>
        public class SendInfo
        {
            /// <summary>
            /// 受信タイムアウトイベント
            /// </summary>
            public event RecvTimeoutEventHandler OnRecvTimeout;

            #region プロパティ

            /// <summary>
            /// 送信コマンド
            /// </summary>
            private CommandCode command;

            /// <summary>
            /// Send sets this after building the frame. Reply handlers compare it with the request
            /// code they expect, and IsSending treats NONE as idle.
            /// </summary>
            public CommandCode Command
            {
                set
                {
                    command = value;
                }
                get
                {
                    return command;
                }
            }

            /// <summary>
            /// 送信データ（サイクルID以降）
            /// </summary>
            private byte[] data;

            /// <summary>
            /// This holds the complete frame from BuildMessage, including the header, cycle ID and
            /// checksum. A timeout resend therefore sends exactly the same bytes, and a reply to
            /// any copy matches the same entry.
            /// </summary>
            public byte[] Data
            {
                set
                {
                    this.data = value;
                }
                get
                {
                    return this.data;
                }
            }

            /// <summary>
            /// 動作モード（モード開始要求時のみ使用）
            /// </summary>
            private AppCommon.Mode mode;

            /// <summary>
            /// Send fills this from the first payload byte of a MODE_START_REQ. It stays None for
            /// every other command.
            /// </summary>
            public AppCommon.Mode Mode
            {
                set
                {
                    mode = value;
                }
                get
                {
                    return mode;
                }
            }

            /// <summary>
            /// メモリバンク（設定メモリ取得要求、書込要求のみ使用）
            /// </summary>
            private AppCommon.MemoryBankMC bank;

            /// <summary>
            /// Send fills this from the first payload byte of memory read and write requests, the
            /// portable ones included; portable bank bytes are stored through this MC bank type.
            /// The read-reply handlers compare it with the bank byte echoed in the reply.
            /// </summary>
            public AppCommon.MemoryBankMC Bank
            {
                set
                {
                    bank = value;
                }
                get
                {
                    return bank;
                }
            }

            /// <summary>
            /// リトライ回数
            /// </summary>
            private int retryCount;

            /// <summary>
            /// This counts the resends already made. OnOccurRecvTimeout resends while it is below
            /// SendRetryCount (3), so a request goes on the wire at most four times.
            /// </summary>
            public int RetryCount
            {
                set
                {
                    retryCount = value;
                }
                get
                {
                    return retryCount;
                }
            }

            /// <summary>
            /// タイムアウト
            /// </summary>
            private System.Timers.Timer recvTimer;

            #endregion プロパティ

            #region コンストラクタ

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public SendInfo()
            {
                // Each SendInfo owns its own timer with a 10-second interval, separate from the
                // 5-second socket send timeout. A new System.Timers.Timer is disabled, so it runs
                // only after StartRecvTimer.
                this.recvTimer = new System.Timers.Timer();
                this.recvTimer.Elapsed += new ElapsedEventHandler(this.RecvTimerTimeout);
                this.recvTimer.Interval = 10000d;

                // Clear sets the idle defaults, so a new SendInfo reports IsSending() false until
                // Send sets Command.
                Clear();
            }

            #endregion コンストラクタ

            #region メソッド

            /// <summary>
            /// 送信情報初期化
            /// </summary>
            public void Clear()
            {
                // This resets only the request description. The timer is left alone, so a running
                // timer keeps running after Clear.
                this.command = CommandCode.NONE;
                this.data = null;
                this.retryCount = 0;
                this.mode = AppCommon.Mode.None;
                this.bank = AppCommon.MemoryBankMC.None;
            }

            /// <summary>
            /// 送信中かどうか
            /// </summary>
            public bool IsSending()
            {
                // The entry counts as busy whenever its command is anything other than NONE.
                return this.command != CommandCode.NONE;
            }

            /// <summary>
            /// 受信タイムアウトタイマーを開始
            /// </summary>
            public void StartRecvTimer()
            {
                // Send calls this just before the first transmission, and OnOccurRecvTimeout calls
                // it before each resend.
                this.recvTimer.Start();
            }

            /// <summary>
            /// 受信タイムアウトタイマーを停止
            /// </summary>
            public void StopRecvTimer()
            {
                // This is called when a timeout occurs, when FinishReceive matches a reply, and by
                // Disconnect for every pending entry.
                this.recvTimer.Stop();
            }

            /// <summary>
            /// 受信タイムアウトタイマーの経過
            /// </summary>
            public void RecvTimerTimeout(object sender, ElapsedEventArgs e)
            {
                // Stopping first makes the repeating timer act as a one-shot: the next countdown
                // begins only when OnOccurRecvTimeout restarts it for a resend. Elapsed runs on a
                // thread-pool thread, so the timeout handler and the resend or Disconnect it may
                // start run there too.
                this.StopRecvTimer();

                //受信タイムアウトを通知
                Utility.RunSafe(OnRecvTimeout, new object[] { this, new RecvTimeoutEventArgs(this) });
            }

            #endregion メソッド
        }

        #endregion 送信情報クラス

        #endregion 送信=使用クラス

        #endregion 送信

        #region イベントハンドラ

        /// <summary>
        /// 受信通知デリゲート
        /// </summary>
        public delegate void RecvAckEventHandler(object sender, RecvAckEventArgs e);

        /// <summary>
        /// タイムアウト通知デリゲート
        /// </summary>
        public delegate void RecvTimeoutEventHandler(object sender, RecvTimeoutEventArgs e);

        /// <summary>
        /// 受信通知 メインコントローラ接続応答デリゲート
        /// </summary>
        public delegate void RecvMCConnectEventHandler(object sender, RecvMCConnectEventArgs e);

        /// <summary>
        /// 受信通知 時刻情報取得応答デリゲート
        /// </summary>
        public delegate void RecvTimeEventHandler(object sender, RecvTimeEventArgs e);

        /// <summary>
        /// 受信通知 モード開始応答デリゲート
        /// </summary>
        public delegate void RecvModeEventHandler(object sender, RecvModeEventArgs e);

        /// <summary>
        /// 受信通知 装置情報取得応答デリゲート
        /// </summary>
        public delegate void RecvMachineInfoEventHandler(object sender, RecvMachineInfoEventArgs e);

        /// <summary>
        /// 受信通知 システムモニタ情報(メインコントローラ)取得応答デリゲート
        /// </summary>
        public delegate void RecvMCMonitorEventHandler(object sender, RecvMCMonitorEventArgs e);

        /// <summary>
        /// 受信通知 システムモニタ情報(ポータブル)取得応答デリゲート
        /// </summary>
        public delegate void RecvPortableMonitorEventHandler(object sender, RecvPortableMonitorEventArgs e);

        /// <summary>
        /// 受信通知 システムモニタ情報(アクティブアンテナ)取得応答デリゲート
        /// </summary>
        public delegate void RecvAAMonitorEventHandler(object sender, RecvAAMonitorEventArgs e);

        /// <summary>
        /// 受信通知 システムモニタ情報(子機)取得応答デリゲート
        /// </summary>
        public delegate void RecvBPMonitorEventHandler(object sender, RecvBPMonitorEventArgs e);

        /// <summary>
        /// 受信通知 アクティブアンテナLED点滅応答デリゲート
        /// </summary>
        public delegate void RecvAAAckEventHandler(object sender, RecvAAAckEventArgs e);

        /// <summary>
        /// 受信通知 設定メモリ取得応答デリゲート
        /// </summary>
        public delegate void RecvMemoryInfoEventHandler(object sender, RecvMemoryInfoEventArgs e);

        /// <summary>
        /// 受信通知 ポータブル設定メモリ取得応答デリゲート
        /// </summary>
        public delegate void RecvPortableMemoryInfoEventHandler(object sender, RecvPortableMemoryInfoEventArgs e);

        /// <summary>
        /// 受信通知 アクティブアンテナ情報取得応答
        /// </summary>
        public delegate void RecvAAInfoEventHandler(object sender, RecvAAInfoEventArgs e);

        #endregion イベントハンドラ

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="port"></param>
        public TcpClient(string ipAddress, int port)
        {
            // The AA list is created here because ReceivedAAInfoResp clears and refills this one
            // list object instead of making a new one.
            m_InfoAAList = new List<TcpClient.AAInfo>();
            // The client starts out not communicating, so Disconnect returns at its guard until
            // IsCommunicated is set or a socket loses its link.
            IsCommunicated = false;
            IPAddress setip = null;
            // TryParse leaves setip null when the text is not an IP address. The endpoint is then
            // left unset, and a later Connect fails inside its try block and returns false.
            IPAddress.TryParse(ipAddress, out setip);
            if (setip != null)
            {
                SetIPEndPoint(setip, port);
            }
            else
            {
                CommonLog.CLog.AddLog(CommonLog.enLogLevel.LWARN, string.Format("IPアドレスが不正です({0})", ipAddress));
            }

            // Send relies on isSending starting false and on currentSendList existing before the
            // first request. Every pending entry is keyed by its one-byte cycle ID, so at most 256
            // can be told apart.
            sendQueueList.Clear();
            isSending = false;
            currentSendList = new Dictionary<byte, SendInfo>();
        }

        #endregion コンストラクタ

        #region パブリックメソッド

        /// <summary>
        /// IP設定
        /// </summary>
        public void SetIPEndPoint(IPAddress ip, int port)
        {
            // Both fields are replaced together. An open socket keeps its current peer, so a new
            // endpoint takes effect only at the next Connect.
            this.ipAddressMC = ip;
            this.serverIPEndPoint = new IPEndPoint(ip, port);
        }

        /// <summary>
        /// 接続
        /// </summary>
        /// <returns>結果[true:成功 / false:失敗]</returns>
        public bool Connect()
        {
            // Connect returns true only after the socket is connected, the polling thread is
            // running and the first receive is posted. Any exception along the way is logged, the
            // half-made socket is closed, and false is returned.
            bool result = false;

            try
            {
                // ソケット作成
                this.socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                if (this.socket == null)
                {
                    CommonLog.CLog.AddLog(CommonLog.enLogLevel.LWARN, string.Format("ソケットが作成できません"));
                }

                // Each blocking socket.Send in Send and in OnOccurRecvTimeout may take at most 5
                // s. A send that runs longer throws, and in Send that exception leads to
                // Disconnect.
                socket.SendTimeout = this.SendTimeout;

                // 接続
                this.socket.Connect(serverIPEndPoint);
                // Entries left from an earlier session are dropped so their cycle IDs cannot match
                // replies on the new connection; Disconnect only stops their timers. The cycleId
                // counter is not reset, so numbering continues from the previous session.
                lock (sendLock)
                {
                    currentSendList.Clear();
                }

                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, string.Format("TCPサーバーに接続しました({0}:{1})", serverIPEndPoint.Address, serverIPEndPoint.Port));
                // OnConnected fires before the polling thread and the receive are started. A
                // handler that sends at once can transmit, but replies are read only after
                // BeginReceive below is posted; bytes arriving earlier wait in the socket.
                Utility.RunSafe(OnConnected, new object[] { this, EventArgs.Empty });

                // An earlier polling thread is aborted before a new one starts. Its
                // ThreadAbortException handler starts a DisconnectThread only while IsCommunicated.
                if (pollingThread != null)
                {
                    pollingThread.Abort();
                    // Join waits until the aborted thread has left its exception handler, so two
                    // polling loops never run at the same time.
                    pollingThread.Join();
                    pollingThread = null;
                }

                //ポーリングスレッドを起動
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "ポーリングを開始します");
                // The new Thread object is stored in the field before Start, because Polling reads
                // pollingThread.IsAlive as its loop condition.
                pollingThread = new Thread(new ThreadStart(Polling));
                pollingThread.Start();

                //受信待受けを開始
                this.socket.BeginReceive(receiveTempBuffer, 0, bufferSize, SocketFlags.None, new AsyncCallback(OnPacketReceived), this.socket);

                // BeginReceive above only posts the read. Incoming data is handled later on an I/O
                // thread in OnPacketReceived.
                result = true;
            }
            catch (Exception ex)
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN,
                    string.Format("TCP接続に失敗しました({0})", ex.Message));
                // 接続できなかったソケットは閉じる
                if (this.socket != null)
                {
                    // After a failed connect the field is null, so IsConnected is false and every
                    // Send_* call returns without sending.
                    this.socket.Close();
                    this.socket = null;
                }
            }

            return result;
        }

        /// <summary>
        /// 切断
        /// </summary>
        public void ForceClose()
        {
            // ForceClose closes the socket without clearing any state or raising events. The field
            // stays set with Connected false. The polling loop notices this within about three
            // seconds, and it lets Disconnect pass its guard even when IsCommunicated is false.
            this.socket.Close();
        }

        /// <summary>
        /// 切断
        /// </summary>
        public void Disconnect()
        {
            // This returns right away unless IsCommunicated is true (set from outside this file)
            // or a socket is left whose link has dropped before that. A socket that is still
            // connected, or none, means that this session is not the one that failed.
            if (IsCommunicated == false && (this.socket == null || this.socket.Connected))
            {
                return;
            }

            try
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "TCP切断を開始します");
                // This flag has to be cleared before the polling thread is aborted below, because
                // the abort handler in Polling reads it to decide whether to schedule another
                // Disconnect.
                IsCommunicated = false;
                lock (sendLock)
                {
                    // Queued requests are thrown away rather than sent after a reconnect.
                    // isSending is reset so the next Send after a reconnect goes out at once
                    // instead of being queued.
                    this.sendQueueList.Clear();
                    this.isSending = false;

                    foreach (var kv in currentSendList)
                    {
                        // Only the timers are stopped, so no pending entry can fire
                        // OnOccurRecvTimeout and call Disconnect again. The entries themselves
                        // stay in currentSendList until the next Connect clears it.
                        kv.Value.StopRecvTimer();
                    }
                }

                // Partial frame bytes from the lost link are dropped so they cannot be joined with
                // data from the next connection.
                this.receiveBuffer.Clear();

                //ポーリングスレッドを終了
                if (pollingThread != null
                     && pollingThread.IsAlive)
                {
                    // When Disconnect runs from DisconnectThread, the polling thread has usually
                    // finished already, so IsAlive is false and no abort happens. The abort path
                    // is for calls from Send or from a timeout while polling is still running.
                    pollingThread.Abort();
                    pollingThread.Join();
                    pollingThread = null;
                }

                //ソケットの切断・終了
                if (this.IsConnected())
                {
                    // Disconnect(false) shuts the connection down without keeping the socket for
                    // reuse; Close below then releases it.
                    this.socket.Disconnect(false);
                }


                // Setting the field to null makes IsConnected return false for every later call,
                // and the finally block below relies on that.
                if (this.socket != null)
                {
                    this.socket.Close();
                    this.socket = null;
                }

                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "TCP切断が完了しました");
            }
            catch (Exception ex)
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN,
                    string.Format("TCP切断に失敗しました({0})", ex.Message));
            }
            finally
            {
                // The events fire only if the socket really ended up closed; if an exception left
                // a connected socket behind, neither is raised. OnReconnect is held back while the
                // application is exiting, so shutdown does not start a new connection attempt.
                if (!IsConnected())
                {
                    Utility.RunSafe(OnDisconnected, new object[] { this, EventArgs.Empty });
                    if (AppCommon.IsApplicationExit == false)
                    {
                        Utility.RunSafe(OnReconnect, new object[] { this, EventArgs.Empty });
                    }
                }
            }
        }

        /// <summary>
        /// 接続状態を確認
        /// </summary>
        /// <returns>状態[true=接続中 / false=未接続]</returns>
        public bool IsConnected()
        {
            // Socket.Connected reports the state as of the last send or receive. A link that
            // dropped silently can still read as connected until an operation on it fails.
            return (this.socket != null) && this.socket.Connected;
        }

        public bool IsCommunicated
        {
            get
            {
                // Within this class only the constructor and Disconnect write this flag, and both
                // set it to false. It controls Disconnect's early return and whether an aborted
                // polling thread schedules a disconnect.
                return isCommunicated;
            }
            set
            {
                isCommunicated = value;
            }
        }

        #endregion パブリックメソッド

        #region プライベートメソッド

        /// <summary>
        /// ポーリング（TCPが切れたことを検知します）
        /// </summary>
        private void Polling()
        {
            // Polling runs on its own thread until the link looks down. Every 3000 ms it checks
            // IsConnected; on the first false it logs, leaves the loop, starts DisconnectThread
            // and then ends. pollingThread.IsAlive reads true while this thread runs, so the loop
            // ends only through break or an exception.
            try
            {
                while (pollingThread.IsAlive)
                {
                    if (IsConnected() == false)
                    {
                        CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "TCP断を検知しました");
                        break;
                    }
                    // A lost link is noticed at most about three seconds after Socket.Connected
                    // turns false.
                    Thread.Sleep(3000);
                }

                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "ポーリングに失敗しました");
                // Disconnect aborts and joins pollingThread, so it must not run on this thread,
                // which would then be waiting on itself. A separate thread calls it instead.
                Thread disconnectThread = new Thread(new ThreadStart(DisconnectThread));
                disconnectThread.Start();
            }
            catch (NullReferenceException nullEx)
            {
                Console.WriteLine(nullEx);

                // This branch is reached when pollingThread is read while the field is null. The
                // link is then treated as lost, exactly as after the break above.
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "ポーリングを中断しました(null)");
                Thread disconnectThread = new Thread(new ThreadStart(DisconnectThread));
                disconnectThread.Start();
            }
            catch (ThreadAbortException ex)
            {
                Console.WriteLine(ex);

                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "ポーリングを中断しました");
                // The abort comes from Disconnect, which clears IsCommunicated first, or from Connect.
                // Neither needs another Disconnect: 100 ms later it would close the connection made
                // again in the meantime.
                if (IsCommunicated)
                {
                    Thread disconnectThread = new Thread(new ThreadStart(DisconnectThread));
                    disconnectThread.Start();
                }
            }
        }

        /// <summary>
        /// SetIPEndPoint keeps the controller address here as well as in serverIPEndPoint.
        /// </summary>
        System.Net.IPAddress ipAddressMC;

        /// <summary>
        /// 切断スレッド
        /// </summary>
        private void DisconnectThread()
        {
            // The short pause lets the polling thread that started this one return first.
            // Disconnect then usually finds it no longer alive and skips the abort and join.
            Thread.Sleep(100);
            this.Disconnect();
        }

        /// <summary>
        /// This is the backing field for IsCommunicated. It starts false, which keeps Disconnect at
        /// its guard while a healthy socket is open.
        /// </summary>
        private bool isCommunicated = false;
        public MK9_System_Manager.Common.AppCommon.DeviceType connected_machine_kind;

        /// <summary>
        /// メインコントローラ接続要求
        /// </summary>
        public void Send_ConnectRequest()
        {
            // Each Send_* method that sends anything starts with this check. Without a connected
            // socket the request is dropped silently: no event, no queue entry, no log. The
            // connect request has no payload, so its frame is the minimum of 10 bytes: 8 header
            // bytes and 2 checksum bytes.
            if (!IsConnected())
            {
                return;
            }

            Send(CommandCode.MC_CONNECT_REQ, null);
        }

        /// <summary>
        /// メインコントローラ切断要求
        /// </summary>
        public void Send_DisconnectRequest()
        {
            if (!IsConnected())
            {
                return;
            }

            // ReceivedMCDisconnectResp matches the reply and raises OnRecvMCDisconnectResp. The
            // TCP socket itself stays open.
            Send(CommandCode.MC_DISCONNECT_REQ, null);
        }

        /// <summary>
        /// PC切断応答
        /// </summary>
        /// <param name="success">排他成功フラグ</param>
        public void Send_PCDisconnectResp(bool success)
        {
            if (!IsConnected())
            {
                return;
            }

            byte[] data = new byte[1];
            // The flag is inverted on the wire: true goes out as 0x00 and false as 0x01. This
            // matches the receive side, where a status byte of 0x00 means success.
            data[0] = (byte)(success ? 0x00 : 0x01);

            // This answers the controller, but it still goes through Send like a request, so it
            // gets a fresh cycle ID, a pending entry and a retry timer.
            Send(CommandCode.PC_DISCONNECT_RESP, data);
        }

        /// <summary>
        /// 時刻情報取得要求
        /// </summary>
        public void Send_GetTimeInfoRequest()
        {
            if (!IsConnected())
            {
                return;
            }
            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "時刻情報取得要求送信");
            // The reply carries the time as 14 ASCII digits. ReceivedGetTimeInfoResp parses them
            // with the same yyyyMMddHHmmss pattern that Send_SetTimeInfoRequest uses to write
            // them.
            Send(CommandCode.GET_TIME_INFO_REQ, null);
        }

        /// <summary>
        /// 時刻情報設定要求
        /// </summary>
        /// <param name="dateTime">設定日時</param>
        public void Send_SetTimeInfoRequest(DateTime dateTime)
        {
            if (!IsConnected())
            {
                return;
            }

            // The payload is the time as text in the yyyyMMddHHmmss pattern: 14 digits, with the
            // hour in 24-hour form.
            byte[] data = Utility.StringToAscii(dateTime.ToString("yyyyMMddHHmmss"), -1);
            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "時刻情報設定要求送信");
            Send(CommandCode.SET_TIME_INFO_REQ, data);
        }

        /// <summary>
        /// IPアドレス設定要求
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        public void Send_SetIPAddressRequest(IPAddress ipAddress)
        {
            if (!IsConnected())
            {
                return;
            }

            byte[] ip;
            // GetIPAddress turns the address text into the byte array that becomes the payload.
            // The array is sent exactly as produced.
            Utility.GetIPAddress(ipAddress.ToString(), out ip);

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "IPアドレス設定要求送信");
            Send(CommandCode.SET_IP_ADDRESS_REQ, ip);
        }

        /// <summary>
        /// モード開始要求
        /// </summary>
        /// <param name="mode">モード</param>
        public void Send_ModeStartRequest(AppCommon.Mode mode)
        {
            if (!IsConnected())
            {
                return;
            }

            byte[] data = new byte[1];
            // The enum value is cast to one byte. Send reads this byte back into SendInfo.Mode, so
            // this payload must not be empty.
            data[0] = (byte)mode;
            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "モード開始要求送信");
            Send(CommandCode.MODE_START_REQ, data);
        }

        /// <summary>
        /// モード終了要求
        /// </summary>
        /// <param name="mode">モード</param>
        public void Send_ModeEndRequest(AppCommon.Mode mode)
        {
            if (!IsConnected())
            {
                return;
            }

            byte[] data = new byte[1];
            // The mode byte is sent but not stored: for MODE_END_REQ Send keeps no mode, and the
            // reply is matched on the command alone.
            data[0] = (byte)mode;
            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "モード終了要求送信");
            Send(CommandCode.MODE_END_REQ, data);
        }

        /// <summary>
        /// 装置情報取得要求
        /// </summary>
        public void Send_MCInfoRequest()
        {
            if (!IsConnected())
            {
                return;
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "装置情報取得要求送信");
            // ReceivedMCInfoResp decodes the MCID, version, IP address and subnet mask from the
            // 16-byte reply payload.
            Send(CommandCode.MC_INFO_REQ, null);
        }

        /// <summary>
        /// システムモニタ情報(メインコントローラ)取得要求
        /// </summary>
        public void Send_SystemMonitorMCRequest()
        {
            if (!IsConnected())
            {
                return;
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "システムモニタ情報(メインコントローラ)取得要求送信");
            // ReceivedMonitorMCResp still raises its event when the sound matrix or alarm part of
            // the reply fails to parse, with whatever fields were filled before the error.
            Send(CommandCode.MONITOR_MC_REQ, null);
        }

        /// <summary>
        /// システムモニタ情報(アクティブアンテナ)取得要求
        /// </summary>
        public void Send_SystemMonitorAARequest()
        {
            if (!IsConnected())
            {
                return;
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "システムモニタ情報(アクティブアンテナ)取得要求送信");
            // ReceivedMonitorAAResp raises its event only if the whole reply parses, so a short
            // reply produces no event.
            Send(CommandCode.MONITOR_AA_REQ, null);
        }

        /// <summary>
        /// システムモニタ情報(子機)取得要求
        /// </summary>
        public void Send_SystemMonitorBPRequest()
        {
            if (!IsConnected())
            {
                return;
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "システムモニタ情報(子機)取得要求送信");
            // The child-unit reply is parsed with no local error handling. A short reply throws
            // into AnalyzeReceive and produces no event.
            Send(CommandCode.MONITOR_BP_REQ, null);
        }

        /// <summary>
        /// システムモニタ情報(ポータブル)取得要求
        /// </summary>
        public void Send_SystemMonitorPortableRequest()
        {
            if (!IsConnected())
            {
                return;
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "システムモニタ情報(ポータブル)取得要求送信");
            // The portable reply has the same structure as the MC monitor reply, with a 6 × 5
            // sound matrix instead of 10 × 9.
            Send(CommandCode.MONITOR_PORTABLE_REQ, null);
        }

        /// <summary>
        /// 音声ルーティング設定要求
        /// </summary>
        /// <param name="input">入力子機番号</param>
        /// <param name="output">出力子機番号</param>
        /// <param name="isConnect">接続フラグ(true:接続/false:切断)</param>
        public void Send_SetSoundRooting(byte input, byte output, bool isConnect)
        {
            if (!IsConnected())
            {
                return;
            }

            byte[] data = new byte[3];
            // The payload is the input unit, the output unit, then 0x01 to connect or 0x00 to cut
            // the route. For example, input 2, output 5 and connect give 02 05 01.
            data[0] = input;
            data[1] = output;
            data[2] = (byte)(isConnect ? 0x01 : 0x00);

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "音声ルーティング設定要求送信");
            Send(CommandCode.SOUND_ROOTING_REQ, data);
        }

        /// <summary>
        /// ログレベル設定要求
        /// </summary>
        /// <param name="level">ログレベル</param>
        public void Send_SetLogLevelRequest(AppCommon.LogLevelMC level)
        {
            if (!IsConnected())
            {
                return;
            }

            byte[] data = new byte[1];
            // The level enum is cast to a single byte, so only its low eight bits are sent.
            data[0] = (byte)level;

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "ログレベル設定要求送信");
            Send(CommandCode.SET_LOG_LEVEL_REQ, data);
        }

        /// <summary>
        /// ログ開始・停止
        /// </summary>
        /// <param name="isOn">Onならtrue</param>
        public void Send_StartLoggingRequest(bool isOn)
        {
            if (!IsConnected())
            {
                return;
            }

            // Start and stop use separate codes and carry no payload. ReceivedLogStartResp is told
            // which reply it is handling and accepts it only when the pending entry holds the
            // matching request.
            var command = isOn ? CommandCode.LOG_START_REQ : CommandCode.LOG_STOP_REQ;
            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "ログ開始・停止要求送信");
            Send(command, null);
        }

        /// <summary>
        /// アクティブアンテナLED点滅開始要求
        /// </summary>
        /// <param name="macAddress">MACアドレス(6byte)</param>
        public void Send_AALedBlinkRequest(byte[] macAddress)
        {
            if (!IsConnected())
            {
                return;
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "アクティブアンテナLED点滅開始要求送信");
            // The MAC array is sent as given, with no length check. The reply carries a MAC after
            // its status and reserved bytes.
            Send(CommandCode.AA_LED_BLINK_REQ, macAddress);
        }

        /// <summary>
        /// アクティブアンテナLED点滅停止要求
        /// </summary>
        /// <param name="macAddress">MACアドレス(6byte)</param>
        public void Send_AALedOffRequest(byte[] macAddress)
        {
            if (!IsConnected())
            {
                return;
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "アクティブアンテナLED点滅停止要求送信");
            Send(CommandCode.AA_LED_OFF_REQ, macAddress);
        }

        /// <summary>
        /// 設定メモリ取得
        /// </summary>
        /// <param name="bank">バンク</param>
        public void Send_MemoryReadRequest(AppCommon.MemoryBankMC bank)
        {
            if (!IsConnected())
            {
                return;
            }

            byte[] data = new byte[1];
            // Send copies this byte into SendInfo.Bank. ReceivedMemoryReadResp raises its event
            // only when the reply echoes the same bank.
            data[0] = (byte)bank;

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "設定メモリ取得要求送信");
            Send(CommandCode.MEMORY_READ_REQ, data);
        }

        /// <summary>
        /// 設定メモリ書込
        /// </summary>
        /// <param name="bank">バンク</param>
        /// <param name="memoryInfo">設定メモリ情報</param>
        public void Send_MemoryWriteRequest(AppCommon.MemoryBankMC bank, MemoryInfoMC memoryInfo)
        {
            if (!IsConnected())
            {
                return;
            }

            // The payload is the bank, five single-byte settings, four power records of three
            // bytes, then the 10 × 9 sound matrix row by row: 1 + 5 + 12 + 90 = 108 bytes, giving
            // a 118-byte frame. After the bank, the order is the one ReceivedMemoryReadResp reads,
            // so a read result can be written back unchanged.
            List<byte> data = new List<byte>();
            data.Add((byte)bank);
            data.Add(memoryInfo.CommunicateSystem);
            data.Add(memoryInfo.PowerRF);
            data.Add(memoryInfo.ExternalContact);
            data.Add(memoryInfo.LedEnabled);
            data.Add(memoryInfo.LedState);
            // PowerState must hold at least four non-null entries. MemoryInfoMC's constructor
            // creates exactly four.
            for (int i = 0; i < 4; i++)
            {
                data.Add(memoryInfo.PowerState[i].Select);
                data.Add(memoryInfo.PowerState[i].Type);
                data.Add(memoryInfo.PowerState[i].Termination);
            }
            // SoundMatrix must be at least 10 × 9. A smaller array throws here, before anything is
            // sent, and the exception goes back to the caller.
            for (int i = 0; i < 10; i++)
            {
                for (int j = 0; j < 9; j++)
                {
                    data.Add(memoryInfo.SoundMatrix[i, j]);
                }
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "設定メモリ書込要求送信");
            Send(CommandCode.MEMORY_WRITE_REQ, data.ToArray());
        }

        /// <summary>
        /// ポータブル設定メモリ取得
        /// </summary>
        /// <param name="bank">バンク</param>
        public void Send_PortableMemoryReadRequest(AppCommon.MemoryBankPortable bank)
        {
            if (!IsConnected())
            {
                return;
            }

            byte[] data = new byte[1];
            data[0] = (byte)bank;

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "ポータブル設定メモリ取得要求送信");
            Send(CommandCode.PORTABLE_MEMORY_READ_REQ, data);
        }

        /// <summary>
        /// ポータブル設定メモリ書込
        /// </summary>
        /// <param name="bank">バンク</param>
        /// <param name="memoryInfo">設定メモリ情報</param>
        public void Send_PortableMemoryWriteRequest(AppCommon.MemoryBankPortable bank, MemoryInfoPortable memoryInfo)
        {
            if (!IsConnected())
            {
                return;
            }

            // The payload is the bank, five settings and the 6 × 5 matrix: 1 + 5 + 30 = 36 bytes,
            // giving a 46-byte frame. The order matches what ReceivedPortableMemoryReadResp reads
            // after the bank byte.
            List<byte> data = new List<byte>();
            data.Add((byte)bank);
            data.Add(memoryInfo.CommunicateSystem);
            data.Add(memoryInfo.PowerRF);
            data.Add(memoryInfo.ExternalSync);
            data.Add(memoryInfo.Line1);
            data.Add(memoryInfo.Line2);
            // The matrix goes out row-major, six rows of five, matching the 6 × 5 array that
            // MemoryInfoPortable creates.
            for (int i = 0; i < 6; i++)
            {
                for (int j = 0; j < 5; j++)
                {
                    data.Add(memoryInfo.SoundMatrix[i, j]);
                }
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "ポータブル設定メモリ書込要求送信");
            Send(CommandCode.PORTABLE_MEMORY_WRITE_REQ, data.ToArray());
        }

        /// <summary>
        /// ポータブル設定初期化要求
        /// </summary>
        public void Send_PortableMemoryInitRequest()
        {
            if (!IsConnected())
            {
                return;
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "ポータブル設定メモリ初期化要求送信");
            // The reply only clears the pending entry; no event is raised for it.
            Send(CommandCode.PORTABLE_MEMORY_INIT_REQ, null);
        }

        /// <summary>
        /// アクティブアンテナ名称書込要求
        /// </summary>
        public void Send_WriteAANameRequest(string name, byte[] macAddress)
        {
            if (!IsConnected())
            {
                return;
            }

            // The name takes the 40-byte width given to StringToAscii, the same width as the names
            // in the AA info and AA monitor replies. With a 6-byte MAC the payload is 46 bytes.
            List<byte> data = new List<byte>();

            data.AddRange(macAddress); //MACアドレス(6byte)
            data.AddRange(Utility.StringToAscii(name, 40)); //アクティブアンテナ名称(40byte)

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "アクティブアンテナ名称書込要求送信");
            Send(CommandCode.WRITE_AA_NAME_REQ, data.ToArray());
        }

        /// <summary>
        /// アクティブアンテナ情報取得要求
        /// </summary>
        public void Send_AAInfoRequest()
        {
            if (!IsConnected())
            {
                return;
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "アクティブアンテナ情報取得要求");
            // The reply replaces the contents of m_InfoAAList, sets m_bInfoAAlistUpdate and raises
            // OnRecvAAInfoResp.
            Send(CommandCode.AA_INFO_REQ, null);
        }

        /// <summary>
        /// メインコントローラ調整取得要求（送信しない）
        /// </summary>
        public void Send_AdjustReadRequest()
        {
        }

        /// <summary>
        /// LCDキャリブレーション開始要求
        /// </summary>
        public void Send_LcdCalOnReq()
        {
            if (!IsConnected())
            {
                return;
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "LCDキャリブレーション開始要求送信");
            // The LCD and hardware requests from here down are matched by handlers that only clear
            // the pending entry and write a log or console line. None of them raises an event.
            Send(CommandCode.LCD_CAL_ON_REQ, null);
        }

        /// <summary>
        /// LCDキャリブレーション終了要求
        /// </summary>
        public void Send_LcdCalOffReq()
        {
            if (!IsConnected())
            {
                return;
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "LCDキャリブレーション停止要求送信");
            Send(CommandCode.LCD_CAL_OFF_REQ, null);
        }

        /// <summary>
        /// LCD状態設定開始要求
        /// </summary>
        /// <param name="sw">スイッチ状態（0x00：通常動作</param>
        public void Send_LcdAllReq(byte sw)
        {
            if (!IsConnected())
            {
                return;
            }

            // The switch byte is the whole payload.
            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "LCD全点灯要求送信");
            List<byte> data = new List<byte>();
            data.Add(sw);
            Send(CommandCode.LCD_ALL_REQ, data.ToArray());
        }

        /// <summary>
        /// LCDバックライト状態設定要求
        /// </summary>
        /// <param name="sw">スイッチ状態（0x00：通常動作</param>
        public void Send_LcdBacklightReq(byte sw)
        {
            if (!IsConnected())
            {
                return;
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "LCDバックライト設定要求送信");
            List<byte> data = new List<byte>();
            // The backlight request uses the same one-byte payload as LCD_ALL_REQ but its own
            // command code.
            data.Add(sw);
            Send(CommandCode.LCD_BACKLIGHT_REQ, data.ToArray());
        }

        /// <summary>
        /// ボリューム値取得
        /// </summary>
        /// <param name="group">グループ</param>
        /// <param name="name">END子機番号・ポータブル子機番号</param>
        public void Send_VolumeGetReq(byte group, byte name)
        {
            if (!IsConnected())
            {
                return;
            }

            List<byte> data = new List<byte>();
            // The reply is not passed on by event. ReceivedVolumeGetResp stores the value in m_nVR
            // and sets m_bVrUpdate.
            data.Add(group);
            data.Add(name);
            Send(CommandCode.VOLUME_GET_REQ, data.ToArray());
        }

        /// <summary>
        /// リレー設定
        /// </summary>
        /// <param name="system">方式</param>
        /// <param name="sw">ON/OFF</param>
        public void Send_RelaySetReq(byte system, byte sw)
        {
            if (!IsConnected())
            {
                return;
            }

            // The payload is two bytes: system first, then the on/off byte.
            List<byte> data = new List<byte>();
            data.Add(system);
            data.Add(sw);
            Send(CommandCode.RELAY_SET_REQ, data.ToArray());
        }

        /// <summary>
        /// 音声ルーティング初期化
        /// </summary>
        public void Send_VoiceInitReq()
        {
            if (!IsConnected())
            {
                return;
            }

            // This request has no payload. Its reply only clears the pending entry.
            Send(CommandCode.VOICE_INIT_REQ, null);
        }

        /// <summary>
        /// RF送信値取得
        /// </summary>
        public void Send_RfLevelGetReq(byte[] macAddr)
        {
            if (!IsConnected())
            {
                return;
            }

            // The three levels in the reply are stored in m_RfLevelHigh, m_RfLevelMid and
            // m_RfLevelLow, and m_bRfLevelUpdate is set. Send_RfLevelOutputReq later reads these
            // fields.
            Send(CommandCode.RF_LEVEL_GET_REQ, macAddr);
        }

        /// <summary>
        /// RF送信値設定
        /// </summary>
        /// <param name="nHigh">強</param>
        /// <param name="nMid">中</param>
        /// <param name="nLow">弱</param>
        public void Send_RfLevelSetReq(byte[] macAddr, int nHigh, int nMid, int nLow)
        {
            if (!IsConnected())
            {
                return;
            }

            // Each level is written as a 2-byte field by Utility.GetBytes, after the MAC. The
            // cached m_RfLevel fields are not changed here; only a later RF_LEVEL_GET reply
            // updates them.
            List<byte> data = new List<byte>();
            data.AddRange(macAddr);
            data.AddRange(Utility.GetBytes(nHigh, 2));
            data.AddRange(Utility.GetBytes(nMid, 2));
            data.AddRange(Utility.GetBytes(nLow, 2));
            Send(CommandCode.RF_LEVEL_SET_REQ, data.ToArray());
        }

        /// <summary>
        /// RF送信開始要求
        /// </summary>
        public void Send_RfLevelOutputReq(byte[] macAddr, byte level)
        {
            if (!IsConnected())
            {
                return;
            }

            int rfLevel;
            // Level 0 selects the high value, 1 the middle one, and any other byte the low one.
            // The values are whatever the last RF level reply stored, or 0 if none has arrived.
            // For example, level 1 with m_RfLevelMid at 300 sends 300 in the 2-byte field.
            if (level == 0)
            {
                rfLevel = m_RfLevelHigh;
            }
            else if (level == 1)
            {
                rfLevel = m_RfLevelMid;
            }
            else
            {
                rfLevel = m_RfLevelLow;
            }

            // The payload is the MAC, the level byte, a channel byte fixed at 0, and then the
            // 2-byte output value.
            List<byte> data = new List<byte>();
            data.AddRange(macAddr);
            data.Add(level); // 強弱
            data.Add(0);     // CH
            data.AddRange(Utility.GetBytes(rfLevel, 2));
            Send(CommandCode.RF_LEVEL_OUTPUT_REQ, data.ToArray());
        }

        /// <summary>
        /// RF連続送信要求
        /// </summary>
        /// <param name="ch"></param>
        /// <param name="ant"></param>
        public void Send_RfContOutputReq(byte[] macAddr, byte ch, byte ant)
        {
            if (!IsConnected())
            {
                return;
            }

            // The payload is the MAC, then one byte each for channel and antenna.
            List<byte> data = new List<byte>();
            data.AddRange(macAddr);
            data.Add(ch);
            data.Add(ant);
            Send(CommandCode.RF_CONT_OUTPUT_REQ, data.ToArray());
        }

        /// <summary>
        /// RFバースト送信要求
        /// </summary>
        /// <param name="ch"></param>
        public void Send_RfBurstOutputReq(byte[] macAddr, byte ch, byte ant, byte slot)
        {
            if (!IsConnected())
            {
                return;
            }

            // The payload is the MAC, then one byte each for channel, antenna and slot.
            List<byte> data = new List<byte>();
            data.AddRange(macAddr);
            data.Add(ch);
            data.Add(ant);
            data.Add(slot);
            Send(CommandCode.RF_BURST_OUTPUT_REQ, data.ToArray());
        }

        /// <summary>
        /// RFバースト受信要求
        /// </summary>
        /// <param name="ch"></param>
        public void Send_RfBurstInputReq(byte[] macAddr, byte ch, byte ant)
        {
            if (!IsConnected())
            {
                return;
            }

            // This has the same layout as the continuous output request, under its own command
            // code.
            List<byte> data = new List<byte>();
            data.AddRange(macAddr);
            data.Add(ch);
            data.Add(ant);
            Send(CommandCode.RF_BURST_INPUT_REQ, data.ToArray());
        }

        /// <summary>
        /// アラーム通知応答設定
        /// </summary>
        public void Send_AlarmNotifyResponce()
        {
            if (!IsConnected())
            {
                return;
            }

            // This goes through Send with no payload, so it gets its own new cycle ID instead of
            // reusing the one in the alarm frame.
            Send(CommandCode.ALARM_NOTIFY_RESP, null);
        }

        /// <summary>
        /// メインコントローラID書込
        /// </summary>
        /// <param name="mcid">MCID</param>
        public void Send_WriteMCIDRequest(string mcid)
        {
            if (!IsConnected())
            {
                return;
            }

            try
            {
                // ConvertStringToBcd packs the ID into 4 bytes, the width ReceivedMCInfoResp
                // decodes with ConvertBcdToString. If the conversion throws, the catch below logs
                // an invalid ID and nothing is sent.
                byte[] data = Utility.ConvertStringToBcd(mcid, 4);

                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "メインコントローラID書込要求送信");
                Send(CommandCode.MCID_WRITE_REQ, data);
            }
            catch
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "メインコントローラID書込要求送信：ID不正");
            }
        }

        /// <summary>
        /// ファームアップデート要求
        /// </summary>
        /// <param name="kind">機種種別</param>
        /// <param name="macAddr">Mac Address</param>
        /// <param name="filepath"></param>
        public void Send_FirmUpdateReq(byte kind, byte[] macAddr, string filepath)
        {
            if (!IsConnected())
            {
                return;
            }

            List<byte> data = new List<byte>();
            data.Add(kind);
            data.Add(0x00); // send_file_timing 0:適用時処理  1:直後処理
            data.AddRange(macAddr);
            // The path length is the character count written as a 4-byte int by BitConverter.
            // BitConverter uses the machine's byte order, least significant byte first on
            // little-endian hardware, unlike the big-endian fields in the frame header.
            data.AddRange(System.BitConverter.GetBytes(filepath.Length)); // パス長
            data.AddRange(Utility.StringToAscii(filepath, -1)); // filepath

            // The pending entry stays until FIRM_UPDATE_COMP_RESP arrives; it is removed only when
            // the entry holds FIRM_UPDATE_REQ.
            Send(CommandCode.FIRM_UPDATE_REQ, data.ToArray());
        }

        /// <summary>
        /// ログ取得要求
        /// </summary>
        /// <param name="request">0:取得停止  1:取得開始</param>
        public void Send_LogGetReq(byte request)
        {
            if (!IsConnected())
            {
                return;
            }

            List<byte> data = new List<byte>();

            data.Add(request);

            // LOG_GET_COMP_RESP clears this entry; LOG_GET_RESP is only logged as an unknown
            // command.
            Send(CommandCode.LOG_GET_REQ, data.ToArray());
        }

        #endregion プライベートメソッド

        #region 送信=プライベートメソッド

        /// <summary>
        /// 送信（送信中の場合はキューに格納）
        /// </summary>
        /// <param name="command">コマンド</param>
        /// <param name="data">送信データ</param>
        private void Send(CommandCode command, byte[] data)
        {
            // Only one send runs at a time. Calls made while a send is in progress are queued, and
            // the queue is drained one item at a time once the current send returns. The flag, the
            // queue and the pending list are changed under sendLock, since the UI thread, the
            // receive thread and the timer threads all send.
            lock (sendLock)
            {
                if (this.isSending)
                {
                    // A queued entry keeps the raw payload. Framing and the cycle ID are added
                    // only when it is actually sent.
                    this.sendQueueList.Enqueue(new SendQueueInfo(command, data));
                    Console.WriteLine("送信キューに追加");
                    return;
                }
                // The caller that sets the flag owns this send. The flag is cleared after
                // socket.Send returns or in the catch block.
                this.isSending = true;
            }


            try
            {


                if (command == CommandCode.AA_LED_OFF_REQ)
                {
                    Console.WriteLine("アクティブアンテナLED点滅停止要求送信");
                }


                SendInfo si = new SendInfo();

                byte sendCycleId;
                lock (sendLock)
                {
                    // GetCycleId reads and advances the counter in two steps, so it runs under
                    // sendLock to stop two threads from getting the same ID.
                    sendCycleId = GetCycleId();
                }
                //動作モード取得
                if (command == CommandCode.MODE_START_REQ)
                {
                    // These reads need a non-null payload. The Send_* methods for these commands
                    // each pass at least one byte, with the mode or bank first.
                    si.Mode = (AppCommon.Mode)data[0];
                }

                //メモリバンク取得
                if (command == CommandCode.MEMORY_READ_REQ ||
                    command == CommandCode.MEMORY_WRITE_REQ)
                {
                    si.Bank = (AppCommon.MemoryBankMC)data[0];
                }

                if (command == CommandCode.PORTABLE_MEMORY_READ_REQ ||
                    command == CommandCode.PORTABLE_MEMORY_WRITE_REQ)
                {
                    // Portable bank bytes are stored through the MC bank type.
                    // ReceivedPortableMemoryReadResp casts the stored value back, so only the byte
                    // value matters.
                    si.Bank = (AppCommon.MemoryBankMC)data[0];
                }

                // si.Data holds the complete frame and is reused unchanged for timeout resends.
                si.Data = BuildMessage(command, sendCycleId, data);
                si.Command = command;

                lock (sendLock)
                {
                    // The entry is registered and its timer started before the bytes go out, so a
                    // reply that arrives at once on the receive thread already finds it. The
                    // indexer replaces any older entry still waiting under the same ID, which can
                    // happen only after the counter has gone all the way round.
                    this.currentSendList[sendCycleId] = si;
                }
                si.OnRecvTimeout += new RecvTimeoutEventHandler(this.OnOccurRecvTimeout);
                si.StartRecvTimer();

                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, string.Format("send: {0}", Utility.ConvertByteToString(si.Data, true)));
                // This is a blocking send, limited by the 5-second SendTimeout set in Connect. A
                // failure jumps to the catch below.
                this.socket.Send(si.Data);

                SendQueueInfo sqi = null;
                lock (sendLock)
                {
                    // Clearing the flag and taking the next queued entry happen in one locked
                    // step, so no other send can start between them.
                    this.isSending = false;
                    if (this.sendQueueList.Count > 0)
                    {
                        sqi = this.sendQueueList.Dequeue();
                    }
                }
                if (sqi != null)
                {
                    // The next queued request is sent by a nested call on this thread. Each nested
                    // call sends one entry and then takes the next, until the queue is empty.
                    Send(sqi.Command, sqi.Data);
                }
            }
            catch (Exception ex)
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "TCP送信に失敗しました。({0})", ex.Message);
                // 送信中のままにしない(切断が何もせずに戻っても、以降の送信がキューに残り続けないように)
                lock (sendLock)
                {
                    this.isSending = false;
                }
                Disconnect();
            }
        }

        /// <summary>
        /// 受信タイムアウト
        /// </summary>
        public virtual void OnOccurRecvTimeout(object sender, RecvTimeoutEventArgs e)
        {
            try
            {
                // This runs on the timer's thread-pool thread. Trace: the first timeout finds
                // RetryCount 0, raises it to 1 and resends; the second takes it to 2 and the third
                // to 3. The fourth finds 3, which is not below SendRetryCount, and disconnects.
                // With the 10-second interval that is about 40 s after the first send.
                e.SendInfo.StopRecvTimer();
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN,
                    string.Format("TCP送信タイムアウト CommandCode = 0x{0}, RetryCount = {1}",
                    ((int)e.SendInfo.Command).ToString("X4"), e.SendInfo.RetryCount));

                if (e.SendInfo.RetryCount < this.SendRetryCount)
                {
                    e.SendInfo.RetryCount++;
                    // The timer restarts before the resend, so the next wait is running even if
                    // the resend blocks or throws.
                    e.SendInfo.StartRecvTimer();

                    if (IsConnected())
                    {
                        // This resends the identical frame, cycle ID included. The write bypasses
                        // isSending and the queue, so it can overlap a send running on another
                        // thread.
                        this.socket.Send(e.SendInfo.Data);
                    }
                    else
                    {
                        CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "ソケットが未接続のため、切断します");
                        Disconnect();
                    }
                }
                else
                {
                    CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "送信リトライに失敗したため切断します。");
                    Disconnect();
                }
            }
            catch (Exception ex)
            {
                // Exceptions here, such as a failed resend, are only logged. The timer was
                // restarted above, so the next timeout tries again.
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LERROR,
                    string.Format("タイムアウト処理内でエラーが発生しました。({0})", ex.Message));
            }
        }

        /// <summary>
        /// 送信データ生成
        /// </summary>
        /// <param name="code">コマンド</param>
        /// <param name="cycleId">サイクルID</param>
        /// <param name="data"></param>
        /// <returns>送信データ</returns>
        private byte[] BuildMessage(CommandCode code, byte cycleId, byte[] data)
        {
            // Frame layout, with multi-byte numbers big-endian: offsets 0–1 hold two fixed marker
            // bytes, 2–3 the total frame length, 4 the cycle ID, 5 the sender number (1 for the
            // PC), 6–7 the command, then the payload, then a 2-byte checksum. This 8-byte header
            // is why every receive handler starts reading at index 8.
            List<byte> buff = new List<byte>();
            buff.Add(80);               // P
            buff.Add(83);               // S
            // The length is not known yet, so its position is remembered and the two bytes are
            // inserted once the payload is in.
            int lengthPoint = buff.Count;     //先頭からのフレーム長位置
            buff.Add(cycleId);                //サイクルID
            buff.Add(1);                //送信元番号   // PC
            buff.Add((byte)(((int)code & 0xFF00) >> 8));                // コマンド
            buff.Add((byte)((int)code & 0x00FF));                       // コマンド
            if (data != null)
            {
                buff.AddRange(data);                                        // データ
            }
            // At this point buff holds 6 header bytes plus the payload. Adding 4 counts the two
            // length bytes and the two checksum bytes still to come. For MC_CONNECT_REQ with no
            // payload this gives 6 + 4 = 10.
            int length = buff.Count + 4;            //フレーム長　データ長+4バイト（フレーム長+チェックサム長）
            // Both inserts use the same index: the low byte goes in first and the high byte is
            // placed in front of it, leaving high then low. A length of 10 becomes 0x00, 0x0A at
            // offsets 2 and 3.
            buff.Insert(lengthPoint, (byte)(length & 0x00FF));
            buff.Insert(lengthPoint, (byte)((length & 0xFF00) >> 8));
            // The checksum covers every byte before it, the length field included. For the connect
            // request with cycle ID 0, the bytes 80, 83, 0, 10, 0, 1, 0, 1 sum to 175, giving
            // 0x00, 0xAF.
            buff.AddRange(CalculateCheckSum(buff)); // チェックサム

            return buff.ToArray();
        }

        /// <summary>
        /// サイクルID取得
        /// </summary>
        /// <returns></returns>
        private byte GetCycleId()
        {
            // This returns the current value and then advances the counter, wrapping from 0xFF to
            // 0x00, so IDs run from 0 to 255 and repeat. Send calls it under sendLock, and the
            // counter keeps its value across reconnects.
            byte currentCycleId = cycleId;
            this.cycleId = (this.cycleId == 0xFF) ? (byte)0x00 : (byte)(this.cycleId + 1);
            return currentCycleId;
        }

        /// <summary>
        /// チェックサム計算
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private byte[] CalculateCheckSum(List<byte> data)
        {
            byte[] value = new byte[2];
            // The checksum is a plain byte sum kept in an int and cut to its low 16 bits, high
            // byte first. A sum of 0x12345 gives 0x23, 0x45. ValidateCheckSum applies the same
            // rule to received frames.
            int total = 0;
            foreach (var v in data)
            {
                total = total + v;
            }

            value[0] = (byte)((total & 0xFF00) >> 8);
            value[1] = (byte)(total & 0x00FF);
            return value;
        }

        #endregion 送信=プライベートメソッド

        #region 受信=プライベートメソッド

        /// <summary>
        /// 受信処理
        /// </summary>
        /// <param name="asyncResult"></param>
        private void OnPacketReceived(IAsyncResult asyncResult)
        {
            // This runs on an I/O thread each time a posted read completes. It appends the bytes
            // read to receiveBuffer, processes every complete frame and posts the next read. A
            // read of 0 bytes, which the socket returns after the peer closes, posts no new read,
            // so receiving stops. An exception has the same effect after being written to the
            // console.
            Socket socket = asyncResult.AsyncState as Socket;
            int receiveSize = -1;

            try
            {
                //受信サイズ取得
                receiveSize = socket.EndReceive(asyncResult);

                // receiveSize comes from EndReceive, which rethrows any socket error from the
                // read. The catch below handles it without posting another read.
                if (receiveSize > 0)
                {
                    // Only the bytes actually read are copied; the rest of receiveTempBuffer is
                    // ignored.
                    byte[] buffer = new byte[receiveSize];
                    Array.Copy(receiveTempBuffer, buffer, receiveSize);
                    // ReceiveMessage returns true after each frame it consumes. The loop that
                    // follows therefore drains every complete frame in the buffer and stops at a
                    // partial frame or after the buffer has been thrown away.
                    receiveBuffer.AddRange(buffer);

                    // 受信メッセージ解析
                    while (ReceiveMessage()) { }

                    // 一応クリアしておく。
                    Array.Clear(this.receiveTempBuffer, 0, bufferSize);
                    // 再度受信待受け
                    this.socket.BeginReceive(this.receiveTempBuffer, 0, bufferSize, SocketFlags.None, new AsyncCallback(OnPacketReceived), this.socket);
                }
            }
            catch (Exception ex)
            {
                // The message goes only to the console. Nothing here triggers Disconnect; the
                // polling thread is left to notice the lost link.
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 受信メッセージ解析
        /// </summary>
        private bool ReceiveMessage()
        {
            // This checks the front of the buffer for one complete, valid frame. It returns false
            // to stop the caller's loop when more bytes are needed or the buffer was thrown away,
            // and true after a frame has been handed to AnalyzeReceive. It assumes the buffer
            // starts on a frame boundary; the first two marker bytes are not examined.
            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO,
                string.Format("recv: {0}", Utility.ConvertByteToString(receiveBuffer.ToArray(), true)));

            // Eight bytes cover the header, which is enough to read the length at offsets 2 and 3.
            if (receiveBuffer.Count < 8)
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "フレーム長に達していないため続けて受信します");
                return false;
            }

            // フレーム長取得
            int frameLength = (receiveBuffer[2] << 8) + receiveBuffer[3];

            // フレーム長がヘッダ長未満の場合は不正フレームとして破棄
            if (frameLength < 8)
            {
                // A length below the header size cannot be a frame, so everything buffered is
                // thrown away, including any later frames already received. Parsing resumes with
                // the next chunk, assumed to start a new frame.
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "フレーム長が不正です");
                receiveBuffer.Clear();
                return false;
            }

            // フレーム長まで受信しているか確認
            if (frameLength > receiveBuffer.Count)
            {
                // Example: a frame announcing 118 bytes with only 100 buffered waits here. The
                // next chunk is appended and the check runs again.
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "フレームが分割されているため続けて受信します");
                return false;
            }

            // チェックサムチェック
            if (!ValidateCheckSum(frameLength))
            {
                // After a bad checksum the start of the next frame is unknown, so the whole buffer
                // is dropped.
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "チェックサムが不正です");
                receiveBuffer.Clear();
                return false;
            }

            // 受信メッセージ解析
            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "受信データを解析します");
            // AnalyzeReceive removes exactly frameLength bytes from the front, leaving the next
            // frame at index 0 for the next loop pass. It catches its own exceptions, so true is
            // returned even when a frame fails to parse.
            AnalyzeReceive(frameLength);
            return true;
        }

        /// <summary>
        /// 受信処理
        /// </summary>
        /// <param name="frameLength"></param>
        private void AnalyzeReceive(int frameLength)
        {
            // This extracts the frame at the front of the buffer and calls one handler by command
            // code. Every handler exception is caught and logged here, so one bad frame does not
            // stop the frames after it.
            try
            {
                // 受信バッファからメッセージ部を抜き取る
                byte[] dest;
                byte cycleId;
                int command;
                // dest starts with the frame at index 0, so handlers index it by frame offset,
                // with the payload from 8.
                ExtractReceiveBuffer(frameLength, out cycleId, out command, out dest);

                // コマンドに応じた処理を実行
                switch ((CommandCode)command)
                {
                    case CommandCode.MC_CONNECT_RESP:
                        ReceivedMCConnectResp(cycleId, dest);
                        break;

                    case CommandCode.MC_DISCONNECT_RESP:
                        ReceivedMCDisconnectResp(cycleId, dest);
                        break;

                    case CommandCode.PC_DISCONNECT_REQ:
                        ReceivedPCDisconnectReq(cycleId, dest);
                        break;

                    case CommandCode.GET_TIME_INFO_RESP:
                        ReceivedGetTimeInfoResp(cycleId, dest);
                        break;

                    case CommandCode.SET_TIME_INFO_RESP:
                        ReceivedSetTimeInfoResp(cycleId, dest);
                        break;

                    case CommandCode.SET_IP_ADDRESS_RESP:
                        ReceivedSetIpAddressResp(cycleId, dest);
                        break;

                    case CommandCode.MODE_START_RESP:
                        ReceivedModeStartResp(cycleId, dest);
                        break;

                    case CommandCode.MODE_START_COMP_RESP:
                        ReceivedModeStartCompResp(cycleId, dest);
                        break;

                    case CommandCode.MODE_END_RESP:
                        ReceivedModeEndResp(cycleId, dest);
                        break;

                    case CommandCode.MC_INFO_RESP:
                        ReceivedMCInfoResp(cycleId, dest);
                        break;

                    case CommandCode.MONITOR_MC_RESP:
                        ReceivedMonitorMCResp(cycleId, dest);
                        break;

                    case CommandCode.MONITOR_AA_RESP:
                        ReceivedMonitorAAResp(cycleId, dest);
                        break;

                    case CommandCode.MONITOR_BP_RESP:
                        ReceivedMonitorBPResp(cycleId, dest);
                        break;

                    case CommandCode.MONITOR_PORTABLE_RESP:
                        ReceivedMonitorPortableResp(cycleId, dest);
                        break;

                    case CommandCode.SOUND_ROOTING_RESP:
                        ReceivedSoundRootingResp(cycleId, dest);
                        break;

                    case CommandCode.SET_LOG_LEVEL_RESP:
                        ReceivedLogLevelResp(cycleId, dest);
                        break;

                    case CommandCode.LOG_START_RESP:
                        ReceivedLogStartResp(true, cycleId, dest);
                        break;

                    case CommandCode.LOG_STOP_RESP:
                        ReceivedLogStartResp(false, cycleId, dest);
                        break;

                    case CommandCode.AA_LED_BLINK_RESP:
                        ReceivedAALedBlinkResp(cycleId, dest);
                        break;

                    case CommandCode.AA_LED_OFF_RESP:
                        ReceivedAALedOffResp(cycleId, dest);
                        break;

                    case CommandCode.MEMORY_READ_RESP:
                        ReceivedMemoryReadResp(cycleId, dest);
                        break;

                    case CommandCode.MEMORY_WRITE_RESP:
                        ReceivedMemoryWriteResp(cycleId, dest);
                        break;

                    case CommandCode.PORTABLE_MEMORY_READ_RESP:
                        ReceivedPortableMemoryReadResp(cycleId, dest);
                        break;

                    case CommandCode.PORTABLE_MEMORY_WRITE_RESP:
                        ReceivedPortableMemoryWriteResp(cycleId, dest);
                        break;

                    case CommandCode.PORTABLE_MEMORY_INIT_RESP:
                        ReceivedPortableMemoryInitResp(cycleId, dest);
                        break;

                    case CommandCode.WRITE_AA_NAME_RESP:
                        ReceivedWriteAANameResp(cycleId, dest);
                        break;

                    case CommandCode.AA_INFO_RESP:
                        ReceivedAAInfoResp(cycleId, dest);
                        break;

                    case CommandCode.ADJUST_READ_RESP:
                        ReceivedAdjustReadResp(cycleId, dest);
                        break;

                    case CommandCode.MCID_WRITE_RESP:
                        ReceivedMCIDWriteResp(cycleId, dest);
                        break;

                    case CommandCode.LCD_CAL_ON_RESP:
                        ReceivedLcdCalOnResp(cycleId, dest);
                        break;

                    case CommandCode.LCD_CAL_OFF_RESP:
                        ReceivedLcdCalOffResp(cycleId, dest);
                        break;

                    case CommandCode.LCD_ALL_RESP:
                        ReceivedLcdAllResp(cycleId, dest);
                        break;

                    case CommandCode.LCD_BACKLIGHT_RESP:
                        ReceivedLcdBacklightResp(cycleId, dest);
                        break;

                    case CommandCode.VOLUME_GET_RESP:
                        ReceivedVolumeGetResp(cycleId, dest);
                        break;

                    case CommandCode.RELAY_SET_RESP:
                        ReceivedRelaySetResp(cycleId, dest);
                        break;

                    case CommandCode.VOICE_INIT_RESP:
                        ReceivedVoiceInitResp(cycleId, dest);
                        break;

                    case CommandCode.RF_LEVEL_GET_RESP:
                        ReceivedRfLevelGetResp(cycleId, dest);
                        break;

                    case CommandCode.RF_LEVEL_SET_RESP:
                        ReceivedRfLevelSetResp(cycleId, dest);
                        break;

                    case CommandCode.RF_LEVEL_OUTPUT_RESP:
                        ReceivedRfLevelOutputResp(cycleId, dest);
                        break;

                    case CommandCode.RF_CONT_OUTPUT_RESP:
                        ReceivedRfContOutputResp(cycleId, dest);
                        break;

                    case CommandCode.RF_BURST_OUTPUT_RESP:
                        ReceivedRfBurstOutputResp(cycleId, dest);
                        break;

                    case CommandCode.RF_BURST_INPUT_RESP:
                        ReceivedRfBurstInputResp(cycleId, dest);
                        break;

                    case CommandCode.ALARM_NOTIFY:
                        ReceivedAlarmNotify(cycleId, dest);
                        break;
                    case CommandCode.FIRM_UPDATE_COMP_RESP:
                        ReceivedUpdateCompResp(cycleId, dest);
                        break;
                    case CommandCode.LOG_GET_COMP_RESP:
                        ReceivedLogGetCompResp(cycleId, dest);
                        break;

                    default:
                        // Unknown codes are logged and dropped. A pending entry with the same
                        // cycle ID stays and later times out.
                        CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "未定義コマンド 受信");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Parse errors thrown by a handler end up here. Handlers call FinishReceive before
                // parsing, so the pending entry is already gone and no resend follows.
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN,
                "コマンドの解析に失敗しました。({0})", ex.Message);
            }
        }

        /// <summary>
        /// メインコントローラ接続応答受信処理
        /// </summary>
        private void ReceivedMCConnectResp(byte cycleId, byte[] recv)
        {
            // The Received* handlers share one pattern: look up the pending entry by cycle ID,
            // require that it holds the matching request code, remove it with FinishReceive, then
            // parse from index 8 and raise the event. An unknown ID logs a warning first, and both
            // an unknown ID and a code mismatch end in the sequence-error log. After a mismatch
            // the entry stays pending.
            int startIndex = 8;

            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo))
            {
                //コマンドチェック
                if (sendInfo.Command == CommandCode.MC_CONNECT_REQ)
                {
                    CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "メインコントローラ接続応答 受信");

                    // Removing the entry before parsing means a truncated reply still ends the
                    // wait instead of causing resends.
                    FinishReceive(cycleId);

                    // The payload is a status byte (0x00 means success, anything else failure), 2
                    // bytes of device info and 2 bytes of transmission version. The arrays are
                    // copied out without being decoded.
                    bool isSuccess = recv[startIndex++] == 0x00 ? true : false;

                    byte[] deviceInfo = new byte[2];
                    Array.Copy(recv, startIndex, deviceInfo, 0, deviceInfo.Length);
                    startIndex += 2;

                    byte[] transmissionVersion = new byte[2];
                    Array.Copy(recv, startIndex, transmissionVersion, 0, transmissionVersion.Length);
                    startIndex += 2;

                    Utility.RunSafe(OnRecvMCConnectResp, new object[] { this, new RecvMCConnectEventArgs(isSuccess, deviceInfo, transmissionVersion) });
                    return;
                }
            }
            else
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, string.Format("受信したメッセージのサイクルIDが送信リストに含まれていません。(CycleID={0})", cycleId.ToString()));
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "シーケンスエラー：メインコントローラ接続");
        }

        /// <summary>
        /// メインコントローラ切断応答受信処理
        /// </summary>
        private void ReceivedMCDisconnectResp(byte cycleId, byte[] recv)
        {
            int startIndex = 8;

            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo))
            {
                //コマンドチェック
                if (sendInfo.Command == CommandCode.MC_DISCONNECT_REQ)
                {
                    CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "メインコントローラ切断応答 受信");

                    FinishReceive(cycleId);

                    // The status byte at offset 8 is the whole content used.
                    bool isSuccess = recv[startIndex] == 0x00 ? true : false;

                    Utility.RunSafe(OnRecvMCDisconnectResp, new object[] { this, new RecvAckEventArgs(isSuccess) });
                    return;
                }
            }
            else
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, string.Format("受信したメッセージのサイクルIDが送信リストに含まれていません。(CycleID={0})", cycleId.ToString()));
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "シーケンスエラー：メインコントローラ切断");
        }

        /// <summary>
        /// PC切断要求受信処理
        /// </summary>
        private void ReceivedPCDisconnectReq(byte cycleId, byte[] recv)
        {
            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "PC切断要求 受信");

            // The controller starts this exchange, so no pending request is looked up.
            // FinishReceive does nothing unless an entry happens to have this cycle ID.
            FinishReceive(cycleId);

            Utility.RunSafe(OnRecvPCDisconnectReq, new object[] { this, EventArgs.Empty });
        }

        /// <summary>
        /// 時刻情報取得応答受信処理
        /// </summary>
        private void ReceivedGetTimeInfoResp(byte cycleId, byte[] recv)
        {
            int startIndex = 8;

            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo))
            {
                //コマンドチェック
                if (sendInfo.Command == CommandCode.GET_TIME_INFO_REQ)
                {
                    CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "時刻情報取得応答 受信");

                    FinishReceive(cycleId);

                    byte[] dateTimeBuf = new byte[14];
                    // The 14 ASCII bytes from offset 8 are parsed. ParseExact throws on anything
                    // that does not fit the pattern exactly; AnalyzeReceive catches that, and no
                    // event is raised.
                    Array.Copy(recv, startIndex, dateTimeBuf, 0, 14);
                    string dateTimeStr = Utility.AsciiToString(dateTimeBuf);
                    DateTime dateTime = DateTime.ParseExact(dateTimeStr, "yyyyMMddHHmmss", null);

                    Utility.RunSafe(OnRecvGetTimeInfoResp, new object[] { this, new RecvTimeEventArgs(dateTime) });
                    return;
                }
            }
            else
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, string.Format("受信したメッセージのサイクルIDが送信リストに含まれていません。(CycleID={0})", cycleId.ToString()));
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "シーケンスエラー：時刻情報取得");
        }

        /// <summary>
        /// 時刻情報設定応答受信処理
        /// </summary>
        private void ReceivedSetTimeInfoResp(byte cycleId, byte[] recv)
        {
            int startIndex = 8;

            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo))
            {
                //コマンドチェック
                if (sendInfo.Command == CommandCode.SET_TIME_INFO_REQ)
                {
                    CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "時刻情報設定応答 受信");

                    FinishReceive(cycleId);

                    // Only the status byte is read: 0x00 reports success.
                    bool isSuccess = recv[startIndex] == 0x00 ? true : false;

                    Utility.RunSafe(OnRecvSetTimeInfoResp, new object[] { this, new RecvAckEventArgs(isSuccess) });
                    return;
                }
            }
            else
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, string.Format("受信したメッセージのサイクルIDが送信リストに含まれていません。(CycleID={0})", cycleId.ToString()));
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "シーケンスエラー：時刻情報設定");
        }

        /// <summary>
        /// IPアドレス設定応答受信処理
        /// </summary>
        private void ReceivedSetIpAddressResp(byte cycleId, byte[] recv)
        {
            int startIndex = 8;

            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo))
            {
                //コマンドチェック
                if (sendInfo.Command == CommandCode.SET_IP_ADDRESS_REQ)
                {
                    CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "IPアドレス設定応答 受信");

                    FinishReceive(cycleId);

                    // Only the status byte is read. The new address is not applied to
                    // serverIPEndPoint here.
                    bool isSuccess = recv[startIndex] == 0x00 ? true : false;

                    Utility.RunSafe(OnRecvSetIpAddressResp, new object[] { this, new RecvAckEventArgs(isSuccess) });
                    return;
                }
            }
            else
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, string.Format("受信したメッセージのサイクルIDが送信リストに含まれていません。(CycleID={0})", cycleId.ToString()));
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "シーケンスエラー：IPアドレス設定");
        }

        /// <summary>
        /// モード開始応答受信処理
        /// </summary>
        private void ReceivedModeStartResp(byte cycleId, byte[] recv)
        {
            int startIndex = 8;

            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo))
            {
                //コマンドチェック
                if (sendInfo.Command == CommandCode.MODE_START_REQ)
                {
                    CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "モード開始応答 受信");

                    FinishReceive(cycleId);

                    // The payload is the status, then the mode byte the controller reports, which
                    // may differ from the mode that was requested.
                    bool isSuccess = recv[startIndex++] == 0x00 ? true : false;
                    AppCommon.Mode mode = (AppCommon.Mode)recv[startIndex++];

                    Utility.RunSafe(OnRecvModeStartResp, new object[] { this, new RecvModeEventArgs(isSuccess, mode) });
                    return;
                }
            }
            else
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, string.Format("受信したメッセージのサイクルIDが送信リストに含まれていません。(CycleID={0})", cycleId.ToString()));
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "シーケンスエラー：モード開始");
        }

        /// <summary>
        /// モード開始完了受信処理
        /// </summary>
        private void ReceivedModeStartCompResp(byte cycleId, byte[] recv)
        {
            int startIndex = 8;

            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo))
            {
                //コマンドチェック
                if (sendInfo.Command == CommandCode.MODE_START_REQ)
                {
                    CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "モード開始完了応答 受信");

                    FinishReceive(cycleId);
                    // The completion message carries the mode in its first payload byte and no
                    // status, so Success is fixed to true. It raises the same event as
                    // MODE_START_RESP.
                    AppCommon.Mode mode = (AppCommon.Mode)recv[startIndex];
                    Utility.RunSafe(OnRecvModeStartResp, new object[] { this, new RecvModeEventArgs(true, mode) });
                    return;
                }
            }
            else
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, string.Format("受信したメッセージのサイクルIDが送信リストに含まれていません。(CycleID={0})", cycleId.ToString()));
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "シーケンスエラー：モード開始");
        }

        /// <summary>
        /// モード終了応答受信処理
        /// </summary>
        private void ReceivedModeEndResp(byte cycleId, byte[] recv)
        {
            int startIndex = 8;

            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo))
            {
                //コマンドチェック
                if (sendInfo.Command == CommandCode.MODE_END_REQ)
                {
                    CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "モード終了応答 受信");

                    FinishReceive(cycleId);

                    // Only the status byte is read.
                    bool isSuccess = recv[startIndex++] == 0x00 ? true : false;

                    Utility.RunSafe(OnRecvModeEndResp, new object[] { this, new RecvAckEventArgs(isSuccess) });
                    return;
                }
            }
            else
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, string.Format("受信したメッセージのサイクルIDが送信リストに含まれていません。(CycleID={0})", cycleId.ToString()));
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "シーケンスエラー：モード開始");
        }

        /// <summary>
        /// 装置情報取得応答受信処理
        /// </summary>
        private void ReceivedMCInfoResp(byte cycleId, byte[] recv)
        {
            int startIndex = 8;

            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo))
            {
                //コマンドチェック
                if (sendInfo.Command == CommandCode.MC_INFO_REQ)
                {
                    CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "装置情報取得応答 受信");

                    FinishReceive(cycleId);

                    // The payload is 16 bytes: the MCID as 4 BCD bytes, 3 version bytes, 1
                    // line-count byte that is skipped, 4 IP bytes and 4 subnet mask bytes.
                    MachineInfoMC machineInfo = new MachineInfoMC();

                    byte[] mcidBuff = new byte[4];
                    Array.Copy(recv, startIndex, mcidBuff, 0, 4);
                    machineInfo.Mcid = Utility.ConvertBcdToString(mcidBuff);
                    startIndex += 4;

                    int versionArrayLength = 3;
                    byte[] versionBuff = new byte[versionArrayLength];
                    Array.Copy(recv, startIndex, versionBuff, 0, versionArrayLength);
                    machineInfo.Version = versionBuff;
                    startIndex += versionArrayLength;

                    startIndex += 1;//回線数スキップ

                    // Each byte is written in decimal followed by a dot, and the last dot is cut
                    // off before parsing. Bytes a, b, c, d become "a.b.c.d".
                    string tempIP = "";
                    for (int i = 0; i < 4; i++)
                    {
                        tempIP = tempIP + recv[i + startIndex].ToString() + ".";
                    }
                    machineInfo.IpAddress = IPAddress.Parse(tempIP.Substring(0, tempIP.Length - 1));
                    startIndex += 4;

                    string tempSubNetMask = "";
                    for (int i = 0; i < 4; i++)
                    {
                        tempSubNetMask = tempSubNetMask + recv[i + startIndex].ToString() + ".";
                    }
                    // The mask is built the same way from the next four bytes. A short frame
                    // throws here, and no event follows.
                    machineInfo.SubNetMask = IPAddress.Parse(tempSubNetMask.Substring(0, tempSubNetMask.Length - 1));

                    Utility.RunSafe(OnRecvMCInfoResp, new object[] { this, new RecvMachineInfoEventArgs(machineInfo) });
                    return;
                }
            }
            else
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, string.Format("受信したメッセージのサイクルIDが送信リストに含まれていません。(CycleID={0})", cycleId.ToString()));
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "シーケンスエラー：装置情報取得");
        }

        /// <summary>
        /// システムモニタ情報(メインコントローラ)取得応答受信処理
        /// </summary>
        private void ReceivedMonitorMCResp(byte cycleId, byte[] recv)
        {
            int startIndex = 8;

            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo))
            {
                //コマンドチェック
                if (sendInfo.Command == CommandCode.MONITOR_MC_REQ)
                {
                    CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "システムモニタ情報(メインコントローラ)取得応答 受信");

                    FinishReceive(cycleId);

                    // Offsets after the 8-byte header: MCID 8–11, running state 12, power 13, sync
                    // 14, logging 15 (any nonzero byte means on), log level 16, reserved 17, sound
                    // matrix 18–107, alarm count 108–109, alarms from 110.
                    MonitorInfoMC monitorInfo = new MonitorInfoMC();

                    byte[] mcidBuff = new byte[4];
                    Array.Copy(recv, startIndex, mcidBuff, 0, 4);
                    monitorInfo.Mcid = Utility.ConvertBcdToString(mcidBuff);
                    startIndex += 4;

                    monitorInfo.RunningState = (AppCommon.StateMC)recv[startIndex++];
                    monitorInfo.PowerState = recv[startIndex++];
                    monitorInfo.SyncState = recv[startIndex++];
                    monitorInfo.Logging = recv[startIndex++] == 0x00 ? false : true;
                    monitorInfo.LogLevel = recv[startIndex++];

                    startIndex++;//保留
                    // Errors in the matrix or alarm part are swallowed, and the event below is
                    // still raised with whatever had been filled in before the failure.
                    try
                    {
                        //音声マトリクス
                        int self = 10;
                        int opponent = 9;
                        for (int i = 0; i < self; i++)
                        {
                            for (int j = 0; j < opponent; j++)
                            {
                                monitorInfo.SoundMatrix[i, j] = recv[startIndex++];
                            }
                        }

                        // The alarm count is big-endian: 0x00, 0x03 means three alarms, read as 3
                        // × 8 = 24 bytes of ASCII text.
                        int alarmListCount = (recv[startIndex] << 8) + recv[startIndex + 1];
                        startIndex += 2;

                        int stringLength = 8;
                        if (alarmListCount > 0)
                        {
                            for (int i = 0; i < alarmListCount; i++)
                            {
                                mcidBuff = new byte[stringLength];
                                Array.Copy(recv, startIndex, mcidBuff, 0, stringLength);
                                monitorInfo.AlarmList.Add(Utility.AsciiToString(mcidBuff));
                                startIndex += stringLength;
                            }
                        }
                    }
                    catch
                    {
                        ;
                    }

                    Utility.RunSafe(OnRecvMonitorMCResp, new object[] { this, new RecvMCMonitorEventArgs(monitorInfo) });
                    return;
                }
            }
            else
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, string.Format("受信したメッセージのサイクルIDが送信リストに含まれていません。(CycleID={0})", cycleId.ToString()));
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "シーケンスエラー：システムモニタ情報(メインコントローラ)取得");
        }

        /// <summary>
        /// システムモニタ情報(アクティブアンテナ)取得応答受信処理
        /// </summary>
        private void ReceivedMonitorAAResp(byte cycleId, byte[] recv)
        {
            int startIndex = 8;

            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo))
            {
                //コマンドチェック
                if (sendInfo.Command == CommandCode.MONITOR_AA_REQ)
                {
                    CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "システムモニタ情報(アクティブアンテナ)取得応答 受信");
                    FinishReceive(cycleId);

                    // The payload is a device count, a reserved byte, then per device: RPN, BLINK,
                    // a 40-byte name, a 6-byte MAC, a connected flag, a 1-byte alarm count and 8
                    // bytes per alarm. A device with two alarms takes 50 + 16 = 66 bytes.
                    int deviceSum = recv[startIndex++];
                    startIndex++;//保留
                    // Unlike the MC monitor, the event is raised inside this try, so any parse
                    // error means no event at all for this reply.
                    try
                    {
                        List<MonitorInfoAA> monitorInfo = new List<MonitorInfoAA>();
                        for (int i = 0; i < deviceSum; i++)
                        {
                            MonitorInfoAA monitor = new MonitorInfoAA();
                            monitor.RPN = recv[startIndex++];
                            monitor.BLINK = recv[startIndex++];

                            int nameLength = 40;
                            byte[] byteName = new byte[nameLength];
                            Array.Copy(recv, startIndex, byteName, 0, nameLength);
                            monitor.Name = Utility.AsciiToStringIgnoreNull(byteName);
                            startIndex += nameLength;

                            int macAddressLength = 6; //MACアドレス長：6byte
                            byte[] macAddress = new byte[macAddressLength]; //6byte
                            Array.Copy(recv, startIndex, macAddress, 0, macAddressLength);
                            monitor.MacAddress = Utility.GetMacAddress(macAddress);   //取得したMACアドレスをコロン付き文字列に変換
                            startIndex += macAddressLength;

                            // Any nonzero byte counts as connected.
                            monitor.IsConnectBP = recv[startIndex++] == 0x00 ? false : true;

                            // Here the alarm count is a single byte, so it is at most 255, unlike
                            // the 2-byte count in the MC and portable monitors.
                            int alarmListCount = recv[startIndex++];
                            int stringLength = 8;
                            if (alarmListCount > 0)
                            {
                                for (int k = 0; k < alarmListCount; k++)
                                {
                                    byteName = new byte[stringLength];
                                    Array.Copy(recv, startIndex, byteName, 0, stringLength);
                                    monitor.AlarmList.Add(Utility.AsciiToString(byteName));
                                    startIndex += stringLength;
                                }
                            }

                            monitorInfo.Add(monitor);
                        }

                        Utility.RunSafe(OnRecvMonitorAAResp, new object[] { this, new RecvAAMonitorEventArgs(monitorInfo) });
                    }
                    catch
                    {
                        ;
                    }

                    return;
                }
            }
            else
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, string.Format("受信したメッセージのサイクルIDが送信リストに含まれていません。(CycleID={0})", cycleId.ToString()));
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "シーケンスエラー：システムモニタ情報(アクティブアンテナ)取得");
        }

        /// <summary>
        /// システムモニタ情報(子機)取得応答受信処理
        /// </summary>
        private void ReceivedMonitorBPResp(byte cycleId, byte[] recv)
        {
            int startIndex = 8;

            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo))
            {
                //コマンドチェック
                if (sendInfo.Command == CommandCode.MONITOR_BP_REQ)
                {
                    CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "システムモニタ情報(子機)取得応答 受信");

                    FinishReceive(cycleId);

                    // The payload is a device count, a reserved byte, then 22 bytes per device:
                    // terminal ID, reserved, a 16-byte ID field of which only the first 5 bytes
                    // are converted, a 2-byte big-endian number, receive strength, and one byte
                    // holding two talk groups.
                    int deviceSum = recv[startIndex++];
                    startIndex++;//保留

                    // There is no local try, so a short reply throws into AnalyzeReceive and no
                    // event is raised.
                    List<MonitorInfoBP> monitorInfo = new List<MonitorInfoBP>();
                    for (int i = 0; i < deviceSum; i++)
                    {
                        MonitorInfoBP monitor = new MonitorInfoBP();

                        monitor.TermID = recv[startIndex++];
                        startIndex++;//保留
                        int idFieldLength = 16;  //ASCIIデータ
                        byte[] buffer = new byte[idFieldLength];
                        Array.Copy(recv, startIndex, buffer, 0, idFieldLength);
                        byte[] id = new byte[5];
                        Array.Copy(buffer, 0, id, 0, 5);
                        monitor.ID = Utility.ConvertByteToString(id, false);
                        startIndex += idFieldLength;

                        // Big-endian: 0x01, 0x2C gives 300.
                        monitor.Number = (recv[startIndex] << 8) + recv[startIndex + 1];
                        startIndex += 2;
                        monitor.ReceiveStrength = recv[startIndex++];
                        // The high nibble is group A and the low nibble group B: 0x23 gives A = 2
                        // and B = 3.
                        monitor.TalkGroupA = (AppCommon.TalkGroup)((recv[startIndex] & 0xF0) >> 4);
                        monitor.TalkGroupB = (AppCommon.TalkGroup)(recv[startIndex] & 0x0F);
                        startIndex++;

                        monitorInfo.Add(monitor);
                    }

                    Utility.RunSafe(OnRecvMonitorBPResp, new object[] { this, new RecvBPMonitorEventArgs(monitorInfo) });
                    return;
                }
            }
            else
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, string.Format("受信したメッセージのサイクルIDが送信リストに含まれていません。(CycleID={0})", cycleId.ToString()));
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "シーケンスエラー：システムモニタ情報(子機)取得");
        }

        /// <summary>
        /// システムモニタ情報(ポータブル)取得応答受信処理
        /// </summary>
        private void ReceivedMonitorPortableResp(byte cycleId, byte[] recv)
        {
            int startIndex = 8;

            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo))
            {
                //コマンドチェック
                if (sendInfo.Command == CommandCode.MONITOR_PORTABLE_REQ)
                {
                    CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "システムモニタ情報(ポータブル)取得応答 受信");

                    FinishReceive(cycleId);

                    // Offsets: MCID 8–11, running state 12, sync 13, the 6 × 5 sound matrix 14–43,
                    // alarm count 44–45, 8-byte alarms from 46. Errors in the matrix or alarm part
                    // are swallowed, and the event still fires.
                    MonitorInfoPortable monitorInfo = new MonitorInfoPortable();

                    byte[] mcidBuff = new byte[4];
                    Array.Copy(recv, startIndex, mcidBuff, 0, 4);
                    monitorInfo.Mcid = Utility.ConvertBcdToString(mcidBuff);
                    startIndex += 4;

                    monitorInfo.RunningState = (AppCommon.StateMC)recv[startIndex++];
                    monitorInfo.SyncState = recv[startIndex++];
                    try
                    {
                        //音声マトリクス
                        int opponent = 5;
                        int self = 6;
                        for (int i = 0; i < self; i++)
                        {
                            for (int j = 0; j < opponent; j++)
                            {
                                monitorInfo.SoundMatrix[i, j] = recv[startIndex++];
                            }
                        }

                        int alarmListCount = (recv[startIndex] << 8) + recv[startIndex + 1];
                        startIndex += 2;

                        int stringLength = 8;    // アラームリスト内のASCIIメッセージが8byte
                        if (alarmListCount > 0)
                        {
                            for (int i = 0; i < alarmListCount; i++)
                            {
                                mcidBuff = new byte[stringLength];
                                Array.Copy(recv, startIndex, mcidBuff, 0, stringLength);
                                monitorInfo.AlarmList.Add(Utility.AsciiToString(mcidBuff));
                                startIndex += stringLength;
                            }
                        }
                    }
                    catch
                    {
                        ;
                    }

                    Utility.RunSafe(OnRecvMonitorPortableResp, new object[] { this, new RecvPortableMonitorEventArgs(monitorInfo) });
                    return;
                }
            }
            else
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, string.Format("受信したメッセージのサイクルIDが送信リストに含まれていません。(CycleID={0})", cycleId.ToString()));
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "シーケンスエラー：システムモニタ情報(ポータブル)取得");
        }

        /// <summary>
        /// 音声ルーティング設定応答受信処理
        /// </summary>
        private void ReceivedSoundRootingResp(byte cycleId, byte[] recv)
        {
            int startIndex = 8;

            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo))
            {
                //コマンドチェック
                if (sendInfo.Command == CommandCode.SOUND_ROOTING_REQ)
                {
                    CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "音声ルーティング設定応答 受信");
                    FinishReceive(cycleId);

                    // Only the status byte is read; the route itself is not echoed.
                    bool isSuccess = recv[startIndex++] == 0x00 ? true : false;

                    Utility.RunSafe(OnRecvSoundRootingResp, new object[] { this, new RecvAckEventArgs(isSuccess) });
                    return;
                }
            }
            else
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, string.Format("受信したメッセージのサイクルIDが送信リストに含まれていません。(CycleID={0})", cycleId.ToString()));
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "シーケンスエラー：音声ルーティング設定");
        }

        /// <summary>
        /// ログレベル設定受信処理
        /// </summary>
        private void ReceivedLogLevelResp(byte cycleId, byte[] recv)
        {
            int startIndex = 8;

            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo))
            {
                //コマンドチェック
                if (sendInfo.Command == CommandCode.SET_LOG_LEVEL_REQ)
                {
                    CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "ログレベル設定応答 受信");
                    FinishReceive(cycleId);

                    bool isSuccess = recv[startIndex++] == 0x00 ? true : false;

                    Utility.RunSafe(OnRecvLogLevelResp, new object[] { this, new RecvAckEventArgs(isSuccess) });
                    return;
                }
            }
            else
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, string.Format("受信したメッセージのサイクルIDが送信リストに含まれていません。(CycleID={0})", cycleId.ToString()));
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "シーケンスエラー：ログレベル設定");
        }

        /// <summary>
        /// ログ開始受信処理
        /// </summary>
        private void ReceivedLogStartResp(bool isOn, byte cycleId, byte[] recv)
        {
            // isOn comes from the reply code AnalyzeReceive saw. A LOG_START_RESP answering a
            // pending LOG_STOP_REQ, or the reverse, counts as a sequence error, and the entry
            // stays pending.
            int startIndex = 8;

            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo))
            {
                //コマンドチェック
                if (isOn && sendInfo.Command == CommandCode.LOG_START_REQ)
                {
                    CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "ログ開始応答 受信");
                    FinishReceive(cycleId);

                    bool isSuccess = recv[startIndex++] == 0x00 ? true : false;

                    Utility.RunSafe(OnRecvLogStartResp, new object[] { this, new RecvAckEventArgs(isSuccess) });
                    return;
                }
                else if (!isOn && sendInfo.Command == CommandCode.LOG_STOP_REQ)
                {
                    CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "ログ停止応答 受信");
                    FinishReceive(cycleId);

                    bool isSuccess = recv[startIndex++] == 0x00 ? true : false;

                    Utility.RunSafe(OnRecvLogStopResp, new object[] { this, new RecvAckEventArgs(isSuccess) });
                    return;

                }
            }
            else
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, string.Format("受信したメッセージのサイクルIDが送信リストに含まれていません。(CycleID={0})", cycleId.ToString()));
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "シーケンスエラー：ログ開始・停止");
        }

        /// <summary>
        /// アクティブアンテナLED点滅開始受信処理
        /// </summary>
        private void ReceivedAALedBlinkResp(byte cycleId, byte[] recv)
        {
            int startIndex = 8;

            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo))
            {
                //コマンドチェック
                if (sendInfo.Command == CommandCode.AA_LED_BLINK_REQ)
                {
                    CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "アクティブアンテナLED点滅開始応答 受信");
                    FinishReceive(cycleId);

                    // The payload is the status, a reserved byte, then the 6-byte MAC at offsets
                    // 10–15, which is passed to the event with the status.
                    bool isSuccess = recv[startIndex++] == 0x00 ? true : false;
                    startIndex++;//保留
                    int macAddressLength = 6; //MACアドレス長：6byte
                    byte[] macAddress = new byte[macAddressLength]; //6byte
                    Array.Copy(recv, startIndex, macAddress, 0, macAddressLength);

                    Utility.RunSafe(OnRecvAALedBlinkResp, new object[] { this, new RecvAAAckEventArgs(isSuccess, macAddress) });
                    return;
                }
            }
            else
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, string.Format("受信したメッセージのサイクルIDが送信リストに含まれていません。(CycleID={0})", cycleId.ToString()));
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "シーケンスエラー：アクティブアンテナLED点滅開始");
        }

        /// <summary>
        /// アクティブアンテナLED点滅停止受信処理
        /// </summary>
        private void ReceivedAALedOffResp(byte cycleId, byte[] recv)
        {
            int startIndex = 8;

            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo))
            {
                //コマンドチェック
                if (sendInfo.Command == CommandCode.AA_LED_OFF_REQ)
                {
                    CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "アクティブアンテナLED点滅停止応答 受信");
                    FinishReceive(cycleId);

                    // This has the same layout as the blink reply: status, reserved, MAC.
                    bool isSuccess = recv[startIndex++] == 0x00 ? true : false;
                    startIndex++;//保留
                    int macAddressLength = 6; //MACアドレス長：6byte
                    byte[] macAddress = new byte[macAddressLength]; //6byte
                    Array.Copy(recv, startIndex, macAddress, 0, macAddressLength);

                    Utility.RunSafe(OnRecvAALedOffResp, new object[] { this, new RecvAAAckEventArgs(isSuccess, macAddress) });
                    return;
                }
            }
            else
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, string.Format("受信したメッセージのサイクルIDが送信リストに含まれていません。(CycleID={0})", cycleId.ToString()));
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "シーケンスエラー：アクティブアンテナLED点滅停止");
        }

        /// <summary>
        /// 設定メモリ取得応答受信処理
        /// </summary>
        private void ReceivedMemoryReadResp(byte cycleId, byte[] recv)
        {
            int startIndex = 8;

            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo))
            {
                //コマンドチェック
                if (sendInfo.Command == CommandCode.MEMORY_READ_REQ)
                {
                    CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "設定メモリ取得応答 受信");

                    FinishReceive(cycleId);

                    // The bank the request asked for, kept by Send in SendInfo.Bank, is compared
                    // with the bank echoed in the reply's first payload byte. On a mismatch no
                    // event is raised and a sequence error is logged, although the pending entry
                    // has already been removed.
                    AppCommon.MemoryBankMC requestBank = sendInfo.Bank;
                    AppCommon.MemoryBankMC responsBank = (AppCommon.MemoryBankMC)recv[startIndex++];

                    if (responsBank == requestBank)
                    {
                        // The 107 bytes after the bank are read in the order
                        // Send_MemoryWriteRequest writes them: 5 settings, 4 × 3 power bytes, then
                        // 90 matrix bytes.
                        MemoryInfoMC memoryInfo = new MemoryInfoMC();
                        memoryInfo.CommunicateSystem = recv[startIndex++];
                        memoryInfo.PowerRF = recv[startIndex++];
                        memoryInfo.ExternalContact = recv[startIndex++];
                        memoryInfo.LedEnabled = recv[startIndex++];
                        memoryInfo.LedState = recv[startIndex++];
                        for (int i = 0; i < 4; i++)
                        {
                            memoryInfo.PowerState[i].Select = recv[startIndex++];
                            memoryInfo.PowerState[i].Type = recv[startIndex++];
                            memoryInfo.PowerState[i].Termination = recv[startIndex++];
                        }
                        for (int i = 0; i < 10; i++)
                        {
                            for (int j = 0; j < 9; j++)
                            {
                                memoryInfo.SoundMatrix[i, j] = recv[startIndex++];
                            }
                        }

                        Utility.RunSafe(OnRecvMemoryReadResp, new object[] { this, new RecvMemoryInfoEventArgs(responsBank, memoryInfo) });
                        return;
                    }
                }
            }
            else
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, string.Format("受信したメッセージのサイクルIDが送信リストに含まれていません。(CycleID={0})", cycleId.ToString()));
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "シーケンスエラー：設定メモリ取得");
        }

        /// <summary>
        /// 設定メモリ書込応答受信処理
        /// </summary>
        private void ReceivedMemoryWriteResp(byte cycleId, byte[] recv)
        {
            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo))
            {
                //コマンドチェック
                if (sendInfo.Command == CommandCode.MEMORY_WRITE_REQ)
                {
                    CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "設定メモリ書込応答 受信");

                    // The reply payload is not read, and the event carries no data.
                    FinishReceive(cycleId);

                    Utility.RunSafe(OnRecvMemoryWriteResp, new object[] { this, EventArgs.Empty });
                    return;
                }
            }
            else
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, string.Format("受信したメッセージのサイクルIDが送信リストに含まれていません。(CycleID={0})", cycleId.ToString()));
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "シーケンスエラー：設定メモリ書込");
        }

        /// <summary>
        /// ポータブル設定応答受信処理
        /// </summary>
        private void ReceivedPortableMemoryReadResp(byte cycleId, byte[] recv)
        {
            int startIndex = 8;

            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo))
            {
                //コマンドチェック
                if (sendInfo.Command == CommandCode.PORTABLE_MEMORY_READ_REQ)
                {
                    CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "ポータブル設定メモリ取得応答 受信");

                    FinishReceive(cycleId);

                    // The stored bank went in through the MC bank type and is cast back here for
                    // the comparison.
                    AppCommon.MemoryBankPortable requestBank = (AppCommon.MemoryBankPortable)sendInfo.Bank;
                    AppCommon.MemoryBankPortable responsBank = (AppCommon.MemoryBankPortable)recv[startIndex++];

                    if (responsBank == requestBank)
                    {
                        // Five setting bytes and the 6 × 5 matrix, 35 bytes in all, are read in
                        // the order Send_PortableMemoryWriteRequest writes them.
                        MemoryInfoPortable memoryInfo = new MemoryInfoPortable();
                        memoryInfo.CommunicateSystem = recv[startIndex++];
                        memoryInfo.PowerRF = recv[startIndex++];
                        memoryInfo.ExternalSync = recv[startIndex++];
                        memoryInfo.Line1 = recv[startIndex++];
                        memoryInfo.Line2 = recv[startIndex++];
                        //音声マトリクス
                        int opponent = 5;
                        int self = 6;
                        for (int i = 0; i < self; i++)
                        {
                            for (int j = 0; j < opponent; j++)
                            {
                                memoryInfo.SoundMatrix[i, j] = recv[startIndex++];
                            }
                        }

                        Utility.RunSafe(OnRecvPortableMemoryReadResp, new object[] { this, new RecvPortableMemoryInfoEventArgs(responsBank, memoryInfo) });
                        return;
                    }
                }
            }
            else
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, string.Format("受信したメッセージのサイクルIDが送信リストに含まれていません。(CycleID={0})", cycleId.ToString()));
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "シーケンスエラー：設定メモリ取得");
        }

        /// <summary>
        /// ポータブル設定書込応答受信処理
        /// </summary>
        private void ReceivedPortableMemoryWriteResp(byte cycleId, byte[] recv)
        {
            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo))
            {
                //コマンドチェック
                if (sendInfo.Command == CommandCode.PORTABLE_MEMORY_WRITE_REQ)
                {
                    CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "ポータブル設定メモリ書込応答 受信");

                    FinishReceive(cycleId);

                    Utility.RunSafe(OnRecvPortableMemoryWriteResp, new object[] { this, EventArgs.Empty });
                    return;
                }
            }
            else
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, string.Format("受信したメッセージのサイクルIDが送信リストに含まれていません。(CycleID={0})", cycleId.ToString()));
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "シーケンスエラー：設定メモリ書込");
        }

        /// <summary>
        /// ポータブル設定初期化応答受信処理
        /// </summary>
        private void ReceivedPortableMemoryInitResp(byte cycleId, byte[] recv)
        {
            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo))
            {
                //コマンドチェック
                if (sendInfo.Command == CommandCode.PORTABLE_MEMORY_INIT_REQ)
                {
                    CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "ポータブル設定メモリ初期化応答 受信");

                    // Only the pending entry is cleared; no event exists for this reply.
                    FinishReceive(cycleId);
                    return;
                }
            }
            else
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, string.Format("受信したメッセージのサイクルIDが送信リストに含まれていません。(CycleID={0})", cycleId.ToString()));
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "シーケンスエラー：設定メモリ初期化");
        }

        /// <summary>
        /// アクティブアンテナ名称書込応答受信処理
        /// </summary>
        private void ReceivedWriteAANameResp(byte cycleId, byte[] recv)
        {
            int startIndex = 8;

            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo))
            {
                //コマンドチェック
                if (sendInfo.Command == CommandCode.WRITE_AA_NAME_REQ)
                {
                    CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "アクティブアンテナ名称書込応答 受信");

                    FinishReceive(cycleId);

                    // The payload is the status, a reserved byte, then the 6-byte MAC.
                    bool success = recv[startIndex++] == 0x00 ? true : false;
                    startIndex++;
                    int macAddressLength = 6;    //MACアドレス長：6byte
                    byte[] macAddress = new byte[macAddressLength]; //6byte
                    Array.Copy(recv, startIndex, macAddress, 0, macAddressLength);

                    Utility.RunSafe(OnRecvWriteAANameResp, new object[] { this, new RecvAAAckEventArgs(success, macAddress) });
                    return;
                }
            }
            else
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, string.Format("受信したメッセージのサイクルIDが送信リストに含まれていません。(CycleID={0})", cycleId.ToString()));
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "シーケンスエラー：アクティブアンテナ名称書込");
        }

        /// <summary>
        /// アクティブアンテナ情報取得応答受信処理
        /// </summary>
        private void ReceivedAAInfoResp(byte cycleId, byte[] recv)
        {
            int startIndex = 8;

            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo))
            {
                //コマンドチェック
                if (sendInfo.Command == CommandCode.AA_INFO_REQ)
                {
                    CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "アクティブアンテナ情報取得応答 受信");

                    FinishReceive(cycleId);

                    // The payload is a count, a reserved byte, then 48 bytes per antenna: RPN,
                    // reserved, a 40-byte name and a 6-byte MAC. The shared list is cleared before
                    // it is refilled. If parsing fails partway, it keeps the entries read so far,
                    // and neither the flag nor the event follows.
                    int deviceSum = recv[startIndex++];
                    startIndex++;//保留

                    m_InfoAAList.Clear();
                    for (int i = 0; i < deviceSum; i++)
                    {
                        AAInfo info = new AAInfo();
                        info.RPN = recv[startIndex++];
                        startIndex++;//予約

                        int nameLength = 40;
                        byte[] buff = new byte[nameLength];
                        Array.Copy(recv, startIndex, buff, 0, nameLength);
                        info.Name = Utility.AsciiToStringIgnoreNull(buff);
                        startIndex += nameLength;

                        int macAddressLength = 6;
                        buff = new byte[macAddressLength];
                        Array.Copy(recv, startIndex, buff, 0, macAddressLength);
                        info.MacAddress = Utility.GetMacAddress(buff);   //取得したMACアドレスをコロン付き文字列に変換
                        startIndex += macAddressLength;

                        m_InfoAAList.Add(info);
                    }
                    // The flag and the event both refer to the same list object. The next AA info
                    // reply clears and refills it in place, which changes what earlier handlers
                    // were given.
                    m_bInfoAAlistUpdate = true;
                    Utility.RunSafe(OnRecvAAInfoResp, new object[] { this, new RecvAAInfoEventArgs(m_InfoAAList) });
                    return;
                }
            }
            else
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, string.Format("受信したメッセージのサイクルIDが送信リストに含まれていません。(CycleID={0})", cycleId.ToString()));
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "シーケンスエラー：アクティブアンテナ情報取得");
        }

        /// <summary>
        /// メインコントローラ調整取得応答受信
        /// </summary>
        private void ReceivedAdjustReadResp(byte cycleId, byte[] recv)
        {
            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo))
            {
                //コマンドチェック
                if (sendInfo.Command == CommandCode.ADJUST_READ_REQ)
                {
                    CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "メインコントローラ調整取得応答 受信");

                    // Only the pending entry is cleared. The adjust reply is neither parsed nor
                    // announced.
                    FinishReceive(cycleId);
                    return;
                }
            }
            else
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, string.Format("受信したメッセージのサイクルIDが送信リストに含まれていません。(CycleID={0})", cycleId.ToString()));
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "シーケンスエラー：メインコントローラ調整取得");
        }

        /// <summary>
        /// メインコントローラID書込応答受信処理
        /// </summary>
        private void ReceivedMCIDWriteResp(byte cycleId, byte[] recv)
        {
            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo))
            {
                //コマンドチェック
                if (sendInfo.Command == CommandCode.MCID_WRITE_REQ)
                {
                    CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "メインコントローラID書込応答 受信");

                    // Only the pending entry is cleared; the write result is not read.
                    FinishReceive(cycleId);
                    return;
                }
            }
            else
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, string.Format("受信したメッセージのサイクルIDが送信リストに含まれていません。(CycleID={0})", cycleId.ToString()));
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "シーケンスエラー：メインコントローラID書込");
        }

        /// <summary>
        /// LCDキャリブレーション開始応答受信
        /// </summary>
        private void ReceivedLcdCalOnResp(byte cycleId, byte[] recv)
        {
            //送信時チェック
            SendInfo sendInfo;
            // This handler and the hardware handlers below fold the lookup and the code check into
            // one condition. An unknown cycle ID and a code mismatch therefore reach the same
            // message, with no separate cycle-ID warning.
            if (GetSendInfoByCycleId(cycleId, out sendInfo) && sendInfo.Command == CommandCode.LCD_CAL_ON_REQ)
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO, "LCDキャリブレーション開始応答 受信");
                FinishReceive(cycleId);
                return;
            }

            Console.WriteLine("シーケンスエラー：LCDキャリブレーション開始");
        }

        /// <summary>
        /// LCDキャリブレーション終了応答受信
        /// </summary>
        private void ReceivedLcdCalOffResp(byte cycleId, byte[] recv)
        {
            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo) && sendInfo.Command == CommandCode.LCD_CAL_OFF_REQ)
            {
                Console.WriteLine("LCDキャリブレーション終了応答 受信");
                FinishReceive(cycleId);
                return;
            }

            CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LWARN, "シーケンスエラー：LCDキャリブレーション開始");
        }

        /// <summary>
        /// LCD状態設定開始応答受信
        /// </summary>
        private void ReceivedLcdAllResp(byte cycleId, byte[] recv)
        {
            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo) && sendInfo.Command == CommandCode.LCD_ALL_REQ)
            {
                Console.WriteLine("LCD状態設定開始応答受信");
                FinishReceive(cycleId);
                return;
            }

            Console.WriteLine("シーケンスエラー：LCD状態設定開始応答受信");
        }

        /// <summary>
        /// LCDバックライト状態設定開始応答受信
        /// </summary>
        private void ReceivedLcdBacklightResp(byte cycleId, byte[] recv)
        {
            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo) && sendInfo.Command == CommandCode.LCD_BACKLIGHT_REQ)
            {
                Console.WriteLine("LCDバックライト設定応答受信");
                FinishReceive(cycleId);

                return;
            }

            Console.WriteLine("シーケンスエラー：LCDバックライト設定応答受信");
        }

        /// <summary>
        /// ボリューム値取得応答受信
        /// </summary>
        private void ReceivedVolumeGetResp(byte cycleId, byte[] recv)
        {
            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo) && sendInfo.Command == CommandCode.VOLUME_GET_REQ)
            {
                Console.WriteLine("ボリューム値取得応答 受信");
                FinishReceive(cycleId);

                int volumeIndex = 6 + 4; //ボリュームはファイルロードに格納されている位置が４バイトずれる
                // This reads a big-endian 16-bit value from offsets 10 and 11, two bytes into the
                // payload: 0x01, 0x2C gives 300. Setting m_bVrUpdate marks m_nVR as refreshed.
                m_nVR = (recv[volumeIndex] << 8 & 0xFF00) + recv[volumeIndex + 1];
                m_bVrUpdate = true;
                return;
            }

            Console.WriteLine("シーケンスエラー：ボリューム値取得");
        }

        /// <summary>
        /// リレー設定応答受信
        /// </summary>
        private void ReceivedRelaySetResp(byte cycleId, byte[] recv)
        {
            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo) && sendInfo.Command == CommandCode.RELAY_SET_REQ)
            {
                Console.WriteLine("リレー設定応答 受信");
                FinishReceive(cycleId);
                return;
            }

            Console.WriteLine("シーケンスエラー：ボリューム値取得");
        }

        /// <summary>
        /// 音声ルーチング初期化応答受信
        /// </summary>
        private void ReceivedVoiceInitResp(byte cycleId, byte[] recv)
        {
            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo) && sendInfo.Command == CommandCode.VOICE_INIT_REQ)
            {
                Console.WriteLine("音声ルーチング初期化応答 受信");
                FinishReceive(cycleId);
                return;
            }

            Console.WriteLine("シーケンスエラー：ボリューム値取得");
        }

        /// <summary>
        /// RF送信出力値取得応答受信
        /// </summary>
        private void ReceivedRfLevelGetResp(byte cycleId, byte[] recv)
        {
            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo) && sendInfo.Command == CommandCode.RF_LEVEL_GET_REQ)
            {
                Console.WriteLine("RF送信出力値取得応答受信");
                FinishReceive(cycleId);

                int levelIndex = 12 + 2;//RF送信出力値はファイルロードに格納されている位置が2バイトずれる
                // Three big-endian 16-bit values sit at offsets 14–15, 16–17 and 18–19, six bytes
                // into the payload: 0x00, 0xC8 gives 200. These cached values feed
                // Send_RfLevelOutputReq.
                m_RfLevelHigh = (recv[levelIndex] << 8 & 0xFF00) + recv[levelIndex + 1];
                m_RfLevelMid = (recv[levelIndex + 2] << 8 & 0xFF00) + recv[levelIndex + 3];
                m_RfLevelLow = (recv[levelIndex + 4] << 8 & 0xFF00) + recv[levelIndex + 5];
                m_bRfLevelUpdate = true;
                return;
            }

            Console.WriteLine("シーケンスエラー：RF送信出力値取得応答受信");
        }

        /// <summary>
        /// RF送信出力値設定応答受信
        /// </summary>
        private void ReceivedRfLevelSetResp(byte cycleId, byte[] recv)
        {
            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo) && sendInfo.Command == CommandCode.RF_LEVEL_SET_REQ)
            {
                Console.WriteLine("RF送信出力値設定応答受信");
                FinishReceive(cycleId);
                return;
            }

            Console.WriteLine("シーケンスエラー：RF送信出力値設定応答受信");
        }

        /// <summary>
        /// RF送信開始応答受信
        /// </summary>
        private void ReceivedRfLevelOutputResp(byte cycleId, byte[] recv)
        {
            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo) && sendInfo.Command == CommandCode.RF_LEVEL_OUTPUT_REQ)
            {
                Console.WriteLine("RF送信開始応答受信");
                FinishReceive(cycleId);
                return;
            }

            Console.WriteLine("シーケンスエラー：RF送信開始応答受信");
        }

        /// <summary>
        /// RF連続送信出力応答受信
        /// </summary>
        private void ReceivedRfContOutputResp(byte cycleId, byte[] recv)
        {
            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo) && sendInfo.Command == CommandCode.RF_CONT_OUTPUT_REQ)
            {
                Console.WriteLine("RF連続送信開始応答受信");
                FinishReceive(cycleId);
                return;
            }

            Console.WriteLine("シーケンスエラー：RF連続送信開始応答受信");
        }
        /// <summary>
        /// RFバースト送信出力応答受信
        /// </summary>
        private void ReceivedRfBurstOutputResp(byte cycleId, byte[] recv)
        {
            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo) && sendInfo.Command == CommandCode.RF_BURST_OUTPUT_REQ)
            {
                Console.WriteLine("RFバースト送信開始応答受信");
                FinishReceive(cycleId);
                return;
            }

            Console.WriteLine("シーケンスエラー：RFバースト送信開始応答受信");
        }

        /// <summary>
        /// RFバースト受信応答受信
        /// </summary>
        private void ReceivedRfBurstInputResp(byte cycleId, byte[] recv)
        {
            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo) && sendInfo.Command == CommandCode.RF_BURST_INPUT_REQ)
            {
                Console.WriteLine("RFバースト受信開始応答受信");
                FinishReceive(cycleId);
                return;
            }

            Console.WriteLine("シーケンスエラー：RFバースト受信開始応答受信");
        }

        /// <summary>
        /// アラーム通知 受信
        /// </summary>
        private void ReceivedAlarmNotify(byte cycleId, byte[] recv)
        {
            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo))
            {
                Console.WriteLine("アラーム通知 受信");
                // Any pending entry with this cycle ID is removed, whatever its command. No
                // response or event is produced here; the answer has to be sent through
                // Send_AlarmNotifyResponce.
                FinishReceive(cycleId);
                return;
            }

            Console.WriteLine("シーケンスエラー：アラーム通知");
        }

        /// <summary>
        /// ファームアップデート完了通知応答
        /// </summary>
        private void ReceivedUpdateCompResp(byte cycleId, byte[] recv)
        {
            //送信時チェック
            SendInfo sendInfo;
            // The pending entry is removed only when it holds the firmware update request; any
            // other command's entry is left for its own reply.
            if (GetSendInfoByCycleId(cycleId, out sendInfo) && sendInfo.Command == CommandCode.FIRM_UPDATE_REQ)
            {
                Console.WriteLine("ファームアップデート完了応答 受信");
                FinishReceive(cycleId);
                return;
            }

            Console.WriteLine("シーケンスエラー：ファームアップデート完了応答");
        }

        /// <summary>
        /// ログ取得終了完了通知応答
        /// </summary>
        private void ReceivedLogGetCompResp(byte cycleId, byte[] recv)
        {
            //送信時チェック
            SendInfo sendInfo;
            if (GetSendInfoByCycleId(cycleId, out sendInfo) && sendInfo.Command == CommandCode.LOG_GET_REQ)
            {
                Console.WriteLine("ログ取得完了応答 受信");
                // Only an entry holding LOG_GET_REQ is removed; any other entry stays.
                FinishReceive(cycleId);
                return;
            }

            Console.WriteLine("シーケンスエラー：ログ取得完了応答");
        }

        /// <summary>
        /// サイクルIDから送信情報を逆引き
        /// </summary>
        private bool GetSendInfoByCycleId(byte cycleId, out SendInfo sendInfo)
        {
            // The lookup runs under sendLock because Send adds entries from other threads. Another
            // thread may still remove the returned entry afterwards, which FinishReceive
            // tolerates.
            sendInfo = null;

            lock (sendLock)
            {
                if (this.currentSendList.ContainsKey(cycleId))
                {
                    sendInfo = this.currentSendList[cycleId];
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 受信完了に伴う処理
        /// </summary>
        /// <param name="cycleId">サイクルID</param>
        private void FinishReceive(byte cycleId)
        {
            lock (sendLock)
            {
                // IDs that are not present are ignored, so a duplicate reply or a second
                // FinishReceive for the same ID does nothing.
                if (this.currentSendList.ContainsKey(cycleId))
                {
                    //送信リストから送信要求の情報を削除
                    this.currentSendList[cycleId].StopRecvTimer();
                    // The timer is stopped before removal, so a removed entry can no longer
                    // trigger a resend.
                    this.currentSendList.Remove(cycleId);
                    CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LINFO,
                        string.Format("受信処理が完了しました。送信情報をクリアします。(CycleID={0})", cycleId.ToString()));
                }
            }
        }

        /// <summary>
        /// 受信メッセージを取り出し
        /// </summary>
        private void ExtractReceiveBuffer(int length, out byte cycleId, out int command, out byte[] dest)
        {
            try
            {
                // The copy array is sized to everything buffered, but only the first length bytes
                // are filled. dest is therefore the frame followed by zeros up to the size the
                // buffer had.
                byte[] tempBuffer = new byte[this.receiveBuffer.Count];
                Array.Copy(this.receiveBuffer.ToArray(), tempBuffer, length);
                // Removing the frame leaves the next one, if any, at index 0 for ReceiveMessage.
                this.receiveBuffer.RemoveRange(0, length);

                dest = tempBuffer;
                // The cycle ID is at offset 4 and the big-endian command at 6–7, matching the
                // layout BuildMessage writes.
                cycleId = tempBuffer[4];                                  // CycleID
                command = (tempBuffer[6] << 8) + tempBuffer[7];           // コマンド
            }
            catch (Exception ex)
            {
                CommonLog.CLog.AddLog(Common.CommonLog.enLogLevel.LERROR,
                    string.Format("受信バッファからのデータ抽出に失敗しました。 ({0})", ex.Message));
                // The exception is rethrown without the inner one. AnalyzeReceive catches and logs
                // it.
                throw new Exception("受信バッファからのデータ抽出に失敗しました。");
            }
        }

        /// <summary>
        /// 受信フレームのチェックサムチェック
        /// </summary>
        /// <returns>true=一致 / false=不一致</returns>
        private bool ValidateCheckSum(int frameLength)
        {
            // The last two bytes of the frame hold the big-endian checksum, and the sum of all
            // earlier bytes, cut to 16 bits, must equal it. For a 10-byte frame, bytes 0–7 are
            // summed and compared with bytes 8–9.
            int checkSum = (this.receiveBuffer[frameLength - 2] << 8) + this.receiveBuffer[frameLength - 1];

            int total = 0;
            for (int i = 0; i < frameLength - 2; i++)
            {
                total += this.receiveBuffer[i];
            }

            return (checkSum == (total & 0xFFFF));
        }

        #endregion 受信=プライベートメソッド
    }
}
