/*
 * Gives every screen of the program one shared TCP connection to the server, plus the menu
 * commands they all have in common. The first call to BaseSocketInitialize reads the address and
 * port from the app config, creates the client and attaches this form's handlers. It then tries to
 * connect on a background thread, and after each failed attempt a one-second timer runs Reconnect
 * again. Message events from the client reach the virtual OnTcp* methods, which derived screens
 * override. SetVisibleCore raises cancellable FormShowing and FormHiding events before the form's
 * visibility changes. The first form loaded hooks application exit so the connection is closed on
 * shutdown.
 */
using MK9_System_Manager.Common;
using static MK9_System_Manager.Common.CommonLog;
using System;
using System.Windows.Forms;
using System.Timers;
using System.Threading;
using System.Configuration;

namespace MK9_System_Manager
{
    public partial class FormBase : Form
    {

        /// <summary>
        /// Shared by every FormBase-derived form and created only once, by the first
        /// BaseSocketInitialize call. Reconnect, OnTcpConnected, OnTcpRecvPCDisconnectReq and
        /// Application_ApplicationExit use it without a null check, so they assume that
        /// initialization has already run.
        /// </summary>
        public static TcpClient tcpClient = null;
        /// <summary>
        /// Static, so that only the first form loaded in the process registers the ApplicationExit
        /// handler, even though each instance runs FormBase_Load.
        /// </summary>
        private static bool startUp = true;
        /// <summary>
        /// True from the moment a failed attempt starts the timer until the timer fires. While it
        /// is true, Reconnect makes no attempt, so a thread started meanwhile by OnTcpReconnect
        /// returns without connecting.
        /// </summary>
        private static bool is_reconnect_timer_start = false;
        /// <summary>
        /// Static, so that Reconnect calls are serialized across all form instances and threads,
        /// not just within one form.
        /// </summary>
        private static readonly object reconnectLock = new object();

        public delegate void FormShowingEventHandler(object sender, FormShowingEventArgs e);
        public delegate void FormHidingEventHandler(object sender, FormHidingEventArgs e);

        /// <summary>
        /// These are private backing delegates for FormShowing and FormHiding. The constructor
        /// subscribes an empty lambda to each, so SetVisibleCore can invoke them without a null
        /// check even when nobody else has subscribed.
        /// </summary>
        private event FormShowingEventHandler formShowing;
        private event FormHidingEventHandler formHiding;

        /// <summary>
        /// Derives from CancelEventArgs so that a subscriber can set Cancel to stop the form from
        /// being shown. FormHidingEventArgs does the same for hiding.
        /// </summary>
        public class FormShowingEventArgs : System.ComponentModel.CancelEventArgs
        {
            public FormShowingEventArgs() : base()
            { }
        }
        public class FormHidingEventArgs : System.ComponentModel.CancelEventArgs
        {
            public FormHidingEventArgs() : base()
            { }
        }

        public event FormShowingEventHandler FormShowing
        {
            add
            {
                this.formShowing += value;
            }
            remove
            {
                this.formShowing -= value;
            }
        }

        public event FormHidingEventHandler FormHiding
        {
            add
            {
                this.formHiding += value;
            }
            remove
            {
                this.formHiding -= value;
            }
        }

        /// <summary>
        /// Show, Hide and Visible all pass through here. A call from another thread is first sent
        /// to the UI thread. A call that does not change visibility goes straight to the base class
        /// without raising either event. Example: a hidden form calls Show(), so value is true and
        /// isVisible is false, and FormShowing is raised. If a subscriber sets Cancel, isVisibleNew
        /// goes back to false and the form stays hidden.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            bool isVisible = this.Visible;
            bool isVisibleNew = value;

            // Invoke blocks the calling thread until the UI thread has run the nested call. That
            // nested call reads Visible again, so it does not use the value captured on this
            // thread.
            if (this.InvokeRequired)
            {
                //別スレッドからのアクセス    
                Invoke((MethodInvoker)delegate { SetVisibleCore(value); });
                return;
            }

            if (isVisible == isVisibleNew)
            {
                base.SetVisibleCore(isVisibleNew);
                return;
            }

            if (isVisibleNew && !isVisible)
            {
                //表示されていなくて、これから表示しなおすとき
                FormShowingEventArgs fse = new FormShowingEventArgs();
                formShowing(this, fse);
                if (fse.Cancel)
                {
                    isVisibleNew = isVisible;
                }
            }
            // If the showing branch was cancelled, isVisibleNew now equals isVisible and this
            // condition is false. A single call therefore raises at most one of the two events.
            if (!isVisibleNew && isVisible)
            {
                //表示されていて、これから隠すとき
                FormHidingEventArgs fhe = new FormHidingEventArgs();
                formHiding(this, fhe);
                if (fhe.Cancel)
                {
                    isVisibleNew = isVisible;
                }
            }
            // An ObjectDisposedException raised while the visibility is applied is written to the
            // console and not rethrown. The caller of Show or Hide never sees it.
            try
            {
                base.SetVisibleCore(isVisibleNew);
            }
            catch (ObjectDisposedException ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// There is one timer per form instance, while its state flag is static. System.Timers
        /// raises Elapsed on a thread-pool thread. OnReconnectTimeout stops the timer straight
        /// away, so each Start yields one attempt after 1000 ms.
        /// </summary>
        System.Timers.Timer reconnectTimer = new System.Timers.Timer();
        public FormBase()
        {
            // InitializeComponent must run first, because later code such as BaseSocketInitialize
            // uses the menu items it creates.
            this.InitializeComponent();

            formShowing += (object sender, FormShowingEventArgs e) => { };
            formHiding += (object sender, FormHidingEventArgs e) => { };

            reconnectTimer.Elapsed += new ElapsedEventHandler(OnReconnectTimeout);
            reconnectTimer.Interval = 1000;
        }

        /// <summary>
        /// Only the first call creates the client and starts the connection thread. Every call,
        /// including later ones from other forms, disables the Adjustment menu item.
        /// </summary>
        public void BaseSocketInitialize()
        {
            if (tcpClient == null)
            {
                // Appコンフィグから
                string sIpAddress = ConfigurationManager.AppSettings["IPAddress"];
                string sPort = ConfigurationManager.AppSettings["Port"];

                // デフォルト
                if (sIpAddress == null)
                {
                    sIpAddress = "127.0.0.1";
                    // 実行時の設定は読取専用のため、コンフィグファイルに保存する
                    Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    config.AppSettings.Settings.Add("IPAddress", sIpAddress);
                    config.Save();
                    ConfigurationManager.RefreshSection("appSettings");
                }

                int nPort;
                // TryParse fails on a null or non-numeric value, so both a missing "Port" key and
                // a value such as "abc" fall back to port 2001.
                if (!int.TryParse(sPort, out nPort))
                {
                    nPort = 2001;
                }

                tcpClient = new TcpClient(sIpAddress, nPort);

                // The handlers are attached before the connection thread starts, so the connect
                // event that a first successful attempt may raise already reaches OnTcpConnected.
                AddTcpEventHandler();
                //リトライスレッドスタート
                Thread Reconnect_Th = new Thread(Reconnect);
                Reconnect_Th.IsBackground = true;
                Reconnect_Th.Start();
            }

            ToolStripMenuItemAdjustment.Enabled = false;
        }

        /// <summary>
        /// リトライタイマーTIMEOUT
        /// </summary>
        public void OnReconnectTimeout(object sender, ElapsedEventArgs e)
        {
            // The timer is stopped and the flag cleared before Reconnect is called. Otherwise
            // Reconnect would still see the flag set and skip its attempt.
            reconnectTimer.Stop();
            is_reconnect_timer_start = false;

            Reconnect();
        }

        /// <summary>
        /// Runs on a background thread or the timer thread, not on the UI thread. One attempt is
        /// made, and on failure the next attempt is scheduled one second later; this repeats until
        /// Connect returns true. The lock lets one thread at a time check and connect, and a thread
        /// that finds the client connected by another makes no attempt.
        /// </summary>
        private void Reconnect()
        {
            lock (reconnectLock)
            {
                // Both conditions are checked inside the lock. If another thread has just
                // connected, or a retry is already pending on the timer, this call does nothing.
                if (!is_reconnect_timer_start && !tcpClient.IsConnected())
                {
                    CLog.AddLog(enLogLevel.LINFO, "TCPサーバー接続を開始します。({0}:{1})", 
                                    tcpClient.serverIPEndPoint.Address,
                                    tcpClient.serverIPEndPoint.Port);

                    if (!tcpClient.Connect())
                    {
                        // The flag is set while the lock is still held, so any thread that enters
                        // next sees a retry pending and does not start a second timer.
                        is_reconnect_timer_start = true;
                        reconnectTimer.Start();
                    }
                }
            }
        }

        /// <summary>
        /// システム終了処理
        /// </summary>
        private void ToolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            //終了前に後片づけ
            Application.Exit();
        }

        /// <summary>
        /// Empty virtual hook, wired to the Adjustment menu item's Click event in
        /// InitializeComponent, for derived screens to override. BaseSocketInitialize disables that
        /// item.
        /// </summary>
        public virtual void ToolStripMenuItemAdjustment_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty virtual hook, wired to the IP-address setting menu item, for derived screens to
        /// fill in.
        /// </summary>
        public virtual void ToolStripMenuItemSettingIPAddress_Click(object sender, EventArgs e)
        {
            
        }

        public virtual void ToolStripMenuItemVersion_Click(object sender, EventArgs e)
        {
            //バージョン情報ダイアログ表示
            FormVersionDisplay form = new FormVersionDisplay();
            // ShowDialog is modal and blocks this form until the version dialog is closed.
            form.ShowDialog();
        }

        private void FormBase_FormClosed(object sender, FormClosedEventArgs e)
        {
            tcpClient.Disconnect();
        }

        /// <summary>
        /// Reopens the screen recorded in AppCommon.PreviousPage. The main menu is a single kept
        /// instance that is shown again, while every other page is created anew; an unlisted page
        /// value opens nothing.
        /// </summary>
        protected void ShowPreviousPage()
        {
            //ページ判別
            switch (AppCommon.PreviousPage)
            {
                case AppCommon.Page.Main:
                    // The main menu instance is reused here, while every other case below builds a
                    // new form.
                    AppCommon.MainMenu.Show();
                    break;
                case AppCommon.Page.Monitor:
                    FormSystemMonitor formSystemMonitor = new FormSystemMonitor();
                    formSystemMonitor.Show();
                    break;
                case AppCommon.Page.Easy:
                    FormEasySetting formEasySetting = new FormEasySetting();
                    formEasySetting.Show();
                    break;
                case AppCommon.Page.BPSetting:
                    // The setting and adjustment screens receive the shared main menu instance in
                    // their constructors.
                    FormBPSetting formBPSetting = new FormBPSetting(AppCommon.MainMenu);
                    formBPSetting.Show();
                    break;
                case AppCommon.Page.BPAdjustment:
                    FormAdjustmentBP formAdjustmentBP = new FormAdjustmentBP(AppCommon.MainMenu);
                    formAdjustmentBP.Show();
                    break;
                case AppCommon.Page.MCAASetting:
                    FormMCAASetting formMCAASetting = new FormMCAASetting(AppCommon.MainMenu);
                    formMCAASetting.Show();
                    break;
                case AppCommon.Page.MCAAAdjustment:
                    FormAdjustmentMCAA formAdjustmentMCAA = new FormAdjustmentMCAA(AppCommon.MainMenu);
                    formAdjustmentMCAA.Show();
                    break;
                case AppCommon.Page.PortableSetting:
                    FormPortableSetting formPortableSetting = new FormPortableSetting(AppCommon.MainMenu);
                    formPortableSetting.Show();
                    break;
                case AppCommon.Page.PortableAdjustment:
                    FormAdjustmentPortable formAdjustmentPortable = new FormAdjustmentPortable(AppCommon.MainMenu);
                    formAdjustmentPortable.Show();
                    break;
            }
        }

        /// <summary>
        /// TCPイベントハンドラ追加
        /// </summary>
        public void AddTcpEventHandler()
        {
            // Does nothing before BaseSocketInitialize has created the client. Each call adds
            // another subscription, so calling it twice on one form makes every handler run twice
            // per event.
            if (tcpClient != null)
            {
                //受信用イベントハンドラ設定
                tcpClient.OnDisconnected += new EventHandler(OnTcpDisconnected);
                tcpClient.OnReconnect += new EventHandler(OnTcpReconnect);
                tcpClient.OnConnected += new EventHandler(OnTcpConnected);
                tcpClient.OnRecvMCConnectResp += new TcpClient.RecvMCConnectEventHandler(OnTcpRecvMCConnectResp);
                tcpClient.OnRecvMCDisconnectResp += new TcpClient.RecvAckEventHandler(OnTcpRecvMCDisconnectResp);
                tcpClient.OnRecvPCDisconnectReq += new EventHandler(OnTcpRecvPCDisconnectReq);
                tcpClient.OnRecvGetTimeInfoResp += new TcpClient.RecvTimeEventHandler(OnTcpRecvGetTimeInfoResp);
                tcpClient.OnRecvSetTimeInfoResp += new TcpClient.RecvAckEventHandler(OnTcpRecvSetTimeInfoResp);
                tcpClient.OnRecvSetIpAddressResp += new TcpClient.RecvAckEventHandler(OnTcpRecvSetIpAddressResp);
                tcpClient.OnRecvModeStartResp += new TcpClient.RecvModeEventHandler(OnTcpRecvModeStartResp);
                tcpClient.OnRecvModeEndResp += new TcpClient.RecvAckEventHandler(OnTcpRecvModeEndResp);
                tcpClient.OnRecvMCInfoResp += new TcpClient.RecvMachineInfoEventHandler(OnTcpRecvMCInfoResp);
                tcpClient.OnRecvMonitorMCResp += new TcpClient.RecvMCMonitorEventHandler(OnTcpRecvMonitorMCResp);
                tcpClient.OnRecvMonitorPortableResp += new TcpClient.RecvPortableMonitorEventHandler(OnTcpRecvMonitorPortableResp);
                tcpClient.OnRecvMonitorAAResp += new TcpClient.RecvAAMonitorEventHandler(OnTcpRecvMonitorAAResp);
                tcpClient.OnRecvMonitorBPResp += new TcpClient.RecvBPMonitorEventHandler(OnTcpRecvMonitorBPResp);
                tcpClient.OnRecvSoundRootingResp += new TcpClient.RecvAckEventHandler(OnTcpRecvSoundRootingResp);
                tcpClient.OnRecvLogLevelResp += new TcpClient.RecvAckEventHandler(OnTcpRecvLogLevelResp);
                tcpClient.OnRecvLogStartResp += new TcpClient.RecvAckEventHandler(OnTcpRecvLogStartResp);
                tcpClient.OnRecvLogStopResp += new TcpClient.RecvAckEventHandler(OnTcpRecvLogStopResp);
                tcpClient.OnRecvAALedBlinkResp += new TcpClient.RecvAAAckEventHandler(OnTcpRecvAALedBlinkResp);
                tcpClient.OnRecvAALedOffResp += new TcpClient.RecvAAAckEventHandler(OnTcpRecvAALedOffResp);
                tcpClient.OnRecvMemoryReadResp += new TcpClient.RecvMemoryInfoEventHandler(OnTcpRecvMemoryReadResp);
                tcpClient.OnRecvPortableMemoryReadResp += new TcpClient.RecvPortableMemoryInfoEventHandler(OnTcpRecvPortableMemoryReadResp);
                tcpClient.OnRecvMemoryWriteResp += new EventHandler(OnTcpRecvMemoryWriteResp);
                tcpClient.OnRecvPortableMemoryWriteResp += new EventHandler(OnTcpRecvPortableMemoryWriteResp);
                tcpClient.OnRecvWriteAANameResp += new TcpClient.RecvAAAckEventHandler(OnTcpRecvWriteAANameResp);
                tcpClient.OnRecvAAInfoResp += new TcpClient.RecvAAInfoEventHandler(OnTcpRecvAAInfoResp);
            }
        }

        /// <summary>
        /// TCPイベントハンドラ削除
        /// </summary>
        public void RemoveTcpEventHandler()
        {
            if (tcpClient != null)
            {
                //受信用イベントハンドラ削除
                tcpClient.OnDisconnected -= new EventHandler(OnTcpDisconnected);
                tcpClient.OnReconnect -= new EventHandler(OnTcpReconnect);
                tcpClient.OnConnected -= new EventHandler(OnTcpConnected);
                tcpClient.OnRecvMCConnectResp -= new TcpClient.RecvMCConnectEventHandler(OnTcpRecvMCConnectResp);
                tcpClient.OnRecvMCDisconnectResp -= new TcpClient.RecvAckEventHandler(OnTcpRecvMCDisconnectResp);
                tcpClient.OnRecvPCDisconnectReq -= new EventHandler(OnTcpRecvPCDisconnectReq);
                tcpClient.OnRecvGetTimeInfoResp -= new TcpClient.RecvTimeEventHandler(OnTcpRecvGetTimeInfoResp);
                tcpClient.OnRecvSetTimeInfoResp -= new TcpClient.RecvAckEventHandler(OnTcpRecvSetTimeInfoResp);
                tcpClient.OnRecvSetIpAddressResp -= new TcpClient.RecvAckEventHandler(OnTcpRecvSetIpAddressResp);
                tcpClient.OnRecvModeStartResp -= new TcpClient.RecvModeEventHandler(OnTcpRecvModeStartResp);
                tcpClient.OnRecvModeEndResp -= new TcpClient.RecvAckEventHandler(OnTcpRecvModeEndResp);
                tcpClient.OnRecvMCInfoResp -= new TcpClient.RecvMachineInfoEventHandler(OnTcpRecvMCInfoResp);
                tcpClient.OnRecvMonitorPortableResp -= new TcpClient.RecvPortableMonitorEventHandler(OnTcpRecvMonitorPortableResp);
                tcpClient.OnRecvMonitorMCResp -= new TcpClient.RecvMCMonitorEventHandler(OnTcpRecvMonitorMCResp);
                tcpClient.OnRecvMonitorAAResp -= new TcpClient.RecvAAMonitorEventHandler(OnTcpRecvMonitorAAResp);
                tcpClient.OnRecvMonitorBPResp -= new TcpClient.RecvBPMonitorEventHandler(OnTcpRecvMonitorBPResp);
                tcpClient.OnRecvSoundRootingResp -= new TcpClient.RecvAckEventHandler(OnTcpRecvSoundRootingResp);
                tcpClient.OnRecvLogLevelResp -= new TcpClient.RecvAckEventHandler(OnTcpRecvLogLevelResp);
                tcpClient.OnRecvLogStartResp -= new TcpClient.RecvAckEventHandler(OnTcpRecvLogStartResp);
                tcpClient.OnRecvLogStopResp -= new TcpClient.RecvAckEventHandler(OnTcpRecvLogStopResp);
                tcpClient.OnRecvAALedBlinkResp -= new TcpClient.RecvAAAckEventHandler(OnTcpRecvAALedBlinkResp);
                tcpClient.OnRecvAALedOffResp -= new TcpClient.RecvAAAckEventHandler(OnTcpRecvAALedOffResp);
                tcpClient.OnRecvMemoryReadResp -= new TcpClient.RecvMemoryInfoEventHandler(OnTcpRecvMemoryReadResp);
                tcpClient.OnRecvPortableMemoryReadResp -= new TcpClient.RecvPortableMemoryInfoEventHandler(OnTcpRecvPortableMemoryReadResp);
                tcpClient.OnRecvMemoryWriteResp -= new EventHandler(OnTcpRecvMemoryWriteResp);
                tcpClient.OnRecvPortableMemoryWriteResp -= new EventHandler(OnTcpRecvPortableMemoryWriteResp);
                tcpClient.OnRecvWriteAANameResp -= new TcpClient.RecvAAAckEventHandler(OnTcpRecvWriteAANameResp);
                tcpClient.OnRecvAAInfoResp -= new TcpClient.RecvAAInfoEventHandler(OnTcpRecvAAInfoResp);
            }
        }

        public virtual void OnTcpConnected(Object sender, EventArgs e)
        {
            // The connect request goes out as soon as the socket connects. An override that does
            // not call the base method skips it.
            tcpClient.Send_ConnectRequest();
        }

        public virtual void OnTcpDisconnected(Object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Starts a new thread for each reconnect event on each subscribed form. The lock and the
        /// timer flag in Reconnect make any extra threads return without trying to connect.
        /// </summary>
        public virtual void OnTcpReconnect(Object sender, EventArgs e)
        {
            //リトライスレッドスタート
            Thread Reconnect_Th = new Thread(Reconnect);
            Reconnect_Th.IsBackground = true;
            Reconnect_Th.Start();
        }

        public virtual void OnTcpRecvMCConnectResp(Object sender, TcpClient.RecvMCConnectEventArgs e)
        {
        }

        public virtual void OnTcpRecvMCDisconnectResp(Object sender, TcpClient.RecvAckEventArgs e)
        {
        }

        public virtual void OnTcpRecvPCDisconnectReq(Object sender, EventArgs e)
        {
            //切断応答送信
            tcpClient.Send_PCDisconnectResp(true);
        }

        public virtual void OnTcpRecvGetTimeInfoResp(Object sender, TcpClient.RecvTimeEventArgs e)
        {
        }

        public virtual void OnTcpRecvSetTimeInfoResp(Object sender, TcpClient.RecvAckEventArgs e)
        {
        }

        public virtual void OnTcpRecvSetIpAddressResp(Object sender, TcpClient.RecvAckEventArgs e)
        {
        }

        public virtual void OnTcpRecvModeStartResp(Object sender, TcpClient.RecvModeEventArgs e)
        {
        }

        public virtual void OnTcpRecvModeEndResp(Object sender, TcpClient.RecvAckEventArgs e)
        {
        }

        public virtual void OnTcpRecvMCInfoResp(Object sender, TcpClient.RecvMachineInfoEventArgs e)
        {
        }

        public virtual void OnTcpRecvMonitorMCResp(Object sender, TcpClient.RecvMCMonitorEventArgs e)
        {
        }

        public virtual void OnTcpRecvMonitorPortableResp(Object sender, TcpClient.RecvPortableMonitorEventArgs e)
        {   
        }

        public virtual void OnTcpRecvMonitorAAResp(Object sender, TcpClient.RecvAAMonitorEventArgs e)
        { 
        }

        public virtual void OnTcpRecvMonitorBPResp(Object sender, TcpClient.RecvBPMonitorEventArgs e)
        {
        }

        public virtual void OnTcpRecvSoundRootingResp(Object sender, TcpClient.RecvAckEventArgs e)
        {
        }

        public virtual void OnTcpRecvRfLevelResp(Object sender, TcpClient.RecvAckEventArgs e)
        {
        }

        public virtual void OnTcpRecvLogLevelResp(Object sender, TcpClient.RecvAckEventArgs e)
        {
        }

        public virtual void OnTcpRecvLogStartResp(Object sender, TcpClient.RecvAckEventArgs e)
        {
        }

        public virtual void OnTcpRecvLogStopResp(Object sender, TcpClient.RecvAckEventArgs e)
        {
        }

        public virtual void OnTcpRecvAALedBlinkResp(Object sender, TcpClient.RecvAAAckEventArgs e)
        { 
        }

        public virtual void OnTcpRecvAALedOffResp(Object sender, TcpClient.RecvAAAckEventArgs e)
        {

        }

        public virtual void OnTcpRecvMemoryReadResp(Object sender, TcpClient.RecvMemoryInfoEventArgs e)
        {
        }

        public virtual void OnTcpRecvPortableMemoryReadResp(Object sender, TcpClient.RecvPortableMemoryInfoEventArgs e)
        {
        }

        public virtual void OnTcpRecvMemoryWriteResp(Object sender, EventArgs e)
        {
        }

        public virtual void OnTcpRecvPortableMemoryWriteResp(Object sender, EventArgs e)
        {
        }

        public virtual void OnTcpRecvWriteAANameResp(Object sender, TcpClient.RecvAAAckEventArgs e)
        {
        }

        public virtual void OnTcpRecvAAInfoResp(Object sender, TcpClient.RecvAAInfoEventArgs e)
        {
        }

        /// <summary>
        /// ロード
        /// </summary>
        private void FormBase_Load(object sender, EventArgs e)
        {
            // The static flag limits registration to the first form loaded, so the shutdown
            // handler runs once on exit instead of once per form.
            if (FormBase.startUp)
            {
                Application.ApplicationExit += new EventHandler(Application_ApplicationExit);
                FormBase.startUp = false;
            }
        }

        private void Application_ApplicationExit(object sender, EventArgs e)
        {
            // The flag is set before the disconnect, so any code that checks
            // AppCommon.IsApplicationExit during the disconnect already sees that shutdown has
            // begun.
            AppCommon.IsApplicationExit = true;
            tcpClient.Disconnect();
            // Removing the handler needs only an equal delegate, so this new delegate removes the
            // subscription added in FormBase_Load.
            Application.ApplicationExit -= new EventHandler(Application_ApplicationExit);
        }

    }
}
