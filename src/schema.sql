-- The tables and columns that TVDB Reader reads and writes.
CREATE TABLE IF NOT EXISTS source (
    ID          INT AUTO_INCREMENT PRIMARY KEY,
    name        VARCHAR(255) NOT NULL,
    code        VARCHAR(255),
    type        VARCHAR(50) NOT NULL,
    url         VARCHAR(255),
    description TEXT
);

CREATE TABLE IF NOT EXISTS sr_users_hub (
    ID       INT AUTO_INCREMENT PRIMARY KEY,
    hub_name VARCHAR(255) NOT NULL
);

CREATE TABLE IF NOT EXISTS program_rating (
    ID    INT AUTO_INCREMENT PRIMARY KEY,
    code  VARCHAR(50) NOT NULL,
    hubID INT NULL
);

CREATE TABLE IF NOT EXISTS program (
    ID         INT AUTO_INCREMENT PRIMARY KEY,
    name       VARCHAR(255) NOT NULL,
    nameShort  VARCHAR(255),
    datafeedID INT,
    sourceID   INT,
    series     TINYINT,
    firstAired DATE,
    synopsis   TEXT,
    duration   INT,
    ratingID   INT NULL,
    hubID      INT NULL
);

CREATE TABLE IF NOT EXISTS program_episode (
    ID           INT AUTO_INCREMENT PRIMARY KEY,
    programID    INT NOT NULL,
    datafeedID   INT,
    seasonNumber INT,
    number       INT,
    name         VARCHAR(255),
    firstAired   DATE,
    synopsis     TEXT
);

CREATE TABLE IF NOT EXISTS program_tag (
    ID        INT AUTO_INCREMENT PRIMARY KEY,
    programID INT NOT NULL,
    `key`     VARCHAR(50) NOT NULL,
    `value`   TEXT,
    `type`    VARCHAR(20)
);
