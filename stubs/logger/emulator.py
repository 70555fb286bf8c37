#!/usr/bin/env python3
"""Stand-in for the pressure logger (the slug-test device on its USB serial port).

Opens a pseudo-terminal, links its slave as /dev/ttyUSB0 (--link or LOGGER_LINK for another
path) and speaks the protocol as src/SlugTestAcq/SerialSensor.cs reads it, lines ending in CR:
  - until woken, "MSR 148" twice a second;
  - on "SET 1234 CD 00 04" it answers "SET 1234 CD 01 04" and starts streaming ten lines a
    second "n<TAB>HH<TAB>LL<TAB>CC<TAB>x": n a running sample number, HHLL the 16-bit count
    (7.629511e-05 V a count), CC = (HH + LL) % 256, all hex, and a fixed last field;
  - on "CLR 1234" it stops streaming and goes back to sleep (unwoken).
When the program closes the port it goes back to sleep too, and it serves the next open.
The counts come from a simulated slug test: a static water level, a slug that raises it at
--first seconds and then every --period seconds, recovering exponentially, plus a little noise.
Received commands and port opens/closes are printed on stderr. Stop it with Ctrl-C or SIGTERM.
Standard library only; run as root to create the link under /dev.
"""
import argparse, errno, math, os, pty, random, select, signal, sys, time, tty

VOLTS_PER_COUNT = 7.629511e-05
FT_PER_VOLT = 15 * 0.068947576 / (0.06 * 51) * 33.455257   # PR-1 sensor: about 11.3 ft a volt
OFFSET_V = 0.5          # sensor output with no water above it
STATIC_FT = 10.0        # water above the sensor before the test
SLUG_FT = 2.0           # rise of the level when the slug goes in
TAU_S = 12.0            # recovery time constant


def log(msg):
    print("logger: " + msg, file=sys.stderr, flush=True)


def level_ft(t, first, period):
    """Water above the sensor t seconds after start: static, then slug tests that recover."""
    if t < first:
        return STATIC_FT
    return STATIC_FT + SLUG_FT * math.exp(-((t - first) % period) / TAU_S)


def data_line(n, t, first, period):
    volts = OFFSET_V + level_ft(t, first, period) / FT_PER_VOLT + random.gauss(0, 0.0003)
    count = max(0, min(0xFFFF, int(round(volts / VOLTS_PER_COUNT))))
    hh, ll = count >> 8, count & 0xFF
    return "%d\t%02X\t%02X\t%02X\tx" % (n, hh, ll, (hh + ll) % 256)


def send(fd, line):
    try:
        os.write(fd, (line + "\r").encode("ascii"))
    except OSError as e:                   # port just closed, or the client is not reading
        if e.errno not in (errno.EIO, errno.EAGAIN):
            raise


def main():
    ap = argparse.ArgumentParser(description="Pressure logger stand-in on a pseudo-terminal.")
    ap.add_argument("--link", default=os.environ.get("LOGGER_LINK", "/dev/ttyUSB0"))
    ap.add_argument("--first", type=float, default=20.0, help="seconds to the first slug")
    ap.add_argument("--period", type=float, default=120.0, help="seconds between slugs")
    args = ap.parse_args()

    master, slave = pty.openpty()
    tty.setraw(slave)                      # no echo, no CR/NL translation
    os.set_blocking(master, False)         # a client that does not read makes lines drop, not hang
    slave_name = os.ttyname(slave)
    os.close(slave)                        # so POLLHUP on the master means "port closed"
    if os.path.exists(args.link):
        sys.exit("logger: %s exists (another logger running?); remove it first" % args.link)
    if os.path.islink(args.link):
        os.unlink(args.link)               # dangling link left by a killed run
    os.symlink(slave_name, args.link)

    def stop(*_):
        raise SystemExit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    log("ready on %s -> %s" % (args.link, slave_name))

    start = time.monotonic()
    client = woken = False
    inbuf = b""
    n = 0
    next_out = start
    try:
        while True:
            now = time.monotonic()
            ev = select.poll()
            ev.register(master, select.POLLIN)
            revents = dict(ev.poll(max(0.0, next_out - now) * 1000)).get(master, 0)
            hup = revents & select.POLLHUP     # no process has the port open
            if not client and not hup:
                log("port opened")
                client, next_out = True, time.monotonic()
            if revents & select.POLLIN:        # read before handling a hang-up: CLR then close
                try:
                    inbuf += os.read(master, 1024)
                except OSError as e:
                    if e.errno not in (errno.EIO, errno.EAGAIN):
                        raise
                *cmds, inbuf = inbuf.replace(b"\n", b"\r").split(b"\r")
                for raw in cmds:
                    cmd = raw.decode("ascii", "replace").strip()
                    if not cmd:
                        continue
                    log("received %r" % cmd)
                    if cmd == "SET 1234 CD 00 04":
                        send(master, "SET 1234 CD 01 04")
                        if not woken:
                            woken, next_out = True, time.monotonic() + 0.1
                    elif cmd == "CLR 1234":
                        woken = False
                        log("cleared: streaming stopped")
            if hup:
                if client:
                    log("port closed")
                client = woken = False
                inbuf = b""
                time.sleep(0.05)
                continue
            now = time.monotonic()
            if now >= next_out:
                if woken:
                    line = data_line(n, now - start, args.first, args.period)
                    n += 1
                    next_out += 0.1
                else:
                    line = "MSR 148"
                    next_out = now + 0.5
                send(master, line)
                if next_out < now:         # fell behind (e.g. suspended): don't burst
                    next_out = now + 0.1
    finally:
        if os.path.islink(args.link) and os.readlink(args.link) == slave_name:
            os.unlink(args.link)


if __name__ == "__main__":
    main()
