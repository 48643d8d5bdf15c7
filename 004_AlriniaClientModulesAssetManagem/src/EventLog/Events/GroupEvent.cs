/*
 * Interprets a group event whose first three parameter words are the value, its status and a
 * reason code; the event code id selects a process-data input object from the repository. When
 * that object is scaled, its scale factor and unit are copied at construction; otherwise the
 * factor stays 1 and the unit stays null. The class, code and data texts are built on demand from
 * two local lookup tables, the found object's localized names and, for enum objects, the matching
 * value label.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Ac2EvtLogFile;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Helper;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events
{
    public class GroupEvent : EventBase, IValueEvent
    {
        private readonly DataDefinitionServiceRenlanix _procDataRepos;
        private readonly DataObject _procData;

        /// <summary>
        /// Maps class ids 1 to 32 to declaration object ids; ids 25 to 32 run backwards, so 25
        /// gives PZD_108 and 32 gives PZD_101.
        /// </summary>
        private readonly IDictionary<ushort, string> _collectivDeclarationIdDictionary = new Dictionary<ushort, string>
        {
            {1, "PZD_77"},
            {2, "PZD_78"},
            {3, "PZD_79"},
            {4, "PZD_80"},
            {5, "PZD_81"},
            {6, "PZD_82"},
            {7, "PZD_83"},
            {8, "PZD_84"},
            {9, "PZD_85"},
            {10, "PZD_86"},
            {11, "PZD_87"},
            {12, "PZD_88"},
            {13, "PZD_89"},
            {14, "PZD_90"},
            {15, "PZD_91"},
            {16, "PZD_92"},
            {17, "PZD_93"},
            {18, "PZD_94"},
            {19, "PZD_95"},
            {20, "PZD_96"},
            {21, "PZD_97"},
            {22, "PZD_98"},
            {23, "PZD_99"},
            {24, "PZD_100"},
            {25, "PZD_108"},
            {26, "PZD_107"},
            {27, "PZD_106"},
            {28, "PZD_105"},
            {29, "PZD_104"},
            {30, "PZD_103"},
            {31, "PZD_102"},
            {32, "PZD_101"}
        };

        /// <summary>
        /// Maps reason codes 0 to 17 to text ids, and ReasonText shows any other code as its plain
        /// number.
        /// </summary>
        private readonly IDictionary<ushort, string> _reasonTextIds = new Dictionary<ushort, string>
        {
            {0, "TXT_82"},
            {1, "TXT_83"},
            {2, "TXT_84"},
            {3, "TXT_85"},
            {4, "TXT_86"},
            {5, "TXT_87"},
            {6, "TXT_88"},
            {7, "TXT_89"},
            {8, "TXT_90"},
            {9, "TXT_91"},
            {10, "TXT_92"},
            {11, "TXT_93"},
            {12, "TXT_94"},
            {13, "TXT_95"},
            {14, "TXT_96"},
            {15, "TXT_101"},
            {16, "TXT_102"},
            {17, "TXT_113"}
        };

        public GroupEvent(EventLogEvent eventLogEvent, EvtClassNameResolver classNameNameResolver, DataDefinitionServiceRenlanix procDataRepos)
            : base(eventLogEvent, classNameNameResolver, procDataRepos.ProductVariant.ProductType)
        {
            if (procDataRepos == null)
                throw new ArgumentNullException("procDataRepos");
            _procDataRepos = procDataRepos;

            // The parameter array must hold at least three words, or indexing here throws.
            Value = EventLogEvent.Parameter[0];
            ValueString = Value.ToString();
            Status = (EventStatus)EventLogEvent.Parameter[1];
            Reason = EventLogEvent.Parameter[2];
            // Neutral factor, kept when the object is missing or not scaled.
            ScalFactor = 1d;

            // The lookup may find nothing, and every later use of _procData tolerates null and
            // falls back to numeric text.
            _procData = _procDataRepos.DataObjectRepositoryRenlanix.GetRenlanix(CodeId, DataObjectType.ProcDataTVI);

            var scaledParam = _procData?.ValueAbstract as DataObjectValueScaled;
            if (scaledParam != null)
            {
                ScalFactor = (double)scaledParam.ScaleFactor;
                Unit = scaledParam.UnitString;
            }
        }

        protected override string GetClassIdText()
        {
            string declarationId;
            // Ids missing from the table leave declarationId null, and that null is returned as is
            // instead of a localized name.
            _collectivDeclarationIdDictionary.TryGetValue(ClassId, out declarationId);
            if (declarationId != null && declarationId.Length > 4)
            {
                declarationId = LocalizationService.Instance.GetDataObjectText(declarationId, TextType.Text, ProductType.GetAlternativeTextType());
            }

            return declarationId;
        }

        protected override string GetCodeIdText()
        {
            // Without a matching object the code id is shown as a decimal number.
            if (_procData != null)
            {
                return LocalizationService.Instance.GetDataObjectText(_procData.ID, TextType.Text, ProductType.GetAlternativeTextType());
            }

            return CodeId.ToString();
        }

        protected override string GetParameter()
        {
            string parameterText = string.Empty;

            // Only enum-valued objects show a label, and all other cases, including no object,
            // show the raw unscaled value.
            var enumValue = _procData?.ValueAbstract as DataObjectValueEnum;

            if (enumValue != null)
            {
                // If no list item has this value, the label stays empty but the event is still
                // flagged as an enum.
                var selectableValueListItem = enumValue.SelectableValueList.SelectableItems.FirstOrDefault(x => x.ValueListItem.Value == Value);
                if (selectableValueListItem != null)
                {
                    parameterText = LocalizationService.Instance.GetDataObjectText(selectableValueListItem.ValueListItem.ID, TextType.Text, ProductType.GetAlternativeTextType());
                }
                
                // IsEnum is set only here, so it reads false until Data has been read at least
                // once.
                IsEnum = true;
            }
            else
            {
                parameterText = TextHelper.ValueHeader + ": " + ValueString;
            }

            var textBuilder = new StringBuilder();

            // The result has the form '<value part>; <status header>: <status>; <reason header>:
            // <reason>'.
            textBuilder.Append(parameterText)
                .Append("; ")
                .Append(TextHelper.StatusHeader)
                .Append(": ")
                .Append(StatusText)
                .Append("; ")
                .Append(TextHelper.StatusReasonHeader)
                .Append(": ")
                .Append(ReasonText);

            return textBuilder.ToString();
        }

        public ushort Value { get; }

        public string ValueString { get; }

        public string Unit { get; set; }

        public bool IsIntegerWithRange
        {
            get
            {
                int minValue = 1;
                // True when the scaled range starts at or below zero and ends above 1, e.g. 0 to
                // 100 gives true and 0 to 1 gives false; unscaled or missing objects give false.
                if (_procData?.ValueAbstract is DataObjectValueScaled param)
                {
                    return param.ValueMin <= 0 && param.ValueMax > minValue;
                }

                return false;
            }
        }

        public bool IsEnum { get; protected set; }

        public double ScalFactor { get; protected set; }

        public EventStatus Status { get; protected set; }

        public ushort Reason { get; protected set; }

        public string StatusText
        {
            get
            {
                // Any status other than Bad or Good is shown as a dash.
                if (this.Status == EventStatus.Bad)
                    return TextHelper.StatusBad;
                if (this.Status == EventStatus.Good)
                    return TextHelper.StatusGood;

                return "-";
            }
        }

        public string ReasonText
        {
            get
            {
                string textId;

                // Unknown reason codes such as 20 are returned as '20', without localization.
                if (!_reasonTextIds.TryGetValue(Reason, out textId))
                {
                    return Reason.ToString();
                }

                return LocalizationService.Instance.GetDataObjectText(textId, TextType.Text, ProductType.GetAlternativeTextType());
            }
        }
    }
}
