/*
 * Holds the data types the TCP client passes around. SendQueueInfo keeps a command and its
 * unframed payload while another send is running. The MachineInfo, MonitorInfo, MemoryInfo and
 * AAInfo classes are plain containers that the receive handlers fill field by field from reply
 * bytes, and the memory classes also feed the write requests, which read the fields in the order
 * the read replies fill them. The EventArgs classes carry these containers, or a status flag and a
 * MAC, to subscribers; they store the given references, so arrays and lists are not copied.
 */
using System;
using System.Collections.Generic;
using System.Net;
using MK9_System_Manager.Common;

namespace MK9_System_Manager
{
    public partial class TcpClient
    {
        #region 送信キュークラス

        /// <summary>
        /// This holds a request that arrived while another send was running. Send dequeues it and
        /// calls itself with Command and Data, and only then are a cycle ID and framing added.
        /// </summary>
        private class SendQueueInfo
        {
            #region プロパティ

            /// <summary>
            /// 送信コマンド
            /// </summary>
            private CommandCode command;
            /// <summary>
            /// The command code that Send will frame once the entry is dequeued.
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
            /// The payload exactly as the Send_* method built it, without header, cycle ID or
            /// checksum. It is null for commands with no payload.
            /// </summary>
            public byte[] Data
            {
                set
                {
                    data = value;
                }
                get
                {
                    return data;
                }
            }

            #endregion プロパティ

            #region コンストラクタ

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public SendQueueInfo(CommandCode _command, byte[] _data)
            {
                // The array reference is stored as given, so changing it before the entry is sent
                // changes what goes out.
                command = _command;
                data = _data;
            }

            #endregion コンストラクタ
        }

        #endregion 送信キュークラス

        #region 受信関連

        #region メインコントローラ接続応答情報

        /// <summary>
        /// メインコントローラ接続情報
        /// </summary>
        public class MachineInfoMC
        {
            #region プロパティ

            /// <summary>
            /// MCID
            /// </summary>
            private string mcid;
            /// <summary>
            /// Decoded from 4 BCD bytes by ReceivedMCInfoResp.
            /// </summary>
            public string Mcid
            {
                get
                {
                    return mcid;
                }
                set
                {
                    mcid = value;
                }
            }
            
            /// <summary>
            /// バージョン情報
            /// </summary>
            private byte[] version;
            /// <summary>
            /// Three raw bytes as received, not decoded into numbers.
            /// </summary>
            public byte[] Version
            {
                set
                {
                    version = value;
                }
                get
                {
                    return version;
                }
            }

            /// <summary>
            /// IPアドレス
            /// </summary>
            private IPAddress ipAddress;
            /// <summary>
            /// Built from four payload bytes in order, written as dotted decimal and parsed.
            /// </summary>
            public IPAddress IpAddress
            {
                get
                {
                    return ipAddress;
                }
                set
                {
                    ipAddress = value;
                }
            }

            /// <summary>
            /// サブネットマスク
            /// </summary>
            private IPAddress subNetMask;
            /// <summary>
            /// Built the same way as IpAddress, from the next four bytes.
            /// </summary>
            public IPAddress SubNetMask
            {
                get
                {
                    return subNetMask;
                }
                set
                {
                    subNetMask = value;
                }
            }

            #endregion

            #region コンストラクタ

            /// <summary>
            /// メインコントローラ接続情報
            /// </summary>
            public MachineInfoMC()
            {
                // Clear gives only Mcid a starting value, the empty string; Version and both
                // addresses stay null until a reply fills them.
                this.Clear();
            }

            #endregion コンストラクタ

            #region メソッド

            /// <summary>
            /// 情報初期化
            /// </summary>
            public void Clear()
            {
                this.mcid = "";
            }

            #endregion メソッド
        }

        /// <summary>
        /// ポータブル接続情報
        /// </summary>
        public class MachineInfoPortable
        {
            #region プロパティ

            /// <summary>
            /// バージョン情報
            /// </summary>
            private byte[] version;
            /// <summary>
            /// This has the same shape as MachineInfoMC, but without an MCID field.
            /// </summary>
            public byte[] Version
            {
                set
                {
                    version = value;
                }
                get
                {
                    return version;
                }
            }

            /// <summary>
            /// IPアドレス
            /// </summary>
            private IPAddress ipAddress;
            public IPAddress IpAddress
            {
                get
                {
                    return ipAddress;
                }
                set
                {
                    ipAddress = value;
                }
            }

            /// <summary>
            /// サブネットマスク
            /// </summary>
            private IPAddress subNetMask;
            public IPAddress SubNetMask
            {
                get
                {
                    return subNetMask;
                }
                set
                {
                    subNetMask = value;
                }
            }

            #endregion

            #region コンストラクタ

            /// <summary>
            /// ポータブル接続情報
            /// </summary>
            public MachineInfoPortable()
            {
                // Clear has an empty body, so a new instance has every property null.
                this.Clear();
            }

            #endregion

            #region メソッド

            /// <summary>
            /// 情報初期化
            /// </summary>
            public void Clear()
            {

            }

            #endregion
        }

        #endregion メインコントローラ接続応答情報

        #region システムモニタ情報(メインコントローラ)関連

        /// <summary>
        /// システムモニタ情報(メインコントローラ)
        /// </summary>
        public class MonitorInfoMC
        {
            #region プロパティ

            /// <summary>
            /// MCID
            /// </summary>
            private string mcid;
            /// <summary>
            /// Decoded from the first four payload bytes as BCD.
            /// </summary>
            public string Mcid
            {
                get
                {
                    return mcid;
                }
                set
                {
                    mcid = value;
                }
            }

            /// <summary>
            /// 稼働状態種別
            /// </summary>
            private AppCommon.StateMC runningState;
            /// <summary>
            /// Cast straight from one byte, so a value not defined in StateMC is kept as its
            /// number.
            /// </summary>
            public AppCommon.StateMC RunningState
            {
                get
                {
                    return runningState;
                }
                set
                {
                    runningState = value;
                }
            }

            /// <summary>
            /// 電源状態
            /// </summary>
            private byte powerState;
            /// <summary>
            /// The raw power byte at offset 13, not decoded.
            /// </summary>
            public byte PowerState
            {
                set
                {
                    powerState = value;
                }
                get
                {
                    return powerState;
                }
            }

            /// <summary>
            /// 同期状態
            /// </summary>
            private byte syncState;
            /// <summary>
            /// The raw sync byte, not decoded.
            /// </summary>
            public byte SyncState
            {
                set
                {
                    syncState = value;
                }
                get
                {
                    return syncState;
                }
            }

            /// <summary>
            /// ログ動作状態(true=ログ蓄積中/false=ログ蓄積停止中)
            /// </summary>
            private bool logging;
            /// <summary>
            /// True for any nonzero byte in the reply.
            /// </summary>
            public bool Logging
            {
                get
                {
                    return logging;
                }
                set
                {
                    logging = value;
                }
            }

            /// <summary>
            /// ログレベル
            /// </summary>
            private byte logLevel;
            /// <summary>
            /// The raw log level byte, kept apart from the enum used when setting the level.
            /// </summary>
            public byte LogLevel
            {
                get
                {
                    return logLevel;
                }
                set
                {
                    logLevel = value;
                }
            }

            /// <summary>
            /// 音声ルーティング
            /// </summary>
            private byte[,] soundMatrix = new byte[10, 9];
            /// <summary>
            /// Created 10 × 9, the size the handler fills row by row. Cells not reached before a
            /// parse error keep the value 0.
            /// </summary>
            public byte[,] SoundMatrix
            {
                set
                {
                    soundMatrix = value;
                }
                get
                {
                    return soundMatrix;
                }
                
            }

            /// <summary>
            /// アラームリスト
            /// </summary>
            private List<string> alarmList;
            /// <summary>
            /// One entry per 8-byte ASCII alarm text, in reply order.
            /// </summary>
            public List<string> AlarmList
            {
                set
                {
                    alarmList = value;
                }
                get
                {
                    return alarmList;
                }
            }
            #endregion プロパティ

            #region コンストラクタ

            /// <summary>
            /// システムモニタ情報
            /// </summary>
            public MonitorInfoMC()
            {
                // The list is created here because the handler adds to it directly without
                // creating one.
                this.alarmList = new List<string>();
            }

            #endregion コンストラクタ
        }

        /// <summary>
        /// システムモニタ情報(アクティブアンテナ)
        /// </summary>
        public class MonitorInfoAA
        {
            #region プロパティ

            /// <summary>
            /// 受信強度
            /// </summary>
            private int rpn;
            /// <summary>
            /// Filled from one byte, so the value is 0–255 although the property is an int.
            /// </summary>
            public int RPN
            {
                get
                {
                    return rpn;
                }
                set
                {
                    rpn = value;
                }
            }

            /// <summary>
            /// LED点滅情報
            /// </summary>
            private int blink;
            /// <summary>
            /// Also filled from a single byte.
            /// </summary>
            public int BLINK
            {
                get
                {
                    return blink;
                }
                set
                {
                    blink = value;
                }
            }

            /// <summary>
            /// 名称
            /// </summary>
            private string name;
            /// <summary>
            /// Converted from a fixed 40-byte field.
            /// </summary>
            public string Name
            {
                get
                {
                    return name;
                }
                set
                {
                    name = value;
                }
            }

            /// <summary>
            /// MACアドレス
            /// </summary>
            private string macAddress;
            /// <summary>
            /// Held as text, unlike the byte[] MAC carried by RecvAAAckEventArgs.
            /// </summary>
            public string MacAddress
            {
                get
                {
                    return macAddress;
                }
                set
                {
                    macAddress = value;
                }
            }
            
            /// <summary>
            /// 子機割り当て状態フラグ
            /// </summary>
            private bool isConnectBP;
            /// <summary>
            /// True for any nonzero flag byte.
            /// </summary>
            public bool IsConnectBP
            {
                set
                {
                    isConnectBP = value;
                }
                get
                {
                    return isConnectBP;
                }
            }

            /// <summary>
            /// アラームリスト
            /// </summary>
            private List<string> alarmList;
            /// <summary>
            /// One 8-byte ASCII text per alarm; the count comes from a single byte.
            /// </summary>
            public List<string> AlarmList
            {
                set
                {
                    alarmList = value;
                }
                get
                {
                    return alarmList;
                }
            }

            #endregion プロパティ

            #region コンストラクタ

            /// <summary>
            /// システムモニタ情報(アクティブアンテナ)
            /// </summary>
            public MonitorInfoAA()
            {
                // The list is created here because the handler adds alarms to it directly.
                this.alarmList = new List<string>();
            }

            #endregion コンストラクタ
        }

        /// <summary>
        /// システムモニタ情報(子機)
        /// </summary>
        public class MonitorInfoBP
        {
            #region プロパティ

            /// <summary>
            /// 端末
            /// </summary>
            private int termId;
            /// <summary>
            /// The terminal ID is read from one byte.
            /// </summary>
            public int TermID
            {
                get
                {
                    return termId;
                }
                set
                {
                    termId = value;
                }
            }

            /// <summary>
            /// ID
            /// </summary>
            private string id;
            /// <summary>
            /// Converted from the first 5 bytes of a 16-byte field; the remaining 11 bytes are
            /// skipped.
            /// </summary>
            public string ID
            {
                get
                {
                    return id;
                }
                set
                {
                    id = value;
                }
            }

            /// <summary>
            /// 内線番号
            /// </summary>
            private int number;
            /// <summary>
            /// A big-endian 2-byte value, so 0–65535.
            /// </summary>
            public int Number
            {
                get
                {
                    return number;
                }
                set
                {
                    number = value;
                }
            }

            /// <summary>
            /// 受信強度
            /// </summary>
            private byte receiveStrength;
            /// <summary>
            /// The raw strength byte.
            /// </summary>
            public byte ReceiveStrength
            {
                get
                {
                    return receiveStrength;
                }
                set
                {
                    receiveStrength = value;
                }
            }

            /// <summary>
            /// グループ(A)
            /// </summary>
            private AppCommon.TalkGroup talkGroupA;
            /// <summary>
            /// The high nibble of the group byte, 0–15, cast to TalkGroup without a range check.
            /// </summary>
            public AppCommon.TalkGroup TalkGroupA
            {
                get
                {
                    return talkGroupA;
                }
                set
                {
                    talkGroupA = value;
                }
            }

            /// <summary>
            /// グループ(B)
            /// </summary>
            private AppCommon.TalkGroup talkGroupB;
            /// <summary>
            /// The low nibble of the same byte.
            /// </summary>
            public AppCommon.TalkGroup TalkGroupB
            {
                get
                {
                    return talkGroupB;
                }
                set
                {
                    talkGroupB = value;
                }
            }

            #endregion プロパティ

            #region コンストラクタ

            /// <summary>
            /// システムモニタ情報(子機)
            /// </summary>
            public MonitorInfoBP()
            {
            }

            #endregion コンストラクタ
        }

        /// <summary>
        /// システムモニタ情報(ポータブル)
        /// </summary>
        public class MonitorInfoPortable
        {
            #region プロパティ

            /// <summary>
            /// MCID
            /// </summary>
            private string mcid;
            /// <summary>
            /// Decoded from 4 BCD bytes, as in MonitorInfoMC.
            /// </summary>
            public string Mcid
            {
                get
                {
                    return mcid;
                }
                set
                {
                    mcid = value;
                }
            }

            /// <summary>
            /// 稼働状態種別
            /// </summary>
            private AppCommon.StateMC runningState;
            /// <summary>
            /// Cast from one byte, using the same enum as the MC monitor.
            /// </summary>
            public AppCommon.StateMC RunningState
            {
                get
                {
                    return runningState;
                }
                set
                {
                    runningState = value;
                }
            }

            /// <summary>
            /// 同期状態
            /// </summary>
            private byte syncState;
            /// <summary>
            /// The raw sync byte at offset 13.
            /// </summary>
            public byte SyncState
            {
                set
                {
                    syncState = value;
                }
                get
                {
                    return syncState;
                }
            }

            /// <summary>
            /// 音声ルーティング
            /// </summary>
            private byte[,] soundMatrix = new byte[6, 5];
            /// <summary>
            /// Created 6 × 5, matching the portable reply and the portable memory matrix.
            /// </summary>
            public byte[,] SoundMatrix
            {
                set
                {
                    soundMatrix = value;
                }
                get
                {
                    return soundMatrix;
                }
                
            }

            /// <summary>
            /// アラームリスト
            /// </summary>
            private List<string> alarmList;
            /// <summary>
            /// Filled from 8-byte ASCII alarm texts after a 2-byte big-endian count.
            /// </summary>
            public List<string> AlarmList
            {
                set
                {
                    alarmList = value;
                }
                get
                {
                    return alarmList;
                }
            }

            #endregion プロパティ

            #region コンストラクタ

            /// <summary>
            /// システムモニタ情報(ポータブル)
            /// </summary>
            public MonitorInfoPortable()
            {
                // The list exists from construction because the handler adds to it directly.
                this.alarmList = new List<string>();
            }

            #endregion コンストラクタ
        }

        #endregion システムモニタ情報(メインコントローラ)関連

        #region 設定メモリ取得関連

        /// <summary>
        /// 設定メモリ情報(メインコントローラ)
        /// </summary>
        public class MemoryInfoMC
        {
            #region プロパティ

            /// <summary>
            /// 通信方式
            /// </summary>
            private byte communicateSystem;
            /// <summary>
            /// The five single-byte settings are read and written as raw bytes in the order
            /// CommunicateSystem, PowerRF, ExternalContact, LedEnabled, LedState.
            /// </summary>
            public byte CommunicateSystem
            {
                get
                {
                    return communicateSystem;
                }
                set
                {
                    communicateSystem = value;
                }
            }

            /// <summary>
            /// 機器電源(RF送信許可)
            /// </summary>
            private byte powerRF;
            /// <summary>
            /// The second setting byte on the wire.
            /// </summary>
            public byte PowerRF
            {
                get
                {
                    return powerRF;
                }
                set
                {
                    powerRF = value;
                }
            }

            /// <summary>
            /// 外部接点
            /// </summary>
            private byte externalContact;
            /// <summary>
            /// The third setting byte on the wire.
            /// </summary>
            public byte ExternalContact
            {
                get
                {
                    return externalContact;
                }
                set
                {
                    externalContact = value;
                }
            }

            /// <summary>
            /// LED点滅許可
            /// </summary>
            private byte ledEnabled;
            /// <summary>
            /// The fourth setting byte on the wire.
            /// </summary>
            public byte LedEnabled
            {
                get
                {
                    return ledEnabled;
                }
                set
                {
                    ledEnabled = value;
                }
            }

            /// <summary>
            /// LED状態
            /// </summary>
            private byte ledState;
            /// <summary>
            /// The fifth setting byte, followed on the wire by the power records.
            /// </summary>
            public byte LedState
            {
                get
                {
                    return ledState;
                }
                set
                {
                    ledState = value;
                }
            }

            /// <summary>
            /// 電源情報
            /// </summary>
            public class PowerInfo
            {
                /// <summary>
                /// Each power record is three raw bytes on the wire, in the order Select, Type,
                /// Termination.
                /// </summary>
                private byte select;
                public byte Select
                {
                    get
                    {
                        return select;
                    }
                    set
                    {
                        select = value;
                    }
                }

                private byte type;
                public byte Type
                {
                    get
                    {
                        return type;
                    }
                    set
                    {
                        type = value;
                    }
                }

                private byte termination;
                public byte Termination
                {
                    get
                    {
                        return termination;
                    }
                    set
                    {
                        termination = value;
                    }
                }
            }
            /// <summary>
            /// Created with four records. Both the write request and the read reply index only 0–3,
            /// so a replacement array needs at least four non-null entries.
            /// </summary>
            private PowerInfo[] powerState;
            public PowerInfo[] PowerState
            {
                get
                {
                    return powerState;
                }
                set
                {
                    powerState = value;
                }
            }

            /// <summary>
            /// 音声ルーティング
            /// </summary>
            private byte[,] soundMatrix = new byte[10, 9];
            /// <summary>
            /// Created 10 × 9. The write request sends all 90 cells row by row, and the read reply
            /// fills them in the same order.
            /// </summary>
            public byte[,] SoundMatrix
            {
                set
                {
                    soundMatrix = value;
                }
                get
                {
                    return soundMatrix;
                }

            }

            #endregion プロパティ

            #region コンストラクタ

            /// <summary>
            /// 設定メモリ情報
            /// </summary>
            public MemoryInfoMC()
            {
                // Each record is created here because the read handler sets their properties
                // directly; a null entry would throw there.
                this.powerState = new PowerInfo[4];
                for (int i = 0; i < 4; i++)
                {
                    this.powerState[i] = new PowerInfo();
                }
            }

            #endregion コンストラクタ
        }

        /// <summary>
        /// 設定メモリ情報(ポータブル)
        /// </summary>
        public class MemoryInfoPortable
        {
            #region プロパティ

            /// <summary>
            /// 通信方式
            /// </summary>
            private byte communicateSystem;
            /// <summary>
            /// The settings are CommunicateSystem, PowerRF, ExternalSync, Line1 and Line2, each a
            /// raw byte in that wire order.
            /// </summary>
            public byte CommunicateSystem
            {
                get
                {
                    return communicateSystem;
                }
                set
                {
                    communicateSystem = value;
                }
            }

            /// <summary>
            /// 機器電源(RF送信許可)
            /// </summary>
            private byte powerRF;
            /// <summary>
            /// The second setting byte on the wire.
            /// </summary>
            public byte PowerRF
            {
                get
                {
                    return powerRF;
                }
                set
                {
                    powerRF = value;
                }
            }

            /// <summary>
            /// 外部同期
            /// </summary>
            private byte externalSync;
            /// <summary>
            /// The third setting byte on the wire.
            /// </summary>
            public byte ExternalSync
            {
                get
                {
                    return externalSync;
                }
                set
                {
                    externalSync = value;
                }
            }

            /// <summary>
            /// 本体ラインマイク1
            /// </summary>
            private byte line1;
            /// <summary>
            /// The fourth setting byte on the wire.
            /// </summary>
            public byte Line1
            {
                get
                {
                    return line1;
                }
                set
                {
                    line1 = value;
                }
            }

            /// <summary>
            /// 本体ラインマイク2(ソフトフォン)
            /// </summary>
            private byte line2;
            /// <summary>
            /// The fifth setting byte, followed on the wire by the matrix.
            /// </summary>
            public byte Line2
            {
                get
                {
                    return line2;
                }
                set
                {
                    line2 = value;
                }
            }

            /// <summary>
            /// 音声ルーティング
            /// </summary>
            private byte[,] soundMatrix = new byte[6, 5];
            /// <summary>
            /// Created 6 × 5 by the field initializer, since this class has no constructor. The
            /// write request sends all 30 cells row by row.
            /// </summary>
            public byte[,] SoundMatrix
            {
                set
                {
                    soundMatrix = value;
                }
                get
                {
                    return soundMatrix;
                }

            }

            #endregion プロパティ
        }

        #endregion 設定メモリ取得関連

        #region アクティブアンテナ情報取得応答関連

        /// <summary>
        /// アクティブアンテナ情報
        /// </summary>
        public class AAInfo
        {
            #region プロパティ

            /// <summary>
            /// RPN値
            /// </summary>
            private int rpn;
            /// <summary>
            /// Read from one byte of each 48-byte antenna record.
            /// </summary>
            public int RPN
            {
                get
                {
                    return rpn;
                }
                set
                {
                    rpn = value;
                }
            }

            /// <summary>
            /// 名称
            /// </summary>
            private string name;
            /// <summary>
            /// Converted from a fixed 40-byte field.
            /// </summary>
            public string Name
            {
                get
                {
                    return name;
                }
                set
                {
                    name = value;
                }
            }

            /// <summary>
            /// MACアドレス
            /// </summary>
            private string macAddress;
            /// <summary>
            /// The 6 MAC bytes, converted to text by GetMacAddress.
            /// </summary>
            public string MacAddress
            {
                get
                {
                    return macAddress;
                }
                set
                {
                    macAddress = value;
                }
            }

            #endregion プロパティ
        }

        #endregion

        #endregion 受信関連

        #region タイムアウト

        /// <summary>
        /// タイムアウト
        /// </summary>
        public class RecvTimeoutEventArgs : EventArgs
        {
            #region プロパティ

            private readonly SendInfo sendInfo;
            /// <summary>
            /// Carries the timed-out SendInfo itself, so OnOccurRecvTimeout changes RetryCount and
            /// restarts the timer on the same entry object that is registered in currentSendList.
            /// </summary>
            public RecvTimeoutEventArgs(SendInfo _sendInfo)
            {
                this.sendInfo = _sendInfo;
            }


            /// <summary>
            /// Read-only; the arguments cannot be given a different entry after creation.
            /// </summary>
            public SendInfo SendInfo
            {
                get
                {
                    return this.sendInfo;
                }
            }

            #endregion プロパティ
        }

        /// <summary>
        /// 受信通知引数
        /// </summary>
        public class RecvAckEventArgs : EventArgs
        {
            #region プロパティ

            /// <summary>
            /// 成功フラグ
            /// </summary>
            private readonly bool success;
            /// <summary>
            /// Success is true when the reply's status byte was 0x00.
            /// </summary>
            public RecvAckEventArgs(bool _success)
            {
                success = _success;
            }

            public bool Success
            {
                get
                {
                    return success;
                }
            }

            #endregion プロパティ
        }

        /// <summary>
        /// 受信通知 メインコントローラ接続応答デリゲート用クラス
        /// </summary>
        public class RecvMCConnectEventArgs : EventArgs
        {
            #region プロパティ

            /// <summary>
            /// 成功フラグ
            /// </summary>
            private readonly bool success;

            /// <summary>
            /// 装置情報
            /// </summary>
            private readonly byte[] deviceInfo;

            /// <summary>
            /// 伝送バージョン
            /// </summary>
            private readonly byte[] transmissionVersion;
            /// <summary>
            /// The arrays are the 2-byte copies the connect handler made from the frame.
            /// </summary>
            public RecvMCConnectEventArgs(bool _success, byte[] _deviceInfo, byte[] _transmissionVersion)
            {
                success = _success;
                deviceInfo = _deviceInfo;
                transmissionVersion = _transmissionVersion;
            }

            /// <summary>
            /// True when the status byte was 0x00.
            /// </summary>
            public bool Success
            {
                get
                {
                    return success;
                }
            }

            public byte[] DeviceInfo
            {
                get
                {
                    return this.deviceInfo;
                }
            }

            public byte[] TransmissionVersion
            {
                get
                {
                    return this.transmissionVersion;
                }
            }

            #endregion プロパティ
        }

        /// <summary>
        /// 受信通知 時刻情報取得応答デリゲート用クラス
        /// </summary>
        public class RecvTimeEventArgs : EventArgs
        {
            #region プロパティ

            /// <summary>
            /// 日時
            /// </summary>
            private readonly DateTime time;
            /// <summary>
            /// The time is parsed from 14 ASCII digits with no time zone information.
            /// </summary>
            public RecvTimeEventArgs(DateTime _time)
            {
                time = _time;
            }

            public DateTime Time
            {
                get
                {
                    return time;
                }
            }

            #endregion プロパティ
        }

        /// <summary>
        /// 受信通知 モード開始応答デリゲート用クラス
        /// </summary>
        public class RecvModeEventArgs : EventArgs
        {
            #region プロパティ

            /// <summary>
            /// 成功フラグ
            /// </summary>
            private readonly bool success;

            /// <summary>
            /// モード
            /// </summary>
            private readonly AppCommon.Mode mode;

            /// <summary>
            /// For MODE_START_COMP_RESP, Success is always true, because that message has no status
            /// byte.
            /// </summary>
            public RecvModeEventArgs(bool _success, AppCommon.Mode _mode)
            {
                success = _success;
                mode = _mode;
            }

            public bool Success
            {
                get
                {
                    return success;
                }
            }

            /// <summary>
            /// The mode the controller reported, cast from one byte.
            /// </summary>
            public AppCommon.Mode Mode
            {
                get
                {
                    return mode;
                }
            }

            #endregion プロパティ
        }

        /// <summary>
        /// 受信通知 装置情報取得応答デリゲート
        /// </summary>
        public class RecvMachineInfoEventArgs : EventArgs
        {
            #region プロパティ

            private readonly MachineInfoMC machineInfo;

            /// <summary>
            /// Holds the MachineInfoMC that ReceivedMCInfoResp filled from the reply.
            /// </summary>
            public RecvMachineInfoEventArgs(MachineInfoMC _machineInfo)
            {
                this.machineInfo = _machineInfo;
            }

            public MachineInfoMC MachineInfo
            {
                get
                {
                    return machineInfo;
                }
            }

            #endregion プロパティ
        }

        /// <summary>
        /// 受信通知 システムモニタ情報(メインコントローラ)取得応答デリゲート用クラス
        /// </summary>
        public class RecvMCMonitorEventArgs : EventArgs
        {
            #region プロパティ

            private readonly MonitorInfoMC monitorInfo;

            /// <summary>
            /// The record may be only partly filled when the matrix or alarm part of the reply
            /// failed to parse.
            /// </summary>
            public RecvMCMonitorEventArgs(MonitorInfoMC _monitorInfo)
            {
                this.monitorInfo = _monitorInfo;
            }

            public MonitorInfoMC MonitorInfo
            {
                get
                {
                    return monitorInfo;
                }
            }

            #endregion プロパティ
        }

        /// <summary>
        /// 受信通知 システムモニタ情報(ポータブル)取得応答デリゲート用クラス
        /// </summary>
        public class RecvPortableMonitorEventArgs : EventArgs
        {
            #region プロパティ

            /// <summary>
            /// モニタ情報
            /// </summary>
            private readonly MonitorInfoPortable monitorInfo;

            /// <summary>
            /// The record may be partly filled, as with the MC monitor.
            /// </summary>
            public RecvPortableMonitorEventArgs(MonitorInfoPortable _monitorInfo)
            {
                this.monitorInfo = _monitorInfo;
            }

            public MonitorInfoPortable MonitorInfo
            {
                get
                {
                    return monitorInfo;
                }
            }

            #endregion プロパティ
        }

        /// <summary>
        /// 受信通知 システムモニタ情報(アクティブアンテナ)取得応答デリゲート
        /// </summary>
        public class RecvAAMonitorEventArgs : EventArgs
        {
            #region プロパティ

            private readonly List<MonitorInfoAA> monitorInfoList;

            /// <summary>
            /// One entry per antenna, in reply order. This event is raised only when the whole
            /// reply parsed.
            /// </summary>
            public RecvAAMonitorEventArgs(List<MonitorInfoAA> _monitorInfoList)
            {
                this.monitorInfoList = _monitorInfoList;
            }

            public List<MonitorInfoAA> MonitorInfoList
            {
                get
                {
                    return monitorInfoList;
                }
            }

            #endregion プロパティ
        }

        /// <summary>
        /// 受信通知 システムモニタ情報(子機)取得応答デリゲート用クラス
        /// </summary>
        public class RecvBPMonitorEventArgs : EventArgs
        {
            #region プロパティ

            private readonly List<MonitorInfoBP> monitorInfoList;

            /// <summary>
            /// One entry per child unit, in reply order.
            /// </summary>
            public RecvBPMonitorEventArgs(List<MonitorInfoBP> _monitorInfoList)
            {
                this.monitorInfoList = _monitorInfoList;
            }

            public List<MonitorInfoBP> MonitorInfoList
            {
                get
                {
                    return monitorInfoList;
                }
            }

            #endregion プロパティ
        }

        /// <summary>
        /// 受信通知 アクティブアンテナLED点滅デリゲート用クラス
        /// </summary>
        public class RecvAAAckEventArgs : EventArgs
        {
            #region プロパティ

            /// <summary>
            /// 成功フラグ
            /// </summary>
            private readonly bool success;

            /// <summary>
            /// MACアドレス
            /// </summary>
            private readonly byte[] macAddress;

            /// <summary>
            /// The MAC is the 6-byte array copied from the reply, not the array that was sent.
            /// </summary>
            public RecvAAAckEventArgs(bool _success, byte[] _macAddress)
            {
                success = _success;
                macAddress = _macAddress;
            }

            public bool Success
            {
                get
                {
                    return success;
                }
            }

            public byte[] MacAddress
            {
                get
                {
                    return macAddress;
                }
            }

            #endregion プロパティ
        }

        /// <summary>
        /// 受信通知 設定メモリ取得応答デリゲート用クラス
        /// </summary>
        public class RecvMemoryInfoEventArgs : EventArgs
        {
            #region プロパティ

            private readonly AppCommon.MemoryBankMC bank;

            private readonly MemoryInfoMC memoryInfo;

            /// <summary>
            /// Bank is the echoed bank, which the handler has already checked equals the requested
            /// one.
            /// </summary>
            public RecvMemoryInfoEventArgs(AppCommon.MemoryBankMC _bank, MemoryInfoMC _memoryInfo)
            {
                this.bank = _bank;
                this.memoryInfo = _memoryInfo;
            }

            public MemoryInfoMC MemoryInfo
            {
                get
                {
                    return this.memoryInfo;
                }
            }

            public AppCommon.MemoryBankMC Bank
            {
                get
                {
                    return this.bank;
                }
            }

            #endregion プロパティ
        }

        /// <summary>
        /// 受信通知 ポータブル設定メモリ取得応答デリゲート用クラス
        /// </summary>
        public class RecvPortableMemoryInfoEventArgs : EventArgs
        {
            #region プロパティ

            private readonly AppCommon.MemoryBankPortable bank;

            private readonly MemoryInfoPortable memoryInfo;

            /// <summary>
            /// The bank has been checked against the request in the same way as for the MC memory.
            /// </summary>
            public RecvPortableMemoryInfoEventArgs(AppCommon.MemoryBankPortable _bank, MemoryInfoPortable _memoryInfo)
            {
                this.bank = _bank;
                this.memoryInfo = _memoryInfo;
            }

            public MemoryInfoPortable MemoryInfo
            {
                get
                {
                    return this.memoryInfo;
                }
            }

            public AppCommon.MemoryBankPortable Bank
            {
                get
                {
                    return this.bank;
                }
            }

            #endregion プロパティ
        }

        /// <summary>
        /// 受信通知 アクティブアンテナ情報取得応答デリゲート用クラス
        /// </summary>
        public class RecvAAInfoEventArgs : EventArgs
        {
            #region プロパティ

            private readonly List<AAInfo> infoList;

            /// <summary>
            /// This receives TcpClient.m_InfoAAList itself, so the list changes when the next AA
            /// info reply arrives.
            /// </summary>
            public RecvAAInfoEventArgs(List<AAInfo> _infoList)
            {
                infoList = _infoList;
            }

            public List<AAInfo> InfoList
            {
                get
                {
                    return infoList;
                }
            }

            #endregion プロパティ
        }

        #endregion タイムアウト
    }
}
