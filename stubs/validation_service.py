#!/usr/bin/python3
# Stand-in for the maker's SOAP validation service (src/validate/Service2.cs), which cannot be
# had here. A small SOAP 1.1 server (document/literal) that answers only the operations the
# program calls:
#   NewVersion         true when the version file named by "version" holds a newer version
#                      than "VersionNumber", else false
#   GetMessages        the text of the message file named by "version", or no value
#   FirsTimeValidation a licence-server stand-in: it refuses every key (false)
# Any other SOAPAction gets a SOAP Fault. Data files are read from data/ beside this file.
# Usage: python3 validation_service.py [port] [data folder]   (port 8765 by default)
import os
import signal
import sys
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.sax.saxutils import escape

NS = "www.zalbero.com/fxfwValidation"
SOAP = "http://schemas.xmlsoap.org/soap/envelope/"
DATA = sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "data")


class Fault(Exception):
	pass


def data_file(name):
	# Only a plain file name inside the data folder.
	if not name or "/" in name or "\\" in name or ".." in name:
		raise Fault("Bad file name: " + name)
	return os.path.join(DATA, name)


def version_tuple(text):
	try:
		parts = [int(p) for p in text.strip().split(".")]
	except ValueError:
		raise Fault("Bad version number: " + text)
	while parts and parts[-1] == 0:
		parts.pop()
	return parts


def new_version(args):
	try:
		with open(data_file(args.get("version", "")), encoding="utf-8") as f:
			newest = f.read()
	except OSError:
		raise Fault("No version file: " + args.get("version", ""))
	return "true" if version_tuple(newest) > version_tuple(args.get("VersionNumber", "")) else "false"


def get_messages(args):
	try:
		with open(data_file(args.get("version", "")), encoding="utf-8") as f:
			return escape(f.read().strip())
	except OSError:
		return None


def firs_time_validation(args):
	return "false"


OPERATIONS = {"NewVersion": new_version, "GetMessages": get_messages, "FirsTimeValidation": firs_time_validation}


def envelope(body):
	return ('<?xml version="1.0" encoding="utf-8"?>'
		'<soap:Envelope xmlns:soap="%s" xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" '
		'xmlns:xsd="http://www.w3.org/2001/XMLSchema"><soap:Body>%s</soap:Body></soap:Envelope>' % (SOAP, body))


class Handler(BaseHTTPRequestHandler):
	protocol_version = "HTTP/1.1"

	def do_POST(self):
		body = self.rfile.read(int(self.headers.get("Content-Length") or 0))
		action = (self.headers.get("SOAPAction") or "").strip('"')
		op = action[len(NS) + 1:] if action.startswith(NS + "/") else None
		try:
			if op not in OPERATIONS:
				raise Fault("Unknown SOAPAction: " + action)
			try:
				request = ET.fromstring(body).find("{%s}Body/{%s}%s" % (SOAP, NS, op))
			except ET.ParseError:
				request = None
			if request is None:
				raise Fault("No %s element in the request" % op)
			args = {child.tag.split("}")[-1]: child.text or "" for child in request}
			result = OPERATIONS[op](args)
			if result is None:
				inner = '<%sResponse xmlns="%s" />' % (op, NS)
			else:
				inner = '<%sResponse xmlns="%s"><%sResult>%s</%sResult></%sResponse>' % (op, NS, op, result, op, op)
			self.answer(200, envelope(inner))
		except Fault as e:
			self.answer(500, envelope("<soap:Fault><faultcode>soap:Client</faultcode><faultstring>%s</faultstring><detail /></soap:Fault>" % escape(str(e))))

	def answer(self, status, text):
		data = text.encode("utf-8")
		self.send_response(status)
		self.send_header("Content-Type", "text/xml; charset=utf-8")
		self.send_header("Content-Length", str(len(data)))
		self.end_headers()
		self.wfile.write(data)


def main():
	port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
	server = ThreadingHTTPServer(("127.0.0.1", port), Handler)
	server.daemon_threads = True
	signal.signal(signal.SIGTERM, lambda signum, frame: sys.exit(0))
	try:
		server.serve_forever()
	except KeyboardInterrupt:
		pass
	finally:
		server.server_close()


if __name__ == "__main__":
	main()
