#!/usr/bin/env python3
"""Stand-in for a ZPL label printer on 127.0.0.1:9100.

A connection whose bytes are the host status request (~hs) gets a comma-separated status whose
fields 1, 2, 13 and 14 are 0, which the caller reads as ready. Any other connection's bytes are
one label, appended to the file named on the command line and flushed.

Usage: python3 printer.py LABELS_FILE
"""
import socket
import sys

# Twenty fields, all 0: the caller reads fields 1, 2, 13 and 14 and wants "0" in each.
STATUS = ",".join(["0"] * 20) + "\r\n"


def main():
    labels = open(sys.argv[1], "ab")
    server = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
    server.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    server.bind(("127.0.0.1", 9100))
    server.listen(16)
    while True:
        conn, _ = server.accept()
        with conn:
            conn.settimeout(5)
            data = b""
            try:
                while True:
                    chunk = conn.recv(65536)
                    if not chunk:
                        break
                    data += chunk
                    # The status client keeps the connection open until it has the answer.
                    if data.strip() == b"~hs":
                        conn.sendall(STATUS.encode("ascii"))
                        break
            except OSError:
                pass
            if data and data.strip() != b"~hs":
                labels.write(data)
                labels.flush()


if __name__ == "__main__":
    main()
