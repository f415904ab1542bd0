#!/bin/bash
# Sirve el sitio ASP.NET (por defecto src/site) en http://127.0.0.1:PUERTO/ (por defecto 8080)
# con fastcgi-mono-server4 (en PUERTO+1) detrás de nginx; al salir detiene los dos.
set -e
sitio=$(cd "${1:-$(dirname "$0")/src/site}" && pwd)
puerto=${2:-8080}
fcgi=$((puerto + 1))
tmp=$(mktemp -d)
cat > "$tmp/nginx.conf" <<FIN
daemon off;
pid $tmp/nginx.pid;
error_log $tmp/error.log;
events {}
http {
    access_log off;
    client_body_temp_path $tmp/body;
    fastcgi_temp_path $tmp/fastcgi;
    proxy_temp_path $tmp/proxy;
    uwsgi_temp_path $tmp/uwsgi;
    scgi_temp_path $tmp/scgi;
    server {
        listen 127.0.0.1:$puerto;
        location / {
            root $sitio;
            index Default.aspx;
            fastcgi_pass 127.0.0.1:$fcgi;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
FIN
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$tmp"' EXIT
trap 'exit 0' INT TERM
fastcgi-mono-server4 /applications=/:"$sitio" /socket=tcp:127.0.0.1:$fcgi &
nginx -c "$tmp/nginx.conf" -e "$tmp/error.log" &
echo "Sirviendo $sitio en http://127.0.0.1:$puerto/"
wait -n
