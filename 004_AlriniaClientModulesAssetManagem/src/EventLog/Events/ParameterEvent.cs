/*
 * Interprets a parameter-change event in which the event code and the first parameter word
 * together form a 32-bit parameter id, which is converted to a name and looked up in the
 * repository. The second and third words give the change source and the access level. The
 * remaining words carry the new raw value, which is written into the value object returned by
 * CloneWithInitialProperties. The data text then lists the source, the level and the resulting
 * display value.
 */
using System;
using System.Linq;
using System.Text;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Ac2EvtLogFile;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events
{
    class ParameterEvent : EventBase, IValueEvent
    {
        private const string SeparatorText = ": ";

        #region enums
        enum ParamSource : int
        {
            System = 0,
            LCB = 1,
            Service = 2,
            BUS = 3
        }
        #endregion

        private readonly DataObjectValue _parameterValue;
        private readonly ushort _paramSource;
        private readonly ushort _paramLevel;
        private readonly string _doorsId;

        #region properties
        public ushort Value { get; protected set; }
        public string ValueString { get; protected set; }
        public bool IsEnum { get; protected set; }
        #endregion

        public ParameterEvent(EventLogEvent eventLogEvent, DataDefinitionServiceRenlanix parameterRepos, EvtClassNameResolver classNameNameResolver)
            : base(eventLogEvent, classNameNameResolver, parameterRepos.ProductVariant.ProductType)
        {
            _doorsId = GetDoorsId(eventLogEvent);
            // If no object has this name, the value stays null and the texts fall back to the name
            // and an empty value.
            _parameterValue = parameterRepos.DataObjectRepository.Get(_doorsId)?.ValueAbstract.CloneWithInitialProperties(false);

            // Words from index 3 onward form the value, and with exactly three words that range is
            // empty.
            var caludValue = eventLogEvent.Parameter;
            _paramSource = caludValue[1];
            _paramLevel = caludValue[2];

            if (_parameterValue != null)
            {
                var paramValue =
                    caludValue.ToList().GetRange(3, caludValue.Length - 3).ToArray();
                _parameterValue.SetValueBase(ByteHelper.GetBytes(paramValue), OriginOfValue.File);
            }
        }

        protected override string GetCodeIdText()
        {
            if (_parameterValue != null)
            {
                return LocalizationService.Instance.GetDataObjectText(_parameterValue.ID, TextType.Text, ProductType.GetAlternativeTextType());
            }

            // Falls back to the converted parameter name when no repository object was found.
            return _doorsId;
        }

        protected override string GetParameter()
        {
            var paramSourceText = GetParamSourceText(_paramSource);
            var paramLevelText = LevelResolver.GetParamLevelText(_paramLevel);

            var textBuilder = new StringBuilder();

            // Produces '<source header>: <source>; <level header>: <level>; <value header>:
            // <value>'; with no object the value part is empty because appending a null string
            // adds nothing.
            textBuilder.Append(TextHelper.SourceHeader)
                    .Append(SeparatorText)
                    .Append(paramSourceText)
                    .Append("; ")
                    .Append(TextHelper.LevelHeader)
                    .Append(SeparatorText)
                    .Append(paramLevelText)
                    .Append("; ")
                    .Append(TextHelper.ValueHeader)
                    .Append(SeparatorText)
                    .Append(_parameterValue?.DisplayValue);

            return textBuilder.ToString();
        }

        private static string GetDoorsId(EventLogEvent eventLogData)
        {
            // On a little-endian machine the code id becomes the low 16 bits and the first
            // parameter word the high 16 bits, e.g. code 0x0012 with word 0x0003 gives 0x00030012.
            var param = BitConverter.GetBytes(eventLogData.EvtCodeId);
            var parameterValue = BitConverter.GetBytes(eventLogData.Parameter[0]);
            var doorsId = BitConverter.ToUInt32(param.Concat(parameterValue).ToArray(), 0);

            var converter = new ParameterNameConverter();
            return converter.ConvertFromAc2Name(doorsId);
        }

        private string GetParamSourceText(ushort paramSource)
        {
            // Sources 0 to 3 get fixed texts, and any other value is shown as its decimal number.
            switch (paramSource)
            {
                case 0: return TextHelper.SystemSource;
                case 1: return TextHelper.LcbSource;
                case 2: return TextHelper.ServiceSource;
                case 3: return TextHelper.BusSource;
                default: return paramSource.ToString();
            }
        }
    }
}
