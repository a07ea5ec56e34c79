# Stand-in for the session service (a sign-in service, not rebuilt): a session is valid when its
# Cookie2 header is one of the tokens given. Usage: python3 stubs/session_service.py PORT TOKEN...
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        if not self.path.endswith("/isSessionValid"):
            return self.send_error(404)
        self.send_response(200)
        self.end_headers()
        self.wfile.write(b"true" if self.headers["Cookie2"] in sys.argv[2:] else b"false")


HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
