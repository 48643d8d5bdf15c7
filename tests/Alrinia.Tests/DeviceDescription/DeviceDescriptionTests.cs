using System;
using System.Collections.Generic;
using System.IO;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription;
using Xunit;
using DevDesc = Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription.DeviceDescription;

namespace Alrinia.Tests.DeviceDescription
{
    public class DeviceDescriptionTests : IDisposable
    {
        private const string Settings = @"<DeviceDescription>
  <Profile><TextIdPrefix> FB_ </TextIdPrefix></Profile>
  <SettingList><SettingItem Name=""Baud"" Value=""1"" /></SettingList>
</DeviceDescription>";

        private const string Images = @"<DeviceDescription>
  <TextList>
    <Language Name=""en""><ValueList><ValueItem TextId=""FB_Status"" Value=""Status word"" /></ValueList></Language>
    <Language Name=""de""><ValueList><ValueItem TextId=""FB_Status"" Value=""Statuswort"" /></ValueList></Language>
  </TextList>
  <ProcessImageList>
    <ProcessImage Category=""Input"">
      <DataList>
        <DataItem Name=""Status"" DataType=""U16"">
          <BitList><BitItem Offset=""12"" Name=""Hi"" /><BitItem Offset=""4"" Name=""Mid"" /><BitItem Offset=""0"" Name=""Lo"" /></BitList>
        </DataItem>
        <DataItem Name=""Pos"" DataType=""U8"" />
        <DataItem Name=""Torque"" Byte=""3/4"" />
      </DataList>
    </ProcessImage>
    <ProcessImage Category=""Output"" Channel=""1"">
      <DataList><DataItem Name=""Cmd"" DataType=""U8"" /></DataList>
    </ProcessImage>
  </ProcessImageList>
</DeviceDescription>";

        // A path holding ':' is read from disk; without it the name is taken as an embedded resource.
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "dd:" + Guid.NewGuid().ToString("N"));

        public DeviceDescriptionTests()
        {
            Directory.CreateDirectory(_dir);
            File.WriteAllText(Path.Combine(_dir, "Dev_Fb_Img.xml"), Images);
            File.WriteAllText(Path.Combine(_dir, "Dev_Fb.xml"), Settings);
        }

        public void Dispose() => Directory.Delete(_dir, true);

        private DevDesc Read(string channel = "1", string file = "Dev_Fb_Img.xml") =>
            DevDesc.ReadXml(new DevDescParams(typeof(DevDesc).Assembly, Path.Combine(_dir, file), channel));

        [Fact]
        public void ItemsAreLaidOutBackToBackAndTextsResolved()
        {
            var dd = Read();

            Assert.True(dd.IsValid);
            Assert.Equal(new ushort[] { 0, 2, 3 }, Array.ConvertAll(dd.InputImage.DataList, d => d.Offset));
            Assert.Equal(5, dd.InputImage.ByteCount);
            Assert.Equal(1, dd.OutputImage.ByteCount);
            Assert.Single(dd.SettingList);

            dd.UpdateText(false);
            Assert.Equal("Status word", dd.InputImage.DataList[0].Text);
            dd.UpdateText(true);
            Assert.Equal("Statuswort", dd.InputImage.DataList[0].Text);
            Assert.Equal("FB_Pos", dd.InputImage.DataList[1].Text);    // no translation: the id
        }

        [Fact]
        public void BitFieldsTakeTheGapToTheFieldAboveAndReadBigEndian()
        {
            var dd = Read();
            var status = dd.InputImage.DataList[0];

            Assert.Equal(new byte[] { 0, 4, 12 }, Array.ConvertAll(status.BitList, b => b.Offset));
            Assert.Equal(new byte[] { 4, 8, 4 }, Array.ConvertAll(status.BitList, b => b.BitSize));

            status.Value = 0x1234;
            Assert.Equal(new byte[] { 0x12, 0x34, 0, 0, 0 }, dd.InputImage.Image);
            Assert.Equal(new ushort[] { 0x4, 0x23, 0x1 }, Array.ConvertAll(status.BitList, b => b.Value));
        }

        [Theory]
        [InlineData("3,1;xy", 3, 2, 1, "xy")]
        [InlineData("4,1", 4, 3, 1, null)]    // not on an item boundary: all items
        [InlineData("9,9", 5, 3, 1, null)]    // clipped to the image sizes
        public void ConfigurationSelectsBytesAndItems(string config, int inBytes, int inItems, int outItems, string data)
        {
            var dd = Read();
            dd.SetConfiguration(7, new Dictionary<string, string> { { "a", "1,1" }, { "b", config } });

            Assert.Equal(1, dd.ConfigIndex);                 // out of range: last entry
            Assert.Equal(inBytes, dd.ConfigInputBytes);
            Assert.Equal(inItems, dd.ConfigInputItems);
            Assert.Equal(outItems, dd.ConfigOutputItems);
            Assert.Equal(data, dd.ConfigData);
        }

        [Fact]
        public void NoOutputImageForTheChannelLeavesTheDescriptionInvalid()
        {
            var dd = Read(channel: "2");

            Assert.False(dd.IsValid);
            Assert.Empty(dd.ProcessImageList);
        }

        [Fact]
        public void MissingSettingsFileLeavesTheImageFileAlone()
        {
            File.WriteAllText(Path.Combine(_dir, "Dev_Other_Img.xml"), Images.Replace("<TextList>", "<Profile><TextIdPrefix>FB_</TextIdPrefix></Profile><SettingList /><TextList>"));

            var dd = Read(file: "Dev_Other_Img.xml");

            Assert.True(dd.IsValid);
            Assert.Empty(dd.SettingList);
        }

        [Fact]
        public void ImageReadAfterClearHasTheClearedLength()
        {
            var dd = Read();
            Assert.Equal(5, dd.InputImage.GetImage().Length);

            dd.Clear();

            Assert.Empty(dd.InputImage.GetImage());
        }

        [Theory]
        [InlineData("ROTORK Controls Ltd", true)]
        [InlineData("Other vendor", false)]
        public void FieldbusMonitor_TellsRotorkDevicesByTheVendorOfTheirDescription(string vendor, bool rotork)
        {
            File.WriteAllText(Path.Combine(_dir, "Rk_Fb.xml"), Settings.Replace("<Profile>", $"<Profile><VendorName>{vendor}</VendorName>"));
            File.WriteAllText(Path.Combine(_dir, "Rk_Fb_Img.xml"), Images);

            var dd = Read(file: "Rk_Fb_Img.xml");

            Assert.Equal(rotork, RotorkAlignmentHelper.IsRotorkAlignmentDevice(dd.InputImage.DataList[0]));
        }
    }
}
