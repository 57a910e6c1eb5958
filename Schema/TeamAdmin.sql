-- Team database (TeamAdmin.mdb): the team functions and the roster of team members. The build
-- makes the SQLite template bin/Resources/TeamAdmin.mdb from this file (stubs/OleDb opens it in
-- place of Jet).

CREATE TABLE TeamFunctions (
    TeamFunctionID INT PRIMARY KEY,
    TeamFunctionName TEXT,
    TeamFunctionDescription TEXT
);
-- The functions the roster picks from.
INSERT INTO TeamFunctions VALUES (1, 'Photographer', 'Takes the photos');
INSERT INTO TeamFunctions VALUES (2, 'Sales', 'Sells and takes payments');
INSERT INTO TeamFunctions VALUES (3, 'Manager', 'Runs the event');

CREATE TABLE TeamMembers (
    TMTeamMemberID INT PRIMARY KEY,
    TMFirstName TEXT,
    TMLastName TEXT,
    TMAddress TEXT,
    TMCity TEXT,
    TMState TEXT,
    TMPostCode TEXT,
    TMPhone TEXT,
    TMMobilePhone TEXT,
    TMEmail TEXT,
    TMTeamFunctionID INT,
    TMUserName TEXT,
    TMPassword TEXT
);
