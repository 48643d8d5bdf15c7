using System;
using System.IO;
using Alrinia.Client.Modules.Core.Common.Logic.Base;
using Xunit;

namespace Alrinia.Tests.Core
{
    public class SpecialFoldersTests
    {
        [Fact]
        public void DeleteTempFolder_AtExitRemovesTheProgramsTempFolderWithContent_AndToleratesItsAbsence()
        {
            SpecialFolders.SetApplicationName("Tests_" + Guid.NewGuid().ToString("N"));
            try
            {
                var sub = Directory.CreateDirectory(Path.Combine(SpecialFolders.TempPath, "export"));
                File.WriteAllText(Path.Combine(sub.FullName, "header.html"), "x");

                SpecialFolders.DeleteTempFolder();

                Assert.False(Directory.Exists(SpecialFolders.TempPath));
                SpecialFolders.DeleteTempFolder();
            }
            finally
            {
                SpecialFolders.SetApplicationName(null);
            }
        }
    }
}
