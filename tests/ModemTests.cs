/*
 * Drives cTelefonGSM against a modem process that ModemStub starts on a port of its own for each
 * test. Network makes that process deliver an SMS or ring a call. ReadLine returns what the
 * process reports, such as an SMS it was asked to send. Because each test starts its own process,
 * no modem state carries over from one test to the next.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace domofon2.Tests
    {
    public class ModemTests
        {
        [Fact]
        public void Connect_OpensOnlyAModemAndEndKeepsALockedConnection()
            {
            using (ModemStub modem = new ModemStub())
                {
                cTelefonGSM telefon = new cTelefonGSM();
                Assert.False(telefon.Init(""));
                Assert.False(telefon.Init("/nonexistent/ttyGSM"));
                // IsComPortGSMmodem gives -1 for a port that cannot be opened and 1 for a port
                // where a modem answers.
                Assert.Equal(-1, telefon.IsComPortGSMmodem("/nonexistent/ttyGSM"));
                Assert.Equal(1, telefon.IsComPortGSMmodem(modem.Port));

                Assert.True(telefon.Init(modem.Port));
                telefon.End();
                // A plain End closes a connection that Init opened without the second argument.
                Assert.False(telefon.IsOpen());

                // When Init is called with true, a plain End leaves the port open; only End(true)
                // closes it.
                Assert.True(telefon.Init(modem.Port, true));
                telefon.End();
                Assert.True(telefon.IsOpen());
                telefon.End(true);
                Assert.False(telefon.IsOpen());
                }
            }

        [Fact]
        public void GetModelName_GivesTheModelTextAlone()
            {
            using (ModemStub modem = new ModemStub())
                Assert.Equal("GSM modem stand-in", modem.Connect().GetModelName());
            }

        [Fact]
        public void SendSms_HandsNumberAndTextToTheModemAndReportsARefusal()
            {
            // Without Init there is no port, so SendSms gives false.
            Assert.False(new cTelefonGSM().SendSms("+48600100200", "Gate open"));
            using (ModemStub modem = new ModemStub())
                {
                Assert.True(modem.Connect().SendSms("+48600100200", "Gate open"));
                // The modem process prints each SMS it accepts, which confirms that the number and
                // text arrived unchanged.
                Assert.Equal("SMS to +48600100200: Gate open", modem.ReadLine());
                // A second Connect on the same port succeeds, and the modem refuses an empty
                // number.
                Assert.False(modem.Connect().SendSms("", "Gate open"));
                }
            }

        [Fact]
        public void GetSmsList_GivesSenderDateAndTextOfEachMessage()
            {
            using (ModemStub modem = new ModemStub())
                {
                // Both messages arrive before Connect, so they are already stored when the list is
                // read.
                modem.Network("sms +48600100200 Open the gate");
                modem.Network("sms +48600100300 Close the gate");
                cTelefonGSM telefon = modem.Connect();

                // GetSmsList shows each reply in a MessageBox; the timer ticks inside its loop and
                // closes it.
                List<cTelefonGSM.sSMS> list;
                using (Timer timer = new Timer())
                    {
                    timer.Interval = 100;
                    // The Windows Forms timer ticks on the UI thread inside the message box's
                    // modal loop, and closing every open form ends that loop so GetSmsList can go
                    // on.
                    timer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(box => box.Close());
                    timer.Start();
                    list = telefon.GetSmsList();
                    }

                Assert.Equal(new[] { "+48600100200", "+48600100300" }, list.Select(sms => sms.from));
                // The date is two-digit fields for date and time, followed by a "+00" zone offset.
                Assert.Matches(@"^\d\d/\d\d/\d\d,\d\d:\d\d:\d\d\+00$", list[1].date);
                // The text keeps its surrounding line breaks; Form1 trims them for display.
                Assert.Contains("\r\nOpen the gate\r\n", list[0].text);
                Assert.Contains("\r\nClose the gate\r\n", list[1].text);
                }
            }

        [Fact]
        public void AnswerCall_TakesOnlyARingingCallAndEndCallEndsIt()
            {
            using (ModemStub modem = new ModemStub())
                {
                cTelefonGSM telefon = modem.Connect();
                telefon.AnswerCall();
                // With nothing ringing, answering ends in "NO CARRIER".
                Assert.EndsWith("NO CARRIER\r\n", telefon.Read());

                modem.Network("ring +48600100200");
                telefon.AnswerCall();
                // EndsWith is used because Read may also return earlier output; the end is the
                // echoed ATA followed by OK.
                Assert.EndsWith("ATA\r\n\r\nOK\r\n", telefon.Read());
                telefon.EndCall();
                // EndCall sends ATH and then AT+CHUP, and each is answered with OK.
                Assert.EndsWith("ATH\r\n\r\nOK\r\nAT+CHUP\r\n\r\nOK\r\n", telefon.Read());
                telefon.AnswerCall();
                // Once hung up, no call is ringing, so answering fails again.
                Assert.EndsWith("NO CARRIER\r\n", telefon.Read());
                }
            }

        [Fact]
        public void GetSupportedATcommands_ListsTheCommandsWithoutEchoOrStatus()
            {
            using (ModemStub modem = new ModemStub())
                {
                string[] commands = modem.Connect().GetSupportedATcommands().Select(command => command.Trim()).ToArray();
                // These are the first and last commands after echo and status lines are removed
                // and the entries trimmed.
                Assert.Equal("AT", commands.First());
                Assert.Equal("AT+CUSD", commands.Last());
                }
            }

        [Fact]
        public void AddToPhoneBook_KeepsEachEntryAndGetPhoneBookReadsThemBack()
            {
            using (ModemStub modem = new ModemStub())
                {
                cTelefonGSM telefon = modem.Connect();
                Assert.True(telefon.AddToPhoneBook("Gate", "+48600100200"));
                Assert.True(telefon.AddToPhoneBook("Office", "+48600100300"));
                // An entry with an empty number is refused and not stored, so only two entries are
                // read back.
                Assert.False(telefon.AddToPhoneBook("Nobody", ""));
                // Entries come back in the order they were added.
                Assert.Equal(new[] { "+48600100200 Gate", "+48600100300 Office" }, telefon.GetPhoneBook().Select(entry => entry.nr + " " + entry.name));
                }
            }

        [Fact]
        public void USSD_SendsTheCodePackedAndDecodesTheReply()
            {
            using (ModemStub modem = new ModemStub())
                {
                cTelefonGSM telefon = modem.Connect();
                Assert.Equal("Received *100#", telefon.USSD("*100#"));
                // The second code adds "*", "+" and more digits, so these characters also survive
                // the round trip.
                Assert.Equal("Received *100*+48600100#", telefon.USSD("*100*+48600100#"));
                }
            }

        [Fact]
        public void HexDecode_TurnsHexPairsIntoCharacters()
            {
            // Each two hex digits become one character, so these 14 digits give the 7 characters
            // of the expected string.
            Assert.Equal("AT+CUSD", new cTelefonGSM().HexDecode("41542B43555344"));
            }
        }
    }
