using System;
using System.IO;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.PhysicalUnit;
using Xunit;

namespace Alrinia.Tests.DataDefinitionRenlanix
{
    /// <summary>
    /// Physical unit XML files converted to the binary layout: header, group count, one offset per
    /// group, the groups, then the CRC.
    /// </summary>
    public sealed class PhysicalUnitFileTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "pud_" + Guid.NewGuid().ToString("N"));

        public PhysicalUnitFileTests() => Directory.CreateDirectory(_dir);

        public void Dispose() => Directory.Delete(_dir, true);

        [Fact]
        public void OneUnitGroup_GetsOneOffsetPointingAtItsBlock()
        {
            var xmlPath = Path.Combine(_dir, "pud.xml");
            File.WriteAllText(xmlPath, @"<?xml version=""1.0"" encoding=""utf-8""?>
<PhysUnitRoot>
  <Content>
    <UnitGroup><Ident>7</Ident><Activation>1</Activation><MaxValue>100</MaxValue><Scale>1</Scale><Unit>3</Unit><DoObjCnt>1</DoObjCnt>
      <DoObj><DoType>PRM</DoType><DoID>5</DoID></DoObj>
    </UnitGroup>
  </Content>
</PhysUnitRoot>");
            var binPath = Path.Combine(_dir, "pud.bin");

            PhysicalUnitFileFactory.Create(xmlPath, binPath, "1.2");

            var bytes = File.ReadAllBytes(binPath);
            // 4 header bytes, 4 for the single offset, 12 + 4 for the group, 2 for the CRC.
            Assert.Equal(26, bytes.Length);
            Assert.Equal(8, BitConverter.ToInt32(bytes, 4));
            Assert.Equal((ushort)7, BitConverter.ToUInt16(bytes, 8));
        }
    }
}
