using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.Utils.Common.Logic.Firmware;

namespace Alrinia.Client.Modules.ReleaseInfo.Common.Logic.AST.Provider.V1.Client
{
    /// <summary>
    /// Versions of one product as the server sends them.
    /// </summary>
    public class VersionOverviewDto
    {
        public string ProductClientTag { get; set; }

        public List<VersionDto> Versions { get; set; } = new List<VersionDto>();
    }

    /// <summary>
    /// One version as the server sends it.
    /// </summary>
    public class VersionDto
    {
        public int VersionId { get; set; }

        public string VersionName { get; set; }

        public bool HasArtefact { get; set; }

        public FirmwareDescriptionStatus State { get; set; }

        public string Description { get; set; }

        public DateTimeOffset? ReleasedOn { get; set; }
    }

    /// <summary>
    /// Release notes as the server sends them.
    /// </summary>
    public class NotesOverviewDto
    {
        public List<NoteDto> Notes { get; set; }
    }

    public class NoteDto
    {
        public int NoteId { get; set; }

        public string NoteType { get; set; }

        public string Text { get; set; }
    }

    /// <summary>
    /// A downloaded file: its bytes and the name from the Content-Disposition header.
    /// </summary>
    public class FileResponse
    {
        public byte[] File { get; set; }

        public string FileDownloadName { get; set; }
    }
}
