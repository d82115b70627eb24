-- Schemat bazy wzorcowej: wzorcowa.db w archiwum wzorcowa.zip (hasło jak w Konfiguracja.UnpackExemplaryDB).
-- Archiwum odtwarza się z tego pliku: sqlite3 wzorcowa.db < wzorcowa.sql && zip -P '<hasło>' wzorcowa.zip wzorcowa.db
CREATE TABLE szkola (
    name  TEXT PRIMARY KEY,
    value TEXT
);
CREATE TABLE bazy (
    nazwa TEXT PRIMARY KEY,
    plik  TEXT
);
CREATE TABLE osoby (
    id         INTEGER PRIMARY KEY AUTOINCREMENT,
    imie       TEXT,
    nazwisko   TEXT,
    pesel      TEXT,
    rodzaj     TEXT,
    data_urodz DATE,
    zdjecie    TEXT,
    archiwalna BOOLEAN NOT NULL DEFAULT FALSE,
    created    DATETIME DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE outsourcing (
    id      INTEGER PRIMARY KEY AUTOINCREMENT,
    created DATETIME DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE legitymacje (
    id             INTEGER PRIMARY KEY AUTOINCREMENT,
    nr_legit       TEXT,
    osoba_id       INTEGER REFERENCES osoby(id),
    created        DATETIME DEFAULT CURRENT_TIMESTAMP,
    wydana         DATETIME,
    data_druku     DATETIME,
    deactivated    DATETIME,
    nastepny       INTEGER REFERENCES legitymacje(id),
    outsourcing_id INTEGER REFERENCES outsourcing(id)
);
CREATE TABLE legitymacje_details (
    id           INTEGER PRIMARY KEY AUTOINCREMENT,
    legit_id     INTEGER REFERENCES legitymacje(id),
    zdjecie      TEXT,
    imie         TEXT,
    nazwisko     TEXT,
    pesel        TEXT,
    data_urodz   DATE,
    blankiet     TEXT,
    dyrektor     TEXT,
    nazwa_szkoly TEXT
);
CREATE TABLE pule_blankietow (
    id        INTEGER PRIMARY KEY AUTOINCREMENT,
    producent TEXT,
    partia    TEXT,
    rodzaj    TEXT,
    created   DATETIME DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE blankiety (
    id          INTEGER PRIMARY KEY AUTOINCREMENT,
    pula_id     INTEGER REFERENCES pule_blankietow(id),
    nr          TEXT,
    legit_id    INTEGER REFERENCES legitymacje(id),
    wydany      DATETIME,
    deactivated DATETIME,
    mifare      TEXT
);
CREATE TABLE hologramy (
    id          INTEGER PRIMARY KEY AUTOINCREMENT,
    pula        DATE,
    legit_id    INTEGER REFERENCES legitymacje(id),
    wydany      DATETIME,
    deactivated DATETIME,
    nastepny    INTEGER REFERENCES hologramy(id),
    komentarz   TEXT
);
