/*
 * Drives a GSM modem over a serial port with text AT commands. cTelefonGSM probes a port, keeps it
 * open, and builds each operation (SMS, calls, phonebook, model name, USSD) from Write, which
 * sends one CR LF terminated line, and Read, which collects whatever bytes arrive within short
 * polling intervals. Init sets the OK flag that SendSms, AnswerCall and EndCall check before
 * acting; the other operations do not check it. USSD text is packed into GSM 7-bit septets as hex
 * by GSMChar and EncodeToGSM, and replies are unpacked by DecodeFromGSM. cKontakty keeps number
 * and action pairs that it can write to and read back from a text stream, and Program starts the
 * Windows Forms application.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace domofon2
    {
    /// <summary>
    /// Holds one serial port and two flags shared by every command method. Replies are not matched
    /// to commands: any reply left unread in the buffer is picked up by the next Read.
    /// </summary>
    class cTelefonGSM
        {
        /// <summary>
        /// One phonebook record parsed from a +CPBR line: the first quoted field goes into nr, the
        /// second into name.
        /// </summary>
        public struct sPhoneBookEntry
            {
            public string nr;
            public string name;
            }

        /// <summary>
        /// One message read with AT+CMGR in text mode; text holds the whole raw reply, not only the
        /// message body.
        /// </summary>
        public struct sSMS
            {
            public string from;
            public string text;
            public string date;
            }

        /// <summary>
        /// Null whenever no port is open; IsComPortGSMmodem and End set it back to null after
        /// closing.
        /// </summary>
        SerialPort PhoneSerialPort = null;
        /// <summary>
        /// Set by Init only after a successful probe and reopen; End does not clear it.
        /// </summary>
        bool OK = false;

        /// <summary>
        /// When true, End(false) leaves the port open and only End(true) closes it.
        /// </summary>
        public bool OpenLock = false;

        /// <summary>
        /// Closes a port that is still open, then creates and opens a new one at 115200 baud, 8
        /// data bits, no parity, one stop bit and no handshake. Returns false instead of throwing
        /// when Open fails, for example when the port is busy or absent.
        /// </summary>
        private bool OpenPort(string port)
            {
            if (!(PhoneSerialPort == null || PhoneSerialPort.IsOpen == false))
                {
                PhoneSerialPort.Close();
                PhoneSerialPort = null;
                }

            PhoneSerialPort = new SerialPort(port, 115200);

            PhoneSerialPort.DataBits = 8;
            PhoneSerialPort.StopBits = StopBits.One;
            PhoneSerialPort.BaudRate = 115200;
            PhoneSerialPort.DtrEnable = false;
            // Read turns a TimeoutException from this 250 ms limit into the string "-3".
            PhoneSerialPort.ReadTimeout = 250;
            PhoneSerialPort.Parity = Parity.None;
            PhoneSerialPort.Handshake = Handshake.None;

            try
                {
                PhoneSerialPort.Open();
                }
            catch (Exception)
                {
                return false;
                }

            return true;
            }

        /// <summary>
        /// Checks only that a port object exists, not SerialPort.IsOpen.
        /// </summary>
        public bool IsOpen()
            {
            if (PhoneSerialPort == null)
                return false;
            else
                return true;
            }

        /// <summary>
        /// Probes a port by sending AT and expecting both the echoed AT and OK in the reply.
        /// Returns 1 for a modem, -1 when the port will not open, -2 when the write fails and -3
        /// for any other reply. The port is closed and the field cleared afterwards, so a caller
        /// such as Init must open it again.
        /// </summary>
        public int IsComPortGSMmodem(string port)
            {
            int status = 0;

            if (OpenPort(port))
                {
                if (Write("AT") == false)
                    {
                    status = -2; //nie można nawiązac komunikacji z portem
                    }
                else
                    {
                    string data = Read();
                    // Both tokens must appear, so a modem that answers with just OK and no echo
                    // gets -3.
                    int atPos = data.IndexOf("AT");
                    int okPos = data.IndexOf("OK");

                    if (atPos >= 0 && okPos >= 0)
                        status = 1; //Yes, it is GSM modem
                    else
                        status = -3; //NO, not a GSM modem
                    }
                }
            else
                {
                status = -1; //port nie otwiera się
                }

            if (PhoneSerialPort != null)
                PhoneSerialPort.Close();

            PhoneSerialPort = null;

            return status;
            }

        /// <summary>
        /// Probes the port, then reopens and keeps it. OK is cleared first, so a failed Init leaves
        /// SendSms and the call methods inactive. A null or empty port name fails at once without
        /// touching the current port.
        /// </summary>
        public bool Init(string port, bool Connectionlock = false)
            {
            if (String.IsNullOrEmpty(port))
                return false;

            OK = false;
            if (IsComPortGSMmodem(port) < 1)
                {
                return false;
                }

            if (OpenPort(port) == false)
                return false;

            OpenLock = Connectionlock;

            OK = true;
            return true;
            }

        /// <summary>
        /// Closes and clears the port unless OpenLock is set and the caller passes false; End(true)
        /// closes it in either case. OK keeps its value.
        /// </summary>
        public void End(bool Connectionlock = false)
            {
            if (PhoneSerialPort == null)
                return;

            if (Connectionlock == false)
                {
                if (OpenLock == true)
                    return;
                }

            PhoneSerialPort.Close();
            PhoneSerialPort = null;
            }

        public bool IsOK()
            {
            return OK;
            }

        /// <summary>
        /// Sends one command line: embedded CR and LF are removed and a single CR LF is appended,
        /// so text with its own line breaks goes out as one line. ASCII encoding turns non-ASCII
        /// characters into '?'. Returns false when there is no open port or the write throws. No
        /// reply is read here.
        /// </summary>
        public bool Write(string message)
            {
            if (PhoneSerialPort == null)
                return false;

            if (PhoneSerialPort.IsOpen == false)
                return false;

            //usuwanie znaków new line
            message = message.Replace("\n", "");
            //usuwanie znaków carriage return
            message = message.Replace("\r", "");

            byte[] data;

            try
                {
                data = Encoding.ASCII.GetBytes(message + "\r\n");
                PhoneSerialPort.Write(data, 0, data.Length);
                }
            catch (Exception)
                {
                return false;
                }
            return true;
            }

        /// <summary>
        /// Collects a reply as ASCII text. If nothing is waiting, it polls up to five times 150 ms
        /// apart (about 750 ms). It then keeps reading while bytes arrive, pausing 150 ms after
        /// each chunk so that a reply sent in pieces is joined. Returns "-1" for no port, "-2" for
        /// a closed port, "-3" on timeout and an empty string when nothing came. Callers that look
        /// for OK treat each of these as a failure.
        /// </summary>
        public string Read()
            {
            if (PhoneSerialPort == null)
                return "-1";

            if (PhoneSerialPort.IsOpen == false)
                return "-2";

            try
                {
                StringBuilder builder = new StringBuilder();

                if (PhoneSerialPort.BytesToRead == 0)
                    for (int i = 0; i < 5; ++i)
                        {
                        Thread.Sleep(150);
                        if (PhoneSerialPort.BytesToRead > 0)
                            break;
                        }

                // Each pass reads the bytes counted so far; a zero-length read ends the loop.
                while (PhoneSerialPort.BytesToRead > 0)
                    {
                    //odbieranie danych
                    byte[] buf = new byte[PhoneSerialPort.BytesToRead];
                    int lenbuf = PhoneSerialPort.Read(buf, 0, buf.Length);
                    if (lenbuf != 0)
                        builder.Append(Encoding.ASCII.GetString(buf, 0, lenbuf));
                    else
                        break;
                    Thread.Sleep(150);
                    }

                return builder.ToString();
                }
            catch (TimeoutException)
                {
                return "-3";
                }
            catch (Exception e)
                {
                // Other errors are rethrown as a plain Exception that keeps the original as its
                // inner exception.
                throw new Exception(e.Message, e);
                }
            }

        /// <summary>
        /// Non-blocking read used by the USSD polling loop: it returns what is buffered now or an
        /// empty string, and throws if the port object exists but is closed.
        /// </summary>
        public string ReadExisting()
            {
            if (PhoneSerialPort == null)
                return "";

            if (PhoneSerialPort.IsOpen == false)
                throw (new Exception("Port not open."));

            // Mono's SerialPort.ReadExisting waits for ReadTimeout and throws when nothing has
            // arrived, where .NET returns an empty string.
            if (PhoneSerialPort.BytesToRead == 0)
                return "";

            return PhoneSerialPort.ReadExisting();
            }

        /// <summary>
        /// Strips the echoed ATI and the closing OK from the reply. E.g. "ATI\r\r\nX\r\n\r\nOK\r\n"
        /// is trimmed to end in OK, loses those two characters and then the three of ATI, and trims
        /// down to "X". A reply shorter than five characters after trimming, such as "-1" from
        /// Read, makes Substring throw.
        /// </summary>
        public string GetModelName()
            {
            Write("ATI");
            string data;

            data = Read();
            data = data.Trim(); //usuwa spacje
            data = data.Substring(0, data.Length - 2); //usuwa "\nOK"
            data = data.Substring(3); //usuwa "ATI"
            data = data.Trim(); //usuwa spacje na obu końcach
            return data;
            }

        /// <summary>
        /// Switches to text mode, then reads messages with AT+CMGR at index 0, 1, 2 and so on,
        /// stopping at the first reply without OK. The reply to AT+CMGF is not read on its own, so
        /// the first Read collects it together with the index-0 reply.
        /// </summary>
        public List<sSMS> GetSmsList()
            {
            List<sSMS> list = new List<sSMS>();

            Write("AT+CMGF=1");

            for (int nr = 0; ; ++nr)
                {
                Write("AT+CMGR=" + nr.ToString());

                string data;
                data = Read();
                if (data.IndexOf("OK") == -1)
                    break;

                // Shows each raw reply in a modal message box, so the loop waits until the user
                // closes it.
                MessageBox.Show(data);

                // Matches each double-quoted field with its quotes; the Substring calls below drop
                // the first and last character.
                Regex regex = new Regex("\\\"[^\\\"]*\\\"");
                MatchCollection matches = regex.Matches(data);

                // Replies with fewer than three quoted fields (status, sender, date) are skipped and
                // the next index is tried.
                if (matches.Count < 3)
                    continue;

                string str = "";

                str = matches[1].Value;
                str = str.Substring(1, str.Length - 2);
                sSMS msg;
                msg.from = str;

                str = matches[2].Value;
                str = str.Substring(1, str.Length - 2);
                msg.date = str;

                msg.text = data;

                list.Add(msg);
                }

            return list;
            }
        /// <summary>
        /// Sends a text-mode SMS: AT+CMGF=1, AT+CMGS with the number, the text, then the
        /// terminator. Quotes are removed from the number so that it cannot close the quoted
        /// argument early. Neither the intermediate replies nor the &gt; prompt is waited for; the
        /// single Read at the end collects whatever has arrived.
        /// </summary>
        public bool SendSms(string nr, string text)
            {
            if (IsOK() == false)
                return false;

            string data;

            if (nr != null)
                nr = nr.Replace("\"", "");

            Write("AT+CMGF=1");

            // The trailing CR here is stripped by Write, which adds its own CR LF.
            Write("AT+CMGS=\"" + nr + "\"\r");
            Write(text);
            // Character 26 (Ctrl+Z) ends the message body; the CR LF given here is also stripped
            // and re-added by Write.
            Write("" + (char)(26) + "\r\n");

            data = Read();

            // An "ERROR" or "+CMS ERROR" in the reply, in any case, is treated as failure; any
            // other reply counts as sent.
            if (data.LastIndexOf("error", StringComparison.OrdinalIgnoreCase) >= 0)
                return false;

            return true;
            }

        public void AnswerCall()
            {
            if (IsOK() == false)
                return;

            // The reply is not read and stays buffered for the next Read.
            Write("ATA");
            }

        /// <summary>
        /// Sends both hang-up commands, ATH and AT+CHUP, one after the other; neither reply is
        /// read, so both stay buffered for the next Read.
        /// </summary>
        public void EndCall()
            {
            if (IsOK() == false)
                return;

            Write("ATH");
            Write("AT+CHUP");
            }

        /// <summary>
        /// Lists the command names returned by AT+CLAC, one per line, leaving out the echoed
        /// command line and the final OK line.
        /// </summary>
        public List<string> GetSupportedATcommands()
            {
            List<string> list = new List<string>();

            Write("AT+CLAC");
            string data = Read();

            // Splitting on LF alone keeps each line's trailing CR, so returned entries end with \r
            // and blank lines appear as "\r".
            string[] sLine = data.Split("\n".ToCharArray());
            int i = 0;

            foreach (string line in sLine)
                {
                // After the increment, i is one past the current element's index; the first
                // element, the echo, is skipped. The next test stops at the second-to-last
                // element. With a reply ending "OK\r\n", the last element is the empty string
                // after the final LF and the one before it is "OK\r", so both are dropped.
                if (i++ == 0)
                    continue;
                if (i + 1 == sLine.Length)
                    break;

                if (line == "" || line.Length < 1 || line[0] == '\r')
                    continue;

                list.Add(line);
                }

            return list;
            }

        /// <summary>
        /// Asks for phonebook entries 1 to 500 with one AT+CPBR command and parses only what a
        /// single Read collects. Only lines containing +CPBR: are used; unquoted fields such as the
        /// index and the number type are ignored.
        /// </summary>
        public List<sPhoneBookEntry> GetPhoneBook()
            {
            int num = 500;
            List<sPhoneBookEntry> list = new List<sPhoneBookEntry>();

            Write("at+cpbr=1," + num.ToString());

            string data = Read();

            string[] sLine = data.Split("\n".ToCharArray());

            foreach (string line in sLine)
                {
                if (line.IndexOf("+CPBR:") == -1)
                    continue;

                Regex regex = new Regex("\\\"[^\\\"]*\\\"");
                MatchCollection matches = regex.Matches(line);

                // A line with fewer than two quoted fields cannot give both number and name, so it
                // is skipped.
                if (matches.Count < 2)
                    continue;

                string str = "";

                str = matches[0].Value;
                str = str.Substring(1, str.Length - 2);
                sPhoneBookEntry spbe;
                spbe.nr = str;

                str = matches[1].Value;
                str = str.Substring(1, str.Length - 2);
                spbe.name = str;

                list.Add(spbe);
                }
            
            return list;
            }

        /// <summary>
        /// The reply to the AT+CPBW=? query is read only to drain it from the buffer before
        /// GetPhoneBook sends its own command.
        /// </summary>
        public uint GetToPhoneBookNum()
            {
            Write("AT+CPBW=?");
            Read();

            // The entries are taken to stand from index 1 on, so their count is the last index.
            return (uint)GetPhoneBook().Count;
            }

        /// <summary>
        /// Appends a phonebook entry after the current ones and reports success when the reply
        /// contains OK. Quotes are stripped from the name and number because both are sent as
        /// quoted arguments. E.g. with three entries stored, Name "Door" and nr "+48123456789" give
        /// AT+CPBW=4,"+48123456789",129,"Door".
        /// </summary>
        public bool AddToPhoneBook(string Name, string nr)
            {
            uint num = GetToPhoneBookNum();

            if (nr != null)
                nr = nr.Replace("\"", "");
            if (Name != null)
                Name = Name.Replace("\"", "");

            // Writes to index num + 1, after the entries already stored. Type 129 is sent with
            // every number.
            Write("AT+CPBW=" + (num + 1).ToString() + ",\"" + nr + "\",129,\"" + Name + "\"");

            string data;
            data = Read();

            if (data.IndexOf("OK") == -1)
                return false;

            return true;
            }

        /// <summary>
        /// Turns each pair of hex digits into the character with that code, e.g. "4142" into "AB".
        /// The length must be even: an odd last digit makes Substring(0, 2) throw, and a non-hex
        /// pair makes Convert throw.
        /// </summary>
        public string HexDecode(string Data)
            {
            string Char = "";
            string Out = "";

            while (Data.Length > 0)
                {
                Char = Convert.ToChar(Convert.ToUInt32(Data.Substring(0, 2), 16)).ToString();
                Out = Out + Char;
                Data = Data.Substring(2, Data.Length - 2);
                }

            return Out;
            }

        /// <summary>
        /// Maps each character to its GSM 7-bit default alphabet code as two hex digits; its
        /// position in PlainChars, a 128-character table in rows of 16, is the code. Extension
        /// characters are sent as the escape 1B followed by their position in FirstExtended, where
        /// backticks fill the unused places. Characters in neither table are dropped. E.g. 'A' sits
        /// at 65 and gives "41"; '€' sits at 101 and gives "1B65".
        /// </summary>
        private static string GSMChar(string PlainText)
            {
            string PlainChars = "";

            PlainChars = PlainChars + "@£$¥èéùìòÇ`Øø`Åå";
            PlainChars = PlainChars + "Δ_ΦΓΛΩΠΨΣΘΞ`ÆæßÉ";
            PlainChars = PlainChars + " !\"#¤%&'()*+,-./";
            PlainChars = PlainChars + "0123456789:;<=>?";
            PlainChars = PlainChars + "¡ABCDEFGHIJKLMNO";
            PlainChars = PlainChars + "PQRSTUVWXYZÄÖÑÜ`";
            PlainChars = PlainChars + "¿abcdefghijklmno";
            PlainChars = PlainChars + "pqrstuvwxyzäöñüà";

            string FirstExtended = "";

            FirstExtended = FirstExtended + "````````````````";
            FirstExtended = FirstExtended + "````^```````````";
            FirstExtended = FirstExtended + "````````{}`````\\";
            FirstExtended = FirstExtended + "````````````[~]`";
            FirstExtended = FirstExtended + "|```````````````";
            FirstExtended = FirstExtended + "````````````````";
            FirstExtended = FirstExtended + "`````€``````````";
            FirstExtended = FirstExtended + "````````````````";

            string HexOut = "";
            char[] theChars = PlainText.ToCharArray();

            for (int i = 0; i < theChars.Length; ++i)
                {
                char ch = theChars[i];

                int Pos = PlainChars.IndexOf(ch);

                if (Pos != -1)
                    {
                    HexOut = HexOut + Pos.ToString("X2");
                    }
                else
                    {
                    int Pos2 = FirstExtended.IndexOf(ch);

                    if (Pos2 != -1)
                        {
                        HexOut = HexOut + 27.ToString("X2");
                        HexOut = HexOut + Pos2.ToString("X2");
                        }
                    }
                }

            return HexOut;
            }

        /// <summary>
        /// Packs the string into 7-bit septets and returns the octets as lowercase hex for USSD.
        /// Each character's bits are split between the current octet and a carry into the octet
        /// written to its left. E.g. "AB": step is 1 and overflow "00"; 'B' (1000010) gives
        /// "00"+"100001" = 21 and carries "0"; then 'A' (1000001) gives "0"+"1000001" = 41, so the
        /// result is "4121".
        /// </summary>
        private static string EncodeToGSM(string str)
            {
            string strhx = "";
            // Characters are processed from the last one backwards, and step is the position of
            // each character in its group of eight (counting down, 7 after 0), so the amount of
            // carry passed between neighbouring septets shrinks by one bit each time; e.g. for
            // "*100#" (length 5) step starts at 4, giving five leading zero bits in overflow.
            int step = (str.Length - 1) % 8;
            string overflow = "";

            for (int i = 0; i <= step; ++i)
                {
                overflow = overflow + "0";
                }

            // Seven spare bits at the end would be read as '@', so they are filled with a CR.
            if (step == 6)
                overflow = "0001101";

            for (int i = str.Length - 1; i >= 0; --i)
                {
                string h = GSMChar(str[i].ToString());
                // The hex code from GSMChar is turned back into a binary string and padded on the
                // left to seven digits.
                string l = Convert.ToString(Convert.ToInt32(h, 16), 2);
                while (l.Length < 7)
                    l = "0" + l;

                // The eighth character of a group has no byte of its own: all its seven bits are
                // carried into the byte of the character to its left.
                if (step == 7)
                    {
                    overflow = l;
                    step--;
                    continue;
                    }

                // The high 7 - step bits of the character follow the carried bits in this octet;
                // its low step bits become the carry for the next octet.
                string ll = l.Substring(0, 7 - step);

                string al = overflow + ll;
                string h0 = Convert.ToString(Convert.ToInt32(al, 2), 16);

                if (h0.Length == 1)
                    h0 = "0" + h0;

                strhx = h0 + strhx;
                overflow = l.Substring(7 - step);
                // step counts down 6, 5, ... 0 and then wraps to 7, e.g. (0 + 7) % 8 = 7 and (3 +
                // 7) % 8 = 2.
                step = (step + 7) % 8;
                }

            return strhx;
            }

        /// <summary>
        /// Unpacks hex octets into septets, the reverse of EncodeToGSM. Each octet's low 8 - step
        /// bits, followed by the carry from the previous octet, make one character, and after every
        /// seventh octet the seven carried bits make an eighth. Septet values become chars with the
        /// same code, with no table lookup as in GSMChar. An odd-length input returns an empty
        /// string. E.g. "4121": 41 gives 1000001 = 'A' and carries 0; 21 gives 100001 + 0 = 1000010
        /// = 'B'.
        /// </summary>
        public static string DecodeFromGSM(string str)
            {
            if (str.Length % 2 != 0)
                return "";

            string decoded = "";
            int step = 1;

            string overflow = "";
            string h;
            while (str.Length > 0)
                {
                h = str.Substring(0, 2);
                str = str.Substring(2);
                string bs = Convert.ToString(Convert.ToInt32(h, 16), 2);

                while (bs.Length < 8)
                    {
                    bs = "0" + bs;
                    }

                string tbs = bs.Substring(step) + overflow;
                char ch = Convert.ToChar(Convert.ToInt32(tbs, 2));

                decoded = decoded + ch.ToString();
                overflow = bs.Substring(0, step);

                if (step++ == 7)
                    {
                    step = 1;

                    ch = Convert.ToChar(Convert.ToInt32(overflow, 2));
                    decoded = decoded + ch.ToString();

                    overflow = "";
                    }
                }

            return decoded;
            }

        /// <summary>
        /// Sends a USSD request whose text is packed by EncodeToGSM, with data coding scheme 15,
        /// and checks the immediate reply for OK. It then polls ReadExisting once a second, up to
        /// 100 times, for the +CUSD: line and returns the decoded text between its quotes. An empty
        /// string means there was no OK or no answer in time.
        /// </summary>
        public string USSD(string message)
            {
            Write("AT+CUSD=1,\"" + EncodeToGSM(message) + "\",15");
            string data = Read();

            if (data.IndexOf("OK") == -1)
                {
                return "";
                }

            for (int i = 0; i < 100; ++i)
                {
                data = ReadExisting();
                if (data.IndexOf("+CUSD:") != -1)
                    {
                    // The greedy pattern spans from the first to the last double quote on a line.
                    // Each poll replaces data, and when nothing matches yet, continue skips the
                    // one-second sleep and polls again at once.
                    Regex regex = new Regex("\\\".*\\\"");
                    MatchCollection matches = regex.Matches(data);

                    if (matches.Count < 1)
                        continue;

                    string str = "";

                    str = matches[0].Value;
                    str = str.Substring(1, str.Length - 2);

                    return DecodeFromGSM(str); // cały
                    }
                
                Thread.Sleep(1000);
                }

            return "";
            }

        }

    /// <summary>
    /// In-memory list of phone numbers, each with an optional action string, addressed by position.
    /// </summary>
    class cKontakty
        {
        private struct sKontakt
            {
            public string Numer;
            public string Dzialanie;
            }

        List<sKontakt> kontakty = new List<sKontakt>();

        /// <summary>
        /// Only the first character and the length of the prefix are examined, so the two
        /// characters after '+' can be anything; nr only has to be positive.
        /// </summary>
        public bool validateNR(string prefix, int nr)
            {
            // The length is checked before prefix[0], which would throw on an empty string; a valid
            // prefix is "+" and two digits, e.g. "+48".
            if (prefix.Length != 3)
                return false;
            if (prefix[0] != '+')
                return false;
            if (nr <= 0)
                return false;

            return true;
            }

        private void Add(sKontakt k)
            {
            kontakty.Add(k);
            }

        private void Add(string nr, string action)
            {
            sKontakt k;
            k.Numer = nr;
            k.Dzialanie = action;
            Add(k);
            }

        /// <summary>
        /// Stores the prefix followed by the decimal nr, e.g. "+48" and 123456789 give
        /// "+48123456789". A leading zero in the local number is lost because nr is an int. Returns
        /// false without adding when validation fails.
        /// </summary>
        public bool Add(string prefix, int nr, string action = null)
            {
            if (validateNR(prefix, nr) == false)
                return false;

            Add(prefix + System.Convert.ToString(nr), action);

            return true;
            }

        public int GetNum()
            {
            return kontakty.Count;
            }

        /// <summary>
        /// No range check: an id outside 0 to GetNum() - 1 makes the list indexer throw; GetNR
        /// behaves the same.
        /// </summary>
        public string GetAction(int id)
            {
            return kontakty[id].Dzialanie;
            }

        /// <summary>
        /// The list indexer returns a copy of the struct, so changing k alone would leave the list
        /// unchanged. The changed copy is inserted at id, which pushes the old entry to id + 1,
        /// where it is removed. An invalid id throws from the indexer.
        /// </summary>
        public bool SetAction(int id, string str)
            {
            sKontakt k;
            k = kontakty[id];
            k.Dzialanie = str;
            kontakty.Insert(id, k);
            kontakty.RemoveAt(id + 1);
            return true;
            }

        public string GetNR(int id)
            {
            return kontakty[id].Numer;
            }

        /// <summary>
        /// Returns false instead of throwing for an id out of range, unlike GetAction, GetNR and
        /// SetAction.
        /// </summary>
        public bool Delete(int id)
            {
            if (id < 0)
                return false;

            if (id >= GetNum())
                return false;

            kontakty.RemoveAt(id);

            return true;
            }

        /// <summary>
        /// Writes the count, then a number line and an action line for each entry; a null action
        /// becomes an empty line and is read back as an empty string.
        /// </summary>
        public void SaveToTextFile(StreamWriter file)
            {
            file.WriteLine(GetNum());
            for (int i = 0; i < GetNum(); ++i)
                {
                file.WriteLine(GetNR(i));
                file.WriteLine(GetAction(i));
                }
            }

        /// <summary>
        /// Reads the format SaveToTextFile writes and appends the entries to those already held,
        /// without clearing the list or validating numbers. For an empty stream ReadLine gives
        /// null, which Convert.ToInt32 turns into 0, so nothing is added; a first line that is not
        /// an integer throws.
        /// </summary>
        public void LoadFromTextFile(StreamReader file)
            {
            int number = System.Convert.ToInt32(file.ReadLine());

            for (int i = 0; i < number; ++i)
                {
                sKontakt k;

                k.Numer = file.ReadLine();
                k.Dzialanie = file.ReadLine();

                Add(k);
                }
            }
        }
}

namespace domofon2.Properties
    {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
        {

        /// <summary>
        /// One shared settings object, wrapped by ApplicationSettingsBase.Synchronized so that
        /// access to it is synchronized across threads.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
            {
            get
                {
                return defaultInstance;
                }
            }
        }
    }

namespace domofon2.Properties
    {
    using System;


    ///   <summary>
    ///     Strongly-typed resource class, for looking up localized strings, etc.
    ///   </summary>
    // This class was auto-generated by the StronglyTypedResourceBuilder
    // class via a tool like ResGen or Visual Studio.
    // To add or remove a member, edit your .ResX file then rerun ResGen
    // with the /str option, or rebuild your VS project.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
        {

        internal Resources()
            {
            }

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        ///   <summary>
        ///     Returns the cached ResourceManager instance used by this class.
        ///   </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
            {
            get
                {
                // Created on first access and reused afterwards, looking up resources embedded
                // under the name domofon2.Properties.Resources.
                if (object.ReferenceEquals(resourceMan, null))
                    {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("domofon2.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                    }
                return resourceMan;
                }
            }

        ///   <summary>
        ///     Overrides the current thread's CurrentUICulture property for all
        ///     resource lookups using this strongly typed resource class.
        ///   </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
            {
            get
                {
                return resourceCulture;
                }
            set
                {
                resourceCulture = value;
                }
            }
        }
    }

namespace domofon2
    {
    static class Program
        {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
            {
            // Visual styles and the text rendering default must be set before any window is
            // created, so both calls come before Application.Run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Runs the message loop until this form closes.
            Application.Run(new Form1());
            }
        }
    }
