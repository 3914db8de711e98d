-- Tool assemblies for the CAM interface's export (stubs/caminterface.sh and its tests): tool 1 a
-- face mill (CAM style 06 of the TopSolid interface, CAMID 12), tool 2 a twist drill (style 03),
-- each of a cutting part and a holder part. Tool 3, an end mill (style 07) in an angle head and a
-- collet chuck whose 3D models (holder.stl, tests/Models) lie in the data folder (.\ in InfoLink3
-- or InfoLink2). Tool 4, a ball touch probe (style 30) of one part, its adjusted Z (50) where the
-- outline's NOCUT holder begins. Tool 5, an external turning tool (style 31): an ISO insert (mask
-- 13) of 80 degrees, IC 12.7, r 0.8, 4.76 thick, in a holder without a model. Their outline is
-- tests/DXF/tool.dxf.
DELETE FROM CAMStyles WHERE ToolNr IN (1, 2, 3, 4, 5);
DELETE FROM ToolParts WHERE ToolNr IN (1, 2, 3, 4, 5);
DELETE FROM Tools WHERE Nr IN (1, 2, 3, 4, 5);
DELETE FROM Parts WHERE ID IN (101, 102, 103, 104, 105, 106, 107, 108, 109, 110);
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
INSERT INTO Tools (Nr, ID, Descript, Design, Machine, Teeth, DMC, CLength, CRadius, CArc, Sense, Coolent, Length)
  VALUES (3, 'T3', 'End mill 12 angle head', 'Mill', 'HSK63', 3, 12, 26, 0, 0, 2, 0, 180),
         (4, 'T4', 'Ball touch 6', 'Probe', 'HSK63', 1, 6, 0, 0, 0, 1, 0, 140);
INSERT INTO CAMStyles (ToolNr, CAMID, StyleId) VALUES (3, 12, '07'), (4, 12, '30');
INSERT INTO Parts (ID, Descript, MaskNr, DMC, CLength, ZInfluence, XInfluence, YInfluence, ArcInfluence, InfoLink2, InfoLink3, UNr, Cutter, NameGiving)
  VALUES (105, 'End mill 12', 2, 12, 26, 40, 0, 0, 0, NULL, NULL, 5005, 1, 1),
         (106, 'Angle head 90', 9, 0, 0, 60, 25, 10, 90, NULL, '.\\holder.stl', 5006, 0, 0),
         (107, 'Collet chuck ER20', 8, 0, 0, 70, 0, 0, 0, '.\\holder.stl', NULL, 5007, 0, 0),
         (108, 'Probe ball 6', 2, 6, 0, 120, 0, 0, 0, NULL, NULL, 5008, 1, 1);
INSERT INTO ToolParts (ToolNr, PartID, Pos, AdjZVal) VALUES (3, 105, 1, NULL), (3, 106, 2, NULL), (3, 107, 3, 75), (4, 108, 1, 50);
INSERT INTO Tools (Nr, ID, Descript, Design, Machine, Teeth, DMC, CLength, CRadius, CArc, Sense, Coolent, Length)
  VALUES (5, 'T5', 'External turn 80', 'Turn', 'VDI40', 1, 0, 12.9, 0.8, 80, 2, 1, 150);
INSERT INTO CAMStyles (ToolNr, CAMID, StyleId) VALUES (5, 12, '31');
INSERT INTO Parts (ID, Descript, MaskNr, MasksSubNr, CLength, CRadius, CArc, ZNose, NeckDia, CFreeArc, Sense, ZInfluence, XInfluence, UNr, Cutter, NameGiving)
  VALUES (109, 'Insert 80 IC 12.7 r 0.8', 13, 1, 12.9, 0.8, 80, 12.7, 4.76, 0, 2, 0, 0, 5009, 1, 0),
         (110, 'Holder external 25', 11, 0, 0, 0, 0, 0, 0, 0, 2, 150, 32, 5010, 0, 1);
INSERT INTO ToolParts (ToolNr, PartID, Pos) VALUES (5, 109, 1), (5, 110, 2);
