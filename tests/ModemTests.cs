using System.Linq;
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
                Assert.Equal(-1, telefon.IsComPortGSMmodem("/nonexistent/ttyGSM"));
                Assert.Equal(1, telefon.IsComPortGSMmodem(modem.Port));

                Assert.True(telefon.Init(modem.Port));
                telefon.End();
                Assert.False(telefon.IsOpen());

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
        public void SendSms_HandsNumberAndTextToTheModemOnceConnected()
            {
            Assert.False(new cTelefonGSM().SendSms("+48600100200", "Gate open"));
            using (ModemStub modem = new ModemStub())
                {
                Assert.True(modem.Connect().SendSms("+48600100200", "Gate open"));
                Assert.Equal("SMS to +48600100200: Gate open", modem.ReadLine());
                }
            }

        [Fact]
        public void AnwserCall_TakesOnlyARingingCallAndEndCallEndsIt()
            {
            using (ModemStub modem = new ModemStub())
                {
                cTelefonGSM telefon = modem.Connect();
                telefon.AnwserCall();
                Assert.EndsWith("NO CARRIER\r\n", telefon.Read());

                modem.Network("ring +48600100200");
                telefon.AnwserCall();
                Assert.EndsWith("ATA\r\n\r\nOK\r\n", telefon.Read());
                telefon.EndCall();
                Assert.EndsWith("ATH\r\n\r\nOK\r\nAT+CHUP\r\n\r\nOK\r\n", telefon.Read());
                telefon.AnwserCall();
                Assert.EndsWith("NO CARRIER\r\n", telefon.Read());
                }
            }

        [Fact]
        public void GetSupportedATcommands_ListsTheCommandsWithoutEchoOrStatus()
            {
            using (ModemStub modem = new ModemStub())
                {
                string[] commands = modem.Connect().GetSupportedATcommands().Select(command => command.Trim()).ToArray();
                Assert.Equal("AT", commands.First());
                Assert.Equal("AT+CUSD", commands.Last());
                }
            }

        [Fact]
        public void GetPhoneBook_GivesNumberAndNameOfEachEntry()
            {
            using (ModemStub modem = new ModemStub())
                {
                cTelefonGSM telefon = modem.Connect();
                telefon.Write("AT+CPBW=1,\"+48600100200\",145,\"Gate\"");
                telefon.Write("AT+CPBW=2,\"+48600100300\",145,\"Office\"");
                telefon.Read();
                Assert.Equal(new[] { "+48600100200 Gate", "+48600100300 Office" }, telefon.GetPhoneBook().Select(entry => entry.nr + " " + entry.name));
                }
            }

        [Fact]
        public void USSD_SendsTheCodePackedAndDecodesTheReply()
            {
            using (ModemStub modem = new ModemStub())
                Assert.Equal("Received *100#", modem.Connect().USSD("*100#"));
            }

        [Fact]
        public void HexDecode_TurnsHexPairsIntoCharacters()
            {
            Assert.Equal("AT+CUSD", new cTelefonGSM().HexDecode("41542B43555344"));
            }
        }
    }
