using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace domofon2.Tests
    {
    // Runs the stand-in modem, stubs/gsm_modem.py, on a port of its own for one test.
    class ModemStub : IDisposable
        {
        Process process;
        public string Port = Path.Combine(Path.GetTempPath(), "ttyGSM-" + Guid.NewGuid().ToString("N"));

        public ModemStub()
            {
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "gsm_modem.py");
            ProcessStartInfo start = new ProcessStartInfo("python3", "\"" + script + "\" " + Port);
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            process = Process.Start(start);
            Assert.Equal(Port, ReadLine());
            }

        public cTelefonGSM Connect()
            {
            cTelefonGSM telefon = new cTelefonGSM();
            Assert.True(telefon.Init(Port));
            return telefon;
            }

        // Does what the network would (see the stand-in's usage), and waits for the line that the
        // stand-in prints once it is done.
        public void Network(string line)
            {
            process.StandardInput.WriteLine(line);
            process.StandardInput.Flush();
            ReadLine();
            }

        public string ReadLine()
            {
            return process.StandardOutput.ReadLine();
            }

        public void Dispose()
            {
            process.Kill();
            process.WaitForExit();
            File.Delete(Port);
            }
        }
    }
