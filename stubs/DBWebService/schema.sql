-- Schema of the DBWebService stand-in's database (SQLite): the tables the client's SQL names.
CREATE TABLE users (IDUser INTEGER PRIMARY KEY, UserName TEXT NOT NULL UNIQUE, Password TEXT NOT NULL);
CREATE TABLE userlocation (IDUser INTEGER NOT NULL, IDLocation INTEGER NOT NULL, PRIMARY KEY (IDUser, IDLocation));
CREATE TABLE cateringtableposition (IDcatering INTEGER NOT NULL, Licensekey TEXT, ActivationCode TEXT, TableComputer TEXT, TableUserName TEXT);
CREATE TABLE versiondb (Version TEXT NOT NULL);
INSERT INTO versiondb (Version) VALUES ('1.0');
