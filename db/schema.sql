-- The quality figures' tables, as the model classes in src/Models map them.
CREATE TABLE "Projects" (
    "ProjectID" serial PRIMARY KEY,
    "ProjectName" text,
    "Description" text,
    "ProjectOwner" text,
    "CompletionDate" timestamp,
    "ProjectStatus" text
);

CREATE TABLE "Environments" (
    "EnvID" serial PRIMARY KEY,
    "EnvName" text
);

CREATE TABLE "Defects" (
    "DefectID" serial PRIMARY KEY,
    "Description" text,
    "DefectDate" timestamp,
    "NumberOfDefects" integer,
    "ProjectID" integer NOT NULL REFERENCES "Projects",
    "EnvID" integer NOT NULL REFERENCES "Environments"
);

CREATE TABLE "Incidents" (
    "IncID" serial PRIMARY KEY,
    "IncidentName" text,
    "EnvID" integer REFERENCES "Environments",
    "ProjectID" integer REFERENCES "Projects",
    "NumOfIncidents" integer
);
