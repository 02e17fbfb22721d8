#!/usr/bin/env python3
"""Stand-in for an HC-06-style serial Bluetooth module (a device; used by ConfigureBTDeviceForm).

A plain stand-in, not a model of any real module. It opens a pseudo-terminal, links its
serial end at a port name that Mono's SerialPort.GetPortNames() lists (default
/dev/ttyACM0, which sorts before /dev/ttyS0) and answers the AT commands the form sends:

    AT           -> OK
    AT+NAME...   -> OKsetname
    AT+PIN...    -> OKsetPIN
    AT+BAUD<n>   -> OK<rate>   (n as in the form's table: 4 -> 9600, 7 -> 57600, ...)

Anything else gets no answer. The form sends its commands without a line ending, so a
command ends when no byte has come for QUIET seconds (a CR or LF ends it at once).

The module works at one fixed rate (--baud, default 9600, the first rate the form probes).
A pty carries no real baud rate, but the speed the opener sets on its end is visible here
through tcgetattr on the master, so bytes that arrive while the port is set to another
rate are dropped, as a real module would not understand them. AT+BAUD<n> is answered but
the module's own rate does not change.

Mono's SerialPort.Open also sets the DTR and RTS lines, which a pty refuses: start the
program with LD_PRELOAD=stubs/ptyserial_preload.so (see that file).

    python3 stubs/bt_module_standin.py [--link /dev/ttyACM0] [--baud 9600]

It needs write access to /dev (root). It runs until killed; SIGTERM or SIGINT removes
the link. It keeps serving when the program closes and re-opens the port.
"""
import argparse
import os
import select
import signal
import sys
import termios
import time
import tty

# The form's table: digit sent as AT+BAUD<n> -> rate.
RATES = {1: 1200, 2: 2400, 3: 4800, 4: 9600, 5: 19200, 6: 38400, 7: 57600, 8: 115200, 9: 230400}
SPEED_OF = {getattr(termios, "B%d" % rate): rate for rate in RATES.values()}
QUIET = 0.05  # seconds of silence that end a command (the form reads after 100 ms)


def answer(command):
    if command == "AT":
        return "OK"
    if command.startswith("AT+NAME"):
        return "OKsetname"
    if command.startswith("AT+PIN"):
        return "OKsetPIN"
    if command.startswith("AT+BAUD") and command[7:].isdigit() and int(command[7:]) in RATES:
        return "OK%d" % RATES[int(command[7:])]
    return None


def log(text):
    print("bt_module_standin: " + text, file=sys.stderr, flush=True)


def main():
    parser = argparse.ArgumentParser(description="Stand-in for an HC-06-style Bluetooth module.")
    parser.add_argument("--link", default="/dev/ttyACM0", help="serial-port name to create (default /dev/ttyACM0)")
    parser.add_argument("--baud", type=int, default=9600, choices=sorted(RATES.values()),
                        help="the module's fixed rate (default 9600)")
    args = parser.parse_args()

    if os.path.lexists(args.link):
        if os.path.islink(args.link) and not os.path.exists(args.link):
            os.unlink(args.link)  # dangling link left by a killed run
        else:
            sys.exit("bt_module_standin: %s already exists; is another stand-in running?" % args.link)

    master, slave = os.openpty()
    # Keep the serial end open ourselves, so the pty stays alive while the program closes and
    # re-opens the port (otherwise the master reads EIO after each close).
    tty.setraw(slave)
    attrs = termios.tcgetattr(slave)
    attrs[4] = attrs[5] = getattr(termios, "B%d" % args.baud)
    termios.tcsetattr(slave, termios.TCSANOW, attrs)
    slave_name = os.ttyname(slave)
    os.symlink(slave_name, args.link)

    def stop(signum, frame):
        raise SystemExit(0)

    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    log("%s -> %s, module at %d baud" % (args.link, slave_name, args.baud))

    buf = b""
    last = 0.0
    try:
        while True:
            timeout = max(0.0, last + QUIET - time.monotonic()) if buf else None
            readable, _, _ = select.select([master], [], [], timeout)
            if readable:
                data = os.read(master, 1024)
                rate = SPEED_OF.get(termios.tcgetattr(master)[5])  # the opener's speed
                if rate != args.baud:
                    log("ignored %r sent at %s baud" % (data, rate))
                    continue
                buf += data
                last = time.monotonic()
                if not (b"\r" in buf or b"\n" in buf):
                    continue
            if not buf:
                continue
            text = buf.decode("ascii", "replace").replace("\r", "\n")
            buf = b""
            for command in filter(None, (line.strip() for line in text.split("\n"))):
                reply = answer(command)
                log("%r -> %r" % (command, reply))
                if reply:
                    os.write(master, reply.encode("ascii"))
    finally:
        if os.path.islink(args.link) and os.readlink(args.link) == slave_name:
            os.unlink(args.link)
        log("stopped, %s removed" % args.link)


if __name__ == "__main__":
    main()
