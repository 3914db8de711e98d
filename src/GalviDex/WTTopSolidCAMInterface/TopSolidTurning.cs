/*
 * Builds a cutter part for the current tool in TopSolid and places it in a tool assembly.
 * GetInsert picks the insert subclass from the tool kind and the cut part's mask numbers, and
 * feeds it segment geometry from a vertex calculator. AddInsertToDocument then computes the
 * placement, gets the "Cutter" part document, and does the following inside one application
 * modification: writes its parameters, sketches the profile and extrudes it, publishes CAM
 * functions, and includes it in the assembly. CurrentTool is set by the constructor and read by
 * both methods. If a step throws, the modification is rolled back, the document is closed and a
 * warning is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TopSolid.Cad.Design.Automating;
using TopSolid.Kernel.Automating;
using GalviDex.ShapeLibrary.Library.Vertexes;
using GalviDex.WTCAMInterface;
using GalviDex.Base;

namespace GalviDex.WTTopSolidCAMInterface
{
  public class TopSolidTurning
  {
    #region privat fields

    /// <summary>SubMask values for which no insert is created.</summary>
    private List<int> xMasks = new List<int> { 117, 118 };
    /// <summary>SubMask values.</summary>
    private List<int> threadingStickSKJMasks = new List<int> { 192, 244 };
    /// <summary>SubMask values.</summary>
    private List<int> threadingSKJMasks = new List<int> { 126, 127 };
    #endregion

    /// <summary>Added insert to current assembly <paramref name="assemblyDocumentId" />.</summary>
    /// <param name="toolAssemblyFolder">Folder where the insert document will be added <paramref name="assemblyDocumentId" />.</param>
    /// <param name="assemblyDocumentId">Cuttig function document of toolAssembly.</param>
    /// <param name="docIdInsert">Newly created insert document.</param>
    /// <param name="occIdInsert">Newly created included occurence of insert document in toolAssembly.</param>
    public bool AddInsertToDocument(PdmObjectId toolAssemblyFolder, DocumentId assemblyDocumentId, out DocumentId docIdInsert, out ElementId occIdInsert)
    {
      // Stays Empty on every early return, and also when no assembly part's friendly name contains
      // the cut part description.
      occIdInsert = ElementId.Empty;
      // A null insert means nothing is built and false is returned with an empty document id.
      var insert = GetInsert(CurrentTool.ToolAssemblyData);
      if (insert == null)
      {
        docIdInsert = DocumentId.Empty;
        return false;
      }

      // Must run before the inclusion below, which reads InsertPlacementTransform.
      insert.CalculateInsertPlacement();
      bool isInserDocExist;
      // The out flag decides below whether the document is reset before it is filled again.
      var toolAssemblyPart = TopSolidCAM.GetToolAssemblyPart(toolAssemblyFolder, "Cutter", out isInserDocExist);
      docIdInsert = TopSolidHost.Documents.GetDocument(toolAssemblyPart);
      TopSolidHost.Documents.Open(ref docIdInsert);
      // On failure, false is returned while docIdInsert is already set and the document is open.
      if (!TopSolidHost.Application.StartModification("Add insert", false))
        return false;
      try
      {
        TopSolidHost.Documents.EnsureIsDirty(ref docIdInsert);
        if (!isInserDocExist)
          TopSolidCAM.ResetToolAssembly(docIdInsert);
        // The same variable first holds the description parameter, which gets "UNr Descript", and
        // is then reused for the complementary part number, which gets UNr alone.
        ElementId complementaryPartNumber = TopSolidHost.Parameters.GetDescriptionParameter(docIdInsert);
        TopSolidHost.Parameters.SetTextValue(complementaryPartNumber, (CurrentTool.ToolAssemblyData.PartCut.UNr + " " + CurrentTool.ToolAssemblyData.PartCut.Descript));
        complementaryPartNumber = TopSolidHost.Parameters.GetComplementaryPartNumberParameter(docIdInsert);
        TopSolidHost.Parameters.SetTextValue(complementaryPartNumber, (CurrentTool.ToolAssemblyData.PartCut.UNr).ToString());
        // The sketch lies on the absolute XY plane at the absolute origin and uses the absolute Y
        // axis as its direction, so profile coordinates are read in that frame.
        var sketch3dId = TopSolidHost.Sketches2D.CreateSketchIn3D(docIdInsert, new SmartPlane3D(TopSolidHost.Geometries3D.GetAbsoluteXYPlane(docIdInsert), false), new SmartPoint3D(TopSolidHost.Geometries3D.GetAbsoluteOriginPoint(docIdInsert)), false, new SmartDirection3D(TopSolidHost.Geometries3D.GetAbsoluteYAxis(docIdInsert), false));
        // Profile() creates vertices and segments, so it has to run between the sketch's
        // StartModification and EndModification.
        TopSolidHost.Sketches2D.StartModification(sketch3dId);
        TopSolidInsertProfile insertProfile = new TopSolidInsertProfile(insert.InsertData.Segments);
        TopSolidHost.Sketches2D.CreateProfile(insertProfile.Profile());
        TopSolidHost.Sketches2D.EndModification();
        var section3D = new SmartSection3D(sketch3dId);
        // Extrudes along the sketch normal by ExtrusionLength. A draft angle of exactly 0 passes
        // null, so the shape gets no draft.
        var insertId = TopSolidHost.Shapes.CreateExtrudedShape(docIdInsert, section3D, new SmartDirection3D(sketch3dId, true), new SmartReal(UnitType.Length, insert.ExtrusionLength), insert.DraftAngle == 0 ? null : new SmartReal(UnitType.Angle, insert.DraftAngle), false, false);
        TopSolidHost.Elements.SetColor(insertId, Color.Yellow);
        TopSolidHost.Elements.SetName(insertId, "Insert");
        // The shape is added to every representation of the document so that each one shows the
        // insert.
        foreach (var representation in TopSolidDesignHost.Representations.GetRepresentations(docIdInsert))
        {
          TopSolidDesignHost.Representations.AddRepresentationConstituent(representation, insertId);
        }
        {
          // The frame comes from the insert subclass and is published to the functions as
          // "CuttingEdgeOrigin".
          var coorf = insert.CuttingEdgeOriginFrame();
          {
            var cuttingEdgeOriginFrame = TopSolidHost.Geometries3D.CreateFrame(docIdInsert, coorf);
            AddFunctionsToInsertDoc(CurrentTool, docIdInsert, cuttingEdgeOriginFrame, insert.ToolOffsets(), insertId);
            // The insert is included under the cut part description, using the placement computed
            // earlier.
            TopSolidDesignHost.Assemblies.CreateInclusion(assemblyDocumentId, ElementId.Empty, CurrentTool.ToolAssemblyData.PartCut.Descript, docIdInsert, null, null, null, true, ElementId.Empty, ElementId.Empty, true, true, true, true, insert.InsertPlacementTransform, true);
            // All assembly parts are scanned, and the last one whose friendly name contains the
            // description is kept as the new occurrence.
            foreach (var insertOccurrence in TopSolidDesignHost.Assemblies.GetParts(assemblyDocumentId))
            {
              if(TopSolidHost.Elements.GetFriendlyName(insertOccurrence).Contains(CurrentTool.ToolAssemblyData.PartCut.Descript))
                occIdInsert = insertOccurrence;
            }
            // The modification is committed before the document is saved, closed and checked in.
            TopSolidHost.Application.EndModification(true, true);
            TopSolidHost.Documents.Save(docIdInsert);
            TopSolidHost.Documents.Close(docIdInsert, false, true);
            TopSolidHost.Pdm.CheckIn(toolAssemblyPart, true);
            // The checked-in cutter part is marked as validated in the PDM life cycle.
            TopSolidHost.Pdm.SetLifeCycleMainState(toolAssemblyPart, PdmLifeCycleMainState.Validated);
            return true;
          }
        }
      }
      catch (Exception e)
      {
        // Any exception from EndModification is swallowed here so that the document is still
        // closed and the warning is still shown.
        try
        {
          TopSolidHost.Application.EndModification(false, false);
        }
        catch (Exception) { }
        TopSolidHost.Documents.Close(docIdInsert, false, false);
        WTForms.ShowWarningMessageBox(String.Format("Error while importing tool assembly '{0}':" + "\nError details: {1}" +"\n\nCheck if the geometry data of cutting component '{2}' is correct by comparing the data with the outline.",CurrentTool.Description,e.Message,CurrentTool.ToolAssemblyData.PartCut.Descript), null);
        return false;
      }
    }

    /// <summary> Adds all functions like turning, toolOffset or cuttingShape to insert document <paramref name="docId" />.</summary>
    /// <param name="currentTool">Current tool to import.</param>
    /// <param name="docId">Insert document</param>
    /// <param name="cuttingEdgeOriginFrame">Origin of insert.</param>
    /// <param name="toolOffsets">List of automatic ToolOffsets of the insert.</param>
    /// <param name="cutter">Geometry of the insert.</param>
    private void AddFunctionsToInsertDoc(DataGenerator.TopSolidCAMTool currentTool, DocumentId docId, ElementId cuttingEdgeOriginFrame, List<TopSolidTurningToolOffset> toolOffsets, ElementId cutter)
    {
      // The list holds only the current tool, so the outer loop runs once.
      List<DataGenerator.TopSolidCAMTool> functions = new List<DataGenerator.TopSolidCAMTool> { currentTool };
      // index numbers the main tool functions and id numbers the ToolOffset functions; both start
      // at 1.
      var index = 1;
      var id = 1;
      foreach (var tool in functions)
      {
        var function = TopSolidCAM.CreateAndApplyFunctionDoc(docId, tool.Function(), index);
        foreach (var publishing in TopSolidCAM.GetFunctionPublishings(tool, docId))
        {
          TopSolidCAM.SetFunctionPublishing(function, publishing);
        }
        // Besides the tool's own publishings, each main function gets the cutting edge origin
        // frame.
        TopSolidCAM.SetFunctionPublishing(function, new TopSolidPublishingFrame("CuttingEdgeOrigin", cuttingEdgeOriginFrame));
        index += 1;
        TopSolidHost.Entities.IsOccurrence(function);
        var axis = TopSolidHost.Geometries3D.GetAbsoluteYAxis(docId);
        foreach (var item in toolOffsets)
        {
          // Creates one ToolOffset function per offset returned by the insert, each with its own
          // publishings and a rising id.
          function = TopSolidCAM.CreateAndApplyFunctionDoc(docId, "$TopSolid.Cam.NC.Functions", "ToolOffset", id);
          foreach (var publishing in TopSolidCAM.GetFunctionPublishings(item, docId))
          {
            TopSolidCAM.SetFunctionPublishing(function, publishing);
          }
              id += 1;
        }
      }

      // A single CuttingShape function publishes the extruded cutter, and the elements it returns
      // are coloured yellow.
      var cuttingShapeFunction = TopSolidCAM.CreateAndApplyFunctionDoc(docId, "$TopSolid.Cam.NC.Functions", "CuttingShape", 1);
      var shape = TopSolidCAM.SetFunctionPublishing(cuttingShapeFunction, new TopSolidPublishingShape("Shape", cutter));
      foreach (var item in shape)
      {
        TopSolidHost.Elements.SetColor(item, Color.Yellow);
      }
    }
    /// <summary>
    /// Set by the constructor and read by AddInsertToDocument and GetInsert.
    /// </summary>
    private DataGenerator.TopSolidCAMTool CurrentTool;

    /// <summary>Initialize an instance of <see cref="TopSolidTurning"/>.</summary>
    /// <param name="currentTool">Current tool from <see cref="DataGenerator.TopSolidCAMTool"/>.</param>
    public TopSolidTurning(DataGenerator.TopSolidCAMTool currentTool)
    {
      CurrentTool = currentTool;
    }

    /// <summary> Get insert of current <paramref name="toolAssembly" />.</summary>
    /// <param name="toolAssembly">Current tool assembly data.</param>
    /// <remarks> Creates new instance of <see cref="TopSolidInsert" />.</remarks>
    private TopSolidInsert GetInsert(toolDataContainer toolAssembly)
    {
      TopSolidInsert insert = null;
      Part cut = toolAssembly.PartCut;
      // ISO turning tools are handled only when the cut part has mask 13.
      if (CurrentTool is DataGenerator.ISOTurningTool && cut.MaskNr == 13)
      {
        insert = new TopSolidISOTurningInsert(toolAssembly);
        // The insert is created but then dropped for sub-masks 117 and 118, so the caller gets
        // null.
        if (xMasks.Contains(cut.MasksSubNr))
          return null;
        insert.SetInsertData(SPJVertexByNoseAngle(cut).SegmentGeometry());
      }
      // Grooving and threading tools use mask 13 for SPJ geometry and mask 14 for SKJ geometry.
      // With any other mask, the insert is returned without SetInsertData being called.
      if (CurrentTool is DataGenerator.GroovingTool || CurrentTool is DataGenerator.ThreadingTool)
      {
        if (CurrentTool is DataGenerator.GroovingTool)
          insert = new TopSolidGroovingInsert(toolAssembly);
        else
          insert = new TopSolidThreadingInsert(toolAssembly);
        if (cut.MaskNr == 13)
          insert.SetInsertData(SPJVertexByNoseAngle(cut).SegmentGeometry());
        // The part after the cut part in Parts is passed as the machine-side neighbour; it is null
        // if the cut part is missing or last.
        if (cut.MaskNr == 14)
          insert.SetInsertData(SKJVertexBySubMask(cut, toolAssembly.Parts.Find(cut)?.Next?.Value).SegmentGeometry());
      }

      return insert;
    }
    /// <summary> Checks the particular tool via specific nose angle.</summary>
    /// <param name="cut">Current part.</param>
    /// <returns>Vertex or Segment by tool.</returns>
    public static VertexCalculator SPJVertexByNoseAngle(Part cut)
    {

     // Values are used unscaled here, while SKJVertexBySubMask divides them by 1000.
     var tipRadiusHalf = cut.ZNose / 2;
      var tipRadius = cut.CRadius;
      var noseAngle = cut.CArc;
      var tangentialAngle = cut.CWidth;
      var edgeLength = cut.CLength;
      // A positive CWidth marks the insert as 7/9 angled, and for some angles this switches it to
      // a rhomboid calculator that also takes CLength.
      var is7or9angled = tangentialAngle > 0;
      var noseAngleEqualTo80DegMasksWithoutGeometricData = new List<int> { 111, 112, 113 };
      // The nose angle is converted to a whole number and matched in degrees; 0 stands for a round
      // insert.
      switch (Convert.ToInt16(noseAngle))
      {
        case 0:
          // Uses half of ZNose as the radius unless that is zero, in which case CRadius is used:
          // ZNose 12 gives 6, while ZNose 0 with CRadius 0.8 gives 0.8.
          return new RoundInsertCalculator(tipRadiusHalf == 0 ? tipRadius : tipRadiusHalf);
        case 35:
          return new RhombusVertexCalculator(tipRadiusHalf, noseAngle, tipRadius);
        case 55:
          if (is7or9angled)
            return new RhomboidVertexCalculator(tipRadiusHalf, noseAngle, edgeLength, tipRadius);
          return new RhombusVertexCalculator(tipRadiusHalf, noseAngle, tipRadius);
        case 60:
          return new TriangleVertexCalculator(tipRadiusHalf, tipRadius);
        case 75:
          return new RhombusVertexCalculator(tipRadiusHalf, noseAngle, tipRadius);
        case 80:
          // At 80 degrees, sub-masks 111 to 113 use the trigon calculator, with tipRadiusHalf
          // passed twice.
          if (noseAngleEqualTo80DegMasksWithoutGeometricData.Contains(cut.MasksSubNr))
            return new TrigonVertexCalculator(tipRadiusHalf, tipRadius, tipRadiusHalf);
          return new RhombusVertexCalculator(tipRadiusHalf, noseAngle, tipRadius);
        case 100:
          return new RhombusVertexCalculator(tipRadiusHalf, noseAngle, tipRadius);
        case 82:
        case 85:
        case 86:
          return new RhomboidVertexCalculator(tipRadiusHalf, noseAngle, edgeLength, tipRadius);
        // At 90 degrees the insert is a square unless it is 7/9 angled.
        case 90:
          if (is7or9angled)
            return new RhomboidVertexCalculator(tipRadiusHalf, noseAngle, edgeLength, tipRadius);
          return new SquareVertexCalculator(tipRadiusHalf, tipRadius);
        case 108:
          return new PentagonVertexCalculator(tipRadiusHalf, tipRadius);
        case 120:
          return new HexagonVertexCalculator(tipRadiusHalf, tipRadius);
        case 135:
          return new OctagonVertexCalculator(tipRadiusHalf, tipRadius);
        // Any angle not listed above uses a rhomboid if it is 7/9 angled, and a rhombus otherwise.
        default:
          // Fall back for unspecific angle but with 7/9 angled.
          if (is7or9angled)
            return new RhomboidVertexCalculator(tipRadiusHalf, noseAngle, edgeLength, tipRadius);
          return new RhombusVertexCalculator(tipRadiusHalf, noseAngle, tipRadius);
      }
    }

    /// <summary>
    /// Chooses the SKJ vertex calculator by sub-mask. Every dimension is divided by 1000, including
    /// CMainArc; for example, a Length of 3000 gives a blade thickness of 3.
    /// </summary>
    public static VertexCalculator SKJVertexBySubMask(Part cutPart, Part nextMachineSidePart)
    {
      var tipRadiusHalf = cutPart.ZNose / 2 / 1000;
      var tipRadius = cutPart.CRadius / 1000;
      var noseAngle = cutPart.CArc;
      var edgeLength = cutPart.CLength / 1000;
      var bladeThickness = cutPart.Length / 1000;
      var bladeWidth = cutPart.CWidth / 1000;
      var tipAngle = cutPart.CMainArc / 1000;
      var cuttingDepth = cutPart.DMNose / 1000;
      var mainCuttingChip = cutPart.ZConflict / 1000;
      var useLength = cutPart.UseLength / 1000;
      var xInfluence = cutPart.XInfluence / 1000;  
      // Takes MatchSize1 of the neighbour part when it is present and positive, and twice
      // XInfluence otherwise: with no neighbour and XInfluence 1500, the width is 3000 / 1000 = 3.
      var cuttingTipWidth = (nextMachineSidePart != null && nextMachineSidePart.MatchSize1 > 0 ? nextMachineSidePart.MatchSize1 : cutPart.XInfluence * 2) / 1000;
      // True only when Sense is 3. It is passed only to the 1402 and 1404 L/R grooving
      // calculators.
      var isCuttingTipAngledAt90Deg = cutPart.Sense == 3;

      switch (cutPart.MasksSubNr)
      {
        case 119:
          return new Grooving1402NVertex(bladeThickness, bladeWidth, tipRadius);
        case 120:
        case 121:
          return new Grooving1402LR_Vertex(bladeThickness, bladeWidth, tipRadius, tipAngle, isCuttingTipAngledAt90Deg);
        case 122:
        case 123:
          return new Grooving1404LR_Vertex(bladeThickness, bladeWidth, tipRadius, tipAngle, cuttingDepth, isCuttingTipAngledAt90Deg);
        case 124:
          return new Grooving1405N_Vertex(bladeThickness, bladeWidth, tipRadius, tipAngle, cuttingDepth);
        case 125:
          return new Grooving1410N_Vertex(bladeThickness, bladeWidth, tipRadius);
        case 126:
        case 127:
          // Sub-masks 126 and 127 are threading inserts and use the nose angle and ZConflict in
          // place of blade dimensions.
          return new Threading1408(tipRadiusHalf, edgeLength, mainCuttingChip, tipRadius, noseAngle);
        case 192:
          return new Grooving1406_Vertex(bladeThickness, bladeWidth, tipRadius, noseAngle);
        case 193:
          return new Grooving1407_Vertex(bladeThickness, bladeWidth, useLength, edgeLength, xInfluence, cuttingTipWidth, tipRadius);
        case 244:
          return new Grooving1407B_Vertex(bladeThickness, bladeWidth, useLength, edgeLength, xInfluence, cuttingTipWidth, tipRadius, noseAngle);
        // Unlisted sub-masks give null, and the caller calls SegmentGeometry() directly on the
        // result.
        default:
          return null;
      }
    }
  }
}
