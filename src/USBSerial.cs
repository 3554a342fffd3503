/*
 * Drives a device over a serial line with a text command protocol. USB_SerialOpen stores and opens
 * a port in a static field, and every Read, Write and control method then sends one
 * newline-terminated command on that port and reads one reply line. Each of those methods resets
 * the shared retry counter and resends its command until the reply is acceptable, trying retry_MAX
 * + 1 times (three with the default of 2). A reply of "invalid", or one failing a range or format
 * check, is retried; on the last attempt most methods store a resource message in the caller's
 * Error_str and throw a bare Exception, so callers must read Error_str for the reason. Write and
 * control methods count only an exact "0" reply as success. TestPort probes a separate port object
 * and closes it afterwards, and GetLog streams the device log into a text file.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;

namespace MK9_System_Manager
{
    public class USBSerial
    {
        /// <summary>
        /// Attempt index shared by every method. Each method sets it to 0 before its loop, so after
        /// a call it holds the index of the last attempt made.
        /// </summary>
        public int retry;
        /// <summary>
        /// Highest attempt index. Loops written as retry &lt;= retry_MAX give 3 attempts at the
        /// default of 2, while TestPort's retry &lt; retry_MAX gives 2. It is public, so a caller
        /// can change the count for every later call.
        /// </summary>
        public int retry_MAX = 2;

        /// <summary>
        /// Per-character checker used by ReadCPUVer, ReadDECTVer and ReadBPID. A character for
        /// which HexCheck returns true rejects the whole reply.
        /// </summary>
        private AsciiCheck ascii = new AsciiCheck();
        /// <summary>
        /// Counts the reply characters that passed HexCheck during the current attempt. The version
        /// and ID readers reset it at the start of each attempt and accept the reply when it
        /// reaches the reply length.
        /// </summary>
        public int passedChars;

        /// <summary>
        /// Port used by all command methods. It is static, so every USBSerial instance talks
        /// through the port most recently passed to USB_SerialOpen, which must run before any
        /// command method.
        /// </summary>
        private static SerialPort serialPort1;

        public USBSerial()
        {
        }

        /// <summary>
        /// Stores serialPort in the static field and tries to open it at 115200 baud, 8 data bits,
        /// no parity, one stop bit and no handshake. Failures are caught and retried up to
        /// retry_MAX + 1 times with no pause. After the last failure only a console trace and an
        /// error box appear and no exception reaches the caller, so the caller must check IsOpen to
        /// learn the outcome.
        /// </summary>
        public void USB_SerialOpen(string portName, SerialPort serialPort)
        {
            // The reference is kept even if every open attempt fails, so later command calls use
            // this port object whether or not it is open.
            serialPort1 = serialPort;

            // Closing first lets the same port object be reopened with a new name or settings.
            // SerialPort rejects a PortName change while the port is open.
            if (serialPort1.IsOpen) serialPort1.Close();

            retry = 0;

            while (retry <= retry_MAX)
            {
                try
                {
                    // COM1 is never opened. The throw below sends it through the catch, so "COM1"
                    // uses up every attempt and ends in the error box.
                    if (portName != "COM1") // NO USE COM1
                    {
                        serialPort1.BaudRate = 115200;
                        serialPort1.Parity = Parity.None;
                        serialPort1.DataBits = 8;
                        serialPort1.StopBits = StopBits.One;
                        serialPort1.Handshake = Handshake.None;
                        serialPort1.PortName = portName;
                        // Both timeouts are 50000 ms, so each ReadLine in the command methods can
                        // block for up to 50 seconds on a silent device. The resulting
                        // TimeoutException is not caught by those methods and escapes their retry
                        // loops with Error_str unchanged.
                        serialPort1.WriteTimeout = 50000;
                        serialPort1.ReadTimeout = 50000;
                        serialPort1.Open();
                        // Leaving here skips retry++, so after success retry holds the index of
                        // the attempt that opened the port.
                        break;
                    }
                    throw new Exception();
                }
                catch (Exception exc)
                {
                    // Only the final failure is reported. Earlier exceptions are swallowed and the
                    // loop simply tries again.
                    if (retry == retry_MAX) // Retry Max
                    {
                        Console.WriteLine(exc);
                        System.Windows.Forms.MessageBox.Show(global::MK9_System_Manager.Properties.Resources.SerialPortOpenFailed, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                retry++;
            }            
        }

        /// <summary>
        /// Probes portName using the caller's SerialPort object, not the static one, and reports
        /// whether a compatible unit answers. It opens the port with 3000 ms timeouts, sends
        /// "bptype" up to retry_MAX times and returns true when a reply contains "01 01" or "0001".
        /// Any exception, including an open failure or a read timeout, is printed and yields false.
        /// The port is closed on every path because Close sits after the try/catch.
        /// </summary>
        public bool TestPort(string portName, SerialPort serialPort)
        {
            bool ret = false;

            try
            {              
                serialPort.BaudRate = 115200;
                serialPort.Parity = Parity.None;
                serialPort.DataBits = 8;
                serialPort.StopBits = StopBits.One;
                serialPort.Handshake = Handshake.None;
                serialPort.PortName = portName;
                serialPort.WriteTimeout = 3000;
                serialPort.ReadTimeout = 3000;
                serialPort.Open();

                // Discarding stale input before the first command keeps an unrelated earlier line
                // from being read as the bptype reply.
                serialPort.DiscardInBuffer();
                retry = 0;

                // The comparison is a strict <. With retry_MAX of 2 the probe sends at most two
                // commands, one fewer than the other methods.
                while (retry < retry_MAX)
                {
                    // Check BP Model
                    serialPort.Write("bptype\n");
                    // ReadLine waits up to the 3000 ms ReadTimeout. A timeout jumps to the catch,
                    // and the probe returns false.
                    string str = serialPort.ReadLine();

                    Console.WriteLine(str);

                    // This is a substring match, so a reply such as "type 01 01 x" also passes.
                    // Any other reply costs one attempt.
                    if ((str.IndexOf("01 01") >= 0) || (str.IndexOf("0001") >= 0))
                    {
                        ret = true;
                        break;
                    }
                    retry++;
                    
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc);
            }

            serialPort.Close();
            return (ret);
        }

        /// <summary>
        /// Sends "bptype" and returns the raw reply through res_model. Any reply other than exactly
        /// "invalid" is accepted at once with no format check. An "invalid" reply is retried, and
        /// on the last attempt Error_str is set and an exception thrown.
        /// </summary>
        public void ReadBPType(ref string res_model, ref string Error_str)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("bptype\n");
                res_model = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tMODEL:" + res_model);

                if (res_model == "invalid") // Undefined
                {
                    if (retry == retry_MAX)// Retry Max
                    {
                        Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedBPModel;
                        throw new System.Exception();
                    }
                }
                else
                    return;
                retry++;
            }
        }

        /// <summary>
        /// Follows the same protocol as ReadBPType with the "cmver" command. The first reply other
        /// than "invalid" is returned unchecked in res_ver, and "invalid" on every attempt ends in
        /// an exception.
        /// </summary>
        public void ReadCMVer(ref string res_ver, ref string Error_str)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("cmver\n");
                res_ver = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tCMVer:" + res_ver);

                if (res_ver == "invalid") // Undefined
                {
                    if (retry == retry_MAX)// Retry Max
                    {
                        Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedBPModel;
                        throw new System.Exception();
                    }
                }
                else
                    return;
                retry++;
            }
        }

        /// <summary>
        /// Reads the "swver" reply into res_csw and accepts it only if HexCheck returns false for
        /// every character. A failing character stops the scan, and unless this is the final
        /// attempt the command is resent. On the final attempt, a failing character or an "invalid"
        /// reply sets Error_str and throws. An empty reply never enters the scan, so it neither
        /// returns nor throws; if every attempt is empty, the loop runs out and the method returns
        /// with res_csw empty.
        /// </summary>
        public void ReadCPUVer(ref string res_csw, ref string Error_str)
        {
            retry = 0;
            
            while (retry <= retry_MAX)
            {
                // Reset on each attempt so the count from a rejected reply cannot carry over into
                // the next one.
                passedChars = 0;

                serialPort1.Write("swver\n");
                res_csw = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tCPUver:" + res_csw);

                if (res_csw != "invalid") // Undefined
                {
                    for (int i = 0; i < res_csw.Length; i++)
                    {
                        if (ascii.HexCheck(res_csw[i]) == true)
                        {
                            if (retry == retry_MAX) // Retry Max
                            {
                                Error_str = global::MK9_System_Manager.Properties.Resources.OverRangeCPUver;
                                throw new System.Exception();
                            }
                            // break leaves only the character scan. Execution falls through to
                            // retry++ and the command is sent again.
                            break;
                        }
                        passedChars++;
                        // Acceptance happens inside the loop once the last character passes. For a
                        // 4-character reply whose characters all pass, this fires at i = 3 when
                        // passedChars reaches 4.
                        if (passedChars == res_csw.Length)
                        {
                            return;
                        }
                    }
                }
                else
                {
                    if (retry == retry_MAX)// Retry Max
                    {
                        Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedCPUver;
                        throw new System.Exception();
                    }
                }
                retry++;
            }
        }

        /// <summary>
        /// Mirrors ReadCPUVer for the "dectver" command, with DECT-specific error messages. Every
        /// character must make HexCheck return false; a failing character or "invalid" is retried,
        /// and the last attempt throws. An empty reply on every attempt likewise returns normally
        /// with res_dsw empty.
        /// </summary>
        public void ReadDECTVer(ref string res_dsw, ref string Error_str)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                passedChars = 0;
                serialPort1.Write("dectver\n");
                res_dsw = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tDECTver:" + res_dsw);

                if (res_dsw != "invalid") // Undefined
                {
                    for (int i = 0; i < res_dsw.Length; i++)
                    {
                        if (ascii.HexCheck(res_dsw[i]) == true)
                        {
                            if (retry == retry_MAX) // Retry Max
                            {
                                Error_str = global::MK9_System_Manager.Properties.Resources.OverRangeDECTver;
                                throw new System.Exception();
                            }
                            break;
                        }
                        passedChars++;
                        // passedChars equals res_dsw.Length only after the final index, so a reply
                        // of length n returns during its n-th iteration.
                        if (passedChars == res_dsw.Length)
                        {
                            return;
                        }
                    }
                }
                else
                {
                    if (retry == retry_MAX)// Retry Max
                    {
                        Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedDECTver;
                        throw new System.Exception();
                    }
                }
                retry++;
            }
        }

        /// <summary>
        /// Reads the "ipei" reply into res_bpid. A reply is accepted only if it is exactly 10
        /// characters long and HexCheck returns false for each character. The length test comes
        /// first, so a 9- or 11-character reply is rejected without scanning and, on the last
        /// attempt, reports BPIDLengthError rather than OverRangeBPID.
        /// </summary>
        public void ReadBPID(ref string res_bpid, ref string Error_str)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                passedChars = 0;

                serialPort1.Write("ipei\n");
                res_bpid = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tBPID:" + res_bpid);

                if (res_bpid != "invalid") // Undefined
                {
                    // Because the length must be exactly 10, the empty-reply case of the version
                    // readers cannot occur here; an empty string counts as a length error.
                    if (res_bpid.Length == 10) // Length OK
                    {
                        for (int i = 0; i < res_bpid.Length; i++)
                        {
                            if (ascii.HexCheck(res_bpid[i]) == true)
                            {
                                if (retry == retry_MAX) // Retry Max
                                {
                                    Error_str = global::MK9_System_Manager.Properties.Resources.OverRangeBPID;
                                    throw new System.Exception();
                                }
                                // Returns to the retry loop after a failing character. The next
                                // attempt resets passedChars and scans a fresh reply.
                                break;
                            }
                            passedChars++;
                            if (passedChars == res_bpid.Length)
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        if (retry == retry_MAX) // Retry Max
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.BPIDLengthError;
                            throw new System.Exception();
                        }
                    }
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedBPID;
                        throw new System.Exception();
                    }
                }
                retry++;
            }
        }

        /// <summary>
        /// Reads the ID stored in slot i with "mcid i". Any reply other than "invalid" of at most 8
        /// characters is returned as is, including an empty one; longer replies are retried. Error
        /// messages carry the tag "[2, i]" after the Grid resource text, matching the "[3, i]" and
        /// "[4, i]" tags of ReadMCName and ReadMCSel.
        /// </summary>
        public void ReadMCID(ref string res_mcid, ref string Error_str, int i)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                passedChars = 0;
                // Concatenating the int gives text such as "mcid 3\n" for slot 3.
                serialPort1.Write("mcid " + i + "\n");
                res_mcid = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tMCID " + i.ToString() + ":" + res_mcid);

                if (res_mcid != "invalid") // Undefined
                {
                    if (res_mcid.Length > 8) // Length NG
                    {
                        if (retry == retry_MAX) // Retry Max
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.Grid + "[2, " + i.ToString() + "]:" + global::MK9_System_Manager.Properties.Resources.MCIDTooLarge;
                            throw new System.Exception();
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        Error_str = global::MK9_System_Manager.Properties.Resources.Grid +  "[2, " + i.ToString() + "]:" + global::MK9_System_Manager.Properties.Resources.UndefinedMCID;
                        throw new System.Exception();
                    }
                }
                retry++;
            }
        }

        /// <summary>
        /// Reads the name for slot i with "mcname i". TrimEnd runs before both the "invalid" test
        /// and the length check, so trailing spaces are removed from the returned value and do not
        /// count toward the 10-character limit. A name of 11 or more characters after trimming is
        /// retried and finally reported with the "[3, i]" tag.
        /// </summary>
        public void ReadMCName(ref string res_mcname, ref string Error_str, int i)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                passedChars = 0;
                serialPort1.Write("mcname " + i + "\n");
                res_mcname = serialPort1.ReadLine();
                res_mcname = res_mcname.TrimEnd();

                Console.WriteLine("Retry:" + retry.ToString() + "\tMC Name " + i.ToString() + ":" + res_mcname);

                if (res_mcname != "invalid") // Undefined
                {
                    if (res_mcname.Length > 10) // Length NG
                    {
                        if (retry == retry_MAX) // Retry Max
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.Grid + "[3, " + i.ToString() + "]:" + global::MK9_System_Manager.Properties.Resources.MCIDNameTooLong;
                            throw new System.Exception();
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        Error_str = global::MK9_System_Manager.Properties.Resources.Grid + "[3, " + i.ToString() + "]:" + global::MK9_System_Manager.Properties.Resources.UndefinedMCIDNameRegister;
                        throw new System.Exception();
                    }
                }
                retry++;
            }
        }

        /// <summary>
        /// Reads the selection flag for slot i with "mcsel i". Only the exact strings "0" and "1"
        /// are accepted and returned as text, so " 1" or "01" count as out of range and are
        /// retried.
        /// </summary>
        public void ReadMCSel(ref string res_mcsel, ref string Error_str, int i)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("mcsel " + i + "\n");
                res_mcsel = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tMC Select" + i.ToString() + ":" + res_mcsel);

                if (res_mcsel != "invalid") // Undefined
                {
                    if ((res_mcsel == "0") || (res_mcsel == "1")) // 0 or 1 OK
                    {
                        return;
                    }
                    else
                    {
                        if (retry == retry_MAX) // Retry Max
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.Grid + "[4, " + i.ToString() + "]:" + global::MK9_System_Manager.Properties.Resources.OverRangeMCIDSel;
                            throw new System.Exception();
                        }
                    }
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        Error_str = global::MK9_System_Manager.Properties.Resources.Grid + "[4, " + i.ToString() + "]:" + global::MK9_System_Manager.Properties.Resources.UndefinedMCIDSel;
                        throw new System.Exception();
                    }
                }
                retry++;
            }
        }

        /// <summary>
        /// Reads "bpno" and returns it as an int in 0..999. Int32.Parse runs before the range test,
        /// so a non-numeric reply throws FormatException straight out of the loop without a retry
        /// and without setting Error_str. A numeric value such as 1000 or -1 is retried and, on the
        /// last attempt, reports OverRangeBPNo.
        /// </summary>
        public int ReadBPNo(ref string Error_str)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("bpno\n");
                string str = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tBPNo:" + str);

                if (str != "invalid") // Undefined
                {
                    int ret = Int32.Parse(str);

                    if (0 <= ret && ret <= 999)
                    {
                        return ret;
                    }
                    else
                    {
                        if (retry == retry_MAX) // Retry Max
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.OverRangeBPNo;
                            throw new System.Exception();
                        }
                    }
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedBPNo;
                        throw new System.Exception();
                    }
                }
                retry++;
            }
            // Reached only if the loop never runs, which happens when retry_MAX is negative. With
            // retry_MAX >= 0, the final attempt has already returned or thrown. The throw also
            // satisfies the compiler's need for every path of an int method to end in a return or
            // throw.
            throw new System.Exception();
        }

        /// <summary>
        /// Reads "txvox" and returns 0 or 1. Any other number is retried and, after the final
        /// attempt, reported as OverRangeTXVOX. As in every numeric reader here, a reply
        /// Int32.Parse cannot read escapes as FormatException on the first attempt.
        /// </summary>
        public int ReadTXVOX(ref string Error_str)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("txvox\n");
                string res_txvox = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tTXVOX:" + res_txvox);

                if (res_txvox != "invalid") // Undefined
                {
                    int ret = Int32.Parse(res_txvox);

                    if ((ret == 0) || (ret == 1)) // 0 or 1 OK
                    {
                        return ret;
                    }
                    else
                    {
                        if (retry == retry_MAX) // Retry Max
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.OverRangeTXVOX;
                            throw new System.Exception();
                        }
                    }
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedTXVOX;
                        throw new System.Exception();
                    }
                }
                retry++;
            }
            throw new System.Exception();
        }

        /// <summary>
        /// Counterpart of ReadTXVOX for "rxvox". It applies the same 0-or-1 rule, retried up to
        /// retry_MAX + 1 times, with the RXVOX error resources.
        /// </summary>
        public int ReadRXVOX(ref string Error_str)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("rxvox\n");
                string res_rxvox = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tRXVOX:" + res_rxvox);

                if (res_rxvox != "invalid") // Undefined
                {
                    int ret = Int32.Parse(res_rxvox);

                    if ((ret == 0) || (ret == 1)) // 0 or 1 OK
                    {
                        return ret;
                    }
                    else
                    {
                        if (retry == retry_MAX) // Retry Max
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.OverRangeRXVOX;
                            throw new System.Exception();
                        }
                    }
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedRXVOX;
                        throw new System.Exception();
                    }
                }
                retry++;
            }
            throw new System.Exception();
        }

        /// <summary>
        /// Reads the volume for entry i with "tvol i" and accepts values 0..3. On every attempt,
        /// Error_str is rebuilt from a label chosen by i, and the range or "invalid" message is
        /// appended to it. For i in 0..7 this gives text of the form label, colon, message.
        /// </summary>
        public int ReadTvol(ref string Error_str, int i)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("tvol " + i + "\n");
                string str = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tTvol " + i + ":" + str);

                // The label is picked before the reply is tested so both failure branches can
                // append to it. For i outside 0..7 no case matches, and Error_str keeps whatever
                // the caller passed in, with the failure text appended to that.
                switch (i)
                {
                    case 0:
                        Error_str = global::MK9_System_Manager.Properties.Resources.ReduceVoltage + ":";
                        break;
                    case 1:
                        Error_str = global::MK9_System_Manager.Properties.Resources.OutOfService + ":";
                        break;
                    case 2:
                        Error_str = global::MK9_System_Manager.Properties.Resources.ReqContact + ":";
                        break;
                    case 3:
                        Error_str = global::MK9_System_Manager.Properties.Resources.SettingNotificationPress + ":";
                        break;
                    case 4:
                        Error_str = global::MK9_System_Manager.Properties.Resources.VolPress + ":";
                        break;
                    case 5:
                        Error_str = global::MK9_System_Manager.Properties.Resources.GroupSwitch + ":";
                        break;
                    case 6:
                        Error_str = global::MK9_System_Manager.Properties.Resources.AASearch + ":";
                        break;
                    case 7:
                        Error_str = global::MK9_System_Manager.Properties.Resources.TolkActivation + ":";
                        break;
                }

                if (str != "invalid") // Undefined
                {
                    int ret = Int32.Parse(str);

                    if (0 <= ret && ret <= 3)
                    {
                        Error_str = global::MK9_System_Manager.Properties.Resources.BPReadError;
                        return (ret);
                    }
                    else
                    {
                        if (retry == retry_MAX) // Retry Max
                        {
                            // This is concatenation, not assignment. For i = 2 the final text is
                            // the ReqContact resource, a colon, then the OverRangeTvol resource.
                            Error_str = Error_str + global::MK9_System_Manager.Properties.Resources.OverRangeTvol;
                            throw new System.Exception();
                        }
                    }
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        Error_str = Error_str + global::MK9_System_Manager.Properties.Resources.UndefinedTvol;
                        throw new System.Exception();
                    }
                }
                retry++;
            }
            throw new System.Exception();
        }

        /// <summary>
        /// Reads "stone" and accepts integers 0 through 5, written out as six equality tests. A
        /// value such as 6 or -1 is retried and finally reported as OverRangeSideTone.
        /// </summary>
        public int ReadSideTone(ref string Error_str)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("stone\n");
                string str = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tSideTone:" + str);

                if (str != "invalid") // Undefined
                {
                    int ret = Int32.Parse(str);

                    if ((ret == 0) || (ret == 1) || (ret == 2) || (ret == 3) || (ret == 4) || (ret == 5)) // 0 - 5
                    {
                        return ret;
                    }
                    else
                    {
                        if (retry == retry_MAX) // Retry Max
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.OverRangeSideTone;
                            throw new System.Exception();
                        }
                    }
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedSideTone;
                        throw new System.Exception();
                    }
                }
                retry++;
            }
            throw new System.Exception();
        }

        /// <summary>
        /// Reads "batt" and returns 0 or 1. Other numbers are retried, and "invalid" on the final
        /// attempt reports UndefinedBattery.
        /// </summary>
        public int ReadBattery(ref string Error_str)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("batt\n");
                string str = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tBattery:" + str);

                if (str != "invalid") // Undefined
                {
                    int ret = Int32.Parse(str);

                    if ((ret == 0) || (ret == 1)) // 0 or 1
                    {
                        return ret;
                    }
                    else
                    {
                        if (retry == retry_MAX) // Retry Max
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.OverRangeBattery;
                            throw new System.Exception();
                        }
                    }
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedBattery;
                        throw new System.Exception();
                    }
                }
                retry++;
            }
            throw new System.Exception();
        }

        /// <summary>
        /// Reads "mgain" with the same 0-or-1 acceptance and retry count as the other binary
        /// settings.
        /// </summary>
        public int ReadMicGain(ref string Error_str)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("mgain\n");
                string str = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tMicGain:" + str);

                if (str != "invalid") // Undefined
                {
                    int ret = Int32.Parse(str);

                    if ((ret == 0) || (ret == 1))
                    {
                        return ret;
                    }
                    else
                    {
                        if (retry == retry_MAX) // Retry Max
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.OverRangeMicGain;
                            throw new System.Exception();
                        }
                    }
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedMicGain;
                        throw new System.Exception();
                    }
                }
                retry++;
            }
            throw new System.Exception();
        }

        /// <summary>
        /// Reads "csystem" and accepts 0 or 1. As in the other readers, a retry resends the command
        /// rather than reading another line, so each attempt is a fresh request and reply.
        /// </summary>
        public int ReadComSystem(ref string Error_str)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("csystem\n");
                string str = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tComSystem:" + str);

                if (str != "invalid") // Undefined
                {
                    int ret = Int32.Parse(str);

                    if ((ret == 0) || (ret == 1))
                    {
                        return ret;
                    }
                    else
                    {
                        if (retry == retry_MAX) // Retry Max
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.OverRangeComSystem;
                            throw new System.Exception();
                        }
                    }
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedComSystem;
                        throw new System.Exception();
                    }
                }
                retry++;
            }
            throw new System.Exception();
        }

        /// <summary>
        /// Reads "cgroup" and returns 0 or 1, throwing after the last rejected attempt with the
        /// ComGroup resources.
        /// </summary>
        public int ReadComGroup(ref string Error_str)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("cgroup\n");
                string str = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tComGroup:" + str);

                if (str != "invalid") // Undefined
                {
                    int ret = Int32.Parse(str);

                    if ((ret == 0) || (ret == 1))
                    {
                        return ret;
                    }
                    else
                    {
                        if (retry == retry_MAX) // Retry Max
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.OverRangeComGroup;
                            throw new System.Exception();
                        }
                    }
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedComGroup;
                        throw new System.Exception();
                    }
                }
                retry++;
            }
            throw new System.Exception();
        }

        /// <summary>
        /// Reads group slot 0 with "group 0". Valid values are 1..4, so a reply of 0 is rejected
        /// here even though ReadGroupB may accept it.
        /// </summary>
        public int ReadGroupA(ref string Error_str)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("group 0\n");
                string str = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tGroupA:" + str);

                if (str != "invalid") // Undefined
                {
                    int ret = Int32.Parse(str);

                    if (1 <= ret && ret <= 4)
                    {
                        return ret;
                    }
                    else
                    {
                        if (retry == retry_MAX) // Retry Max
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.OverRangeGroupA;
                            throw new System.Exception();
                        }
                    }
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedGroupA;
                        throw new System.Exception();
                    }
                }
                retry++;
            }
            throw new System.Exception();
        }

        /// <summary>
        /// Reads group slot 1 with "group 1". The accepted range depends on the caller's group
        /// argument: when group is 0 only a reply of 0 passes, otherwise 1..4. For example, with
        /// group = 0 a reply of "2" is retried and ends in OverRangeGroupB, while with group = 1
        /// the same reply returns 2.
        /// </summary>
        public int ReadGroupB(ref string Error_str, int group)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("group 1\n");
                string str = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tGroupB:" + str);

                if (str != "invalid") // Undefined
                {
                    int ret = Int32.Parse(str);

                    if (group == 0)
                    {                                          
                        if (ret == 0)
                        {
                            return ret;
                        }
                        else
                        {
                            if (retry == retry_MAX) // Retry Max
                            {
                                Error_str = global::MK9_System_Manager.Properties.Resources.OverRangeGroupB;
                                throw new System.Exception();
                            }
                        }
                    }
                    else
                    {
                        if (1 <= ret && ret <= 4)
                        {
                            return ret;
                        }
                        else
                        {
                            if (retry == retry_MAX) // Retry Max
                            {
                                Error_str = global::MK9_System_Manager.Properties.Resources.OverRangeGroupB;
                                throw new System.Exception();
                            }
                        }
                    }
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedGroupB;
                        throw new System.Exception();
                    }
                }
                retry++;
            }
            throw new System.Exception();
        }

        /// <summary>
        /// Reads "tgroup" and accepts 0 or 1. WriteGroupSel sends the same command word with a
        /// value.
        /// </summary>
        public int ReadTolkGroup(ref string Error_str)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("tgroup\n");
                string str = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tTolkGroup:" + str);

                if (str != "invalid") // Undefined
                {
                    int ret = Int32.Parse(str);

                    if ((ret == 1) || (ret == 0))
                    {
                        return ret;
                    }
                    else
                    {
                        if (retry == retry_MAX) // Retry Max
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.OverRangeTolkGroup;
                            throw new System.Exception();
                        }
                    }
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedTolkGroup;
                        throw new System.Exception();
                    }
                }
                retry++;
            }
            throw new System.Exception();
        }

        /// <summary>
        /// Reads "loud" and accepts 0, 1 or 2.
        /// </summary>
        public int ReadLOUD(ref string Error_str)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("loud\n");
                string str = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tLOUD:" + str);

                if (str != "invalid") // Undefined
                {
                    int ret = Int32.Parse(str);

                    if ((ret == 0) || (ret == 1)|| (ret == 2))
                    {
                        return ret;
                    }
                    else
                    {
                        if (retry == retry_MAX) // Retry Max
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.OverRangeLOUD;
                            throw new System.Exception();
                        }
                    }
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedLOUD;
                        throw new System.Exception();
                    }
                }
                retry++;
            }
            throw new System.Exception();
        }       

        /// <summary>
        /// Reads "utl" and accepts 0..2, the same range as ReadHSUTL and ReadLogLv.
        /// </summary>
        public int ReadUTL(ref string Error_str)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("utl\n");
                string str = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tUTL:" + str);

                if (str != "invalid") // Undefined
                {
                    int ret = Int32.Parse(str);

                    if (0 <= ret && ret <= 2)
                    {
                        return ret;
                    }
                    else
                    {
                        if (retry == retry_MAX) // Retry Max
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.OverRangeUTL;
                            throw new System.Exception();
                        }
                    }
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedUTL;
                        throw new System.Exception();
                    }
                }
                retry++;
            }
            throw new System.Exception();
        }

        /// <summary>
        /// Reads "hsutl" and returns a value in 0..2 after the usual retry handling.
        /// </summary>
        public int ReadHSUTL(ref string Error_str)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("hsutl\n");
                string str = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tHSUTL:" + str);

                if (str != "invalid") // Undefined
                {
                    int ret = Int32.Parse(str);

                    if (0 <= ret && ret <= 2)
                    {
                        return ret;
                    }
                    else
                    {
                        if (retry == retry_MAX) // Retry Max
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.OverRangeHSUTL;
                            throw new System.Exception();
                        }
                    }
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedHSUTL;
                        throw new System.Exception();
                    }
                }
                retry++;
            }
            throw new System.Exception();
        }

        /// <summary>
        /// Reads "logst" and accepts 0 or 1. Both failure branches use the OverRangeLogLv and
        /// UndefinedLogLv resources shared with ReadLogLv.
        /// </summary>
        public int ReadLogSt(ref string Error_str)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("logst\n");
                string str = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tLogSt:" + str);

                if (str != "invalid") // Undefined
                {
                    int ret = Int32.Parse(str);

                    if (0 <= ret && ret <= 1)
                    {
                        return ret;
                    }
                    else
                    {
                        if (retry == retry_MAX) // Retry Max
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.OverRangeLogLv;
                            throw new System.Exception();
                        }
                    }
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedLogLv;
                        throw new System.Exception();
                    }
                }
                retry++;
            }
            throw new System.Exception();
        }

        /// <summary>
        /// Reads "loglv" and accepts 0..2. WriteLogLv sets the device value that this method
        /// reports.
        /// </summary>
        public int ReadLogLv(ref string Error_str)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("loglv\n");
                string str = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tLogLv:" + str);

                if (str != "invalid") // Undefined
                {
                    int ret = Int32.Parse(str);

                    if (0 <= ret && ret <= 2)
                    {
                        return ret;
                    }
                    else
                    {
                        if (retry == retry_MAX) // Retry Max
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.OverRangeLogLv;
                            throw new System.Exception();
                        }
                    }
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedLogLv;
                        throw new System.Exception();
                    }
                }
                retry++;
            }
            throw new System.Exception();
        }

        /// <summary>
        /// Reads "btms" and accepts 0 or 1, written as the range test 0 &lt;= ret &lt;= 1.
        /// </summary>
        public int ReadBluetoothMode(ref string Error_str)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("btms\n");
                string str = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tBtMode:" + str);

                if (str != "invalid") // Undefined
                {
                    int ret = Int32.Parse(str);

                    if (0 <= ret && ret <= 1)
                    {
                        return ret;
                    }
                    else
                    {
                        if (retry == retry_MAX) // Retry Max
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.OverRangeBtMode;
                            throw new System.Exception();
                        }
                    }
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedBtMode;
                        throw new System.Exception();
                    }
                }
                retry++;
            }
            throw new System.Exception();
        }

        /// <summary>
        /// Reads "bton" and accepts three values, 0..2, unlike the binary Bluetooth mode.
        /// </summary>
        public int ReadBluetoothPower(ref string Error_str)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("bton\n");
                string str = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tBtON/OFF:" + str);

                if (str != "invalid") // Undefined
                {
                    int ret = Int32.Parse(str);

                    if (0 <= ret && ret <= 2)
                    {
                        return ret;
                    }
                    else
                    {
                        if (retry == retry_MAX) // Retry Max
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.OverRangeBtEnable;
                            throw new System.Exception();
                        }
                    }
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedBtEnable;
                        throw new System.Exception();
                    }
                }
                retry++;
            }
            throw new System.Exception();
        }

        /// <summary>
        /// Sends "bpno &lt;BPNo&gt;" and returns once the device answers exactly "0". BPNo is
        /// inserted unchanged, so the caller decides its form. Any other reply resends the same
        /// command; on the last attempt "invalid" maps to UndefinedBPNo and anything else to a
        /// "BPNo:"-prefixed send error.
        /// </summary>
        public void WriteBPNo(ref string Error_str, string BPNo)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("bpno " + BPNo + "\n");
                string ret = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tBPNo:" + ret);

                // Success is an exact string match. "0 " or "00" counts as failure and triggers a
                // resend of the whole command.
                if (ret == "0") // Success
                {                    
                    return;
                }
                else
                {
                    // The message depends only on the final reply. Earlier replies are printed to
                    // the console and otherwise discarded.
                    if (retry == retry_MAX) // Retry Max
                    {
                        if (ret == "invalid")
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedBPNo;
                            throw new System.Exception();
                        }
                        else
                        {
                            Error_str = "BPNo:" + global::MK9_System_Manager.Properties.Resources.SendError;
                            throw new System.Exception();
                        }
                    }
                }
                retry++;
            }
        }

        /// <summary>
        /// Writes the ID for slot i. Hyphens are removed and surrounding whitespace trimmed before
        /// sending, so Mcid "12-34-56" for i = 3 is sent as "mcid 3 123456". A null Mcid throws
        /// NullReferenceException before anything is sent. Failures on the last attempt carry the
        /// IDDisplay resource and the tag "[2, i]".
        /// </summary>
        public void WriteMCID(ref string Error_str, string Mcid, int i)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("mcid " + i + " " + Mcid.Replace("-", string.Empty).Trim() + "\n");
                string ret = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tMC ID" + i.ToString() + ":" + ret);

                if (ret == "0") // Success
                {                    
                    return;
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        if (ret == "invalid")
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.IDDisplay + "[2, " + i.ToString() + "]:" + global::MK9_System_Manager.Properties.Resources.UndefinedSend;
                            throw new System.Exception();
                        }
                        else
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.IDDisplay + "[2, " + i.ToString() + "]:" + global::MK9_System_Manager.Properties.Resources.SendError;
                            throw new System.Exception();
                        }
                    }
                }
                retry++;
            }
        }

        /// <summary>
        /// Writes the name for slot i after trimming both ends, while ReadMCName trims only the end
        /// on the way back. Errors use the "[3, i]" tag.
        /// </summary>
        public void WriteMCName(ref string Error_str, string str_mcname, int i)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("mcname " + i + " " + str_mcname.Trim() + "\n");
                string ret = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tMC Name" + i.ToString() + ":" + ret);

                if (ret == "0") // Success
                {
                    return;
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        if (ret == "invalid")
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.MainControlerIDName + "[3, " + i.ToString() + "]:" + global::MK9_System_Manager.Properties.Resources.UndefinedSend;
                            throw new System.Exception();
                        }
                        else
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.MainControlerIDName + "[3, " + i.ToString() + "]:" + global::MK9_System_Manager.Properties.Resources.SendError;
                            throw new System.Exception();
                        }
                    }
                }
                retry++;
            }
        }

        /// <summary>
        /// Converts check to " 1" or " 0", so slot 2 with check true becomes "mcsel 2 1". Errors
        /// use the CheckBox resource and the "[4, i]" tag.
        /// </summary>
        public void WriteMCSel(ref string Error_str, bool check, int i)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                if (check == true)
                {
                    serialPort1.Write("mcsel " + i + " 1" + "\n");
                }
                else
                {
                    serialPort1.Write("mcsel " + i + " 0" + "\n");
                }

                string ret = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tMC Select" + i.ToString() + ":" + ret);

                if (ret == "0") // Success
                {
                    return;
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        if (ret == "invalid")
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.CheckBox + "[4, " + i.ToString() + "]:" + global::MK9_System_Manager.Properties.Resources.UndefinedSend;
                            throw new System.Exception();
                        }
                        else
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.CheckBox + "[4, " + i.ToString() + "]:" + global::MK9_System_Manager.Properties.Resources.SendError;
                            throw new System.Exception();
                        }
                    }
                }
                retry++;
            }
        }

        /// <summary>
        /// Sends "txvox &lt;TX&gt;" with TX passed through untouched. The device's "0" reply is the
        /// only success; after the last attempt, "invalid" maps to UndefinedTXVOX and any other
        /// reply gives a "TXVOX:" send error.
        /// </summary>
        public void WriteTXVOX(ref string Error_str, string TX)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("txvox " + TX + "\n");
                string ret = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tTXVOX:" + ret);

                if (ret == "0") // Success
                {
                    return;
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        if (ret == "invalid")
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedTXVOX;
                            throw new System.Exception();
                        }
                        else
                        {
                            Error_str = "TXVOX:" + global::MK9_System_Manager.Properties.Resources.SendError;
                            throw new System.Exception();
                        }
                    }
                }
                retry++;
            }
        }

        /// <summary>
        /// Uses the same write pattern for "rxvox &lt;RX&gt;", with the RXVOX messages.
        /// </summary>
        public void WriteRXVOX(ref string Error_str, string RX)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("rxvox " + RX + "\n");
                string ret = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tRXVOX:" + ret);

                if (ret == "0") // Success
                {
                    return;
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        if (ret == "invalid")
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedRXVOX;
                            throw new System.Exception();
                        }
                        else
                        {
                            Error_str = "RXVOX:" + global::MK9_System_Manager.Properties.Resources.SendError;
                            throw new System.Exception();
                        }
                    }
                }
                retry++;
            }
        }

        /// <summary>
        /// Sends "tvol i NS", for example "tvol 4 2". Unlike ReadTvol, the label for entry i is
        /// chosen only after the last failed attempt, and then the UndefinedTvol or SendError text
        /// is appended.
        /// </summary>
        public void WriteTvol(ref string Error_str, string NS, int i)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("tvol " + i + " " + NS + "\n");
                string ret = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tTolk Volume " + i.ToString() + ":" + ret);

                if (ret == "0") // Success
                {
                    return;
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        // For i outside 0..7 no label is assigned, so the appended text follows
                        // whatever Error_str held on entry.
                        switch (i)
                        {
                            case 0:
                                Error_str = global::MK9_System_Manager.Properties.Resources.ReduceVoltage + ":";
                                break;
                            case 1:
                                Error_str = global::MK9_System_Manager.Properties.Resources.OutOfService + ":";
                                break;
                            case 2:
                                Error_str = global::MK9_System_Manager.Properties.Resources.ReqContact + ":";
                                break;
                            case 3:
                                Error_str = global::MK9_System_Manager.Properties.Resources.SettingNotificationPress + ":";
                                break;
                            case 4:
                                Error_str = global::MK9_System_Manager.Properties.Resources.VolPress + ":";
                                break;
                            case 5:
                                Error_str = global::MK9_System_Manager.Properties.Resources.GroupSwitch + ":";
                                break;
                            case 6:
                                Error_str = global::MK9_System_Manager.Properties.Resources.AASearch + ":";
                                break;
                            case 7:
                                Error_str = global::MK9_System_Manager.Properties.Resources.TolkActivation + ":";
                                break;
                        }
                        if (ret == "invalid")
                        {
                            Error_str = Error_str + global::MK9_System_Manager.Properties.Resources.UndefinedTvol;
                            throw new System.Exception();
                        }
                        else
                        {
                            Error_str = Error_str + global::MK9_System_Manager.Properties.Resources.SendError;
                            throw new System.Exception();
                        }
                    }
                }
                retry++;
            }
        }

        /// <summary>
        /// Sends "stone &lt;ST&gt;". The text for a non-"invalid" failure is built from the
        /// SideTone resource rather than a literal prefix.
        /// </summary>
        public void WriteSideTone(ref string Error_str, string ST)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("stone " + ST + "\n");
                string ret = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tSide Tone:" + ret);

                if (ret == "0") // Success
                {
                    return;
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        if (ret == "invalid")
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedSideTone;
                            throw new System.Exception();
                        }
                        else
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.SideTone + ":" + global::MK9_System_Manager.Properties.Resources.SendError;
                            throw new System.Exception();
                        }
                    }
                }
                retry++;
            }
        }

        /// <summary>
        /// Sends "batt &lt;BATT&gt;" and waits for "0". Failures after the last attempt give
        /// UndefinedBattery or a "Battery:" send error.
        /// </summary>
        public void WriteBattery(ref string Error_str, string BATT)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("batt " +  BATT + "\n");
                string ret = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tBattery:" + ret);

                if (ret == "0") // Success
                {
                    return;
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        if (ret == "invalid")
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedBattery;
                            throw new System.Exception();
                        }
                        else
                        {
                            Error_str = "Battery:" + global::MK9_System_Manager.Properties.Resources.SendError;
                            throw new System.Exception();
                        }
                    }
                }
                retry++;
            }
        }

        /// <summary>
        /// Sends "mgain &lt;MG&gt;". The send-error text uses the MicGain resource as its prefix.
        /// </summary>
        public void WriteMicGain(ref string Error_str, string MG)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("mgain " + MG + "\n");
                string ret = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tMicGain:" + ret);

                if (ret == "0") // Success
                {
                    return;
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        if (ret == "invalid")
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedMicGain;
                            throw new System.Exception();
                        }
                        else
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.MicGain + ":" + global::MK9_System_Manager.Properties.Resources.SendError;
                            throw new System.Exception();
                        }
                    }
                }
                retry++;
            }
        }

        /// <summary>
        /// Sends "csystem &lt;ComSys&gt;" and follows the shared write pattern.
        /// </summary>
        public void WriteComSystem(ref string Error_str, string ComSys)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("csystem " + ComSys + "\n");
                string ret = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tComSystem:" + ret);

                if (ret == "0") // Success
                {
                    return;
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        if (ret == "invalid")
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedComSystem;
                            throw new System.Exception();
                        }
                        else
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.ComSystem + ":" + global::MK9_System_Manager.Properties.Resources.SendError;
                            throw new System.Exception();
                        }
                    }
                }
                retry++;
            }
        }

        /// <summary>
        /// Sends "cgroup &lt;ComGroup&gt;". A resend after a non-"0" reply repeats the same value.
        /// </summary>
        public void WriteComGroup(ref string Error_str, string ComGroup)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("cgroup " + ComGroup + "\n");
                string ret = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tComGroup:" + ret);

                if (ret == "0") // Success
                {
                    return;
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        if (ret == "invalid")
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedComGroup;
                            throw new System.Exception();
                        }
                        else
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.ComGroup + ":" + global::MK9_System_Manager.Properties.Resources.SendError;
                            throw new System.Exception();
                        }
                    }
                }
                retry++;
            }
        }

        /// <summary>
        /// Writes group slot 0 as "group 0 &lt;GroupA&gt;", the setter matching ReadGroupA.
        /// </summary>
        public void WriteGroupA(ref string Error_str, string GroupA)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("group 0 " + GroupA + "\n");
                string ret = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tGroupA:" + ret);

                if (ret == "0") // Success
                {
                    return;
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        if (ret == "invalid")
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedGroupA;
                            throw new System.Exception();
                        }
                        else
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.GroupSelA + ":" + global::MK9_System_Manager.Properties.Resources.SendError;
                            throw new System.Exception();
                        }
                    }
                }
                retry++;
            }
        }

        /// <summary>
        /// Writes group slot 1 as "group 1 &lt;GroupB&gt;". No range check is made here, unlike
        /// ReadGroupB.
        /// </summary>
        public void WriteGroupB(ref string Error_str, string GroupB)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("group 1 " + GroupB + "\n");
                string ret = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tGroupB:" + ret);

                if (ret == "0") // Success
                {
                    return;
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        if (ret == "invalid")
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedGroupB;
                            throw new System.Exception();
                        }
                        else
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.GroupSelB + ":" + global::MK9_System_Manager.Properties.Resources.SendError;
                            throw new System.Exception();
                        }
                    }
                }
                retry++;
            }
        }

        /// <summary>
        /// Sends "tgroup &lt;SD&gt;", the setter for the value ReadTolkGroup reads.
        /// </summary>
        public void WriteGroupSel(ref string Error_str, string SD)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("tgroup " + SD + "\n");
                string ret = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tTolk Group:" + ret);

                if (ret == "0") // Success
                {                  
                    return;
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        if (ret == "invalid")
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedTolkGroup;
                            throw new System.Exception();
                        }
                        else
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.TolkGroup + ":" + global::MK9_System_Manager.Properties.Resources.SendError;
                            throw new System.Exception();
                        }
                    }
                }
                retry++;
            }
        }

        /// <summary>
        /// Sends "loud &lt;LOUD&gt;". Text failures carry a "LOUD:" prefix.
        /// </summary>
        public void WriteLOUD(ref string Error_str, string LOUD)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("loud " + LOUD + "\n");
                string ret = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tLOUD:" + ret);

                if (ret == "0") // Success
                {
                    return;
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        if (ret == "invalid")
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedLOUD;
                            throw new System.Exception();
                        }
                        else
                        {
                            Error_str = "LOUD:" + global::MK9_System_Manager.Properties.Resources.SendError;
                            throw new System.Exception();
                        }
                    }
                }
                retry++;
            }
        }

        /// <summary>
        /// Sends "utl &lt;UTL&gt;". Text failures carry a "UTL:" prefix.
        /// </summary>
        public void WriteUTL(ref string Error_str, string UTL)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("utl " + UTL + "\n");
                string ret = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tUTL:" + ret);

                if (ret == "0") // Success
                {
                    return;
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        if (ret == "invalid")
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedUTL;
                            throw new System.Exception();
                        }
                        else
                        {
                            Error_str = "UTL:" + global::MK9_System_Manager.Properties.Resources.SendError;
                            throw new System.Exception();
                        }
                    }
                }
                retry++;
            }
        }

        /// <summary>
        /// Sends "hsutl &lt;HSUTL&gt;" with the same exact-"0" success rule.
        /// </summary>
        public void WriteHSUTL(ref string Error_str, string HSUTL)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("hsutl " + HSUTL + "\n");
                string ret = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tHSUTL:" + ret);

                if (ret == "0") // Success
                {
                    return;
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        if (ret == "invalid")
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedHSUTL;
                            throw new System.Exception();
                        }
                        else
                        {
                            Error_str = "HSUTL:" + global::MK9_System_Manager.Properties.Resources.SendError;
                            throw new System.Exception();
                        }
                    }
                }
                retry++;
            }
        }

        /// <summary>
        /// Sends "btms &lt;BtMode&gt;". Send errors are prefixed "BluetoothMode:".
        /// </summary>
        public void WriteBluetoothMode(ref string Error_str, string BtMode)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("btms " + BtMode + "\n");
                string ret = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tBtMode:" + ret);

                if (ret == "0") // Success
                {
                    return;
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        if (ret == "invalid")
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedBtMode;
                            throw new System.Exception();
                        }
                        else
                        {
                            Error_str = "BluetoothMode:" + global::MK9_System_Manager.Properties.Resources.SendError;
                            throw new System.Exception();
                        }
                    }
                }
                retry++;
            }
        }

        /// <summary>
        /// Sends "bton &lt;BtPower&gt;". Send errors are prefixed "Bluetooth ON/OFF:".
        /// </summary>
        public void WriteBluetoothPower(ref string Error_str, string BtPower)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("bton " + BtPower + "\n");
                string ret = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tBtON/OFF:" + ret);

                if (ret == "0") // Success
                {
                    return;
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        if (ret == "invalid")
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedBtEnable;
                            throw new System.Exception();
                        }
                        else
                        {
                            Error_str = "Bluetooth ON/OFF:" + global::MK9_System_Manager.Properties.Resources.SendError;
                            throw new System.Exception();
                        }
                    }
                }
                retry++;
            }
        }

        /// <summary>
        /// Sends "factory" with no argument and treats "0" as success. On the last failed attempt,
        /// "invalid" yields UndefinedInitialize and any other reply InitializeFailed. Because a
        /// non-"0" reply resends the command, the device may receive it up to retry_MAX + 1 times.
        /// </summary>
        public void Initialize(ref string Error_str)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("factory\n");
                string ret = serialPort1.ReadLine();
               
                Console.WriteLine("Retry:" + retry.ToString() + "\tFactory:" + ret);

                if (ret == "0") // Success
                {
                    return;
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        if (ret == "invalid")
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedInitialize;
                            throw new System.Exception();
                        }
                        else
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.InitializeFailed;
                            throw new System.Exception();
                        }
                    }
                }
                retry++;
            }
        }

        /// <summary>
        /// Sends "adjust" and, on a "0" reply, shows an information box before returning. The call
        /// therefore blocks until the user closes that box.
        /// </summary>
        public void Adjustment(ref string Error_str)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("adjust" + "\n");
                string ret = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tAdjustMode:" + ret);

                if (ret == "0") // Success
                {
                    System.Windows.Forms.MessageBox.Show(global::MK9_System_Manager.Properties.Resources.TransitionAdjustment, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        if (ret == "invalid")
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedAdjustment;
                            throw new System.Exception();
                        }
                        else
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.FailedAdjustment;
                            throw new System.Exception();
                        }
                    }
                }
                retry++;
            }
        }

        /// <summary>
        /// Sends "ledtest &lt;LEDTest&gt;". Apart from its messages it follows the write pattern.
        /// </summary>
        public void LEDTest(ref string Error_str, string LEDTest)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("ledtest " + LEDTest + "\n");
                string ret = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tLED Test:" + ret);

                if (ret == "0") // Success
                {
                    return;
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        if (ret == "invalid")
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedLEDTest;
                            throw new System.Exception();
                        }
                        else
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.FailedLEDTest;
                            throw new System.Exception();
                        }
                    }
                }
                retry++;
            }
        }

        /// <summary>
        /// Sends "lcdon &lt;LCDON&gt;". Its text failure uses the FailedLEDON resource.
        /// </summary>
        public void LCDON(ref string Error_str, string LCDON)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("lcdon " + LCDON + "\n");
                string ret = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tLCD ON:" + ret);

                if (ret == "0") // Success
                {
                    return;
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        if (ret == "invalid")
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedLCDON;
                            throw new System.Exception();
                        }
                        else
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.FailedLEDON;
                            throw new System.Exception();
                        }
                    }
                }
                retry++;
            }
        }

        /// <summary>
        /// Sends "lcdoff &lt;LCDOFF&gt;" and uses the FailedLEDOFF resource for a text failure.
        /// </summary>
        public void LCDOFF(ref string Error_str, string LCDOFF)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("lcdoff " + LCDOFF + "\n");
                string ret = serialPort1.ReadLine();
                
                Console.WriteLine("Retry:" + retry.ToString() + "\tLCD OFF:" + ret);

                if (ret == "0") // Success
                {
                    return;
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        if (ret == "invalid")
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedLCDOFF;
                            throw new System.Exception();
                        }
                        else
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.FailedLEDOFF;
                            throw new System.Exception();
                        }
                    }
                }
                retry++;
            }
        }

        /// <summary>
        /// Reads "vol 0" and converts the reply from hexadecimal to decimal text. Only "invalid" is
        /// retried; any other reply goes straight to the conversion with no range check.
        /// </summary>
        public string ReadVolumeA(ref string Error_str)
        {            
            retry = 0;
            
            while (retry <= retry_MAX)
            {
                serialPort1.Write("vol 0" + "\n");
                string str = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tVolA:" + str);

                if (str == "invalid") // Undefined
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedVolA;
                        throw new System.Exception();
                    }
                }
                else
                {
                    // Takes 8 characters starting at index 2 and parses them as hex. For example,
                    // "0x000000FF" gives "000000FF", which is 255 and is returned as "255".
                    // "0xFFFFFFFF" gives -1, because Int32 parsing with AllowHexSpecifier reads
                    // the bits as two's complement. A reply shorter than 10 characters makes
                    // Substring throw, and a non-hex digit makes Parse throw; neither is retried.
                    return (Int32.Parse(str.Substring(2, 8), System.Globalization.NumberStyles.AllowHexSpecifier).ToString());
                }
                retry++;
            }
            throw new System.Exception();
        }

        /// <summary>
        /// Applies the same conversion to the reply to "vol 1".
        /// </summary>
        public string ReadVolumeB(ref string Error_str)
        {
            retry = 0;
            
            while (retry <= retry_MAX)
            {
                serialPort1.Write("vol 1" + "\n");
                string str = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tVolB:" + str);

                if (str == "invalid") // Undefined
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedVolB;
                        throw new System.Exception();
                    }
                }
                else
                {
                    return (Int32.Parse(str.Substring(2, 8), System.Globalization.NumberStyles.AllowHexSpecifier).ToString());
                }
                retry++;
            }
            throw new System.Exception();
        }

        /// <summary>
        /// Reads "temp" and returns the 8 hex digits after the first two characters as decimal
        /// text; digits "0000012C" become "300".
        /// </summary>
        public string ReadThermistor(ref string Error_str)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("temp" + "\n");
                string str = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tThermistor:" + str);

                if (str == "invalid") // Undefined
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedThermistor;
                        throw new System.Exception();
                    }
                }
                else
                {
                    return (Int32.Parse(str.Substring(2, 8), System.Globalization.NumberStyles.AllowHexSpecifier).ToString());
                }
                retry++;
            }
            throw new System.Exception();
        }

        /// <summary>
        /// Reads "pwrvol" and converts it like ReadThermistor. The decoded number is returned as a
        /// string, unscaled.
        /// </summary>
        public string ReadVoltage(ref string Error_str)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("pwrvol" + "\n");
                string str = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tVoltage:" + str);

                if (str == "invalid") // Undefined
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedVoltage;
                        throw new System.Exception();
                    }
                }
                else
                {
                    return (Int32.Parse(str.Substring(2, 8), System.Globalization.NumberStyles.AllowHexSpecifier).ToString());
                }
                retry++;
            }
            throw new System.Exception();
        }

        /// <summary>
        /// Sends "logst &lt;logst&gt;" and, on a "0" reply, shows a start or stop box and flips
        /// logst so the caller's variable holds the value for the next call. For example, logst = 1
        /// sends "logst 1"; after "0" the LogStart box appears and logst becomes 0, so the next
        /// call sends "logst 0" and shows LogStop.
        /// </summary>
        public void StartLog(ref string Error_str, ref int logst)
        {
            retry = 0;
            while (retry <= retry_MAX)
            {
                // The command is traced to the console before the reply is read, so a ReadLine
                // timeout still leaves the sent value in the console output.
                serialPort1.Write("logst " + logst.ToString() + "\n");
                Console.WriteLine("Retry:" + retry.ToString() + "\tlogst " + logst.ToString());

                string ret = serialPort1.ReadLine();
                Console.WriteLine("Retry:" + retry.ToString() + "\tres_Logst:" + ret);

                // Any value other than 1 takes the stop branch, but the value actually sent is
                // whatever logst held.
                if (logst == 1)
                {
                    if (ret == "0") // Success
                    {
                        System.Windows.Forms.MessageBox.Show(global::MK9_System_Manager.Properties.Resources.LogStart, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Set only on success. A failing call leaves logst unchanged so the same
                        // command can be tried again.
                        logst = 0;
                        return;
                    }
                    else
                    {
                        if (retry == retry_MAX) // Retry Max
                        {
                            if (ret == "invalid")
                            {
                                Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedLogStart;
                                throw new System.Exception();
                            }
                            else
                            {
                                Error_str = global::MK9_System_Manager.Properties.Resources.CannotLogStart;
                                throw new System.Exception();
                            }
                        }
                    }
                    retry++;
                }
                else
                {
                    if (ret == "0") // Success
                    {
                        System.Windows.Forms.MessageBox.Show(global::MK9_System_Manager.Properties.Resources.LogStop, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        logst = 1;
                        return;
                    }
                    else
                    {
                        if (retry == retry_MAX) // Retry Max
                        {
                            if (ret == "invalid")
                            {
                                Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedLogStop;
                                throw new System.Exception();
                            }
                            else
                            {
                                Error_str = global::MK9_System_Manager.Properties.Resources.CannotLogStop;
                                throw new System.Exception();
                            }
                        }
                    }
                    retry++;
                }
            }
        }

        /// <summary>
        /// Sends "loglv &lt;loglv&gt;". loglv is passed by ref but never changed. A text failure
        /// after the last attempt reports OverRangeLogLv rather than a send error.
        /// </summary>
        public void WriteLogLv(ref string Error_str, ref int loglv)
        {
            retry = 0;
            while (retry <= retry_MAX)
            {
                serialPort1.Write("loglv " + loglv.ToString() + "\n");
                Console.WriteLine("Retry:" + retry.ToString() + "\tloglv " + loglv.ToString());

                string ret = serialPort1.ReadLine();
                Console.WriteLine("Retry:" + retry.ToString() + "\tres_Loglv:" + ret);

                if (ret == "0") // Success
                {
                    return;
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        if (ret == "invalid")
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedLogLv;
                            throw new System.Exception();
                        }
                        else
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.OverRangeLogLv;
                            throw new System.Exception();
                        }
                    }
                }
                retry++;
            }
        }

        /// <summary>
        /// Downloads the device log to sfd.FileName in encoding enc. "logrd" is sent until the
        /// reply is not "invalid"; that reply is the entry count and is written as the file's first
        /// line. Entries then arrive one per line and are mapped and appended until a "0" line.
        /// Error_str is set to FailedWrite before any file access, so it holds that message for any
        /// exception raised after that point.
        /// </summary>
        public void GetLog(ref string Error_str, System.Text.Encoding enc, SaveFileDialog sfd)
        {
            string ret = null;
            retry = 0;

            while (retry <= retry_MAX)
            {
                // Each retry resends "logrd". The first reply that is not "invalid" is kept as the
                // count.
                serialPort1.Write("logrd\n");
                ret = serialPort1.ReadLine();

                if (ret != "invalid") // Undefined
                {
                    break;
                }

                if (retry == retry_MAX) // Retry Max
                {
                    Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedLogGet;
                    throw new System.Exception();
                }
                retry++;
            }

            // Set ahead of the file calls so that an IOException from WriteAllText or
            // AppendAllText leaves a meaningful message for the caller.
            Error_str = global::MK9_System_Manager.Properties.Resources.FailedWrite;

            Console.WriteLine("ログ件数:" + ret);
            // WriteAllText creates or overwrites the file, so a previous log at the same path is
            // replaced, not extended.
            System.IO.File.WriteAllText(sfd.FileName, global::MK9_System_Manager.Properties.Resources.LogNumber + ":" +  ret + System.Environment.NewLine, enc);

            // A count of 0 or less skips the read loop, leaving a file with just the header line.
            // A non-numeric count throws FormatException.
            int iLogCount = Int32.Parse(ret);
            int count = 1;

            // iLogCount is never decremented inside the loop. Reading stops only at a "0" line or when
            // ReadLine throws, such as on a timeout.
            while (0 < iLogCount)
            {
                // No retry applies to entry reads. A timeout here ends the download with Error_str
                // still set to FailedWrite.
                string bpLog = serialPort1.ReadLine();

                // A bare "0" line ends the transfer before it is split or counted.
                if (bpLog == "0")
                    break;

                Console.WriteLine(count.ToString() + ":" + bpLog);

                // Field [0] is written after the ElapsedTime label, field [1] is an event code,
                // and fields [2] and [3] are copied as they are.
                string[] bpLogSplit = bpLog.Split(',');

                if (bpLogSplit.Count() > 1)
                {
                    // Codes 0-3 and 5-13 become resource texts. Any other code, including "4", is
                    // written as received.
                    switch (bpLogSplit[1])
                    {
                        case "0":
                            bpLogSplit[1] = global::MK9_System_Manager.Properties.Resources.SystemOperationStart;
                            break;
                        case "1":
                            bpLogSplit[1] = global::MK9_System_Manager.Properties.Resources.ConnectedAA;
                            break;
                        case "2":
                            bpLogSplit[1] = global::MK9_System_Manager.Properties.Resources.DisconnectedAA;
                            break;
                        case "3":
                            bpLogSplit[1] = global::MK9_System_Manager.Properties.Resources.ReceptionLevelLowered;
                            break;
                        case "5":
                            bpLogSplit[1] = global::MK9_System_Manager.Properties.Resources.BatteryWarningSound;
                            break;
                        case "6":
                            bpLogSplit[1] = global::MK9_System_Manager.Properties.Resources.OperationToSetting;
                            break;
                        case "7":
                            bpLogSplit[1] = global::MK9_System_Manager.Properties.Resources.SettingToOperation;
                            break;
                        case "8":
                            bpLogSplit[1] = global::MK9_System_Manager.Properties.Resources.USBConnected;
                            break;
                        case "9":
                            bpLogSplit[1] = global::MK9_System_Manager.Properties.Resources.AlarmOccurrence;
                            break;
                        case "10":
                            bpLogSplit[1] = global::MK9_System_Manager.Properties.Resources.BluetoothPairing;
                            break;
                        case "11":
                            bpLogSplit[1] = global::MK9_System_Manager.Properties.Resources.BluetoothDisconnected;
                            break;
                        case "12":
                            bpLogSplit[1] = global::MK9_System_Manager.Properties.Resources.SupplyVoltage;
                            break;
                        case "13":
                            bpLogSplit[1] = global::MK9_System_Manager.Properties.Resources.Temperature;
                            break;
                    }

                    // Reads fields 0 to 3, so every line containing a comma must carry at least
                    // four fields. For example, line "120,1,x,y" with count 1 becomes "1: "
                    // followed by the ConnectedAA text, ", x, y, ", the ElapsedTime text and
                    // "120".
                    System.IO.File.AppendAllText(sfd.FileName, count.ToString() + ": " + bpLogSplit[1] + ", " + bpLogSplit[2] + ", " + bpLogSplit[3] + ", " + global::MK9_System_Manager.Properties.Resources.ElapsedTime  + bpLogSplit[0] + System.Environment.NewLine, enc);
                    // count advances only for written entries, so dropped lines leave no gap in
                    // the numbering.
                    count++;
                }
                else
                {
                    // Lines with no comma are logged to the console and dropped.
                    Console.WriteLine("Error LOG count under 1:" + bpLogSplit.Count().ToString());
                }
            }
        }

        /// <summary>
        /// Sends "logclr". A "0" reply shows the LogClear information box and returns. Other
        /// replies retry, and the last one reports UndefinedLogClear for "invalid" or
        /// LogClearFailed otherwise.
        /// </summary>
        public void LogClear(ref string Error_str)
        {
            retry = 0;

            while (retry <= retry_MAX)
            {
                serialPort1.Write("logclr\n");
                string ret = serialPort1.ReadLine();

                Console.WriteLine("Retry:" + retry.ToString() + "\tClear:" + ret);

                if (ret == "0") // Success
                {
                    System.Windows.Forms.MessageBox.Show(global::MK9_System_Manager.Properties.Resources.LogClear, "MK9 System Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else
                {
                    if (retry == retry_MAX) // Retry Max
                    {
                        if (ret == "invalid")
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.UndefinedLogClear;
                            throw new System.Exception();
                        }
                        else
                        {
                            Error_str = global::MK9_System_Manager.Properties.Resources.LogClearFailed;
                            throw new System.Exception();
                        }
                    }
                }
                retry++;
            }
        }
    }
}
