/*
 * Creates or updates a tool assembly part in a TopSolid project from a CAM tool description,
 * turning the tool's cutter, shaft and holder outlines into revolved solids and attaching CAM
 * functions to them. Call Connect first, then CheckTopSolidState, which stores the project of the
 * edited document in a field, and then Start, which reads that field. Start locates the tools
 * folder with AddFolder and a matching document with FindExistingToolAssembly, builds geometry
 * through CreateToolSegment and the nested profile and geometry classes, and fills function
 * publishings that GetFunctionPublishings collects by reflection. Everything runs inside one
 * application modification that is committed, saved and checked in, or aborted with a warning.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using GalviDex.Base;
using GalviDex.ShapeLibrary;
using TopSolid.Kernel.Automating;
using TopSolid.Cad.Design.Automating;
using DataGenerator;
using GeneralOrbit;

namespace GalviDex.WTCAMInterface
{
    /// <summary>
    /// Holds session state across calls: ProjectId is written by CheckTopSolidState, while
    /// CurrentTool and ToolShape are written at the start of Start and read by the steps after it.
    /// </summary>
    public class TopSolidCAM
    {

        /// <summary>
        /// Cutter, shaft and holder outline lists taken from the current tool; each non-empty list
        /// becomes one revolved shape.
        /// </summary>
        private TopSolidToolShapeParser ToolShape;
        private TopSolidCAMTool CurrentTool;
		/// <summary>
		/// Project of the edited document; it stays at its default until CheckTopSolidState finds a
		/// project, and Start uses it as the parent for the tools folder.
		/// </summary>
		private PdmObjectId ProjectId;
        public void Disconnect()
        {
            // stop the session with TopSolid
            TopSolidDesignHost.Disconnect();
            // Disconnects in the reverse order of Connect: the design host first, then the kernel
            // host.
            TopSolidHost.Disconnect();
        }

        public void Connect()
        {
            // Start working session with TopSolid
            // This may launch TopSolid or not depending on your configuration
            TopSolidHost.Connect();

            // The design host is connected after the kernel host, and Disconnect releases them in
            // the reverse order.
            TopSolidDesignHost.Connect();
        }

        /// <summary>
        /// converts a length in mm to meters (topsolids default measurement unit)
        /// </summary>
        /// <param name="length">length to convert</param>
        /// <returns>length in meters</returns>
        public static double MMtoMeter(double length)
        {
            // Divides by 1000, so 25 mm becomes 0.025 m; the float literal is widened to double
            // before the division.
            return length / 1000f;
        }


        /// <summary>
        /// Requires a prior successful CheckTopSolidState so that ProjectId is set. If
        /// StartModification returns false, nothing is built and the document that was opened or
        /// created is left as it is.
        /// </summary>
        public void Start(TopSolidCAMTool currentTool)
        {
            CurrentTool = currentTool;
			ToolShape = currentTool.ToolShape();
			string projectName = TopSolidHost.Pdm.GetName(ProjectId);
			PdmObjectId baseFolderId;
			// Finds or creates the shared tools folder and links it to the project as a referenced
			// project; the search looks only at direct documents of this folder.
			AddFolder(ProjectId, "LanriNor Tools", out baseFolderId);
			PdmObjectId lanriNorFolderId = FindExistingToolAssembly(baseFolderId, CurrentTool.ToolID);

			// Recorded before the id is replaced by a new document, so only a document that
			// already existed is reset before it is rebuilt.
			bool updateToolAssembly = !lanriNorFolderId.IsEmpty;

			if (lanriNorFolderId.IsEmpty)
			{
				// tool assembly does not exist: create it
				lanriNorFolderId = TopSolidHost.Pdm.CreateDocument(baseFolderId, ".TopPrt", true);
			}

			// The name is set every run, so an existing assembly is renamed if the tool
			// description has changed.
			TopSolidHost.Pdm.SetName(lanriNorFolderId, currentTool.Description);
			DocumentId inDocId = TopSolidHost.Documents.GetDocument(lanriNorFolderId);

            // Open the document in design mode
            TopSolidHost.Documents.Open(ref inDocId);


            // start application modification
            if (TopSolidHost.Application.StartModification("Creating Tool Assembly", true))
            {
				try
				{
					// Marks the document as modified so that the later Save writes it even when
					// the rebuild produces no net change.
					TopSolidHost.Documents.EnsureIsDirty(ref inDocId);

					if (updateToolAssembly)
					{
						// Clears shapes, operations, frames, planes and points left from an
						// earlier import so the geometry below is not duplicated.
						ResetToolAssembly(inDocId);
					}

					ElementId descriptionParamId = TopSolidHost.Parameters.GetDescriptionParameter(inDocId);
					TopSolidHost.Parameters.SetTextValue(descriptionParamId, currentTool.Description);

                    descriptionParamId = TopSolidHost.Parameters.GetComplementaryPartNumberParameter(inDocId);
					// The tool id stored here as text is what FindExistingToolAssembly parses on a
					// later run to find this document again.
					TopSolidHost.Parameters.SetTextValue(descriptionParamId, currentTool.ToolID.ToString());

					// create the tool geometry
					ElementId oSketchId = ElementId.Empty;
					ElementId shapeIdCut = ElementId.Empty;

					// '--- cut
					if (ToolShape.Cutter.Count > 0)
					{
						// Each CreateToolSegment call overwrites oSketchId, so every publishing
						// section below refers to the sketch of its own segment.
						shapeIdCut = CreateToolSegment(inDocId, ToolShape.Cutter, out oSketchId);
						TopSolidHost.Elements.SetColor(shapeIdCut, Color.Yellow);

						//' Apply the "CuttingRevolutionShape" function
						ElementId sym1 = CreateAndApplyFunctionDoc(inDocId, "$TopSolid.Cam.NC.Functions", "CuttingRevolutionShape", 1);
						
						// Publishes the cutter sketch under the section name the cutting
						// revolution function expects.
						SetFunctionPublishing(sym1, new TopSolidPublishingSection("Revolution Section", oSketchId)	);

					}


					////'--- shaft
					if (ToolShape.Shaft.Count > 0)
					{
						// now create the section element
						ElementId shapeIdShaft = CreateToolSegment(inDocId, ToolShape.Shaft, out oSketchId);

						TopSolidHost.Elements.SetColor(shapeIdShaft, Color.Blue);

						// The shaft uses occurrence 1 of the collision function, so its instance
						// is named with the suffix _1.
						ElementId sym1 = CreateAndApplyFunctionDoc(inDocId, "$TopSolid.Cam.NC.Functions", "CollisionAnalysisRevolutionShape", 1);

						SetFunctionPublishing(sym1, new TopSolidPublishingSection("Revolute Section", oSketchId));
					}


                    //'--- holder
					if (ToolShape.Holder.Count > 0)
					{
						ElementId shapeIdHolder = CreateToolSegment(inDocId, ToolShape.Holder, out oSketchId);
						TopSolidHost.Elements.SetColor(shapeIdHolder, Color.DarkGray);
						// The holder uses occurrence 2, giving a separate function instance with
						// the suffix _2 even when there is no shaft.
						ElementId sym1 = CreateAndApplyFunctionDoc(inDocId, "$TopSolid.Cam.NC.Functions", "CollisionAnalysisRevolutionShape", 2);

						SetFunctionPublishing(sym1, new TopSolidPublishingSection("Revolute Section", oSketchId));

					}

					////'--- chuck distance
					ElementId sym = CreateAndApplyFunctionDoc(inDocId, "$TopSolid.Cam.NC.Functions.Tooling", "ToolingShank", 1);
					// Tooling shank function instance (occurrence 1) that receives the tooling
					// system name, size and frame below.
					SetFunctionPublishing(sym, new TopSolidPublishingText("ToolingSystemName", "ISO"));
					// z offset
                    double length = ToolShape.Holder.Count > 0 ? ToolShape.Holder.GetLast().p1y : 0;
					// Twice the p1y of the last holder element, so p1y = 16 gives 32; with no
					// holder the size is 0.
					SetFunctionPublishing(sym, new TopSolidPublishingRealLength("ToolingSystemSize", length*2)); 

					//'--- flank(frame3D)
					Frame3D flank3d = DefaultFrame3D;

					// Turns the frame so its Z direction lies along absolute Y, the axis that
					// CreateToolSegment revolves about, and its Y direction points along negative
					// Z.
					flank3d.YDirection = new Direction3D(0, 0, -1);
					flank3d.ZDirection = new Direction3D(0, 1, 0);

                    // Sketch Y equals -GEO x, so -p2x of the last holder element places the frame
                    // at the holder's end along the tool axis. Without a holder, the negated assembly
                    // length is used, in mm, before the conversion below.
                    double distance = ToolShape.Holder.Count > 0 ? -ToolShape.Holder.GetLast().p2x : -CurrentTool.ToolAssemblyData.Length;
					// With a holder whose last element has p2x = 120, distance is -120 and the
					// origin Y becomes -0.12 m.
					flank3d.Origin.Y = TopSolidCAM.MMtoMeter(distance);

					// The frame must exist as an element before its id can be published to the
					// shank function.
					ElementId flank3dId = TopSolidHost.Geometries3D.CreateFrame(inDocId, flank3d);
					SetFunctionPublishing(sym, new TopSolidPublishingFrame("ToolingSystemFrame", flank3dId));

                    List<TopSolidCAMTool> tools = new List<TopSolidCAMTool>();
                    // A multi-tool contributes each of its sub-tools, and each sub-tool gets its
                    // own function instance below.
                    if (currentTool is IMultiTool)
                    {
                        tools.AddRange((currentTool as IMultiTool).getTools());
                    }
                    else
                        tools.Add(currentTool);


                    // Separate counters keep instance names unique: tool functions count 1, 2, ...
                    // per tool, and the ToolOffset counter is never reset between tools, so
                    // offsets are numbered across all tools.
                    int funcOccured = 1;
                    int funcOffsetOccured = 1;
                    foreach (TopSolidCAMTool ct in tools)
                    {
                        // Reuses sym for the tool's own function; the domain and name come from
                        // the tool's TopSolidFunction.
                        sym = CreateAndApplyFunctionDoc(inDocId, ct.Function(), funcOccured);
                        funcOccured++;
                        // Every field or property of the tool marked with a publishing attribute
                        // becomes one publishing value on this function.
                        foreach (TopSolidPublishing publ in GetFunctionPublishings(ct, inDocId))
                        {
                            SetFunctionPublishing(sym, publ);
                        }

                        // The absolute Y axis is the revolution axis of the shapes and is used as
                        // both offset directions.
                        ElementId axisId = TopSolidHost.Geometries3D.GetAbsoluteYAxis(inDocId);

						foreach (TopSolidToolOffset ctOffset in ct.CalcOffsets)
						{
							// One ToolOffset function per calculated offset, named ToolOffset_n by
							// the running counter.
							sym = CreateAndApplyFunctionDoc(inDocId, "$TopSolid.Cam.NC.Functions", "ToolOffset", funcOffsetOccured);
							foreach (TopSolidPublishing publ in GetFunctionPublishings(ctOffset, inDocId))
							{
								SetFunctionPublishing(sym, publ);
							}
							SetFunctionPublishing(sym, new TopSolidPublishingAxis("RespectDirection", axisId));
							// Respect and plunge directions are both published as the same
							// absolute Y axis.
							SetFunctionPublishing(sym, new TopSolidPublishingAxis("PlungeDirection", axisId));
							funcOffsetOccured++;
						}
                        
                    }

					// finish application modification
					TopSolidHost.Application.EndModification(true, true);

                    // save the document
					TopSolidHost.Documents.Save(inDocId);

					// close the document
					TopSolidHost.Documents.Close(inDocId, false, true);

					// checkin the document and set the state
					TopSolidHost.Pdm.CheckIn(lanriNorFolderId, true);

					// The lifecycle state is set after check-in, so the stored revision is the one
					// marked Validated.
					TopSolidHost.Pdm.SetLifeCycleMainState(lanriNorFolderId, PdmLifeCycleMainState.Validated);
				}
				catch (Exception ex)
				{
					// Aborting the modification can itself fail; this inner try keeps that from
					// skipping the close and the warning below.
					try
					{
						// finish application modification
						TopSolidHost.Application.EndModification(false, false);
					}
					catch (Exception)
					{}

					// close the document
					TopSolidHost.Documents.Close(inDocId, false, false);

					// Any failure during the build is reported to the user here and is not
					// rethrown to the caller.
					ShowWarningMessage($"Error while importing tool assembly '{currentTool.Description}':\n" + ex.Message);
				}
            }
        }
        /// <summary>
        /// Checks if edited document and a valid project are open in TopSolid
        /// </summary>
        /// <returns>true if viable project exists and can be edited</returns>
        public bool CheckTopSolidState()
        {
            // Fails when no document is being edited in TopSolid.
            if (TopSolidHost.Documents.EditedDocument.IsEmpty)
            {
                ShowInfoMessage("No document is open in TopSolid.");
                return false;
            }

			// Assigns ProjectId as a side effect of the test, so a false result from the check
			// still leaves the field changed.
			if ((ProjectId = FindProjectOfEditedDocument(TopSolidHost.Documents.GetPdmObject(TopSolidHost.Documents.EditedDocument))).IsEmpty)
			{
				ShowInfoMessage("No project is open in TopSolid.");
				return false;
			}

            return true;
        }



        /// <summary>
        /// Compares the current TopSolid version number with the version number required by the coupling.
        /// </summary>
        /// <param name="requiredVersion"></param>
        /// <returns></returns>
        public bool CheckTopSolidVersion(int requiredVersion)
        {
            // Only the part above six decimal digits is compared first; for example 712034005 /
            // 1000000 gives 712, and a different value on either side is reported as incompatible.
            int coupling_major = TopSolidHost.Version / 1000000;
            int required_major = requiredVersion / 1000000;
            if (coupling_major != required_major)
            {
                ShowInfoMessage($"This version of TopSolid is not compatible.\nTopSolid version: {GetMajorMinorVersionString(TopSolidHost.Version)}\nRequired by interface: {GetMajorMinorVersionString(requiredVersion)}");
                return false;
            }

            // With the same major part, any lower full number means the installed TopSolid is
            // older than required.
            if (TopSolidHost.Version < requiredVersion)
            {
                ShowInfoMessage($"TopSolid must be updated to use the interface.\nTopSolid version: {GetVersionString(TopSolidHost.Version)}\nRequired by interface: {GetVersionString(requiredVersion)}");
                return false;
            }

            return true;
        }

        private string GetVersionString(int version)
        {
            int version_major = version / 100000000; //8 digits
            int buffer = (version - (version_major * 100000000));
            int version_minor = buffer / 1000000; // 6 digits = byte
            buffer = (buffer - (version_minor * 1000000));
            int version_revision = buffer / 1000; // 6 digits = byte
            int version_build = (buffer - (version_revision * 1000));

            return String.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}.{3}",
                version_major, version_minor, version_revision, version_build);
        }

        /// <summary>
        /// Uses the same arithmetic as GetVersionString but stops after the minor part, so
        /// 712034005 formats as "7.12".
        /// </summary>
        private string GetMajorMinorVersionString(int version)
        {
            int version_major = version / 100000000; //8 digits
            int buffer = (version - (version_major * 100000000));
            int version_minor = buffer / 1000000; // 6 digits = byte

            return String.Format(CultureInfo.InvariantCulture, "{0}.{1}",
                version_major, version_minor);
        }

        private void ShowWarningMessage(string message)
        {
            // Shown without an owner window; the null argument is passed through as the owner.
            WTForms.ShowWarningMessageBox(message, null);
        }

        private void ShowInfoMessage(string message)
        {
            WTForms.ShowInfoMessageBox(message, null);
        }


        /// <summary>
        /// Searches only the documents directly inside the folder, not its subfolders, and returns
        /// the first whose complementary part number parses to the given id. Values that are not
        /// integers are skipped, and PdmObjectId.Empty means no match.
        /// </summary>
        public PdmObjectId FindExistingToolAssembly(PdmObjectId lanriNorFolderId, int toolAssemblyIdent)
        {
			List<PdmObjectId> otherIds;
			List<PdmObjectId> docIds;

			TopSolidHost.Pdm.GetConstituents(lanriNorFolderId, out otherIds, out docIds);

            foreach (PdmObjectId toolAssemblyPdmId in docIds)
            {
				ElementId compPartNp = TopSolidHost.Parameters.GetComplementaryPartNumberParameter(TopSolidHost.Documents.GetDocument(toolAssemblyPdmId));
                string parValue = TopSolidHost.Parameters.GetTextValue(compPartNp);
                int id = -1;
                if (int.TryParse(parValue, out id))
                {
                    if (id == toolAssemblyIdent)
                    {
                        return toolAssemblyPdmId;
                    }
                }
            }
            return PdmObjectId.Empty;
        }

        /// <summary>
        /// Empties an existing assembly before Start rebuilds it. Shapes are first taken out of
        /// every representation, then deletable operations, frames, planes and points are deleted.
        /// </summary>
        private void ResetToolAssembly(DocumentId docId)
        {
			var representations = TopSolidDesignHost.Representations.GetRepresentations(docId);

            foreach (var repres in representations)
            {
                foreach (ElementId shape in TopSolidHost.Shapes.GetShapes(docId))
                {
                    TopSolidDesignHost.Representations.RemoveRepresentationConstituent(repres, shape);
                }

            }
			
			var opids = TopSolidHost.Operations.GetOperations(docId);
            foreach (ElementId item in opids)
            {
                // Checks that the element still exists, because deleting an earlier operation may
                // already have removed a later one from the list.
                if (!item.IsEmpty && TopSolidHost.Elements.Exists(item) && TopSolidHost.Elements.IsDeletable(item))
                {
                    TopSolidHost.Elements.Delete(item);
                }
            }

			var frames = TopSolidHost.Geometries3D.GetFrames(docId);
            foreach (ElementId item in frames)
            {
                if (TopSolidHost.Elements.IsDeletable(item))
				{
                    TopSolidHost.Elements.Delete(item);
				}
            }

			var planes = TopSolidHost.Geometries3D.GetPlanes(docId);
            foreach (ElementId item in planes)
            {
                if (TopSolidHost.Elements.IsDeletable(item))
				{
                    TopSolidHost.Elements.Delete(item);
				}
            }

			var points = TopSolidHost.Geometries3D.GetPoints(docId);
			foreach (ElementId item in points)
            {
                if (TopSolidHost.Elements.IsDeletable(item))
				{
                    TopSolidHost.Elements.Delete(item);
				}
            }
        }

        /// <summary>
        /// Collects publishing values from the public fields and then the public properties of any
        /// object, using their TopSolidPublishing attributes. Each attribute on a member with a
        /// non-null value yields one entry, built from a fresh attribute instance and the member's
        /// name. Null members are skipped, and a member with several publishing attributes yields
        /// several entries.
        /// </summary>
        public List<TopSolidPublishing> GetFunctionPublishings(object topSolidEntity, DocumentId docId)
        {
            var result = new List<TopSolidPublishing>();
            // GetFields with no arguments returns public fields only, so private members never
            // produce a publishing.
            var fieldInfos = topSolidEntity.GetType().UnderlyingSystemType.GetFields();

            foreach (FieldInfo fp in fieldInfos)
            {
                // .FieldType is ignored! either its a property or a field else no publisher.
                // March 9: TopSolid types like TopSolidElementId are finall ElementId for further processing
                var attributes = fp.GetCustomAttributes(true);

                foreach (object attribute in attributes)
                {
                    // only interests the attribute if it is type TopSolid publisher
                    if (attribute is TopSolidPublishing)
                    {
                        // get the attribute value 
                        TopSolidPublishing value = attribute as TopSolidPublishing;
                        if (value != null)
                        {
                            // Static fields are read the same way, since the entity is also passed
                            // for them.
                            object fieldValue = fp.GetValue(topSolidEntity);

                            if (fieldValue != null)
                            {
                                // Dont forget to create a new attribute object that contains values for a seperate topsolid publish definition!!
                                TopSolidPublishing topSolidPublishing = (TopSolidPublishing)Activator.CreateInstance(attribute.GetType());

                                // Complex values create their TopSolid object in the document
                                // first, so GetInstObj receives a value that already exists in the
                                // document.
                                if (fieldValue is TopSolidComplexType)
                                {
                                    (fieldValue as TopSolidComplexType).CreateObject(docId);
                                }

                                result.Add( topSolidPublishing.GetInstObj(fp.Name, fieldValue));

                                
                            }
                        }
                    }
                }
            }

			// now properties of the object
			PropertyInfo[] arrPropertyInfos = topSolidEntity.GetType().UnderlyingSystemType.GetProperties();
			// Same handling as for fields; properties with no getter or with index parameters make
			// GetValue throw.
			foreach (PropertyInfo prop in arrPropertyInfos)
			{
				// .FieldType is ignored! either its a property or a field else no publisher.
				// March 9: TopSolid types like TopSolidElementId are finall ElementId for further processing
				var attributes = prop.GetCustomAttributes(true);

				foreach (object attribute in attributes)
				{
					// only interests the attribute if it is type TopSolid publisher
					if (attribute is TopSolidPublishing)
					{
						// get the attribute value 
						TopSolidPublishing value = attribute as TopSolidPublishing;
						if (value != null)
						{
							object fieldValue = prop.GetValue(topSolidEntity);

							if (fieldValue != null)
							{
								// Dont forget to create a new attribute object that contains values for a seperate topsolid publish definition!!
								TopSolidPublishing topSolidPublishing = (TopSolidPublishing)Activator.CreateInstance(attribute.GetType());

								if (fieldValue is TopSolidComplexType)
								{
									(fieldValue as TopSolidComplexType).CreateObject(docId);
								}

								result.Add(topSolidPublishing.GetInstObj(prop.Name, fieldValue));
							}
						}
					}
				}
			}



			return result;

        }

        /// <summary>
        /// Returns a newly built frame on each read, at the origin with the absolute X, Y and Z
        /// directions, so Start can change its copy freely.
        /// </summary>
        public static Frame3D DefaultFrame3D
        {
            get
            {
                return new Frame3D(new Point3D(0, 0, 0), Direction3D.DX, Direction3D.DY, Direction3D.DZ);
            }
        }


        /// <summary>
        /// Add a Sketch to the assembly with the given shape.
        /// </summary>
        private ElementId CreateToolSegment(DocumentId inDocId, List<GEOEntity> shape, out ElementId oSketchId)
        {


            // The sketch lies on the absolute XY plane. Geometry maps GEO (x, y) to sketch (y,
            // -x), so GEO y becomes the distance from the absolute Y axis used for the 360-degree
            // revolve below.
            SmartPlane3D smartPlaneId = new SmartPlane3D(TopSolidHost.Geometries3D.GetAbsoluteXYPlane(inDocId), false);
            SmartPoint3D origin = new SmartPoint3D(TopSolidHost.Geometries3D.GetAbsoluteOriginPoint(inDocId));
            SmartDirection3D xAxis = new SmartDirection3D(TopSolidHost.Geometries3D.GetAbsoluteXAxis(inDocId), false);
			ElementId revSketchId = TopSolidHost.Sketches2D.CreateSketchIn3D(inDocId, smartPlaneId, origin, true, xAxis);
			// All vertex and segment creation below, including the TopSolidLine and TopSolidArc
			// constructors, depends on this sketch being in modification.
			TopSolidHost.Sketches2D.StartModification(revSketchId);

            TopSolidProfile profile = new TopSolidProfile();

            // Only line and circle entities are turned into segments; any other type is skipped.
            foreach (GEOEntity g in shape)
            {
                if (g.type == GEOType.line)
                {
                    TopSolidLine l = new TopSolidLine(g);

                    profile.AddLast(l);
                }
                else if (g.type == GEOType.circle)
                {
                    TopSolidArc a = new TopSolidArc(g);

                    profile.AddLast(a);
                }
            }


            //now close it
            var profileSegments = new List<ElementItemId>();

            // GetSegments first extends the profile down to the axis and then adds a closing
            // segment, which creates new elements, so it must run before EndModification.
            var profileId = TopSolidHost.Sketches2D.CreateProfile(profile.GetSegments());
			profileSegments.Add(profileId);

			TopSolidHost.Sketches2D.CreateSection(profileSegments);

            TopSolidHost.Sketches2D.EndModification();

            // hide the sketch
            TopSolidHost.Elements.Hide(revSketchId);

            SmartSection3D smartSection3DId = new SmartSection3D(revSketchId);
            SmartAxis3D smartAxis3DId = new SmartAxis3D(TopSolidHost.Geometries3D.GetAbsoluteYAxis(inDocId), false);
			SmartReal realId = new SmartReal(UnitType.Angle, 360);

            // Revolves the closed section a full 360 degrees about absolute Y to form the solid
            // for this tool segment.
            ElementId shapeId = TopSolidHost.Shapes.CreateRevolvedShape(inDocId, smartSection3DId, smartAxis3DId, realId, true, false);

            //'--- constituent the shape must act reckoned in the assembly (complete model)
            IReadOnlyList<ElementId> representations = TopSolidDesignHost.Representations.GetRepresentations(inDocId);

            // Adds the shape to every representation of the document so it is part of each one;
            // ResetToolAssembly removes these links before a rebuild.
            foreach (ElementId representation in representations)
            {
                TopSolidDesignHost.Representations.AddRepresentationConstituent(representation, shapeId);
            }

            oSketchId = revSketchId;
            return shapeId;

        }

        //Send the profile elements to the specified document function
        //Defined only for compatibilitys sake
        //Calls CreateAndApplyFunctionDoc with name and universalIdDomain
        private ElementId CreateAndApplyFunctionDoc(DocumentId inDocId, string inFunctionUniversalIdDomain, string inFunctionUniversalName, int inOccurence)
        {
            // Looks up the function document by universal domain and name and then creates
            // occurrence inOccurence in inDocId.
            return CreateFunction(
                inDocId,
                inFunctionUniversalIdDomain,
                inFunctionUniversalName,
                inOccurence);
        }

        //Send the profile elements to the specified document function
        //Calls CreateAndApplyFunctionDoc with name and universalIdDomain from Function Class
        private ElementId CreateAndApplyFunctionDoc(DocumentId inDocId, TopSolidFunction function, int inOccurence)
        {
            // Same as the string overload, with the domain and name read from the
            // TopSolidFunction.
            return CreateFunction(
                inDocId,
                function.Domain,
                function.Name,
                inOccurence);
        }

        //Set TopSolidPublishing Values on Function
        private void SetFunctionPublishing(ElementId functionId, TopSolidPublishing value)
        {
            // Sets every publishing on the function whose name matches PublishingName, ignoring
            // case; when none matches, the value is silently not set.
            var list = TopSolidHost.Entities.GetFunctionPublishings(functionId);

            foreach (ElementId id in list) //find topSolidPublishing Name
            {
                var name = TopSolidHost.Elements.GetName(id); 

                if (name.Equals(value.PublishingName, StringComparison.InvariantCultureIgnoreCase))
                {
                    value.SetPublishingDefinition(id); //Set the Publishing Value
                }
            }
        }

        /// <summary>
        /// Returns ElementId.Empty when no document with the given universal id exists. Otherwise
        /// it provides a function named name_occurrence, so "ToolOffset" with occurrence 3 becomes
        /// "ToolOffset_3".
        /// </summary>
        private ElementId CreateFunction(DocumentId inDocId, string inFunctionUniversalIdDomain, string inFunctionUniversalName, int inOccurence)
        {
            var doc = TopSolidHost.Pdm.SearchDocumentByUniversalId(PdmObjectId.Empty, inFunctionUniversalIdDomain, inFunctionUniversalName);

            if (doc.IsEmpty)
            {
                return ElementId.Empty;
            }

            DocumentId docId = TopSolidHost.Documents.GetDocument(doc);

            ElementId sym1 = TopSolidHost.Entities.ProvideFunction(inDocId, docId, inFunctionUniversalName + "_" + inOccurence.ToString());

            return sym1;
        }

        /// <summary>
        /// Walks the projects in order and returns the first whose tree contains the edited
        /// document; the default id is returned when none does.
        /// </summary>
        private PdmObjectId FindProjectOfEditedDocument(PdmObjectId editedDocumentPdmId)
        {
            var projects = TopSolidHost.Pdm.GetProjects(true, false);

			PdmObjectId editedDocProjectId = default;

            List<PdmObjectId> listResult;

			foreach (PdmObjectId projectId in projects)
            {
                string str = TopSolidHost.Pdm.GetName(projectId);
                listResult = new List<PdmObjectId>();
                if (ScanProjects(editedDocumentPdmId, projectId, listResult))
                {
                    editedDocProjectId = projectId;
                    break;
                }
            }

            return editedDocProjectId;
        }

        /// <summary>
        /// Depth-first search: sub-folders are scanned before the documents at this level, and it
        /// returns true on the first document whose Id equals that of the edited document's PDM
        /// entry.
        /// </summary>
        private bool ScanProjects(PdmObjectId editedDocumentPdmId, PdmObjectId inId, List<PdmObjectId> outIds)
        {
			TopSolidHost.Pdm.GetConstituents(inId, out var otherIds, out var docIds);
            foreach (PdmObjectId projectId in otherIds)
            {
                if (ScanProjects(editedDocumentPdmId, projectId, outIds))
                {
                    return true;
                }
            }
            foreach (var docId in docIds)
            {
                string docname = TopSolidHost.Pdm.GetName(docId);
                //docId is Id of the Document, editedDocumentPdmId is id of the PDM entry, therefore their Ids are compared
                if (docId.Id.Equals(editedDocumentPdmId.Id))
                {
                    return true;
                }
            }
            return false;
        }



		/// <summary>
		/// Adds a folder to the given project. Or returns an already existing folder with the given name.
		/// </summary>
		private void AddFolder(PdmObjectId projectId, string name, out PdmObjectId foId)
		{
			// Passed to CreateProject when the folder has to be created.
			const bool USE_WORKFORMS_FOR_FOLDERS = true;

			PdmObjectId folderId = default;

			// start modification
			TopSolidHost.Application.StartModification("Add folder " + name, false);

			try
			{
				// get all existing folders
				var otherIds = TopSolidHost.Pdm.GetProjects(false, true);

				// search our folder
				foreach (PdmObjectId otherId in otherIds)
				{
					string otherName = TopSolidHost.Pdm.GetName(otherId);

					if (otherName.Equals(name, StringComparison.InvariantCultureIgnoreCase))
					{
						folderId = otherId;
						break;
					}
				}

				// finish modification
				TopSolidHost.Application.EndModification(true, true);

				// if not found create new folder
				if (folderId.IsEmpty)
				{
					folderId = TopSolidHost.Pdm.CreateProject(name, USE_WORKFORMS_FOR_FOLDERS);
				}

				foId = folderId;

				// Add the folder as a referenced project
				TopSolidHost.Pdm.AddReferencedProjects(projectId, new List<PdmObjectId> { foId });
			}
			catch
			{
				// finish modification aborted
				TopSolidHost.Application.EndModification(false, false);
				// On any failure the modification is aborted and the caller gets
				// PdmObjectId.Empty.
				foId = PdmObjectId.Empty;
			}
		}

        /// <summary>
        /// TopSolid Profile with unique vertices
        /// </summary>
        public class TopSolidProfile
        {
            /// <summary>
            /// Geometries in profile order; FirstGeom and LastGeom index this list and need at
            /// least one entry.
            /// </summary>
            public List<TopSolidGeom> TopSolidGeos;

            public TopSolidProfile()
            {
                TopSolidGeos = new List<TopSolidGeom>();
            }

            public int Count
            {
                get { return TopSolidGeos.Count; }
            }

            /// <summary>
            /// Each new geometry takes over the previous geometry's end vertex as its start vertex,
            /// so neighbouring segments share one vertex and the chain stays connected.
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
                get { return TopSolidGeos[0]; }
            }

            public TopSolidGeom LastGeom
            {
                get { return TopSolidGeos[TopSolidGeos.Count - 1]; }
            }

            /// <summary>
            /// Mirror of AddLast: the new line's end vertex becomes the current first geometry's
            /// start vertex before it is inserted at the front.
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
            /// If the profile starts off the axis (GEO y above 0), a line is prepended from (p1x,
            /// 0) to the start point so the profile begins on the revolution axis; a start at or
            /// below 0 is left unchanged.
            /// </summary>
            public void CheckStart()
            {
                if (TopSolidGeos.Count > 0 && FirstGeom.Geo.startPoint.y > 0)
                {
                    GEOEntity tmp = FirstGeom.Geo;

                    GEOEntity g = new GEOEntity(GEOType.line, tmp.iscut);
                    g.startPoint = new Point(tmp.p1x, 0);
                    g.endPoint = tmp.startPoint;

                    AddFirst(new TopSolidLine(g));
                }
            }

            /// <summary>
            /// If the profile ends off the axis, a line is appended from the end point down to
            /// (p2x, 0) so the closing segment lies on the revolution axis.
            /// </summary>
            public void CheckEnd()
            {
                if (TopSolidGeos.Count > 0 && LastGeom.Geo.endPoint.y > 0)
                {
                    GEOEntity tmp = LastGeom.Geo;

                    GEOEntity g = new GEOEntity(GEOType.line, tmp.iscut);
                    g.startPoint = tmp.endPoint;
                    g.endPoint = new Point(tmp.p2x, 0);


                    AddLast(new TopSolidLine(g));
                }
            }

            /// <summary>
            /// Changes the profile by adding lines to the axis and then returns one segment per
            /// geometry plus the closing segment. It needs at least one geometry, since the checks
            /// and the closing segment read the first and last entries.
            /// </summary>
            public List<ElementItemId> GetSegments()
            {
                List<ElementItemId> list = new List<ElementItemId>();

                CheckStart();
                CheckEnd();

                foreach (TopSolidGeom g in TopSolidGeos)
                {
                    list.Add(g.ToSegment());
                }

                list.Add(ClosingSegment());

                return list;

            }


            public ElementItemId ClosingSegment()
            {
                // Joins the last vertex back to the first; after CheckStart and CheckEnd both lie
                // at GEO y = 0, so this segment runs along the axis.
                return TopSolidHost.Sketches2D.CreateLineSegment(LastVertex(), FirstVertex());
            }

        }

        #region  'Geom

        public abstract class TopSolidGeom
        {
            //' unique start vertex
            public ElementItemId StartVertex;
            //' unique end vertex
            public ElementItemId EndVertex;

            public GEOEntity Geo;

            //' override
            public abstract ElementItemId ToSegment();

            /// <summary>
            /// Creates the start and end vertices in the sketch being modified, at once and in
            /// meters, using the (y, -x) mapping; AddLast or AddFirst may later replace one of them
            /// with a shared vertex.
            /// </summary>
            protected TopSolidGeom(GEOEntity g)
            {
                Geo = g;

                StartVertex = TopSolidHost.Sketches2D.CreateVertex(GetPoint2D(Geo.p1y, -Geo.p1x));
                EndVertex = TopSolidHost.Sketches2D.CreateVertex(GetPoint2D(Geo.p2y, -Geo.p2x));
            }

            protected Point2D GetPoint2D(double x, double y)
            {
                return new Point2D(TopSolidCAM.MMtoMeter(x), TopSolidCAM.MMtoMeter(y));
            }


        }

            public class TopSolidLine : TopSolidGeom
            {

                public TopSolidLine(GEOEntity g) : base (g)
			{

                }


                /// <summary>
                /// Builds a straight segment between the vertices as they stand after AddLast or
                /// AddFirst.
                /// </summary>
                public override ElementItemId ToSegment()
                {
                    return TopSolidHost.Sketches2D.CreateLineSegment(StartVertex, EndVertex);
                }

            }

            public class TopSolidArc : TopSolidGeom
            {
                public TopSolidArc(GEOEntity g) : base (g)
			{
                }

                /// <summary>
                /// Measures how far the start point is from the points at the start angle sa and
                /// the end angle ea on the circle. When the ea point is as close or closer, for
                /// example when the start point lies at the ea point, IsByOrigin is true; otherwise
                /// it is false.
                /// </summary>
                public override ElementItemId ToSegment()
                {
                    // center point
                    Point2D centerPoint = GetPoint2D(Geo.midy, -Geo.midx);

                    // test direction
                    GEOEntity GeoStart = new GEOEntity();
                    GeoStart.startPoint = Geo.startPoint;
                    GeoStart.endPoint = Geo.midPoint.PolarToPoint(Geo.rad, Geo.sa);
                    double dl1 = GeoStart.Length;

                    GEOEntity GeoEnd = new GEOEntity();
                    GeoEnd.startPoint = Geo.startPoint;
                    GeoEnd.endPoint = Geo.midPoint.PolarToPoint(Geo.rad, Geo.ea);
                    double dl2 = GeoEnd.Length;

                    bool IsByOrigin = Math.Min(dl1, dl2) == dl2;

                    return TopSolidHost.Sketches2D.CreateArcSegment(StartVertex, EndVertex, centerPoint, IsByOrigin);
                }

            }
        #endregion
    }
}
