#!/usr/bin/env python3
"""Stand-in for the device: a simulated module (or several) for Caldelio.

A Modbus TCP slave on loopback addresses. Each station given on the command line holds
a 65536-register holding image with its module type code at address 0 and a firmware
number at address 1 (the windows count polled registers from one: they show address 0 as
register 1). It answers function 3 and 4 (both from the holding image), 6 and
16, and keeps what is written, so later reads return it. A request for a unit id
(station) it does not hold gets no reply at all (the connection stays open), so a
search finds only its stations. One thread per connection; quits cleanly on SIGTERM
or Ctrl-C.

    python3 stubs/modsim.py --host 127.0.0.1 --port 1502 --station 1:512 --station 2:773
    python3 stubs/modsim.py --host 127.0.0.5 --port 502 --station 1:1537   # for IPscanner

--host may be given several times (each address is served with the same stations).
Standard library only.
"""
import argparse
import signal
import socketserver
import struct
import sys
import threading

FIRMWARE = 110                    # address 1: the firmware number the windows read

images = {}                       # station -> list of 65536 register values
lock = threading.Lock()


def exception(function, code):
    return bytes([function | 0x80, code])


def answer(station, pdu):
    """Reply PDU for a request PDU, or None for no reply."""
    regs = images.get(station)
    if regs is None or not pdu:
        return None
    function = pdu[0]
    if function in (3, 4):
        if len(pdu) != 5:
            return exception(function, 3)
        start, count = struct.unpack(">HH", pdu[1:5])
        if not 1 <= count <= 125:
            return exception(function, 3)
        if start + count > 65536:
            return exception(function, 2)
        with lock:
            values = regs[start:start + count]
        return bytes([function, 2 * count]) + struct.pack(">%dH" % count, *values)
    if function == 6:
        if len(pdu) != 5:
            return exception(function, 3)
        address, value = struct.unpack(">HH", pdu[1:5])
        with lock:
            regs[address] = value
        return pdu
    if function == 16:
        if len(pdu) < 6:
            return exception(function, 3)
        start, count, nbytes = struct.unpack(">HHB", pdu[1:6])
        if not 1 <= count <= 123 or nbytes != 2 * count or len(pdu) != 6 + nbytes:
            return exception(function, 3)
        if start + count > 65536:
            return exception(function, 2)
        values = struct.unpack(">%dH" % count, pdu[6:6 + nbytes])
        with lock:
            regs[start:start + count] = values
        return pdu[:5]
    return exception(function, 1)


class Handler(socketserver.BaseRequestHandler):
    def read(self, n):
        data = b""
        while len(data) < n:
            chunk = self.request.recv(n - len(data))
            if not chunk:
                return None
            data += chunk
        return data

    def handle(self):
        try:
            while True:
                header = self.read(7)
                if header is None:
                    return
                tid, proto, length, unit = struct.unpack(">HHHB", header)
                if length < 2 or length > 254:
                    return                      # out of step: drop the connection
                pdu = self.read(length - 1)
                if pdu is None:
                    return
                if proto != 0:
                    continue
                reply = answer(unit, pdu)
                if reply is None:
                    continue                    # not our station: stay silent
                self.request.sendall(struct.pack(">HHHB", tid, 0, len(reply) + 1, unit) + reply)
        except OSError:
            return


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


def station(text):
    try:
        number, code = text.split(":")
        number, code = int(number, 0), int(code, 0)
    except ValueError:
        raise argparse.ArgumentTypeError("expected station:typecode, e.g. 1:512")
    if not 0 <= number <= 255 or not 0 <= code <= 65535:
        raise argparse.ArgumentTypeError("station 0..255, type code 0..65535")
    return number, code


def main():
    parser = argparse.ArgumentParser(description="Simulated Modbus TCP module (device stand-in).")
    parser.add_argument("--host", action="append", help="loopback address to listen on (repeatable; default 127.0.0.1)")
    parser.add_argument("--port", type=int, default=502, help="TCP port (default 502)")
    parser.add_argument("--station", type=station, action="append", required=True,
                        help="station:typecode, e.g. 1:512 (repeatable)")
    args = parser.parse_args()

    for number, code in args.station:
        regs = [0] * 65536
        regs[0] = code
        regs[1] = FIRMWARE
        images[number] = regs

    servers = []
    for host in args.host or ["127.0.0.1"]:
        server = Server((host, args.port), Handler)
        servers.append(server)
        threading.Thread(target=server.serve_forever, daemon=True).start()
        print("modsim: listening on %s:%d, stations %s" % (
            host, args.port, ", ".join("%d:%d" % s for s in args.station)), flush=True)

    stop = threading.Event()
    signal.signal(signal.SIGTERM, lambda *_: stop.set())
    signal.signal(signal.SIGINT, lambda *_: stop.set())
    while not stop.wait(0.5):
        pass
    for server in servers:
        server.shutdown()
        server.server_close()
    print("modsim: stopped", flush=True)
    return 0


if __name__ == "__main__":
    sys.exit(main())
