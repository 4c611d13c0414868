#!/usr/bin/python3
"""Stand-in for the Lantronix XPort Pro module of the gateway (the device is not rebuilt).

- UDP 0.0.0.0:30718: answers the discovery query 00 00 00 F6 with the 30-byte reply FindXPorts
  reads (product code "E5" at bytes 8-9, MAC at bytes 24-29) to the sender.
- FTP 127.0.0.1:21 (pyftpdlib, any user and password): RETR xport_pro.xcr[:groups] answers the
  configuration XML built from the settings below; any other file is kept by STOR and served back
  by RETR. An uploaded xport_pro.xcr is answered "150 Accepting XML configuration file for upload"
  and its items replace the settings, as the device imports it.

FindXPorts broadcasts on every interface: run the program's search only inside a loopback-only
network namespace, e.g. as root:
  unshare -n sh -c 'ip link set lo up; stubs/XPort/xport.py & xvfb-run -a mono AppCore/bin/Debug/net48/AppCore.exe'
"""
import argparse
import os
import socket
import tempfile
import threading
import xml.etree.ElementTree as ET

from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer

CFG = "xport_pro.xcr"

args = argparse.ArgumentParser(description="XPort Pro stand-in")
args.add_argument("--hostname", default="KNXGATE")
args.add_argument("--port", default="10001", help="tunnel accept 1: local port")
args.add_argument("--dhcp", default="enable", choices=["enable", "disable"])
args.add_argument("--bootp", default="disable", choices=["enable", "disable"])
args.add_argument("--ip", default="127.0.0.1", help="interface eth0: ip address")
args.add_argument("--gateway", default="127.0.0.1", help="interface eth0: default gateway")
args.add_argument("--firmware", default="6.8.0.2")
args.add_argument("--mac", default="00:20:4A:12:34:56")
args.add_argument("--dir", default=None, help="folder for uploaded files (default: a new temp folder)")
opt = args.parse_args()

# the device's configuration: (group, instance) -> item -> value
settings = {
    ("device", None): {"firmware version": opt.firmware},
    ("interface", "eth0"): {"bootp": opt.bootp, "dhcp": opt.dhcp, "hostname": opt.hostname,
                            "ip address": opt.ip, "default gateway": opt.gateway},
    ("tunnel accept", "1"): {"local port": opt.port},
}
files = opt.dir or tempfile.mkdtemp(prefix="xport-")
lock = threading.Lock()


def config_xml(groups):
    """The configuration record; only the named groups (comma list) or all when none are named."""
    wanted = [g for g in groups.split(",") if g]
    root = ET.Element("configrecord", version="0.1.0.0T0")
    with lock:
        for (name, instance), items in settings.items():
            if wanted and name not in wanted:
                continue
            group = ET.SubElement(root, "configgroup", name=name)
            if instance:
                group.set("instance", instance)
            for item, value in items.items():
                ET.SubElement(ET.SubElement(group, "configitem", name=item), "value").text = value
    return b'<?xml version="1.0" standalone="yes"?>\n' + ET.tostring(root)


def import_config(path):
    """Takes the items of an uploaded configuration that this device has."""
    with lock:
        for group in ET.parse(path).getroot().iter("configgroup"):
            items = settings.get((group.get("name"), group.get("instance")))
            for item in group.iter("configitem") if items is not None else []:
                value = item.find("value")
                if item.get("name") in items and value is not None:
                    items[item.get("name")] = value.text or ""


class AnyUser(DummyAuthorizer):
    def validate_authentication(self, username, password, handler):
        if not self.has_user(username):
            self.add_user(username, "", files, perm="elradfmwMT")


class XPortFtp(FTPHandler):
    importing = False

    def ftp_RETR(self, file):
        name = os.path.basename(file)
        if not name.startswith(CFG):
            return super().ftp_RETR(file)
        self.push_dtp_data(config_xml(name[len(CFG) + 1:]), cmd="RETR")
        return file

    def ftp_STOR(self, file, mode="w"):
        self.importing = os.path.basename(file) == CFG
        try:
            return super().ftp_STOR(file, mode)
        finally:
            self.importing = False

    def respond(self, resp, *rest, **kw):
        if self.importing and resp[:3] in ("125", "150"):
            resp = "150 Accepting XML configuration file for upload"
        super().respond(resp, *rest, **kw)

    def on_file_received(self, file):
        if os.path.basename(file) == CFG:
            import_config(file)


def answer_queries(udp, mac):
    while True:
        data, sender = udp.recvfrom(64)
        if data == b"\x00\x00\x00\xf6":
            reply = bytearray(30)
            reply[3] = 0xF7
            reply[8:10] = b"E5"
            reply[24:30] = mac
            udp.sendto(bytes(reply), sender)


udp = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
udp.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
udp.bind(("0.0.0.0", 30718))
threading.Thread(target=answer_queries, args=(udp, bytes.fromhex(opt.mac.replace(":", ""))), daemon=True).start()
XPortFtp.authorizer = AnyUser()
XPortFtp.banner = "XPort Pro stand-in ready."
server = FTPServer(("127.0.0.1", 21), XPortFtp)
print("XPort stand-in: UDP 0.0.0.0:30718, FTP 127.0.0.1:21, files in " + files, flush=True)
server.serve_forever()
