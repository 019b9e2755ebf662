#!/usr/bin/env python3
"""Stand-in GSM modem, not a real device: for running and testing domofon2 where no modem is.

Usage: python3 stubs/gsm_modem.py /tmp/ttyGSM0
Makes a pseudo-terminal, links its port at the given path, prints that path, and answers the AT
commands that cTelefonGSM sends there as a modem does (echo on, OK or ERROR after each answer),
keeping its messages, call and phone book in memory. Lines on standard input do what the network
would: "sms <number> <text>" stores an incoming message, "ring <number>" starts an incoming call.
"""
import os
import re
import select
import sys
import time
import tty

# The GSM 03.38 default alphabet, by septet value; 0x1B is the escape to the extension table.
GSM = ("@£$¥èéùìòÇ\nØø\rÅåΔ_ΦΓΛΩΠΨΣΘΞ\x1bÆæßÉ !\"#¤%&'()*+,-./0123456789:;<=>?"
       "¡ABCDEFGHIJKLMNOPQRSTUVWXYZÄÖÑÜ§¿abcdefghijklmnopqrstuvwxyzäöñüà")

COMMANDS = ["AT", "ATI", "ATA", "ATH", "AT+CHUP", "AT+CLAC", "AT+CMGF", "AT+CMGR", "AT+CMGS",
            "AT+CPBR", "AT+CPBW", "AT+CUSD"]


def unpack(hex_text):
    """Septets packed low bit first: the bytes, read as one little-endian number, hold septet n
    at bits 7n to 7n+6. A CR that pads the last byte is dropped."""
    data = bytes.fromhex(hex_text)
    bits = int.from_bytes(data, "little")
    text = "".join(GSM[(bits >> (7 * n)) & 0x7F] for n in range(len(data) * 8 // 7))
    return text[:-1] if text.endswith("\r") else text


def pack(text):
    if len(text) % 8 == 7:
        text += "\r"  # else the free bits of the last byte would read as '@'
    bits = sum(GSM.index(ch) << (7 * n) for n, ch in enumerate(text))
    return bits.to_bytes((len(text) * 7 + 7) // 8, "little").hex().upper()


class Modem:
    def __init__(self, port):
        self.port = port
        self.mode = 0
        self.inbox = []      # (from, date, text)
        self.phone_book = {}  # index: (number, type, name)
        self.ringing = False
        self.sms_to = None   # the number while the text of a message is being typed
        self.sms_text = ""
        self.line = ""
        self.sent = 0
        self.later = []      # (time, answer) sent when the time has come

    def send(self, text):
        os.write(self.port, text.encode("latin-1"))

    def received(self, data):
        """Echoes what comes in and answers each command once its line end has come."""
        out, answer = "", ""
        for ch in data.decode("latin-1"):
            if answer and ch not in "\r\n":
                out, answer = out + answer, ""
            out += ch
            if self.sms_to is not None:
                if ch == "\x1a":
                    self.sent += 1
                    print("SMS to %s: %s" % (self.sms_to, self.sms_text.strip("\r\n")), flush=True)
                    self.sms_to = None
                    answer = "\r\n+CMGS: %d\r\n\r\nOK\r\n" % self.sent
                else:
                    self.sms_text += ch
            elif ch in "\r\n":
                line, self.line = self.line.strip(), ""
                if line:
                    answer = self.answer(line)
            elif ch != "\x1a":
                self.line += ch
        self.send(out + answer)

    def answer(self, line):
        command = line.upper()
        if command in ("AT", "ATH", "AT+CHUP"):
            if command != "AT":
                self.ringing = False
            return "\r\nOK\r\n"
        if command == "ATI":
            return "\r\nGSM modem stand-in\r\n\r\nOK\r\n"
        if command == "ATA":
            if not self.ringing:
                return "\r\nNO CARRIER\r\n"
            self.ringing = False
            return "\r\nOK\r\n"
        if command == "AT+CLAC":
            return "\r\n" + "\r\n".join(COMMANDS) + "\r\n\r\nOK\r\n"
        if command == "AT+CPBW=?":
            return "\r\n+CPBW: (1-250),40,(129,145),16\r\n\r\nOK\r\n"
        match = re.fullmatch(r"AT\+CMGF=([01])", command)
        if match:
            self.mode = int(match.group(1))
            return "\r\nOK\r\n"
        match = re.fullmatch(r"AT\+CMGR=(\d+)", command)
        if match and self.mode == 1:
            index = int(match.group(1))
            if index >= len(self.inbox):
                return "\r\n+CMS ERROR: 321\r\n"
            return '\r\n+CMGR: "REC UNREAD","%s",,"%s"\r\n%s\r\n\r\nOK\r\n' % self.inbox[index]
        match = re.fullmatch(r'AT\+CMGS="([^"]+)"', line, re.I)
        if match:
            self.sms_to, self.sms_text = match.group(1), ""
            return "\r\n> "
        match = re.fullmatch(r"AT\+CPBR=(\d+)(?:,(\d+))?", command)
        if match:
            first = int(match.group(1))
            last = int(match.group(2) or first)
            entries = ['+CPBR: %d,"%s",%d,"%s"\r\n' % ((index,) + self.phone_book[index])
                       for index in sorted(self.phone_book) if first <= index <= last]
            return "\r\n" + "".join(entries) + "\r\nOK\r\n"
        match = re.fullmatch(r'AT\+CPBW=(\d+),"([^"]+)",(\d+),"([^"]*)"', line, re.I)
        if match:
            self.phone_book[int(match.group(1))] = (match.group(2), int(match.group(3)), match.group(4))
            return "\r\nOK\r\n"
        match = re.fullmatch(r'AT\+CUSD=1,"([0-9A-F]+)",15', command)
        if match:
            reply = "Received " + unpack(match.group(1))
            self.later.append((time.time() + 1, '\r\n+CUSD: 0,"%s",15\r\n' % pack(reply)))
            return "\r\nOK\r\n"
        return "\r\nERROR\r\n"

    def network(self, line):
        words = line.strip().split(None, 2)
        if len(words) == 3 and words[0] == "sms":
            self.inbox.append((words[1], time.strftime("%y/%m/%d,%H:%M:%S+00", time.gmtime()), words[2]))
            print("stored SMS from " + words[1], flush=True)
        elif len(words) == 2 and words[0] == "ring":
            self.ringing = True
            self.send('\r\nRING\r\n\r\n+CLIP: "%s",145\r\n' % words[1])
            print("ringing from " + words[1], flush=True)
        else:
            print("unknown: " + line.strip(), flush=True)


def main():
    path = sys.argv[1]
    master, slave = os.openpty()
    tty.setraw(slave)  # the slave stays open here too, so the program can close and reopen it
    if os.path.lexists(path):
        os.remove(path)
    os.symlink(os.ttyname(slave), path)
    print(path, flush=True)

    modem = Modem(master)
    inputs = [master, sys.stdin]
    while True:
        ready, _, _ = select.select(inputs, [], [], 0.1)
        if master in ready:
            modem.received(os.read(master, 4096))
        if sys.stdin in ready:
            data = os.read(sys.stdin.fileno(), 4096)
            for line in data.decode().splitlines():
                modem.network(line)
            if not data:
                inputs.remove(sys.stdin)
        while modem.later and modem.later[0][0] <= time.time():
            modem.send(modem.later.pop(0)[1])


if __name__ == "__main__":
    main()
