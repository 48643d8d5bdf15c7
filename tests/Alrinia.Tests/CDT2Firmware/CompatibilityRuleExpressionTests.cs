using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor;
using Xunit;

namespace Alrinia.Tests.CDT2Firmware
{
    public class CompatibilityRuleExpressionTests
    {
        /// <summary>
        /// The validator's check of a string rule (FirmwareCompatibilityValidator.CreateCode): a substring rule
        /// at position "0", which the editor accepts, is read from the first character.
        /// </summary>
        [Fact]
        public void SubstringRuleAtPositionZero_ChecksTheWholeValue()
        {
            var dataObject = DataObjectFactoryRenlanix.CreateDummyString("PRM_1");
            ((DataObjectValueString)dataObject.ValueAbstract).UiValue = "AB1234";
            var tokens = FirmwareRulePartFactory.SplitRuleToList(@"\$\PRM_1\ss\0\==\AB1234").Skip(1).ToArray();

            Assert.True(Expression.Create(dataObject).ValidateParsableString(tokens));
        }
    }
}
