#!/bin/bash
# Serves the site on http://127.0.0.1:8091/ until stopped.
cd "$(dirname "$0")"
nginx -c "$PWD/nginx.conf" &
exec fastcgi-mono-server4 /applications=/:"$PWD/src/readonly/elvelor.com.20231229" /socket=tcp:127.0.0.1:9091
