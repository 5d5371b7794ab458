#!/usr/bin/env python3
# Stand-in for the statistics hosts: a loopback HTTP receiver on 127.0.0.1 that prints each request
# it gets (method, path with its query, and a POST's body) and answers 200 with an empty body, one
# thread a connection.
# Usage: statsreceiver.py [PORT] (default 9703; 0 picks a free port, printed in the "listening" line).
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer


class Receiver(BaseHTTPRequestHandler):
	protocol_version = "HTTP/1.1"

	def answer(self, body=b""):
		print(self.command, self.path, body.decode("utf-8", "replace"), flush=True)
		self.send_response(200)
		self.send_header("Content-Length", "0")
		self.end_headers()

	def do_GET(self):
		self.answer()

	def do_POST(self):
		self.answer(self.rfile.read(int(self.headers.get("Content-Length") or 0)))

	def log_message(self, format, *args):
		pass


server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 9703), Receiver)
print("listening on port", server.server_address[1], flush=True)
server.serve_forever()
