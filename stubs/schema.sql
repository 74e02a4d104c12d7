-- Stand-in database (SQLite) for SQL Server: its tables, views and stored procedure.
CREATE TABLE IVCaptureSites (ID INTEGER PRIMARY KEY, SEG TEXT, SITENAME TEXT, MODALITY TEXT, zone TEXT, CostCenter TEXT, tunnel TEXT, status TEXT, Count INTEGER);
CREATE TABLE IVCaptureUsers (ID INTEGER PRIMARY KEY);
CREATE VIEW vw_IVCaptureSites AS SELECT MODALITY, zone, tunnel, status, SUM(Count) AS count FROM IVCaptureSites GROUP BY MODALITY, zone, tunnel, status;
CREATE VIEW vw_IVCaptureSites_CTUp AS SELECT zone, SUM(Count) AS Count FROM IVCaptureSites WHERE MODALITY = 'CT' AND status = 'Up' GROUP BY zone;
CREATE TABLE procedures (name TEXT PRIMARY KEY, body TEXT);
INSERT INTO procedures VALUES ('usp_IVCaptureSites_SeriesByMod', 'SELECT MODALITY, zone, tunnel, status, SUM(Count) AS Count FROM IVCaptureSites
 WHERE (@Mod IS NULL OR MODALITY = @Mod) AND (@Tunnel IS NULL OR tunnel = @Tunnel) AND (@Status IS NULL OR status = @Status) AND (@Zone IS NULL OR zone = @Zone)
 GROUP BY MODALITY, zone, tunnel, status');
