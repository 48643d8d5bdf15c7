using System;
using System.Linq;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Xunit;

namespace Alrinia.Tests.Core
{
    public class FileExtensionsTests
    {
        [Fact]
        public void EveryTypeMapsToItsFormsAndIsDetectedBack()
        {
            foreach (var type in Enum.GetValues<FileExtensionType>().Where(t => t != FileExtensionType.None && t != FileExtensionType.All))
            {
                var ext = type.GetExtension();
                Assert.Equal("." + ext, type.GetDotExtension());
                Assert.Equal("*." + ext, type.GetFilterExtension());
                Assert.Equal(type, ("Some.Name" + type.GetDotExtension().ToUpperInvariant()).GetFileExtensionType());
            }
        }

        [Theory]
        [InlineData(null, FileExtensionType.None)]
        [InlineData("", FileExtensionType.None)]
        [InlineData("noextension", FileExtensionType.None)]
        [InlineData("archive.unknown", FileExtensionType.None)]
        [InlineData("Unit.Backup.CSF", FileExtensionType.Csf)]
        public void NameDetectionUsesLastExtension(string name, FileExtensionType expected)
        {
            Assert.Equal(expected, name.GetFileExtensionType());
        }

        [Fact]
        public void GroupsHoldTheirTypes()
        {
            Assert.True(FileExtensionType.Png.ContainedInGroup(FileGroupExtensionType.ImageFiles));
            Assert.False(FileExtensionType.Xml.ContainedInGroup(FileGroupExtensionType.SnapshotFiles));
            Assert.Empty(FileGroupExtensionType.None.GetFileExtensionType());
        }

        [Fact]
        public void UndefinedValuesThrow()
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => ((FileExtensionType)999).GetExtension());
            Assert.Throws<ArgumentOutOfRangeException>(() => ((FileExtensionType)999).GetDotExtension());
            Assert.Throws<ArgumentOutOfRangeException>(() => ((FileGroupExtensionType)999).GetFileExtensionType());
            Assert.Equal("*", FileExtensionType.All.GetExtension());
            Assert.Equal(string.Empty, FileExtensionType.None.GetExtension());
        }
    }
}
