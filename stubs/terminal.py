#!/usr/bin/env python3
"""Stand-in for the satellite terminal on its USB serial port.

It makes a pseudo-terminal, links it as COM<n> in the given folder (where the program runs) and
announces the port in the device list the WMI stand-in reads (the WMI_DEVICES file). It holds the
unit's parameter table, SMS inbox and outbox, IMEI, firmware version, configuration, its two
bootloaders and its flash, and answers the program's commands from that state. After every command
it writes its state to terminal_state.json in the same folder, so tests can see what it holds.

  python3 stubs/terminal.py --dir DIR [--com 5] [--mode normal|low|high] [--boot-version 2.5]
                            [--config TEXT] [--busy SECONDS]
It prints "ready COM<n>" once the port is there. When MONO_REGISTRY_PATH is set, it also puts its USB
driver's class key in that registry, as an installed driver would.
"""
import argparse, json, os, pty, select, time, tty, zlib

OK = "OK\r\n"
PORTS_GUID = "{4d36e978-e325-11ce-bfc1-08002be10318}"
DEVICE_ID = "USB\\VID_2461&PID_0100&MI_02\\7&1A2B3C4&0&0002"
GSM = ("@£$¥èéùìòÇ\nØø\rÅåΔ_ΦΓΛΩΠΨΣΘΞ\x1bÆæßÉ !\"#¤%&'()*+,-./0123456789:;<=>?"
       "¡ABCDEFGHIJKLMNOPQRSTUVWXYZÄÖÑÜ§¿abcdefghijklmnopqrstuvwxyzäöñüà")
GSM_EXT = {0x0A: "\f", 0x14: "^", 0x28: "{", 0x29: "}", 0x2F: "\\", 0x3C: "[", 0x3D: "~",
           0x3E: "]", 0x40: "|", 0x65: "€"}

# section, name, type, min, max, default, value
PARAMETERS = [
    ("POTS", "TR", "INT8", 0, 3, "0", "1"), ("POTS", "TV", "INT8", 0, 10, "5", "6"),
    ("POTS", "TB", "LOGICAL", 0, 1, "1", "1"), ("POTS", "PV", "STRING", 0, 20, "", "123"),
    ("POTS", "PE", "STRING", 1, 20, "112", "112"), ("POTS", "PS", "STRING", 0, 20, "", ""),
    ("POTS", "OD", "INT8", 1, 10, "4", "4"), ("POTS", "OR", "INT16", 10, 120, "60", "60"),
    ("POTS", "OH", "INT16", 1, 60, "10", "10"), ("POTS", "GE", "INT8", 0, 15, "8", "8"),
    ("POTS", "GM", "INT8", 0, 15, "8", "9"), ("POTS", "GI", "INT16", 600, 900, "600", "600"),
    ("POWER", "WA", "INT16", 0, 600, "0", "120"), ("POWER", "WI", "LOGICAL", 0, 1, "1", "1"),
    ("POWER", "WL", "INT16", 100, 300, "110", "115"), ("SMS", "GF", "LOGICAL", 0, 1, "1", "0"),
    ("TRACKING", "E1 [000]", "STRING", 0, 10, "custom", "custom"),
    ("TRACKING", "E1 [002]", "STRING", 0, 20, "", "TRK"),
    ("TRACKING", "E1 [003]", "STRING", 0, 20, "", "EME"),
    ("TRACKING", "E2", "LOGICAL", 0, 1, "0", "0"),
    ("TRACKING", "E3 [000]", "INT16", 1800, 604800, "3600", "3600"),
    ("TRACKING", "E3 [001]", "INT16", 300, 604800, "600", "600"),
    ("TRACKING", "E3 [003]", "INT8", 3, 6, "4", "4"),
    ("TRACKING", "E4", "HEX32", 0, 0, "0", "10002A"),
    ("TRACKING", "C6", "STRING", 0, 50, "", ""),
]


def crc32(data):
    return zlib.crc32(data) & 0xFFFFFFFF


def semi_octets(data, digits):
    return "".join("%x%x" % (b & 0x0F, b >> 4) for b in data)[:digits]


def unpack_septets(data, count):
    bits = int.from_bytes(data, "little")
    return [(bits >> (7 * i)) & 0x7F for i in range(count)]


def gsm_text(septets):
    text, escape = "", False
    for s in septets:
        if escape:
            text, escape = text + GSM_EXT.get(s, "?"), False
        elif s == 27:
            escape = True
        else:
            text += GSM[s]
    return text


def decode_pdu(pdu):
    """Returns (TPDU length, destination, text, (reference, total, part) or None)."""
    data = bytes.fromhex(pdu)
    tpdu = data[1 + data[0]:]
    first, i = tpdu[0], 2
    digits = tpdu[i]
    destination = semi_octets(tpdu[i + 2:i + 2 + (digits + 1) // 2], digits)
    i += 2 + (digits + 1) // 2
    dcs = tpdu[i + 1]
    i += 2 + {0: 0, 2: 1}.get((first >> 3) & 3, 7)
    length, ud = tpdu[i], tpdu[i + 1:]
    if len(ud) > 140:
        raise ValueError("user data of %d octets, one SMS carries 140" % len(ud))
    header, skip = None, 0
    if first & 0x40:
        header = ud[1:1 + ud[0]]
        skip = ud[0] + 1
    if dcs == 0x08:
        text = ud[skip:length].decode("utf-16-be")
    elif dcs == 0x00:
        text = gsm_text(unpack_septets(ud, length)[(skip * 8 + 6) // 7:])
    else:
        raise ValueError("coding %02X" % dcs)
    concat = None
    while header:
        if header[0] == 0x08:
            concat = (header[2] << 8 | header[3], header[4], header[5])
        elif header[0] == 0x00:
            concat = header[2:5]
        header = header[2 + header[1]:]
    return len(tpdu), destination, text, concat


class Terminal:
    def __init__(self, args):
        self.dir, self.com = os.path.abspath(args.dir), args.com
        self.mode, self.busy = args.mode, args.busy
        self.boot = {"low": args.boot_version, "high": "2.6"}
        self.config = {"0": args.config, "1": ""}
        self.params = {p[1]: list(p) for p in PARAMETERS}
        self.order = [p[1] for p in PARAMETERS]
        self.inbox = [["1", "+447700900123", "1700000000", "-1", "Hello from the terminal"],
                      ["2", "447700900456", "1700000600", "34,1,2", "This message came in two "],
                      ["3", "447700900456", "1700000610", "34,2,2", "segments and is shown joined."],
                      ["4", "Web text", "1700001200", "-1", "Call me back 447700900789"]]
        self.outbox, self.parts = [], {}
        self.imei, self.firmware = "300234010123450", "5.2.31"
        self.flash = {}
        self.pdu_length = None
        self.upload = None
        self.master, slave = pty.openpty()
        tty.setraw(slave)
        self.slave_name = os.ttyname(slave)
        os.close(slave)
        self.link = os.path.join(self.dir, "COM%d" % self.com)
        if os.path.lexists(self.link):
            os.remove(self.link)
        os.symlink(self.slave_name, self.link)
        self.devices = os.environ.get("WMI_DEVICES") or os.path.join(self.dir, "wmi_devices.txt")
        registry = os.environ.get("MONO_REGISTRY_PATH")
        if registry:
            # The unit's USB driver, installed: its class key in the registry Mono reads.
            key = os.path.join(registry, "LocalMachine/system/controlset001/control/class", PORTS_GUID, "0000")
            os.makedirs(key, exist_ok=True)
            with open(os.path.join(key, "values.xml"), "w") as f:
                f.write('<values>\n<value name="MatchingDeviceId" type="string">usb\\vid_2461&amp;'
                        'pid_0100&amp;mi_02</value>\n</values>\n')
        self.save()

    def save(self):
        name = "Application Port" if self.mode == "normal" else "Data Port"
        with open(self.devices, "w") as f:
            f.write("Beam %s (COM%d)\t%s\t%s\n" % (name, self.com, DEVICE_ID, PORTS_GUID))
        state = {"mode": self.mode, "bootloaders": self.boot, "config": self.config,
                 "parameters": {k: v[6] for k, v in self.params.items()},
                 "inbox": [m[0] for m in self.inbox], "outbox": self.outbox,
                 "flash": self.flash}
        with open(os.path.join(self.dir, "terminal_state.json"), "w") as f:
            json.dump(state, f, indent=1)

    def write(self, text):
        os.write(self.master, text.encode("utf-8"))

    # normal mode
    def set_value(self, rest):
        names = [n for n in self.order if rest == n or rest.startswith(n + " ")]
        if not names:
            return "ERROR 001 unknown parameter\r\n"
        name = max(names, key=len)
        value = rest[len(name) + 1:]
        p = self.params[name]
        try:
            if p[2] in ("INT8", "INT16", "LOGICAL"):
                if not p[3] <= int(value) <= p[4]:
                    raise ValueError
            elif p[2] == "HEX32":
                int(value, 16)
            elif p[2] == "STRING" and not p[3] <= len(value) <= p[4]:
                raise ValueError
        except ValueError:
            return "ERROR 002 %s out of range\r\n" % name
        p[6] = value
        return OK

    def sms(self, args):
        if args == "-m PH":
            return OK
        if args == "-l GUI":
            return "".join("MSG::" + "::".join(m) + "|*MSG*END*|" for m in self.inbox) + OK
        if args.startswith("-s -- "):
            destination, _, text = args[6:].partition(" ")
            self.outbox.append({"to": destination, "text": text})
            return OK
        if args.startswith("-d "):
            kept = [m for m in self.inbox if m[0] != args[3:].strip()]
            if len(kept) == len(self.inbox):
                return "ERROR 004 no such message\r\n"
            self.inbox = kept
            return OK
        return "ERROR 000\r\n"

    def pdu(self, pdu):
        length, self.pdu_length = self.pdu_length, None
        try:
            tpdu_length, destination, text, concat = decode_pdu(pdu.strip())
        except (ValueError, IndexError):
            return "ERROR 005 bad PDU\r\n"
        if tpdu_length != length:
            return "ERROR 006 length %d, PDU has %d\r\n" % (length, tpdu_length)
        if concat:
            key = (destination, concat[0], concat[1])
            self.parts.setdefault(key, {})[concat[2]] = text
            if len(self.parts[key]) < concat[1]:
                return "+CMGS: %d\r\n" % concat[2] + OK
            text = "".join(t for _, t in sorted(self.parts.pop(key).items()))
        self.outbox.append({"to": destination, "text": text})
        return "+CMGS: 1\r\n" + OK

    def normal(self, line):
        if line == "AT":
            return OK
        if line == "LIST -g":
            return "\r".join("::".join(str(v) for v in self.params[n]) for n in self.order) + "\r OK \r\n"
        if line.startswith("SET "):
            return self.set_value(line[4:])
        if line == "STATUS -i":
            return self.imei + "\r\n" + OK
        if line == "STATUS -v":
            return self.firmware + "\r\n" + OK
        if line == "GETCFG -s":
            return "record 0:%s\r" % self.config["0"] + OK
        if line.startswith("SMS "):
            return self.sms(line[4:])
        if line.startswith("AT+CMGS="):
            self.pdu_length = int(line[8:])
            return "> "
        if line == "REPROGRAM":
            self.mode = "low"
            return OK
        return "ERROR 000 unknown command\r\n"

    # bootloader mode: every answer line ends with "\r" alone
    def bootloader(self, line):
        if line == "FWID":
            memory = "High Memory " if self.mode == "high" else ""
            return "BEAM Inmarsat %sFWU version %s\r" % (memory, self.boot[self.mode])
        if line.startswith("FWUP GETCFG "):
            config = self.config.get(line[12:].strip(), "")
            return "[%s]\r" % config.encode().hex() if config else "FWUP INVALID CONFIG ID\r"
        if line.startswith("FWUP SETCFG "):
            slot, _, rest = line[12:].partition("#")
            text = bytes.fromhex(rest[rest.index("[") + 1:rest.index("]")])
            if self.mode != "high" or int(rest[:8], 16) != len(text) or \
                    int(rest[rest.index("]") + 1:], 16) != crc32(text):
                return "FWUP FAILED\r"
            self.config[slot] = text.decode()
            return "FWUP COMPLETED\r"
        if line == "FWUP ISATDOCK":
            fields = dict(f.split("=", 1) for f in self.config["0"].split(",") if "=" in f)
            model = fields.get("MDL") or self.config["0"].split(",")[1]
            return "Model: 0x%s\rSerial number: %s\r" % (model, fields.get("SER", "")) + OK
        if line == "FWUP RESET":
            self.mode = "high" if self.mode == "low" else "low"
            return ""
        if line.startswith("FWUP START "):
            low, high, crc = (int(v, 16) for v in line[11:].split())
            self.upload = {"low": low, "high": high, "crc": crc, "size": 1024, "data": {}}
            # Erasing the flash keeps the unit busy before it asks for the first block.
            self.write("FWUP BLOCKSIZE=1024\r")
            time.sleep(self.busy)
            return "FWUP REQUEST=0\r"
        if line.startswith("FWUP BLOCK ") and self.upload:
            return self.block(line[11:])
        return "FWUP UNKNOWN COMMAND\r" if line else ""

    def block(self, text):
        up = self.upload
        number, _, rest = text.partition("#")
        address, length = (int(v, 16) for v in rest[:rest.index("[")].split(":"))
        data = bytes.fromhex(rest[rest.index("[") + 1:rest.index("]")])
        if len(data) != length or int(rest[rest.index("]") + 1:], 16) != crc32(data):
            return "FWUP REQUEST=%s\r" % number
        up["data"][address] = data
        following = int(number) + 1
        if up["low"] + following * up["size"] < up["high"]:
            return "FWUP REQUEST=%d\r" % following
        image = b"".join(up["data"][a] for a in sorted(up["data"]))
        self.upload = None
        if crc32(image[64:]) != up["crc"]:
            return "FWUP FAILED\r"
        # Where the image lies tells what it is: the low-memory bootloader below 0x10000, the
        # high-memory one from 0x60000, the application between them.
        kind = "low" if up["low"] < 0x10000 else "high" if up["low"] >= 0x60000 else "application"
        self.flash[kind] = {"low": up["low"], "high": up["high"], "crc": "%08X" % crc32(image)}
        marker = image.find(b"version ")
        if kind != "application":
            if marker >= 0:
                self.boot[kind] = image[marker + 8:marker + 11].decode()
            self.mode = kind
        else:
            self.mode = "normal"
        return "FWUP COMPLETED\r"

    def answer(self, line):
        if self.mode == "normal":
            return self.normal(line)
        return self.bootloader(line)

    def run(self):
        print("ready COM%d" % self.com, flush=True)
        buffer = ""
        while True:
            ready, _, _ = select.select([self.master], [], [], 1)
            if not ready:
                continue
            try:
                chunk = os.read(self.master, 65536).decode("utf-8", "replace")
            except OSError:
                # Nobody holds the port open; wait for the program to open it again.
                time.sleep(0.05)
                continue
            buffer += chunk
            while True:
                if self.pdu_length is not None:
                    end = buffer.find("\x1a")
                    if end < 0:
                        break
                    reply, buffer = self.pdu(buffer[:end]), buffer[end + 1:]
                else:
                    end = buffer.find("\r")
                    if end < 0:
                        break
                    line, buffer = buffer[:end].strip("\n"), buffer[end + 1:]
                    reply = self.answer(line) if line else ""
                if reply:
                    self.write(reply)
                self.save()


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--dir", default=".")
    parser.add_argument("--com", type=int, default=5)
    parser.add_argument("--mode", default="normal", choices=["normal", "low", "high"])
    parser.add_argument("--boot-version", default="2.5")
    parser.add_argument("--config", default="2,MDL=1D,SER=BT-0042,KEY=3,UT=1700000000")
    parser.add_argument("--busy", type=float, default=0, help="seconds a flash erase takes")
    Terminal(parser.parse_args()).run()


if __name__ == "__main__":
    main()
