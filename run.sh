#!/bin/bash
# Builds the solution and serves the sites on 127.0.0.1 with fastcgi-mono-server4 behind nginx,
# in the foreground, until Ctrl-C stops both.
set -e
cd "$(dirname "$0")"
ROOT=$PWD
SITES="001_SoldatoMailToolkitListManager:8081 002_SampleHtmlMail:8082 003_SampleListManager:8083 004_SampleLocalPickup:8084"
RUN=/tmp/mailtoolkit-run

dotnet build MailToolkit.slnx
mkdir -p $RUN
apps=""
servers=""
for site in $SITES; do
    dir=${site%%:*}
    port=${site##*:}
    mkdir -p /tmp/mailtoolkit-pickup/${dir:0:3}
    apps="$apps,*:$port:/:$ROOT/$dir/src"
    servers="$servers
    server {
        listen 127.0.0.1:$port;
        root $ROOT/$dir/src;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO \"\";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:9080;
        }
    }"
done
cat > $RUN/nginx.conf <<CONF
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events {}
http {
    access_log off;$servers
}
CONF

fastcgi-mono-server4 /applications=${apps#,} /socket=tcp:127.0.0.1:9080 &
fcgi=$!
nginx -c $RUN/nginx.conf -g 'daemon off;' &
ngx=$!
trap 'kill $fcgi $ngx 2>/dev/null' EXIT
trap 'exit 0' INT TERM
for site in $SITES; do echo "${site%%:*}: http://127.0.0.1:${site##*:}/"; done
wait -n
