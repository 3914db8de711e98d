/*
 * Builds a tool assembly in a connected TopSolid session from the current tool's data. It finds or
 * creates the library project and its folder tree, rebuilds an assembly document and its holder
 * and cutter or insert part documents, attaches CAM functions with their publishings, and checks
 * the documents in as Validated. Callers connect first, then run CheckTopSolidState, which sets
 * ProjectId, and then Start, which stores the tool and branches to StartMilling or StartTurning.
 * Both paths reuse documents found by name or by complementary part number and clear their old
 * content with the Reset methods. They wrap edits in StartModification/EndModification pairs that
 * are rolled back and closed unsaved on error. The nested profile classes turn the tool's 2D
 * outline entities into a closed sketch profile that is revolved into a solid.
 */
using System;
using System.Collections.Generic;
using GalviDex.WTCAMInterface;
using GalviDex.Base;
using System.Windows.Forms;
using GalviDex.ShapeLibrary;
using System.Reflection;
using static GalviDex.WTTopSolidCAMInterface.DataGenerator;
using System.Globalization;
using TopSolid.Kernel.Automating;
using TopSolid.Cad.Design.Automating;
using TopSolid.Cad.Drafting.Automating;
using System.ServiceModel;
using System.Diagnostics;
using Media3D = System.Windows.Media.Media3D;

namespace GalviDex.WTTopSolidCAMInterface
{
    /// <summary>
    /// Holds the state for one import and maintains this folder layout: the project named by
    /// LanriNorLibraryName holds the assembly documents and a PartFolderName folder. That folder
    /// holds one folder per tool, named after its ToolID. Each tool folder holds the cutter and
    /// single-holder part documents and a HolderPartsFolderName folder for holder parts taken from
    /// STEP models.
    /// </summary>
    public class TopSolidCAM
    {
        /// <summary>
        /// Degrees-to-radians factor, e.g. 90 * DEG2RAD is about 1.5708.
        /// </summary>
        public static double DEG2RAD = Math.PI / 180.0;
        /// <summary>
        /// Name of the PDM project that AddFolder looks up or creates and then references from the
        /// user's project; the assembly documents of all tools are created in it.
        /// </summary>
        private const string LanriNorLibraryName = "LanriNor Tools";
        /// <summary>
        /// Project folder under the library project that FindAndMovePartsFolders finds, ignoring
        /// case, or creates; it collects one subfolder per tool.
        /// </summary>
        private const string PartFolderName = "Tool Assembly Parts";
        /// <summary>
        /// Subfolder inside each tool's folder that receives the holder part documents built from
        /// STEP models, one document per holder part ID.
        /// </summary>
        private const string HolderPartsFolderName = "Holder Parts";
        private const int STEPHolderCollisionAnalysisShapeImportLimit = 10;


        /// <summary>
        /// Disconnects the design host before the kernel host, the reverse of the order Connect
        /// uses.
        /// </summary>
        public void Disconnect()
        {
            TopSolid.Cad.Design.Automating.TopSolidDesignHost.Disconnect();
            TopSolid.Kernel.Automating.TopSolidHost.Disconnect();
        }

        /// <summary>
        /// With HostAddress (and HostPort) in the configuration file the host is reached there, else
        /// on this machine.
        /// </summary>
        public void Connect()
        {
            // An empty HostAddress value skips DefineConnection. When an address is given,
            // HostPort is parsed with invariant culture, and int.Parse throws if that value is
            // empty or not a number.
            string hostAddress = WTCAMIO.GetConfigValue("HostAddress");
            if (hostAddress.Length > 0)
                TopSolidHost.DefineConnection(hostAddress, int.Parse(WTCAMIO.GetConfigValue("HostPort"), CultureInfo.InvariantCulture), null, 0);
            TopSolidHost.Connect();
            TopSolidDesignHost.Connect();
        }


        /// <summary>
        /// Parsed outline of the current tool, with holder, cutter and shaft entity lists. Only
        /// StartMilling assigns it, and AddShapeHolder and AddShapeCutterToDocument read it, so
        /// they depend on StartMilling having run for the same tool.
        /// </summary>
        private TopSolidToolShapeParser ToolShape;
        /// <summary>
        /// Tool being imported; set by Start and read by most methods that name, number or place
        /// documents.
        /// </summary>
        private TopSolidCAMTool CurrentTool;
        /// <summary>
        /// Project holding the edited document, set by CheckTopSolidState. AddFolder adds the
        /// library project to this project's references, so CheckTopSolidState has to succeed
        /// before Start.
        /// </summary>
        private PdmObjectId ProjectId;

        /// <summary>
        /// Converts millimetres to metres, the unit the sketch points are created in, e.g. 25 mm
        /// becomes 0.025.
        /// </summary>
        public static double MMtoMeter(double length)
        {
            return length / 1000.0;
        }


        /// <summary>
        /// Imports a milling tool. The holder comes from a user 3D model file when
        /// ImportUserModelFile is set and the file is found. Failing that, it comes from STEP
        /// models of the holder parts, and failing that, from the revolved holder outline. The
        /// cutter is then built from the outline, and the assembly occurrences inherit the
        /// functions of cutter and holders. An exception inside the main block rolls back the open
        /// modification, closes the assembly unsaved and shows a warning instead of propagating.
        /// </summary>
        public void StartMilling()
        {
            ToolShape = CurrentTool.ToolShape();
            string projectName = TopSolidHost.Pdm.GetName(ProjectId);
            PdmObjectId wtFolderId; // folder "LanriNor Tools"
            // Finds or creates the library project and adds it to the current project's
            // references; wtFolderId is where the assembly documents live.
            AddFolder(ProjectId, LanriNorLibraryName, out wtFolderId);
            // Also moves a folder for this ToolID that still sits directly under the library
            // project into the parts folder, so FindFolder below finds it there.
            PdmObjectId partFolder = FindAndMovePartsFolders(ref wtFolderId);

            // A part document, not an assembly, in the library project whose complementary part
            // number equals the ToolID has its check-out undone and its major revisions set
            // Obsolete; it is not reused afterwards.
            PdmObjectId id = FindExistingToolAssemblyPartDoc(wtFolderId, CurrentTool.ToolID);
            if (!id.IsEmpty)
            {
                UndoCheckOutAndSetAllObsolete(id);
            }

            // The assembly is matched by its complementary part number, which this method sets to
            // the ToolID further down. A rerun for the same tool therefore finds and rebuilds the
            // same document instead of adding another.
            id = FindExistingToolAssemblyAssemblyDoc(wtFolderId, CurrentTool.ToolID);
            bool assemblyDocFound = !id.IsEmpty;
            if (id.IsEmpty)
            {
                id = TopSolidHost.Pdm.CreateDocument(wtFolderId, ".TopAsm", true); // Create even if not valid 3D shape
            }
            else
            {
                UndoCheckOutAndSetAllObsolete(id);
            }

            // The PDM name follows the tool description on every run, so a changed description
            // renames the assembly document.
            TopSolidHost.Pdm.SetName(id, CurrentTool.Description);
            DocumentId docId = TopSolidHost.Documents.GetDocument(id);
            TopSolidHost.Documents.Open(ref docId);

            // If TopSolid does not start the modification, nothing is built and no message is
            // shown.
            if (TopSolidHost.Application.StartModification("Creating Tool Assembly", true))
            {
                try
                {
                    TopSolidHost.Documents.EnsureIsDirty(ref docId);
                    // A reused assembly has its shapes removed from its representations and its
                    // operations, frames, planes and points deleted before new content is added.
                    if (assemblyDocFound) ResetTurningToolAssemblyAssemblyDoc(docId);

                    PdmObjectId toolPartsFolderId = FindFolder(partFolder, CurrentTool.ToolID.ToString());
                    // The first modification ends here; the holder and cutter methods below open
                    // and end their own modifications on their part documents.
                    TopSolidHost.Application.EndModification(true, true);

                    // Tool folders are named by ToolID, e.g. tool 4711 gets a folder "4711" under
                    // the parts folder; they are created on the first import and found again on
                    // later ones.
                    if (toolPartsFolderId.IsEmpty) toolPartsFolderId = TopSolidHost.Pdm.CreateFolder(partFolder, CurrentTool.ToolID.ToString());

                    PdmObjectId holderPartsFolderId = FindFolder(toolPartsFolderId, HolderPartsFolderName);
                    if (holderPartsFolderId.IsEmpty) holderPartsFolderId = TopSolidHost.Pdm.CreateFolder(toolPartsFolderId, HolderPartsFolderName);

                    List<DocumentId> holderDocIds = new List<DocumentId>();

                    // TryGet3DUserModel is evaluated only when ImportUserModelFile is true; if it
                    // finds no file, control falls through to the STEP parts or the outline shape.
                    if (CurrentTool.ImportUserModelFile && CurrentTool.TryGet3DUserModel(out var modelPath))
                    {
                        AddHolderModelToDocument(toolPartsFolderId, docId, modelPath, out var docIdHolderModel);
                        holderDocIds.Add(docIdHolderModel);
                    }
                    else if (HolderModelPartExists())
                        AddToolAssemblyHolderPartsToDocument(holderPartsFolderId, docId, CurrentTool.ToolID, out holderDocIds);
                    else
                    {
                        AddHolderShapeToDocument(holderPartsFolderId, docId, out var docIdHolder, ToolShape);
                        holderDocIds.Add(docIdHolder);
                    }

                    // Second modification on the assembly, for its parameters and the tooling
                    // function.
                    TopSolidHost.Application.StartModification("Add functions", true);

                    var descriptionParameterId = TopSolidHost.Parameters.GetDescriptionParameter(docId);
                    TopSolidHost.Parameters.SetTextValue(descriptionParameterId, CurrentTool.Description);

                    // The complementary part number set to the ToolID is the key
                    // FindExistingToolAssemblyAssemblyDoc matches on the next import.
                    var complementaryPartNumberParameterId = TopSolidHost.Parameters.GetComplementaryPartNumberParameter(docId);
                    TopSolidHost.Parameters.SetTextValue(complementaryPartNumberParameterId, CurrentTool.ToolID.ToString());

                    // Provides function ToolingShank_1 from the Tooling domain and publishes the
                    // machine name from the tool data, a size of 0 and the frame created below.
                    var toolingParId = CreateAndApplyFunctionDoc(docId, "$TopSolid.Cam.NC.Functions.Tooling", "ToolingShank", 1);
                    SetFunctionPublishing(toolingParId, new TopSolidPublishingText("ToolingSystemName", CurrentTool.ToolAssemblyData.Machine));
                    SetFunctionPublishing(toolingParId, new TopSolidPublishingRealLength("ToolingSystemSize", 0.0));
                    // The tooling frame sits at the origin with X and Y reversed and Z kept, a
                    // 180° turn about Z compared with DefaultFrame3D.
                    var frame = new Frame3D(new Point3D(0, 0, 0), -Direction3D.DX, -Direction3D.DY, Direction3D.DZ);
                    var symbolYAxisId = TopSolidHost.Geometries3D.CreateFrame(docId, frame);
                    SetFunctionPublishing(toolingParId, new TopSolidPublishingFrame("ToolingSystemFrame", symbolYAxisId));

                    TopSolidHost.Application.EndModification(true, true);

                    // Runs with its own modification on the Cutter part. On failure it shows its
                    // own warning and returns false, so the assembly is still saved, without a
                    // cutter.
                    AddShapeCutterToDocument(toolPartsFolderId, docId, out var docIdInsert, out _);

                    // Needs the cutter and holder inclusions to exist, so it runs after both have
                    // been added.
                    TopSolidHost.Application.StartModification("InheritOccurrenceFunctions from cutter and holder", true);
                    InheritCutterAndHolderFunctions(docId, holderDocIds, docIdInsert);
                    TopSolidHost.Application.EndModification(true, true);

                    // Save, close, check-in and Validated state in this order; every part document
                    // method in this class ends with the same sequence.
                    TopSolidHost.Documents.Save(docId);
                    TopSolidHost.Documents.Close(docId, false, true);
                    TopSolidHost.Pdm.CheckIn(id, true);
                    TopSolidHost.Pdm.SetLifeCycleMainState(id, PdmLifeCycleMainState.Validated);
                }
                catch (Exception exp)
                {
                    // EndModification(false, false) discards pending changes. It is guarded
                    // because the failure can happen while no modification is open, for example
                    // inside the holder methods, which end their own before rethrowing.
                    try { TopSolidHost.Application.EndModification(false, false); } catch (Exception) { }
                    TopSolidHost.Documents.Close(docId, false, false);
                    // The message carries the text and stack trace of whatever failed, including
                    // exceptions rethrown by the holder methods.
                    ShowWarningMessage("Error while importing tool assembly '" + CurrentTool.Description + "':\n" + exp.Message + "':\n" + exp.StackTrace);
                }
            }
        }

        /// <summary>
        /// Compares the definition of every part occurrence of the assembly with the cutter
        /// document and with each holder document. A matching occurrence inherits all functions of
        /// its definition document, so the assembly's occurrences carry the functions created in
        /// the part documents. Occurrences of any other definition are left unchanged.
        /// </summary>
        private static void InheritCutterAndHolderFunctions(
            DocumentId docId,
            List<DocumentId> holderDocs,
            DocumentId docIdInsert)
        {
            foreach (var assemblyOccId in TopSolidDesignHost.Assemblies.GetParts(docId))
            {
                if (TopSolidDesignHost.Assemblies.GetOccurrenceDefinition(assemblyOccId).Equals(docIdInsert))
                    TopSolidDesignHost.Assemblies.InheritOccurrenceFunctions(assemblyOccId, TopSolidHost.Entities.GetFunctions(docIdInsert));

                foreach (var holderDocId in holderDocs)
                {
                    if (TopSolidDesignHost.Assemblies.GetOccurrenceDefinition(assemblyOccId).Equals(holderDocId))
                        TopSolidDesignHost.Assemblies.InheritOccurrenceFunctions(assemblyOccId, TopSolidHost.Entities.GetFunctions(holderDocId));
                }
            }
        }

        /// <summary>
        /// Returns the PartFolderName folder under the library project, creating and checking it in
        /// when missing. It also moves every folder named after the current ToolID that is still a
        /// direct child of the library project into it. folderId is only read. When the
        /// constituents call yields null for the sub folders, nothing is created and the returned
        /// id wraps an empty folder id.
        /// </summary>
        private PdmObjectId FindAndMovePartsFolders(ref PdmObjectId folderId)
        {
            TopSolidHost.Pdm.GetProjectFolderConstituents(new PdmProjectFolderId(folderId.Id), out List<PdmProjectFolderId> subProjects, out List<PdmObjectId> parts);
            PdmProjectFolderId partFolderId = PdmProjectFolderId.Empty;
            if (subProjects != null)
            {
                foreach (var item in subProjects)
                {
                    if (TopSolidHost.Pdm.GetProjectFolderName(item).Equals(PartFolderName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        partFolderId = item;
                        break;
                    }
                }
                if (partFolderId.IsEmpty)
                {
                    var id = TopSolidHost.Pdm.CreateFolder(folderId, PartFolderName);
                    partFolderId = new PdmProjectFolderId(id.Id);
                    TopSolidHost.Pdm.CheckIn(id, true);
                }

                // This scans the same list read before the parts folder was created, so that
                // folder is not in it. Folder names are compared with the ToolID text ignoring
                // case, e.g. "4711".
                foreach (var item in subProjects)
                {
                    if (TopSolidHost.Pdm.GetProjectFolderName(item).Equals(CurrentTool.ToolID.ToString(), StringComparison.InvariantCultureIgnoreCase))
                        TopSolidHost.Pdm.MoveProjectFolder(item, partFolderId);
                }
            }
            return new PdmObjectId(partFolderId.Id);
        }

        /// <summary>
        /// Prepares an existing document for a rebuild. The pending check-out is undone, and each
        /// major revision is set to Validated and then to Obsolete, so all of them end Obsolete.
        /// The caller's closing sequence later checks in the new content and sets it Validated.
        /// </summary>
        public void UndoCheckOutAndSetAllObsolete(PdmObjectId toolPdmId)
        {
            TopSolidHost.Pdm.UndoCheckOut(toolPdmId);

            foreach (var versionId in TopSolidHost.Pdm.GetMajorRevisions(toolPdmId))
            {
                TopSolidHost.Pdm.SetMajorRevisionLifeCycleMainState(versionId, PdmLifeCycleMainState.Validated);
                TopSolidHost.Pdm.SetMajorRevisionLifeCycleMainState(versionId, PdmLifeCycleMainState.Obsolete);
            }
        }

        /// <summary>
        /// Applies UndoCheckOutAndSetAllObsolete to the documents directly in the folder; documents
        /// in sub folders such as HolderPartsFolderName are not visited, and a null document list
        /// changes nothing.
        /// </summary>
        public void SetAllObsoleteInFolder(PdmObjectId folderPdmId)
        {
            TopSolidHost.Pdm.GetConstituents(folderPdmId, out var subFolders, out var embeddedDocuments);
            if (embeddedDocuments != null)
            {
                foreach (var item in embeddedDocuments)
                    UndoCheckOutAndSetAllObsolete(item);
            }
        }

        /// <summary>
        /// Walks the tool's parts with ToolPartsPositionCalculator for STEP models and skips the
        /// cutter. For each part that has a model, it builds the placement and hands it to
        /// AddHolderPartModelToDocument. The out list receives one document per part that was
        /// added, and exceptions from the add are not caught here. The result is true when at least
        /// one non-cutter part had a model, even if adding it returned false.
        /// </summary>
        public bool AddToolAssemblyHolderPartsToDocument(
            PdmObjectId toolAssemblyFolder,
            DocumentId assemblyDocumentId,
            int toolNr,
            out List<DocumentId> docIdHolders)
        {
            docIdHolders = new List<DocumentId>();
            ToolPartsPositionCalculator storage = new ToolPartsPositionCalculator(WTCAMInterfaceApp.wtDP, toolNr, ModelType.STEP);
            bool isThereAtLeastOneModel = true;
            while (storage.NextPart())
            {
                if (!storage.CurrentPartIsCutter())
                {
                    storage.CalcCurrentPart();
                    if (storage.CurrentPartHasModel)
                    {
                        isThereAtLeastOneModel = false;
                        // new Matrix3D() is the identity, and Rotate and Translate append. The
                        // model is therefore first turned about Y by roty degrees, since the WPF
                        // quaternion takes degrees, and then moved. The translation goes from mm
                        // to m, e.g. (0, 0, 85) becomes (0, 0, 0.085).
                        Media3D.Matrix3D transform = new Media3D.Matrix3D();
                        transform.Rotate(new Media3D.Quaternion(new Media3D.Vector3D(0, 1, 0), storage.CurrentRotation.roty));
                        transform.Translate(new Media3D.Vector3D(storage.CurrentTranslation.x / 1000.0, storage.CurrentTranslation.y / 1000.0, storage.CurrentTranslation.z / 1000.0));
                        var topSolidTransform3D = transform.ToTopSolidTransformation();

                        // A false result, when the modification could not start, leaves the part
                        // out of the list and so out of function inheritance.
                        if (AddHolderPartModelToDocument(toolAssemblyFolder, assemblyDocumentId, storage.CurrentModelPath, storage.CurrentPart.PartData, out var docIdHolder, topSolidTransform3D))
                            docIdHolders.Add(docIdHolder);
                    }
                }
            }
            return !isThereAtLeastOneModel;
        }

        /// <summary>
        /// Builds or refreshes one holder part document from a STEP model and includes it in the
        /// assembly at transform3D, or at the identity when that is null. The part is looked up in
        /// toolAssemblyFolder by complementary part number part.ID; if none matches, it is created
        /// with the name part.Descript. If the modification cannot start, the method returns false
        /// without importing. Exceptions roll back, close the part unsaved and are rethrown.
        /// </summary>
        public bool AddHolderPartModelToDocument(
            PdmObjectId toolAssemblyFolder,
            DocumentId assemblyDocumentId,
            string modelFile,
            PositionCalculatorPart part,
            out DocumentId docIdHolder,
            Transform3D? transform3D = null)
        {
            var importer = new ImportModel();
            PdmObjectId partId = GetToolAssemblyHolderPart(toolAssemblyFolder, part.Descript, part.ID, out bool newPart);
            docIdHolder = TopSolidHost.Documents.GetDocument(partId);
            TopSolidHost.Documents.Open(ref docIdHolder);

            if (!TopSolidHost.Application.StartModification("Add holder", false))
                return false;

            try
            {
                TopSolidHost.Documents.EnsureIsDirty(ref docIdHolder);

                // Writing part.ID as complementary part number is what lets
                // GetToolAssemblyHolderPart find this document on the next import.
                TopSolidHost.Parameters.SetTextValue(TopSolidHost.Parameters.GetComplementaryPartNumberParameter(docIdHolder), part.ID.ToString());

                // Both branches import the model; a reused part is reset first so its earlier
                // content is cleared before the new import.
                if (newPart) importer.Import3DModelToPart(docIdHolder, modelFile);
                else
                {
                    ResetToolAssembly(docIdHolder);
                    importer.Import3DModelToPart(docIdHolder, modelFile);
                }

                // Functions are added for the shapes now in the part, up to the limit in
                // AddFunctionsToHolderDoc.
                AddFunctionsToHolderDoc(docIdHolder, TopSolidHost.Shapes.GetShapes(docIdHolder));

                // The inclusion is named after the holder description PartHold.Descript of the
                // tool data, not after this part's own description.
                TopSolidDesignHost.Assemblies.CreateInclusion(assemblyDocumentId, ElementId.Empty, CurrentTool.ToolAssemblyData.PartHold.Descript, docIdHolder, null, null, null, true, ElementId.Empty, ElementId.Empty, true, true, true, true, transform3D ?? Transform3D.Identity, true);

                TopSolidHost.Application.EndModification(true, true);

                TopSolidHost.Documents.Save(docIdHolder);
                TopSolidHost.Documents.Close(docIdHolder, false, true);
                TopSolidHost.Pdm.CheckIn(partId, true);
                TopSolidHost.Pdm.SetLifeCycleMainState(partId, PdmLifeCycleMainState.Validated);
                return true;
            }
            catch (Exception)
            {
                // A failing EndModification is swallowed so that the original exception is the one
                // that reaches the caller.
                try { TopSolidHost.Application.EndModification(false, false); } catch (Exception) { }
                TopSolidHost.Documents.Close(docIdHolder, false, false);
                throw;
            }
        }

        /// <summary>
        /// Follows the same sequence as AddHolderPartModelToDocument for a single holder from the
        /// user's 3D model file. The part is looked up by the fixed name "3D Model Holder" in
        /// toolAssemblyFolder, which is the tool's folder in both callers, and no complementary
        /// part number is written.
        /// </summary>
        public bool AddHolderModelToDocument(
            PdmObjectId toolAssemblyFolder,
            DocumentId assemblyDocumentId,
            string modelFile,
            out DocumentId docIdHolder,
            Transform3D? transform3D = null)
        {
            var importer = new ImportModel();
            PdmObjectId id = GetToolAssemblyPart(toolAssemblyFolder, "3D Model Holder", out bool newPart);
            docIdHolder = TopSolidHost.Documents.GetDocument(id);
            TopSolidHost.Documents.Open(ref docIdHolder);

            if (!TopSolidHost.Application.StartModification("Add holder", false))
                return false;

            try
            {
                TopSolidHost.Documents.EnsureIsDirty(ref docIdHolder);

                if (newPart) importer.Import3DModelToPart(docIdHolder, modelFile);
                else
                {
                    ResetToolAssembly(docIdHolder);
                    importer.Import3DModelToPart(docIdHolder, modelFile);
                }

                AddFunctionsToHolderDoc(docIdHolder, TopSolidHost.Shapes.GetShapes(docIdHolder));

                TopSolidDesignHost.Assemblies.CreateInclusion(assemblyDocumentId, ElementId.Empty, CurrentTool.ToolAssemblyData.PartHold.Descript, docIdHolder, null, null, null, true, ElementId.Empty, ElementId.Empty, true, true, true, true, transform3D ?? Transform3D.Identity, true);

                TopSolidHost.Application.EndModification(true, true);

                TopSolidHost.Documents.Save(docIdHolder);
                TopSolidHost.Documents.Close(docIdHolder, false, true);
                TopSolidHost.Pdm.CheckIn(id, true);
                TopSolidHost.Pdm.SetLifeCycleMainState(id, PdmLifeCycleMainState.Validated);
                return true;
            }
            catch (Exception ex)
            {
                try { TopSolidHost.Application.EndModification(false, false); } catch (Exception) { }
                TopSolidHost.Documents.Close(docIdHolder, false, false);
                throw ex;
            }
        }

        /// <summary>
        /// Fallback holder for milling when no model exists. A part named "Shape Holder" gets a
        /// solid revolved from the holder outline in ToolShape. The solid is included turned 90°
        /// about X and moved along Z by minus the assembly length, e.g. a Length of 120 mm gives a
        /// Z shift of -0.12 m.
        /// </summary>
        public bool AddHolderShapeToDocument(PdmObjectId toolAssemblyFolder, DocumentId assemblyDocumentId, out DocumentId docIdHolder, TopSolidToolShapeParser toolShape)
        {
            PdmObjectId id = GetToolAssemblyPart(toolAssemblyFolder, "Shape Holder", out bool newPart);
            docIdHolder = TopSolidHost.Documents.GetDocument(id);
            TopSolidHost.Documents.Open(ref docIdHolder);

            if (!TopSolidHost.Application.StartModification("Add holder", false))
                return false;

            try
            {
                TopSolidHost.Documents.EnsureIsDirty(ref docIdHolder);

                if (!newPart)
                    ResetToolAssembly(docIdHolder);

                AddShapeHolder(docIdHolder, toolShape);

                Media3D.Matrix3D transform = new Media3D.Matrix3D();
                transform.Rotate(new Media3D.Quaternion(new Media3D.Vector3D(1, 0, 0), 90));
                transform.Translate(new Media3D.Vector3D(0, 0, -CurrentTool.ToolAssemblyData.Length / 1000.0));
                var topSolidTransform3D = transform.ToTopSolidTransformation();
                TopSolidDesignHost.Assemblies.CreateInclusion(assemblyDocumentId, ElementId.Empty, CurrentTool.ToolAssemblyData.PartHold.Descript, docIdHolder, null, null, null, true, ElementId.Empty, ElementId.Empty, true, true, true, true, topSolidTransform3D, true);

                TopSolidHost.Application.EndModification(true, true);

                TopSolidHost.Documents.Save(docIdHolder);
                TopSolidHost.Documents.Close(docIdHolder, false, true);
                TopSolidHost.Pdm.CheckIn(id, true);
                TopSolidHost.Pdm.SetLifeCycleMainState(id, PdmLifeCycleMainState.Validated);
                return true;
            }
            catch (Exception)
            {
                try { TopSolidHost.Application.EndModification(false, false); } catch (Exception) { }
                TopSolidHost.Documents.Close(docIdHolder, false, false);
                throw;
            }
        }

        /// <summary>
        /// When the outline has holder entities, they are revolved into a dark grey solid, and the
        /// hidden sketch is published as the "Revolute Section" of function
        /// CollisionAnalysisRevolutionShape_2. Without holder entities the part stays empty.
        /// </summary>
        private void AddShapeHolder(DocumentId docIdHolder, TopSolidToolShapeParser toolShape)
        {
            var sketchId2d = ElementId.Empty;
            if (ToolShape.Holder.Count > 0)
            {
                var idSection = CreateToolSegment(docIdHolder, ToolShape.Holder, ref sketchId2d);
                TopSolidHost.Elements.SetColor(idSection, TopSolid.Kernel.Automating.Color.DarkGray);
                var functionExternalId = CreateAndApplyFunctionDoc(docIdHolder, "$TopSolid.Cam.NC.Functions", "CollisionAnalysisRevolutionShape", 2);
                SetFunctionPublishing(functionExternalId, new TopSolidPublishingSection("Revolute Section", sketchId2d));
            }
        }

        /// <summary>
        /// Creates a CollisionAnalysisShape function for every shape that is in the docIdHolder
        /// At most STEPHolderCollisionAnalysisShapeImportLimit shapes are analyzed
        /// </summary>
        /// <param name="docIdHolder"></param>
        /// <param name="shapes"></param>
        private void AddFunctionsToHolderDoc(
            DocumentId docIdHolder,
            List<ElementId> shapes)
        {
            // Occurrence numbers start at 1, so the functions are named CollisionAnalysisShape_1,
            // _2 and so on. With 14 shapes only the first 10 are used; with 3 shapes all three get
            // a function.
            int cnt = 1;
            List<ElementId> consideredShapes;
            if (shapes.Count > STEPHolderCollisionAnalysisShapeImportLimit)
                consideredShapes = shapes.GetRange(0, STEPHolderCollisionAnalysisShapeImportLimit);
            else
                consideredShapes = shapes;
            foreach (var item in consideredShapes)
            {
                var ef = CreateAndApplyFunctionDoc(docIdHolder, "$TopSolid.Cam.NC.Functions", "CollisionAnalysisShape", cnt);
                SetFunctionPublishing(ef, new TopSolidPublishingShape("Shape", item));
                cnt++;
            }
        }

        /// <summary>
        /// Builds the "Cutter" part with a yellow cutting solid and a blue shaft solid revolved
        /// from the outline. It adds one function per tool and one ToolOffset function per offset,
        /// includes the part in the assembly and reports the matching occurrence in occIdInsert.
        /// Unlike the holder methods it handles its own exceptions: it rolls back, closes the part
        /// unsaved, shows a warning and returns false.
        /// </summary>
        public bool AddShapeCutterToDocument(PdmObjectId toolAssemblyFolder, DocumentId assemblyDocumentId, out DocumentId docIdInsert, out ElementId occIdInsert)
        {
            occIdInsert = ElementId.Empty;
            PdmObjectId id = GetToolAssemblyPart(toolAssemblyFolder, "Cutter", out bool newPart);
            docIdInsert = TopSolidHost.Documents.GetDocument(id);
            TopSolidHost.Documents.Open(ref docIdInsert);

            if (!TopSolidHost.Application.StartModification("Add insert", false))
                return false;

            try
            {
                TopSolidHost.Documents.EnsureIsDirty(ref docIdInsert);

                if (!newPart)
                {
                    ResetToolAssembly(docIdInsert);
                }

                var elemId = TopSolidHost.Parameters.GetDescriptionParameter(docIdInsert);
                // The description becomes UNr, a space and Descript, e.g. UNr 12 and "Insert" give
                // "12 Insert"; the complementary part number is UNr alone.
                TopSolidHost.Parameters.SetTextValue(elemId, CurrentTool.ToolAssemblyData.PartCut.UNr + " " + CurrentTool.ToolAssemblyData.PartCut.Descript);

                elemId = TopSolidHost.Parameters.GetComplementaryPartNumberParameter(docIdInsert);
                TopSolidHost.Parameters.SetTextValue(elemId, CurrentTool.ToolAssemblyData.PartCut.UNr.ToString());

                ElementId functionExternalId;
                // Each CreateToolSegment call overwrites the sketch id, so each section publishing
                // refers to the sketch made just before it.
                ElementId sketchId2D = ElementId.Empty;

                if (ToolShape.Cutter.Count > 0)
                {
                    var idSection = CreateToolSegment(docIdInsert, ToolShape.Cutter, ref sketchId2D);
                    TopSolidHost.Elements.SetColor(idSection, TopSolid.Kernel.Automating.Color.Yellow);
                    functionExternalId = CreateAndApplyFunctionDoc(docIdInsert, "$TopSolid.Cam.NC.Functions", "CuttingRevolutionShape", 1);
                    SetFunctionPublishing(functionExternalId, new TopSolidPublishingSection("Revolution Section", sketchId2D));
                }

                if (ToolShape.Shaft.Count > 0)
                {
                    var idSection = CreateToolSegment(docIdInsert, ToolShape.Shaft, ref sketchId2D);
                    TopSolidHost.Elements.SetColor(idSection, TopSolid.Kernel.Automating.Color.Blue);
                    functionExternalId = CreateAndApplyFunctionDoc(docIdInsert, "$TopSolid.Cam.NC.Functions", "CollisionAnalysisRevolutionShape", 1);
                    SetFunctionPublishing(functionExternalId, new TopSolidPublishingSection("Revolute Section", sketchId2D));
                }

                // A multi tool contributes all of its sub tools, each with its own tool function;
                // any other tool contributes itself.
                var tools = new List<TopSolidCAMTool>();
                if (CurrentTool is IMultiTool) tools.AddRange((CurrentTool as IMultiTool).getTools());
                else tools.Add(CurrentTool);

                // fcount numbers the tool functions and vcount the offsets across all tools.
                // vcount is not reset per tool, e.g. two tools with two offsets each give
                // ToolOffset_1 to ToolOffset_4.
                var fcount = 1;
                var vcount = 1;
                foreach (var tool in tools)
                {
                    // tool.Function() supplies domain and name; the publishings come from the
                    // tool's members that carry TopSolidPublishing attributes, see
                    // GetFunctionPublishings.
                    functionExternalId = CreateAndApplyFunctionDoc(docIdInsert, tool.Function(), fcount);
                    foreach (var item in GetFunctionPublishings(tool, docIdInsert))
                        SetFunctionPublishing(functionExternalId, item);
                    fcount++;

                    var yAxisWorldId = TopSolidHost.Geometries3D.GetAbsoluteYAxis(docIdInsert);
                    foreach (var vcorr in tool.CalcOffsets)
                    {
                        // Each offset gets the publishings of its own members plus both directions
                        // set to the part's absolute Y axis, the axis CreateToolSegment revolves
                        // about.
                        functionExternalId = CreateAndApplyFunctionDoc(docIdInsert, "$TopSolid.Cam.NC.Functions", "ToolOffset", vcount);
                        foreach (var item in GetFunctionPublishings(vcorr, docIdInsert))
                            SetFunctionPublishing(functionExternalId, item);
                        SetFunctionPublishing(functionExternalId, new TopSolidPublishingAxis("RespectDirection", yAxisWorldId));
                        SetFunctionPublishing(functionExternalId, new TopSolidPublishingAxis("PlungeDirection", yAxisWorldId));
                        vcount++;
                    }
                }

                // The cutter is turned 90° about X, then about Y by minus SumArcInfluence degrees,
                // then shifted by the tool shifts in metres. X is dropped for a BoringBar, and Y
                // and Z are negated. E.g. ToolShiftX 10, ToolShiftY 5 and ToolShiftZ 200 mm give
                // (0.01, -0.005, -0.2), or (0, -0.005, -0.2) for a boring bar.
                var transformCutter = Transform3D.Identity;
                Media3D.Matrix3D transform = new Media3D.Matrix3D();
                transform.Rotate(new Media3D.Quaternion(new Media3D.Vector3D(1, 0, 0), 90));
                transform.Rotate(new Media3D.Quaternion(new Media3D.Vector3D(0, 1, 0), CurrentTool.ToolAssemblyData.SumArcInfluence * -1.0));
                transform.Translate(new Media3D.Vector3D(CurrentTool is BoringBar ? 0 : CurrentTool.ToolAssemblyData.ToolShiftX / 1000.0, -CurrentTool.ToolAssemblyData.ToolShiftY / 1000.0, -CurrentTool.ToolAssemblyData.ToolShiftZ / 1000.0));
                transformCutter = transform.ToTopSolidTransformation();
                TopSolidDesignHost.Assemblies.CreateInclusion(assemblyDocumentId, ElementId.Empty, CurrentTool.ToolAssemblyData.PartCut.Descript, docIdInsert, null, null, null, true, ElementId.Empty, ElementId.Empty, true, true, true, true, transformCutter, true);
                // The occurrence is picked by its friendly name containing PartCut.Descript. When
                // several match, the last one in the list wins; with none, occIdInsert stays
                // Empty.
                var ids = TopSolidDesignHost.Assemblies.GetParts(assemblyDocumentId);
                foreach (var item in ids)
                {
                    if (TopSolidHost.Elements.GetFriendlyName(item).Contains(CurrentTool.ToolAssemblyData.PartCut.Descript))
                        occIdInsert = item;
                }

                TopSolidHost.Application.EndModification(true, true);

                TopSolidHost.Documents.Save(docIdInsert);
                TopSolidHost.Documents.Close(docIdInsert, false, true);
                TopSolidHost.Pdm.CheckIn(id, true);
                TopSolidHost.Pdm.SetLifeCycleMainState(id, PdmLifeCycleMainState.Validated);

                return true;
            }
            catch (Exception ex)
            {
                // The warning tells the user the assembly goes on without a cutter, which matches
                // StartMilling continuing after a false result.
                try { TopSolidHost.Application.EndModification(false, false); } catch (Exception) { }
                TopSolidHost.Documents.Close(docIdInsert, false, false);
                WTForms.ShowWarningMessageBox("Error while importing tool assembly '" + CurrentTool.Description + "':\n" + "Error details: " + ex.Message + "\n\nCheck if the geometry data of cutting component '" + CurrentTool.ToolAssemblyData.PartCut.Descript + "' is correct by comparing the data with the outline.\nThe tool assembly is imported without a cutter.", null);
                return false;
            }
        }

        /// <summary>
        /// Imports a turning tool and returns before touching PDM if the insert data fails
        /// IsTurningInsertGeometryDataValid. The holder comes from the user model file or the STEP
        /// holder parts; there is no outline fallback here. The insert is built by TopSolidTurning
        /// from the current tool. Errors inside the main modification are reported as in
        /// StartMilling.
        /// </summary>
        public void StartTurning()
        {
            if (!IsTurningInsertGeometryDataValid())
                return;

            string projectName = TopSolidHost.Pdm.GetName(ProjectId);
            AddFolder(ProjectId, LanriNorLibraryName, out var wtFolderId);

            // This is an information message only. The import continues, and
            // AddToolAssemblyHolderPartsToDocument then adds no holder.
            if (!HolderModelPartExists() && !(CurrentTool.ImportUserModelFile && CurrentTool.TryGet3DUserModel(out _)))
                ShowInfoMessage("Error while importing tool assembly '" + CurrentTool.Description + "':\n" + "None of the tool assembly parts contain a 3D model file (stp, step, stl) and no 3D user model file exists.\nOnly the cutter is imported now. Add 3D models and reimport to see the holder.");

            // Unlike StartMilling, no older part document carrying the ToolID is looked up here;
            // only the assembly document is reused.
            PdmObjectId partFolder = FindAndMovePartsFolders(ref wtFolderId);

            PdmObjectId id = FindExistingToolAssemblyAssemblyDoc(wtFolderId, CurrentTool.ToolID);
            bool assemblyDocFound = !id.IsEmpty;
            if (id.IsEmpty)
            {
                id = TopSolidHost.Pdm.CreateDocument(wtFolderId, ".TopAsm", true); // Create even if not valid 3D shape
            }
            else
                UndoCheckOutAndSetAllObsolete(id);

            TopSolidHost.Pdm.SetName(id, CurrentTool.Description);
            DocumentId docId = TopSolidHost.Documents.GetDocument(id);
            TopSolidHost.Documents.Open(ref docId);

            if (TopSolidHost.Application.StartModification("Creating Tool Assembly", true))
            {
                try
                {
                    TopSolidHost.Documents.EnsureIsDirty(ref docId);
                    if (assemblyDocFound)
                        ResetTurningToolAssemblyAssemblyDoc(docId);

                    TopSolidTurning topSolidTurning = new TopSolidTurning(CurrentTool);

                    PdmObjectId toolPartsFolderId = FindFolder(partFolder, CurrentTool.ToolID.ToString());
                    TopSolidHost.Application.EndModification(true, true);
                    if (toolPartsFolderId.IsEmpty) toolPartsFolderId = TopSolidHost.Pdm.CreateFolder(partFolder, CurrentTool.ToolID.ToString());

                    PdmObjectId holderPartsFolderId = FindFolder(toolPartsFolderId, HolderPartsFolderName);
                    if (holderPartsFolderId.IsEmpty) holderPartsFolderId = TopSolidHost.Pdm.CreateFolder(toolPartsFolderId, HolderPartsFolderName);

                    // The earlier revisions of the documents in the tool's parts folder are made
                    // obsolete before the holder and insert parts are rebuilt and checked in.
                    SetAllObsoleteInFolder(toolPartsFolderId);

                    // holderDocIds is what the function inheritance below matches against; it
                    // stays empty when no holder is added.
                    List<DocumentId> holderDocIds = new List<DocumentId>();
                    if (CurrentTool.ImportUserModelFile && CurrentTool.TryGet3DUserModel(out var modelPath))
                    {
                        AddHolderModelToDocument(toolPartsFolderId, docId, modelPath, out var docIdHolder);
                        holderDocIds.Add(docIdHolder);
                    }
                    else
                        AddToolAssemblyHolderPartsToDocument(holderPartsFolderId, docId, CurrentTool.ToolID, out holderDocIds);

                    TopSolidHost.Application.StartModification("Add functions", true);

                    var descriptionParameterId = TopSolidHost.Parameters.GetDescriptionParameter(docId);
                    TopSolidHost.Parameters.SetTextValue(descriptionParameterId, CurrentTool.Description);

                    var complementaryPartNumberParameterId = TopSolidHost.Parameters.GetComplementaryPartNumberParameter(docId);
                    TopSolidHost.Parameters.SetTextValue(complementaryPartNumberParameterId, CurrentTool.ToolID.ToString());

                    var toolingParId = CreateAndApplyFunctionDoc(docId, "$TopSolid.Cam.NC.Functions.Tooling", "ToolingShank", 1);
                    SetFunctionPublishing(toolingParId, new TopSolidPublishingText("ToolingSystemName", CurrentTool.ToolAssemblyData.Machine));
                    SetFunctionPublishing(toolingParId, new TopSolidPublishingRealLength("ToolingSystemSize", 0.0));
                    var frame = new Frame3D(new Point3D(0, 0, 0), -Direction3D.DX, -Direction3D.DY, Direction3D.DZ);
                    var symbolYAxisId = TopSolidHost.Geometries3D.CreateFrame(docId, frame);
                    SetFunctionPublishing(toolingParId, new TopSolidPublishingFrame("ToolingSystemFrame", symbolYAxisId));

                    TopSolidHost.Application.EndModification(true, true);

                    // The insert's document id returned here is the one whose functions the
                    // assembly occurrence inherits below.
                    topSolidTurning.AddInsertToDocument(toolPartsFolderId, docId, out var docIdInsert, out var occIdInsert);

                    TopSolidHost.Application.StartModification("InheritOccurrenceFunctions from insert and holder", true);
                    InheritCutterAndHolderFunctions(docId, holderDocIds, docIdInsert);
                    TopSolidHost.Application.EndModification(true, true);

                    TopSolidHost.Documents.Save(docId);
                    TopSolidHost.Documents.Close(docId, false, true);
                    TopSolidHost.Pdm.CheckIn(id, true);
                    TopSolidHost.Pdm.SetLifeCycleMainState(id, PdmLifeCycleMainState.Validated);
                }
                catch (Exception exp)
                {
                    try { TopSolidHost.Application.EndModification(false, false); } catch (Exception) { }
                    TopSolidHost.Documents.Close(docId, false, false);
                    ShowWarningMessage("Error while importing tool assembly '" + CurrentTool.Description + "':\n" + exp.Message + "':\n" + exp.StackTrace);
                }
            }
        }

        /// <summary>
        /// Checks the cutting component values the turning insert needs and collects one line per
        /// missing value into a single warning. A zero counts as missing, and Length is required
        /// only when MaskNr is 14. E.g. CRadius 0 and NeckDia 0 produce two lines, each starting
        /// with "- ", and the method returns false.
        /// </summary>
        private bool IsTurningInsertGeometryDataValid()
        {
            var ci = CurrentTool.ToolAssemblyData.PartCut;
            List<string> missingData = new List<string>();
            if (ci.CRadius == 0)
                missingData.Add("Corner radius C8/D1 missing.");
            if (ci.Length == 0 && ci.MaskNr == 14)
                missingData.Add("Length G1 is missing.");
            if (ci.NeckDia == 0)
                missingData.Add("Insert thickness G4/C1 is missing.");

            if (missingData.Count > 0)
            {
                var message = string.Format("Data error(s) in cutting component '{0}' of tool assembly '{1}':\n", ci.Descript, CurrentTool.Description) +
                    "- " + string.Join("\n- ", missingData) +
                    "\n\nSet the correct value(s) and import the tool assembly again.";
                ShowWarningMessage(message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true at the first non-cutter part whose calculated data reports a model, and
        /// false when none does. It builds its own calculator, so no other iteration is affected.
        /// </summary>
        private bool HolderModelPartExists()
        {
            ToolPartsPositionCalculator storage = new ToolPartsPositionCalculator(WTCAMInterfaceApp.wtDP, CurrentTool.ToolID, ModelType.STEP);
            while (storage.NextPart())
            {
                if (!storage.CurrentPartIsCutter())
                {
                    storage.CalcCurrentPart();
                    if (storage.CurrentPartHasModel)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Looks up a holder part by complementary part number id inside toolAssemblyFolder. When
        /// none matches, it creates a .TopPrt document named partName and sets newPart. A new
        /// document does not yet carry the number; AddHolderPartModelToDocument writes it.
        /// </summary>
        public PdmObjectId GetToolAssemblyHolderPart(PdmObjectId toolAssemblyFolder, string partName, int id, out bool newPart)
        {
            var partFolder = FindPartByComplementaryPartNumber(toolAssemblyFolder, id);
            newPart = partFolder.IsEmpty;
            if (newPart)
            {
                partFolder = TopSolidHost.Pdm.CreateDocument(toolAssemblyFolder, ".TopPrt", true);
                TopSolidHost.Pdm.SetName(partFolder, partName);
            }
            return partFolder;
        }

        /// <summary>
        /// Name-based counterpart of GetToolAssemblyHolderPart, used for the fixed names "3D Model
        /// Holder", "Shape Holder" and "Cutter"; names match ignoring case.
        /// </summary>
        public static PdmObjectId GetToolAssemblyPart(PdmObjectId toolAssemblyFolder, string partName, out bool newPart)
        {
            var partFolder = FindPart(toolAssemblyFolder, partName);
            newPart = partFolder.IsEmpty;
            if (newPart)
            {
                partFolder = TopSolidHost.Pdm.CreateDocument(toolAssemblyFolder, ".TopPrt", true);
                TopSolidHost.Pdm.SetName(partFolder, partName);
            }
            return partFolder;
        }

        /// <summary>
        /// Has to succeed before Start, since it is where ProjectId is set. It needs an edited
        /// document and then searches the projects for the one containing it. Either failure shows
        /// an information message and returns false.
        /// </summary>
        public bool CheckTopSolidState()
        {
            if (!TopSolidHost.Documents.EditedDocument.IsEmpty)
            {
                var pdmObjectId = TopSolidHost.Documents.GetPdmObject(TopSolidHost.Documents.EditedDocument);
                ProjectId = FindProjectOfEditedDocument(pdmObjectId);
                if (ProjectId.IsEmpty)
                {
                    ShowInfoMessage("No project is open in TopSolid.");
                    return false;
                }
            }
            else
            {
                ShowInfoMessage("No document is open in TopSolid.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Dividing by 1,000,000 drops the last six digits, so those leading parts must be equal
        /// and the full number at least the required one. E.g. current 712005042 and required
        /// 712006000 share 712, but current is lower, so the update message is shown. A current
        /// 713000000 gives the incompatibility message.
        /// </summary>
        public bool CheckTopSolidVersion(int requiredVersion)
        {
            int currentTopSolidMainVersion = TopSolidHost.Version / 1000000;
            int requiredMainVersion = requiredVersion / 1000000;
            if (currentTopSolidMainVersion != requiredMainVersion)
            {
                ShowInfoMessage("This version of TopSolid is not compatible.\nTopSolid version: " + GetMajorMinorVersionString(TopSolidHost.Version) + "\nRequired by interface: " + GetMajorMinorVersionString(requiredVersion));
                return false;
            }
            else if (TopSolidHost.Version < requiredVersion)
            {
                ShowInfoMessage("TopSolid must be updated to use the interface.\nTopSolid version: " + GetVersionString(TopSolidHost.Version) + "\nRequired by interface: " + GetVersionString(requiredVersion));
                return false;
            }
            return true;
        }

        string GetVersionString(int version)
        {
            int generation = version / 100000000;
            var remaining = version - generation * 100000000;
            int year = remaining / 1000000;
            remaining = remaining - year * 1000000;
            int month = remaining / 1000;
            int build = remaining - month * 1000;
            return string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}.{3}", generation, year, month, build);
        }

        /// <summary>
        /// First two parts of the GetVersionString split, e.g. 712005042 gives "7.12".
        /// </summary>
        string GetMajorMinorVersionString(int version)
        {
            int major = version / 100000000;
            var remaining = version - major * 100000000;
            int minor = remaining / 1000000;
            return string.Format(CultureInfo.InvariantCulture, "{0}.{1}", major, minor);
        }

        private void ShowWarningMessage(string message)
        {
            WTForms.ShowWarningMessageBox(message, null);
        }

        private void ShowInfoMessage(string message)
        {
            WTForms.ShowInfoMessageBox(message, null);
        }

        /// <summary>
        /// Finds a part document directly in the library project whose complementary part number is
        /// the tool ID as text.
        /// </summary>
        public PdmObjectId FindExistingToolAssemblyPartDoc(PdmObjectId lanriNorFolderId, int toolAssemblyIdent)
        {
            return FindExistingDocByComplementaryPartNumber(lanriNorFolderId, toolAssemblyIdent.ToString(), true);
        }

        public PdmObjectId FindExistingToolAssemblyAssemblyDoc(PdmObjectId lanriNorFolderId, int toolAssemblyIdent)
        {
            return FindExistingDocByComplementaryPartNumber(lanriNorFolderId, toolAssemblyIdent.ToString(), false);
        }

        /// <summary>
        /// Scans the documents directly in the folder and compares each one's complementary part
        /// number with nr, ignoring case. It returns the first match of the wanted kind: a part
        /// when checkForPart is set, else an assembly. A match of the other kind is skipped and the
        /// scan goes on; with no match, PdmObjectId.Empty is returned.
        /// </summary>
        private PdmObjectId FindExistingDocByComplementaryPartNumber(PdmObjectId lanriNorFolderId, string nr, bool checkForPart = true)
        {
            TopSolidHost.Pdm.GetConstituents(lanriNorFolderId, out var subFolders, out var embeddedDocuments);
            foreach (var pdmId in embeddedDocuments)
            {
                var docId = TopSolidHost.Documents.GetDocument(pdmId);
                var partNrParamId = TopSolidHost.Parameters.GetComplementaryPartNumberParameter(docId);
                if (nr.Equals(TopSolidHost.Parameters.GetTextValue(partNrParamId), StringComparison.InvariantCultureIgnoreCase))
                {
                    if (checkForPart)
                    {
                        if (!TopSolidDesignHost.Parts.IsPart(docId))
                            continue;
                        return pdmId;
                    }
                    else
                    {
                        if (TopSolidDesignHost.Assemblies.IsAssembly(docId))
                            return pdmId;
                    }
                }
            }
            return PdmObjectId.Empty;
        }

        /// <summary>
        /// Returns the first direct sub folder whose name matches, ignoring case, or
        /// PdmObjectId.Empty; documents in the folder are not considered.
        /// </summary>
        public static PdmObjectId FindFolder(PdmObjectId lanriNorFolderId, string name)
        {
            TopSolidHost.Pdm.GetConstituents(lanriNorFolderId, out var subFolders, out var embeddedDocuments);
            foreach (var pdmId in subFolders)
            {
                if (TopSolidHost.Pdm.GetName(pdmId).Equals(name, StringComparison.InvariantCultureIgnoreCase))
                    return pdmId;
            }

            return PdmObjectId.Empty;
        }

        /// <summary>
        /// Same search as FindFolder, run over the documents directly in the folder instead of its
        /// sub folders.
        /// </summary>
        public static PdmObjectId FindPart(PdmObjectId folderId, string name)
        {
            TopSolidHost.Pdm.GetConstituents(folderId, out var subFolders, out var embeddedDocuments);
            foreach (var pdmId in embeddedDocuments)
            {
                if (TopSolidHost.Pdm.GetName(pdmId).Equals(name, StringComparison.InvariantCultureIgnoreCase))
                    return pdmId;
            }

            return PdmObjectId.Empty;
        }

        /// <summary>
        /// Uses the default checkForPart, so only part documents match.
        /// </summary>
        private PdmObjectId FindPartByComplementaryPartNumber(PdmObjectId lanriNorFolderId, int partNr)
        {
            return FindExistingDocByComplementaryPartNumber(lanriNorFolderId, partNr.ToString());
        }

        /// <summary>
        /// Clears a reused part document before new content is added. Every shape is removed from
        /// every representation. Then operations and the frames, planes, points and axes that can
        /// be deleted are deleted.
        /// </summary>
        public static void ResetToolAssembly(DocumentId docId)
        {
            //Delete representations (import adds todel)
            List<ElementId> repReferenceIds = TopSolidDesignHost.Representations.GetRepresentations(docId);
            // The shape list is read again for each representation, so two representations and
            // three shapes make six removals.
            foreach (var item in repReferenceIds)
            {
                List<ElementId> modelsShapeIds2Remove = TopSolidHost.Shapes.GetShapes(docId);
                foreach (var item2 in modelsShapeIds2Remove)
                {
                    TopSolidDesignHost.Representations.RemoveRepresentationConstituent(item, item2);
                }
            }

            //Remove operations
            List<ElementId> operationIds = TopSolidHost.Operations.GetOperations(docId);
            foreach (var item in operationIds)
            {
                // Empty, vanished or non-deletable operation ids are skipped, so the loop does not
                // stop on them.
                if (!item.IsEmpty && TopSolidHost.Elements.Exists(item) && TopSolidHost.Elements.IsDeletable(item))
                    TopSolidHost.Elements.Delete(item);
            }
            var smartGeometries = TopSolidHost.Geometries3D.GetFrames(docId);
            foreach (var item in smartGeometries)
            {
                if (TopSolidHost.Elements.IsDeletable(item))
                    TopSolidHost.Elements.Delete(item);
            }
            var smartPlanes = TopSolidHost.Geometries3D.GetPlanes(docId);
            foreach (var item in smartPlanes)
            {
                if (TopSolidHost.Elements.IsDeletable(item))
                    TopSolidHost.Elements.Delete(item);
            }
            var smartPoints = TopSolidHost.Geometries3D.GetPoints(docId);
            foreach (var item in smartPoints)
            {
                if (TopSolidHost.Elements.IsDeletable(item))
                    TopSolidHost.Elements.Delete(item);
            }
            var smartAxes = TopSolidHost.Geometries3D.GetAxes(docId);
            foreach (var item in smartAxes)
            {
                if (TopSolidHost.Elements.IsDeletable(item))
                    TopSolidHost.Elements.Delete(item);
            }
        }

        /// <summary>
        /// Same clearing as ResetToolAssembly, used by both import paths on a reused assembly
        /// document; frames, planes and points are deleted here, while axes are left in place.
        /// </summary>
        private void ResetTurningToolAssemblyAssemblyDoc(DocumentId docId)
        {
            //Delete representations (import adds todel)
            var repReferenceIds = TopSolidDesignHost.Representations.GetRepresentations(docId);
            foreach (var repId in repReferenceIds)
            {
                var shapeIds2Remove = TopSolidHost.Shapes.GetShapes(docId);
                foreach (var shapeId in shapeIds2Remove)
                {
                    TopSolidDesignHost.Representations.RemoveRepresentationConstituent(repId, shapeId);
                }
            }

            //Remove operations
            var operationIds = TopSolidHost.Operations.GetOperations(docId);
            foreach (var opId in operationIds)
            {
                if (!opId.IsEmpty && TopSolidHost.Elements.Exists(opId) && TopSolidHost.Elements.IsDeletable(opId))
                    TopSolidHost.Elements.Delete(opId);
            }
            var smartGeometries = TopSolidHost.Geometries3D.GetFrames(docId);
            foreach (var smartId in smartGeometries)
            {
                if (TopSolidHost.Elements.IsDeletable(smartId))
                    TopSolidHost.Elements.Delete(smartId);
            }
            var smartPlanes = TopSolidHost.Geometries3D.GetPlanes(docId);
            foreach (var smartId in smartPlanes)
            {
                if (TopSolidHost.Elements.IsDeletable(smartId))
                    TopSolidHost.Elements.Delete(smartId);
            }
            var smartPoints = TopSolidHost.Geometries3D.GetPoints(docId);
            foreach (var smartId in smartPoints)
            {
                if (TopSolidHost.Elements.IsDeletable(smartId))
                    TopSolidHost.Elements.Delete(smartId);
            }
        }

        /// <summary>
        /// Collects publishings by reflection from every public field, then every public property.
        /// Each one whose attribute is a TopSolidPublishing and whose value is not null yields one
        /// publishing. A fresh instance of the attribute's type is made with its parameterless
        /// constructor, and GetInstObj receives the member's name and value. A member therefore has
        /// to be named like the function publishing it sets, because SetFunctionPublishing matches
        /// on that name, ignoring case.
        /// </summary>
        public static List<TopSolidPublishing> GetFunctionPublishings(object topSolidEntity, DocumentId docId)
        {
            var publishings = new List<TopSolidPublishing>();

            FieldInfo[] fields = topSolidEntity.GetType().UnderlyingSystemType.GetFields();
            foreach (var fieldInfo in fields)
            {
                var propertyInfoAttributes = fieldInfo.GetCustomAttributes(true);

                foreach (var propertyInfoAttribute in propertyInfoAttributes)
                {
                    if (propertyInfoAttribute is TopSolidPublishing && propertyInfoAttribute is TopSolidPublishing)
                    {
                        var value = fieldInfo.GetValue(topSolidEntity);
                        if (value != null)
                        {
                            var currentObject = (TopSolidPublishing)Activator.CreateInstance(propertyInfoAttribute.GetType());
                            // Complex values get their object created in docId before GetInstObj
                            // receives them; this happens again on every call of this method.
                            if (value is TopSolidComplexType) (value as TopSolidComplexType).CreateObject(docId);
                            publishings.Add(currentObject.GetInstObj(fieldInfo.Name, value));
                        }
                    }
                }
            }

            var propertyInfos = topSolidEntity.GetType().UnderlyingSystemType.GetProperties();
            foreach (var propertyInfo in propertyInfos)
            {
                var propertyInfoAttributes = propertyInfo.GetCustomAttributes(true);

                foreach (var propertyInfoAttribute in propertyInfoAttributes)
                {
                    if (propertyInfoAttribute is TopSolidPublishing && propertyInfoAttribute is TopSolidPublishing)
                    {
                        var value = propertyInfo.GetValue(topSolidEntity);
                        if (value != null)
                        {
                            var currentObject = (TopSolidPublishing)Activator.CreateInstance(propertyInfoAttribute.GetType());
                            if (value is TopSolidComplexType) (value as TopSolidComplexType).CreateObject(docId);
                            publishings.Add(currentObject.GetInstObj(propertyInfo.Name, value));
                        }
                    }
                }
            }

            return publishings;
        }

        /// <summary>
        /// Creates a new frame at the origin with the absolute X, Y and Z directions on each read;
        /// the tooling frame in the Start methods has X and Y reversed instead.
        /// </summary>
        public static TopSolid.Kernel.Automating.Frame3D DefaultFrame3D
        {
            get
            {
                return new TopSolid.Kernel.Automating.Frame3D(
                                                                new TopSolid.Kernel.Automating.Point3D(0, 0, 0),
                                                                TopSolid.Kernel.Automating.Direction3D.DX,
                                                                TopSolid.Kernel.Automating.Direction3D.DY,
                                                                TopSolid.Kernel.Automating.Direction3D.DZ);

            }
        }

        /// <summary>
        /// Draws the outline as a closed profile in a new sketch on the part's absolute XY plane
        /// and revolves its section a full turn (2π) about the absolute Y axis into a solid. The
        /// solid is added to every representation of the document. The sketch is hidden and
        /// returned through oSketchId for section publishings, and the solid's id is the result.
        /// Only line and circle entities are drawn; other types are skipped.
        /// </summary>
        private ElementId CreateToolSegment(DocumentId inDocId, List<GEOEntity> shape, ref ElementId oSketchId)
        {
            SmartPlane3D smartPlane3D = new SmartPlane3D(TopSolidHost.Geometries3D.GetAbsoluteXYPlane(inDocId), false);
            SmartPoint3D smartPoint3D = new SmartPoint3D(TopSolidHost.Geometries3D.GetAbsoluteOriginPoint(inDocId));
            SmartDirection3D smartDirection3D = new SmartDirection3D(TopSolidHost.Geometries3D.GetAbsoluteXAxis(inDocId), false);

            var sketchId = TopSolidHost.Sketches2D.CreateSketchIn3D(inDocId, smartPlane3D, smartPoint3D, true, smartDirection3D);

            //Edit sketch
            TopSolidHost.Sketches2D.StartModification(sketchId);

            // The TopSolidGeom constructors create sketch vertices without naming a sketch, so the
            // profile is built while this sketch is under modification.
            TopSolidProfile topSolidProfile = new TopSolidProfile();

            foreach (var g in shape)
            {
                if (g.type == GEOType.line)
                {
                    TopSolidLine topSolidLine = new TopSolidLine(g);
                    topSolidProfile.AddLast(topSolidLine);
                }
                else if (g.type == GEOType.circle)
                {
                    TopSolidArc topSolidArc = new TopSolidArc(g);
                    topSolidProfile.AddLast(topSolidArc);
                }
            }

            var elementItems = new List<ElementItemId>();
            // GetSegments adds the lines to the axis and the closing line before the segments
            // become one profile.
            var elementItemId = TopSolidHost.Sketches2D.CreateProfile(topSolidProfile.GetSegments());
            elementItems.Add(elementItemId);
            TopSolidHost.Sketches2D.CreateSection(elementItems);
            TopSolidHost.Sketches2D.EndModification();

            TopSolidHost.Elements.Hide(sketchId);


            var sectionSmart = new SmartSection3D(sketchId);
            var axisSmart = new SmartAxis3D(TopSolidHost.Geometries3D.GetAbsoluteYAxis(inDocId), false);
            var angleSmart = new SmartReal(UnitType.Angle, 2.0 * Math.PI);
            var shapeId = TopSolidHost.Shapes.CreateRevolvedShape(inDocId, sectionSmart, axisSmart, angleSmart, true, false);
            var representations = TopSolidDesignHost.Representations.GetRepresentations(inDocId);
            foreach (var item in representations)
            {
                TopSolidDesignHost.Representations.AddRepresentationConstituent(item, shapeId);
            }

            oSketchId = sketchId;

            return shapeId;
        }

        /// <summary>
        /// Wrapper over CreateFunction; the occurrence number becomes the suffix of the provided
        /// function's name.
        /// </summary>
        public static ElementId CreateAndApplyFunctionDoc(DocumentId inDocId, string inFunctionUniversalIdDomain, string inFunctionUniversalName, int inOccurence)
        {
            return CreateFunction(inDocId, inFunctionUniversalIdDomain, inFunctionUniversalName, inOccurence);
        }

        /// <summary>
        /// Same as the string overload, with domain and name taken from the TopSolidFunction.
        /// </summary>
        public static ElementId CreateAndApplyFunctionDoc(DocumentId inDocId, TopSolidFunction function, int inOccurence)
        {
            return CreateFunction(inDocId, function.Domain, function.Name, inOccurence);
        }

        /// <summary>
        /// Sets value on every publishing of the function whose name equals value.PublishingName,
        /// ignoring case, and returns the ids it set. An empty list means no publishing had that
        /// name and nothing changed.
        /// </summary>
        public static List<ElementId> SetFunctionPublishing(ElementId functionId, TopSolidPublishing value)
        {
            var publishings = TopSolidHost.Entities.GetFunctionPublishings(functionId);
            var pubIds = new List<ElementId>();
            foreach (var pub in publishings)
            {
                if (TopSolidHost.Elements.GetName(pub).Equals(value.PublishingName, StringComparison.InvariantCultureIgnoreCase))
                {
                    value.SetPublishingDefinition(pub);
                    pubIds.Add(pub);
                }
            }
            return pubIds;
        }

        /// <summary>
        /// Searches PDM with an empty owner id for the function definition document by universal
        /// id, that is domain plus name. It provides that definition to inDocId under the name plus
        /// "_" plus the occurrence, e.g. ToolOffset and 3 give "ToolOffset_3". If no definition is
        /// found, it returns ElementId.Empty without touching the document.
        /// </summary>
        public static ElementId CreateFunction(DocumentId inDocId, string inFunctionUniversalIdDomain, string inFunctionUniversalName, int inOccurence)
        {
            var resultObjectId = TopSolidHost.Pdm.SearchDocumentByUniversalId(PdmObjectId.Empty, inFunctionUniversalIdDomain, inFunctionUniversalName);

            if (resultObjectId.IsEmpty)
                return ElementId.Empty;

            var resultDocId = TopSolidHost.Documents.GetDocument(resultObjectId);

            var has = TopSolidHost.Entities.ProvideFunction(inDocId, resultDocId, inFunctionUniversalName + "_" + inOccurence.ToString());

            return has;
        }

        /// <summary>
        /// Returns the first project, in the order GetProjects lists them, whose folder tree
        /// contains the edited document; when none does, the default PdmObjectId is returned.
        /// </summary>
        private PdmObjectId FindProjectOfEditedDocument(PdmObjectId editedDocumentPdmId)
        {
            var rootIds = TopSolidHost.Pdm.GetProjects(true, false);
            PdmObjectId projectId = default(PdmObjectId);
            foreach (var rootId in rootIds)
            {
                var rootName = TopSolidHost.Pdm.GetName(rootId);
                var allIds = new List<PdmObjectId>();

                if (ScanProjects(editedDocumentPdmId, rootId, allIds))
                {
                    projectId = rootId;
                    break;
                }
            }
            return projectId;
        }

        /// <summary>
        /// Depth-first search that searches sub folders before the folder's own documents and
        /// matches documents by their Id value; it stops at the first hit.
        /// </summary>
        private bool ScanProjects(PdmObjectId editedDocumentPdmId, PdmObjectId inId, List<PdmObjectId> outIds)
        {
            TopSolidHost.Pdm.GetConstituents(inId, out var subFolders, out var embeddedDocuments);
            foreach (var subEmbId in subFolders)
            {
                if (ScanProjects(editedDocumentPdmId, subEmbId, outIds))
                    return true;
            }

            foreach (var docEmbId in embeddedDocuments)
            {
                var docEmbName = TopSolidHost.Pdm.GetName(docEmbId);
                if (docEmbId.Id.Equals(editedDocumentPdmId.Id))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Finds a project named name among those GetProjects returns, ignoring case, and creates
        /// it when missing. It then adds it to projectId's referenced projects, which happens on
        /// every call. The lookup runs inside a modification that ends before the creation. On an
        /// exception foId is set empty and the exception is rethrown.
        /// </summary>
        private void AddFolder(PdmObjectId projectId, string name, out PdmObjectId foId)
        {
            TopSolidHost.Application.StartModification("Add folder " + name, false);

            PdmObjectId pdmId = default(PdmObjectId);
            try
            {
                var projects = TopSolidHost.Pdm.GetProjects(false, true);
                foreach (var project in projects)
                {
                    if (TopSolidHost.Pdm.GetName(project).Equals(name, StringComparison.InvariantCultureIgnoreCase))
                    {
                        pdmId = project;
                        break;
                    }
                }
                TopSolidHost.Application.EndModification(true, true);

                if (pdmId.IsEmpty)
                {
                    pdmId = TopSolidHost.Pdm.CreateProject(name, true);

                }
                foId = pdmId;
                TopSolidHost.Pdm.AddReferencedProjects(projectId, new List<PdmObjectId> { foId });
            }
            catch
            {
                foId = PdmObjectId.Empty;
                throw;
            }
        }

        /// <summary>
        /// Entry point per tool: stores it in CurrentTool, then sends a TurningTool to StartTurning
        /// and any other tool to StartMilling.
        /// </summary>
        public void Start(TopSolidCAMTool currentTool)
        {
            CurrentTool = currentTool;
            if (currentTool is TurningTool) StartTurning();
            else StartMilling();
        }

        /// <summary>
        /// Ordered chain of line and arc segments that share vertices, turned into a closed profile
        /// by GetSegments.
        /// </summary>
        public class TopSolidProfile
        {
            public List<TopSolidGeom> TopSolidGeos;

            public TopSolidProfile()
            {
                TopSolidGeos = new List<TopSolidGeom>();
            }

            public int Count
            {
                get
                {
                    return TopSolidGeos.Count;
                }
            }

            /// <summary>
            /// The first entry keeps its own vertices. Later entries get their start vertex
            /// replaced by the previous end vertex, so consecutive segments meet at one sketch
            /// vertex, while the added entry's end vertex is kept.
            /// </summary>
            public void AddLast(TopSolidGeom g)
            {
                if (TopSolidGeos.Count == 0)
                {
                    TopSolidGeos.Add(g);
                    return;
                }
                g.StartVertex = LastGeom.EndVertex;
                TopSolidGeos.Add(g);
            }

            public ElementItemId FirstVertex()
            {
                return FirstGeom.StartVertex;
            }

            public ElementItemId LastVertex()
            {
                return LastGeom.EndVertex;
            }

            public TopSolidGeom FirstGeom
            {
                get
                {
                    return TopSolidGeos[0];
                }
            }

            public TopSolidGeom LastGeom
            {
                get
                {
                    return TopSolidGeos[TopSolidGeos.Count - 1];
                }
            }

            /// <summary>
            /// Mirror of AddLast: the new line's end vertex becomes the current first start vertex,
            /// and the line is inserted in front.
            /// </summary>
            public void AddFirst(TopSolidLine g)
            {
                if (TopSolidGeos.Count == 0)
                {
                    TopSolidGeos.Add(g);
                    return;
                }
                g.EndVertex = FirstGeom.StartVertex;
                TopSolidGeos.Insert(0, g);
            }

            /// <summary>
            /// When the outline starts above the axis (start y greater than 0), a line from (p1x,
            /// 0) to the start point is put in front. It carries the iscut flag of the first
            /// entity.
            /// </summary>
            public void CheckStart()
            {
                if (TopSolidGeos.Count > 0 && FirstGeom.Geo.startPoint.y > 0)
                {
                    var g = FirstGeom.Geo;
                    var ng = new GEOEntity(GEOType.line, g.iscut);
                    ng.startPoint = new Point(g.p1x, 0);
                    ng.endPoint = g.startPoint;
                    AddFirst(new TopSolidLine(ng));
                }
            }

            /// <summary>
            /// When the outline ends above the axis, a line from the end point down to (p2x, 0) is
            /// appended, carrying the last entity's iscut flag.
            /// </summary>
            public void CheckEnd()
            {
                if (TopSolidGeos.Count > 0 && LastGeom.Geo.endPoint.y > 0)
                {
                    var g = LastGeom.Geo;
                    var ng = new GEOEntity(GEOType.line, g.iscut);
                    ng.startPoint = g.endPoint;
                    ng.endPoint = new Point(g.p2x, 0);
                    AddLast(new TopSolidLine(ng));
                }
            }

            /// <summary>
            /// CheckStart and CheckEnd first bring both ends down to y = 0. Then each entry becomes
            /// a segment, and a final line joins the last vertex back to the first. For an outline
            /// starting and ending above the axis, the result is a line up from the axis, the
            /// outline, a line down to the axis and a closing line along it.
            /// </summary>
            public List<ElementItemId> GetSegments()
            {
                var segments = new List<ElementItemId>();
                CheckStart();
                CheckEnd();
                foreach (var g in TopSolidGeos)
                    segments.Add(g.ToSegment());
                segments.Add(ClosingSegment());
                return segments;
            }

            /// <summary>
            /// Needs at least one entry; on an empty profile FirstGeom and LastGeom index out of
            /// range.
            /// </summary>
            public ElementItemId ClosingSegment()
            {
                return TopSolidHost.Sketches2D.CreateLineSegment(LastVertex(), FirstVertex());
            }
        }

        /// <summary>
        /// Base for sketch segments built from one outline entity. The constructor creates start
        /// and end vertices at once, converting mm to m and mapping the entity's (x, y) to sketch
        /// (y, -x). E.g. an entity point (20, 5) mm becomes sketch point (0.005, -0.020) m.
        /// </summary>
        public abstract class TopSolidGeom
        {
            protected TopSolidGeom(GEOEntity g)
            {
                Geo = g;
                StartVertex = TopSolidHost.Sketches2D.CreateVertex(GetPoint2D(Geo.p1y, -Geo.p1x));
                EndVertex = TopSolidHost.Sketches2D.CreateVertex(GetPoint2D(Geo.p2y, -Geo.p2x));
            }

            public ElementItemId StartVertex;
            public ElementItemId EndVertex;
            public GEOEntity Geo;
            public abstract ElementItemId ToSegment();

            protected Point2D GetPoint2D(double x, double y)
            {
                return new Point2D(MMtoMeter(x), MMtoMeter(y));
            }
        }

        /// <summary>
        /// Straight segment between the two vertices, which may be shared with neighbours after
        /// AddLast or AddFirst.
        /// </summary>
        public class TopSolidLine : TopSolidGeom
        {
            public TopSolidLine(GEOEntity g) : base(g) { }
            public override ElementItemId ToSegment()
            {
                return TopSolidHost.Sketches2D.CreateLineSegment(StartVertex, EndVertex);
            }
        }

        public class TopSolidArc : TopSolidGeom
        {
            public TopSolidArc(GEOEntity g) : base(g) { }

            /// <summary>
            /// The arc runs through the start and end vertices around the center, which is mapped
            /// like the vertices. The boolean passed to CreateArcSegment compares the chords from
            /// the start point to the circle points at sa and at ea, and is true when the chord to
            /// the ea point is the shorter one or both are equal. E.g. a start point lying at angle
            /// sa gives l1 = 0 and false; one lying at ea gives l2 = 0 and true.
            /// </summary>
            public override ElementItemId ToSegment()
            {
                var center = GetPoint2D(Geo.midy, -Geo.midx);
                GEOEntity l1 = new GEOEntity() { startPoint = Geo.startPoint, endPoint = Geo.midPoint.PolarToPoint(Geo.rad, Geo.sa) };
                GEOEntity l2 = new GEOEntity() { startPoint = Geo.startPoint, endPoint = Geo.midPoint.PolarToPoint(Geo.rad, Geo.ea) };
                var l1Len = l1.Length;
                var l2Len = l2.Length;
                var minLen = Math.Min(l1Len, l2Len);
                var angle2Use = l2Len == minLen;
                return TopSolidHost.Sketches2D.CreateArcSegment(StartVertex, EndVertex, center, angle2Use);
            }
        }
    }

    /// <summary>
    /// The hand of a tool as the data codes it (Part.Sense): 1 neutral, 2 right, 3 left.
    /// </summary>
    public enum Sense
    {
        Right = 2,
        Left = 3,
        Neutral = 1
    }
}
