using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TopSolid.Kernel.Automating;

namespace GalviDex.WTTopSolidCAMInterface
{
    /// <summary>
    /// Brings a 3D model file (STEP, STL) into a part document through the host's importers.
    /// </summary>
    public class ImportModel
    {
        /// <summary>
        /// Includes the file into the part with the first importer that takes the file's extension;
        /// throws when none does or the import reports bad documents.
        /// </summary>
        public void Import3DModelToPart(DocumentId partDocumentId, string modelFile)
        {
            string extension = Path.GetExtension(modelFile).TrimStart('.');
            for (int importer = 0; importer < TopSolidHost.Application.ImporterCount; importer++)
            {
                TopSolidHost.Application.GetImporterFileType(importer, out string fileType, out string[] extensions);
                if (extensions.Any(e => e.TrimStart('*', '.').Equals(extension, StringComparison.OrdinalIgnoreCase)) && TopSolidHost.Documents.CanInclude(importer, partDocumentId))
                {
                    TopSolidHost.Documents.Include(importer, modelFile, partDocumentId, out List<string> log, out List<DocumentId> badDocuments);
                    if (badDocuments != null && badDocuments.Count > 0)
                        throw new InvalidOperationException("The model '" + modelFile + "' could not be imported:\n" + string.Join("\n", log));
                    return;
                }
            }
            throw new InvalidOperationException("No importer of the host takes the model '" + modelFile + "'.");
        }
    }
}
