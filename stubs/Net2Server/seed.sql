-- Seed data of the Net2 server stand-in (stubs/Net2Server), loaded into a fresh database at every start.
-- Operators sign in by name and password; ChallengeTypes lists the ways they receive the code of a
-- second sign-in step (none: no second step). The types are the keys the tool compares them with.
CREATE TABLE sdk.Operators (OperatorID INTEGER PRIMARY KEY, Name TEXT NOT NULL, Password TEXT NOT NULL, ChallengeTypes TEXT NOT NULL);
INSERT INTO sdk.Operators VALUES
  (1, 'Engineer', 'engineer1', 'GetText118,GetText119'),
  (2, 'Reception', 'reception1', 'GetText119'),
  (3, 'Installer', 'installer1', '');

CREATE TABLE sdk.IOBoards (IOBoardID INTEGER PRIMARY KEY, Name TEXT, MACAddress TEXT, IPAddress TEXT, Subnet TEXT, Gateway TEXT,
  LastUpdated DATETIME, Version TEXT, RespondedToLastDetect BIT, Bound BIT, Status INTEGER, Online BIT);
INSERT INTO sdk.IOBoards VALUES
  (1, 'Main entrance', '00-50-C2-4A-10-01', '10.0.5.21', '255.255.255.0', '10.0.5.1', '2026-12-01 08:30:00', '5.02', 1, 1, 100, 1),
  (2, 'Service yard', '00-50-C2-4A-10-02', '10.0.5.22', '255.255.255.0', '10.0.5.1', '2026-11-20 17:05:00', '4.10', 0, 0, 20, 0);

CREATE TABLE sdk.Inputs (IOBoardID INTEGER, InputIndex INTEGER, Name TEXT, IsPressed BIT);
INSERT INTO sdk.Inputs VALUES
  (1, 0, 'Exit button', 0), (1, 1, NULL, 1), (1, 2, 'Door contact', 1), (1, 3, NULL, 0),
  (2, 0, 'Barrier loop', 1), (2, 1, NULL, 0);

CREATE TABLE sdk.Outputs (IOBoardID INTEGER, OutputIndex INTEGER, Name TEXT, IsEnergised BIT);
INSERT INTO sdk.Outputs VALUES
  (1, 0, 'Door release', 0), (1, 1, NULL, 1), (1, 2, 'Sounder', 0), (1, 3, NULL, 0);
