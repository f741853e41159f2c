#!/usr/bin/env python3
"""Stand-in for the radio module, on a pseudo-terminal in place of its serial line.

Usage: python3 stubs/module.py PORT   (e.g. /dev/ttyUSB0; root may link under /dev)

It links PORT to the pty, so that SerialPort.GetPortNames lists it, removes the link when it
ends (SIGTERM or SIGINT), and answers the commands of the Command enum as the module does:
  C1 C1 C1       -> its 6 parameter bytes C0 ADDH ADDL SPED CHAN OPTION
  C0 + 5 bytes   -> stores them, one line
  C3 C3 C3       -> one line with its hardware version
  F3 F3 F3       -> one line with its software version
  C4 C4 C4       -> one line (reboot)
  C9 C9 C9       -> restores the factory parameters, one line
Lines end in "\\n". It starts with the factory parameters. Mono's SerialPort opens the pty
only with stubs/ptyshim.so preloaded.
"""
import os
import signal
import sys
import tty

FACTORY = bytes([0xC0, 0x00, 0x00, 0x1A, 0x17, 0x44])
HARD_VERSION = b'HW-1.0\n'
SOFT_VERSION = b'SW-1.0\n'
DONE = b'OK\n'


def answer(buffer, state):
    """Takes the complete frames off the front of buffer and returns the replies to them."""
    replies = b''
    while buffer:
        head = buffer[0]
        if head == 0xC0:
            if len(buffer) < 6:
                break
            state['params'] = bytes(buffer[:6])
            del buffer[:6]
            replies += DONE
        elif head in (0xC1, 0xC3, 0xF3, 0xC4, 0xC9):
            if len(buffer) < 3:
                break
            if buffer[1] != head or buffer[2] != head:
                del buffer[0]
                continue
            del buffer[:3]
            if head == 0xC1:
                replies += state['params']
            elif head == 0xC3:
                replies += HARD_VERSION
            elif head == 0xF3:
                replies += SOFT_VERSION
            elif head == 0xC9:
                state['params'] = FACTORY
                replies += DONE
            else:
                replies += DONE
        else:
            del buffer[0]
    return replies


def main():
    port = sys.argv[1]
    master, slave = os.openpty()
    # Raw, so that the line echoes nothing back; the slave stays open here so that the
    # master does not hang up while no program has the port open.
    tty.setraw(slave)
    if os.path.lexists(port):
        os.remove(port)
    os.symlink(os.ttyname(slave), port)

    def stop(signum, frame):
        os.remove(port)
        sys.exit(0)

    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    print('module stand-in on %s (%s)' % (port, os.ttyname(slave)), flush=True)
    state = {'params': FACTORY}
    buffer = bytearray()
    while True:
        buffer += os.read(master, 256)
        replies = answer(buffer, state)
        if replies:
            os.write(master, replies)


if __name__ == '__main__':
    main()
