# make test: builds and runs the tests; make start: serves the site on 127.0.0.1:8080 (see README.md)
SITE = 002_CoreTests/src/Core.Tests/Web

db:
	service mariadb status >/dev/null || service mariadb start
	mariadb -e "CREATE DATABASE IF NOT EXISTS tellara; CREATE USER IF NOT EXISTS 'tellara'@'localhost' \
	  IDENTIFIED BY 'tellara'; GRANT ALL ON tellara.* TO 'tellara'@'localhost'"
	mariadb tellara < $(SITE)/App_Data/schema.sql

test: db
	dotnet test 002_CoreTests/src/Core.Tests/Tests

start: db
	dotnet build $(SITE)
	fastcgi-mono-server4 /applications=/:$(CURDIR)/$(SITE) /socket=tcp:127.0.0.1:9000 & \
	trap 'kill $$!' EXIT; nginx -p $(CURDIR)/ -c nginx.conf

.PHONY: db test start
