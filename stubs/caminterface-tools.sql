-- Two tool assemblies for the CAM interface's export (stubs/caminterface.sh and its tests): tool 1 a
-- face mill (CAM style 06 of the TopSolid interface, CAMID 12), tool 2 a twist drill (style 03),
-- each of a cutting part and a holder part. Their outline (both) is tests/DXF/tool.dxf.
DELETE FROM CAMStyles WHERE ToolNr IN (1, 2);
DELETE FROM ToolParts WHERE ToolNr IN (1, 2);
DELETE FROM Tools WHERE Nr IN (1, 2);
DELETE FROM Parts WHERE ID IN (101, 102, 103, 104);
INSERT INTO Tools (Nr, ID, Descript, Design, Machine, Teeth, DMC, CLength, CRadius, CArc, Sense, Coolent, Length)
  VALUES (1, 'T1', 'Face mill 50', 'Mill', 'HSK63', 4, 50, 10, 0.8, 0, 2, 1, 120),
         (2, 'T2', 'Twist drill 8.5', 'Drill', 'HSK63', 2, 8.5, 60, 0, 118, 2, 0, 150);
INSERT INTO CAMStyles (ToolNr, CAMID, StyleId) VALUES (1, 12, '06'), (2, 12, '03');
INSERT INTO Parts (ID, Descript, MaskNr, DMC, CLength, CMainArc, CArc, ZInfluence, UNr, Cutter, NameGiving)
  VALUES (101, 'Face mill head 50', 2, 50, 10, 45, 0, 40, 5001, 1, 1),
         (102, 'Holder HSK63 face mill', 8, 0, 0, 0, 0, 80, 5002, 0, 0),
         (103, 'Drill 8.5', 4, 8.5, 60, 0, 118, 90, 5003, 1, 1),
         (104, 'Holder HSK63 collet', 8, 0, 0, 0, 0, 60, 5004, 0, 0);
INSERT INTO ToolParts (ToolNr, PartID, Pos) VALUES (1, 101, 1), (1, 102, 2), (2, 103, 1), (2, 104, 2);
