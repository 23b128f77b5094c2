-- Schema of the default database Hoot.mdb (SQLite file reached through the OleDb stand-in),
-- at database version 2 with patch 2 applied (see DBManager.updateDatabase and applyPatch).
-- Access AUTOINCREMENT is INTEGER PRIMARY KEY AUTOINCREMENT; BIT is INTEGER holding 0 or 1.

CREATE TABLE tblVersions (VersionID INTEGER PRIMARY KEY AUTOINCREMENT, VersionNumber INTEGER UNIQUE);
INSERT INTO tblVersions (VersionNumber) VALUES (2);

CREATE TABLE tblPatches (PatchID INTEGER PRIMARY KEY AUTOINCREMENT, PatchNumber INTEGER UNIQUE);
INSERT INTO tblPatches (PatchNumber) VALUES (1);

CREATE TABLE Words (WordID INTEGER PRIMARY KEY AUTOINCREMENT, Word TEXT NOT NULL UNIQUE);

CREATE TABLE tblLexicons (
    LexiconID INTEGER PRIMARY KEY AUTOINCREMENT,
    LexiconName TEXT,
    LexiconSource TEXT,
    LexiconStuff TEXT,
    LexiconNotice TEXT,
    LexiconHookIndex INTEGER NOT NULL DEFAULT 0,
    LexLanguage TEXT DEFAULT 'en',
    LexiconInnerIndex INTEGER NOT NULL DEFAULT 0);

CREATE TABLE tblLexiconWords (
    LexiconID INTEGER NOT NULL,
    WordID INTEGER NOT NULL REFERENCES Words (WordID),
    FrontHooks TEXT,
    BackHooks TEXT,
    DefinitionID INTEGER NOT NULL DEFAULT 0,
    InnerFront INTEGER DEFAULT 0,
    InnerBack INTEGER DEFAULT 0,
    ProbFactor INTEGER NOT NULL DEFAULT 0,
    tempPlay INTEGER NOT NULL DEFAULT 0,
    PlayFactor INTEGER NOT NULL DEFAULT 0,
    OPlayFactor INTEGER NOT NULL DEFAULT 0,
    Anagrams INTEGER NOT NULL DEFAULT 0,
    PRIMARY KEY (LexiconID, WordID));

CREATE TABLE tblPrefixes (
    PrefixID INTEGER PRIMARY KEY AUTOINCREMENT,
    Prefix TEXT,
    PrefixLanguage TEXT NOT NULL DEFAULT '',
    CONSTRAINT PreLang UNIQUE (Prefix, PrefixLanguage));

CREATE TABLE tblSuffixes (
    SuffixID INTEGER PRIMARY KEY AUTOINCREMENT,
    Suffix TEXT,
    SuffixLanguage TEXT NOT NULL DEFAULT '',
    CONSTRAINT SufLang UNIQUE (Suffix, SuffixLanguage));

CREATE TABLE tblStems (StemID INTEGER PRIMARY KEY AUTOINCREMENT, Stem TEXT, StemType INTEGER);

CREATE TABLE tblUsers (UserID INTEGER PRIMARY KEY AUTOINCREMENT, UserName TEXT);

CREATE TABLE tblUserKnownWords (
    KnownID INTEGER PRIMARY KEY AUTOINCREMENT,
    UserID INTEGER REFERENCES tblUsers (UserID),
    WordID INTEGER REFERENCES Words (WordID),
    UNIQUE (UserID, WordID));

CREATE TABLE tblChecklists (
    CheckListID INTEGER PRIMARY KEY AUTOINCREMENT,
    UserID INTEGER REFERENCES tblUsers (UserID),
    Completion INTEGER DEFAULT 0,
    Task TEXT,
    UNIQUE (UserID, Task));

CREATE TABLE tblRecentItems (
    RecentID INTEGER PRIMARY KEY AUTOINCREMENT,
    UserID INTEGER REFERENCES tblUsers (UserID),
    RecentTag TEXT,
    RecentText TEXT);

CREATE TABLE tblListCategories (CategoryID INTEGER PRIMARY KEY AUTOINCREMENT, Category TEXT NOT NULL UNIQUE);
INSERT INTO tblListCategories (Category) VALUES ('Uncategorized');

CREATE TABLE WordLists (
    ListID INTEGER PRIMARY KEY AUTOINCREMENT,
    ListName TEXT,
    ListAuthor TEXT,
    ListCredits TEXT,
    ListSource TEXT,
    ListLink TEXT,
    ListDescription TEXT,
    CategoryID INTEGER NOT NULL DEFAULT 1 REFERENCES tblListCategories (CategoryID));

CREATE TABLE WordList (
    ListID INTEGER NOT NULL REFERENCES WordLists (ListID),
    WordID INTEGER NOT NULL REFERENCES Words (WordID),
    PRIMARY KEY (ListID, WordID));

CREATE TABLE DefinitionFile (Word TEXT, Definition TEXT);

CREATE TABLE tblDefinitions (DefinitionID INTEGER PRIMARY KEY AUTOINCREMENT, Definition TEXT UNIQUE);

CREATE TABLE tblDictionaries (DictionaryID INTEGER PRIMARY KEY AUTOINCREMENT, Dictionary TEXT, Lang TEXT);

CREATE TABLE tblWordDefinitions (
    WordDefID INTEGER PRIMARY KEY AUTOINCREMENT,
    WordID INTEGER REFERENCES Words (WordID),
    DictionaryID INTEGER,
    DefinitionID INTEGER REFERENCES tblDefinitions (DefinitionID),
    CONSTRAINT Special UNIQUE (WordID, DictionaryID, DefinitionID));

-- The words of each subject list with their hook data, per lexicon (read by SubjectListTableAdapter).
CREATE VIEW SubjectList AS
    SELECT tblLexiconWords.WordID, tblLexiconWords.FrontHooks, tblLexiconWords.BackHooks, Words.Word,
        tblLexiconWords.InnerFront, tblLexiconWords.InnerBack, tblLexiconWords.ProbFactor,
        tblLexiconWords.PlayFactor, tblLexiconWords.OPlayFactor, tblLexiconWords.LexiconID, WordLists.ListName
    FROM WordLists
        INNER JOIN WordList ON WordLists.ListID = WordList.ListID
        INNER JOIN Words ON WordList.WordID = Words.WordID
        INNER JOIN tblLexiconWords ON Words.WordID = tblLexiconWords.WordID;
