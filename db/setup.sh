#!/bin/sh
# Gives this machine the database that Globals.ConnectionMySQL names: Debian's MariaDB with TLS on
# (a self-signed certificate), database ZZZ, the program's account and a second cluster account,
# and the schema with its seed data. Run as root; it starts from a fresh database each time.
set -e
here=$(cd "$(dirname "$0")" && pwd)
ssl=/etc/mysql/fennono-ssl
if [ ! -f $ssl/cert.pem ]; then
  mkdir -p $ssl
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=localhost" \
    -keyout $ssl/key.pem -out $ssl/cert.pem 2>/dev/null
  chown -R mysql:mysql $ssl
fi
cat > /etc/mysql/mariadb.conf.d/90-fennono.cnf <<CNF
[mariadb]
ssl_cert = $ssl/cert.pem
ssl_key = $ssl/key.pem
CNF
if mysqladmin ping >/dev/null 2>&1; then
  service mariadb restart >/dev/null
else
  service mariadb start >/dev/null
fi
mysql <<SQL
DROP DATABASE IF EXISTS ZZZ;
CREATE DATABASE ZZZ DEFAULT CHARSET utf8;
CREATE USER IF NOT EXISTS 'remoteXXX'@'localhost' IDENTIFIED BY 'YYY*+*';
CREATE USER IF NOT EXISTS 'remoteXXX'@'127.0.0.1' IDENTIFIED BY 'YYY*+*';
CREATE USER IF NOT EXISTS 'clusterTWO'@'localhost' IDENTIFIED BY 'TwoPass*2';
CREATE USER IF NOT EXISTS 'clusterTWO'@'127.0.0.1' IDENTIFIED BY 'TwoPass*2';
GRANT ALL ON ZZZ.* TO 'remoteXXX'@'localhost', 'remoteXXX'@'127.0.0.1', 'clusterTWO'@'localhost', 'clusterTWO'@'127.0.0.1';
SQL
mysql ZZZ < "$here/schema.sql"
mysql -N -e "SHOW VARIABLES LIKE 'have_ssl'"
