// Stand-in for the CAD/CAM host: the in-memory document model that it answers from, loaded from
// a data file of this form (see example.host):
//   Version=710300128        the host's version, major*100000000 + minor*1000000 + build*1000 + revision
//   Login=operator           the user logged in to the host
//   Document=Project-42      the edited document; leave it out when no document is edited
//   Type=.TopMillTurn        the edited document's extension
//   Project=Demo             the working project that holds the edited document (none without it)
//   [Tool]                   one section per tool of the document, with its parameters:
//   Text ToolDescription=48, 3 flutes carbide
//   Real $FeedRateTime=13.576
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using TopSolid.Kernel.Automating;

namespace StandInHost
{
	public class DocumentModel
	{
		public int Version;
		public string Login;
		public string Document;
		public string Type;
		public string Project;
		public List<List<KeyValuePair<string, SmartObject>>> Tools = new List<List<KeyValuePair<string, SmartObject>>>();
		/// <summary>The PDM tree by id: projects, their folders and documents; the edited document's id is its name.</summary>
		public Dictionary<string, PdmItem> Items = new Dictionary<string, PdmItem>();

		/// <summary>
		/// A project, folder (no extension) or document, with its text parameters by element id, the
		/// geometry made in it by element id (3 is the absolute frame; 1 and 2 are the description
		/// and complementary part number parameters) and the model files included into it.
		/// </summary>
		public class PdmItem
		{
			public string Name, Owner, Extension;
			public bool IsProject, IsLibrary;
			public Dictionary<int, string> Texts = new Dictionary<int, string>();
			public Dictionary<int, object> Geometries = new Dictionary<int, object> { { 3, new Frame3D(Point3D.P0, Direction3D.DX, Direction3D.DY, Direction3D.DZ) } };
			public List<string> Included = new List<string>();
			public int Elements = 3;
		}

		public string Add(PdmItem inItem)
		{
			string id = "pdm" + (Items.Count + 1);
			Items.Add(id, inItem);
			return id;
		}

		public static DocumentModel Load(string inPath)
		{
			DocumentModel model = new DocumentModel();
			List<KeyValuePair<string, SmartObject>> tool = null;
			foreach (string line in File.ReadAllLines(inPath))
			{
				string text = line.Trim();
				if (text.Length == 0 || text.StartsWith(";"))
					continue;
				if (text == "[Tool]")
				{
					tool = new List<KeyValuePair<string, SmartObject>>();
					model.Tools.Add(tool);
					continue;
				}
				int equals = text.IndexOf('=');
				if (equals < 0)
					throw new FormatException(inPath + ": no '=' in '" + text + "'.");
				string key = text.Substring(0, equals).Trim();
				string value = text.Substring(equals + 1).Trim();
				if (tool != null)
				{
					// "Text <name>" or "Real <name>"
					string[] kindAndName = key.Split(new[] { ' ' }, 2);
					if (kindAndName.Length < 2)
						throw new FormatException(inPath + ": no type before parameter '" + key + "'.");
					else if (kindAndName[0] == "Text")
						tool.Add(new KeyValuePair<string, SmartObject>(kindAndName[1], new SmartText(value)));
					else if (kindAndName[0] == "Real")
						tool.Add(new KeyValuePair<string, SmartObject>(kindAndName[1],
							new SmartReal(UnitType.None, double.Parse(value, CultureInfo.InvariantCulture))));
					else
						throw new FormatException(inPath + ": unknown parameter type '" + kindAndName[0] + "'.");
				}
				else if (key == "Version")
					model.Version = int.Parse(value, CultureInfo.InvariantCulture);
				else if (key == "Login")
					model.Login = value;
				else if (key == "Document")
					model.Document = value;
				else if (key == "Type")
					model.Type = value;
				else if (key == "Project")
					model.Project = value;
				else
					throw new FormatException(inPath + ": unknown key '" + key + "'.");
			}
			string project = model.Project == null ? null : model.Add(new PdmItem { Name = model.Project, IsProject = true });
			if (model.Document != null)
				model.Items.Add(model.Document, new PdmItem { Name = model.Document, Owner = project, Extension = model.Type });
			return model;
		}
	}
}
