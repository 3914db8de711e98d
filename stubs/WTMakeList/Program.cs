// Stand-in for WTMakeList.exe, the product's tool-list maker, which is not part of this source:
// it reads the makelist.tls whose path it is given and prints the list.
// Usage: mono WTMakeList.exe <path of makelist.tls>
using System;
using System.IO;

namespace WTMakeList
{
	static class Program
	{
		static int Main(string[] args)
		{
			if (args.Length != 1 || !File.Exists(args[0]))
			{
				Console.Error.WriteLine("Usage: WTMakeList.exe <makelist.tls>");
				return 2;
			}
			bool tools = false;
			foreach (string line in File.ReadAllLines(args[0]))
			{
				if (line.StartsWith("*"))
					continue;
				if (line.StartsWith("ToolListsIdent:"))
					Console.WriteLine("Tool list " + line.Substring("ToolListsIdent:".Length));
				else if (line.StartsWith("ToolListsWho:"))
					Console.WriteLine("By " + line.Substring("ToolListsWho:".Length));
				else if (line == "Tools:")
					tools = true;
				else if (tools)
				{
					// Ident; Ver; T; D; H; R; Operating Time
					string[] row = line.Split(';');
					Console.WriteLine("T" + row[2] + "  tool " + row[0] + "  D" + row[3] + " H" + row[4] +
						"  operating time " + row[6]);
				}
			}
			return 0;
		}
	}
}
