using System;
using System.Globalization;
using System.Threading;
using Alrinia.Common.Statistics.Enums;
using Alrinia.Common.Statistics.Events;
using Xunit;

namespace Alrinia.Tests.Statistics
{
    public class StatisticsEventTests
    {
        [Fact]
        public void EventName_DropsTrailingEventWord_AndTimestampIsUtc()
        {
            var ev = new SnapshotUploadEvent(SnapshotUploadResponse.SnapshotUploadFailed, 500);

            Assert.Equal("SnapshotUpload", ev.Name);
            Assert.Equal(DateTimeKind.Utc, ev.Timestamp.Kind);
            var dict = ev.ToDictionary();
            // The response is reported under the enum type's name, not the property name.
            Assert.Equal("SnapshotUploadFailed", dict["SnapshotUploadResponse"]);
            Assert.Equal("500", dict["StatusCode"]);
            Assert.False(dict.ContainsKey("Response"));
        }

        [Fact]
        public void NumbersAreWrittenInvariant_WhateverTheCurrentCulture()
        {
            var old = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var snap = new SnapshotCreateEvent(false, 4.5, SnapshotError.ChartFilesNotAvailable, "chart 3").ToDictionary();
                Assert.Equal("4.5", snap["DurationInSeconds"]);
                Assert.Equal("False", snap["Success"]);
                Assert.Equal("ChartFilesNotAvailable", snap["SnapshotError"]);
                Assert.Equal("chart 3", snap["ErrorDetails"]);

                var state = new ReadMaintenanceStateEvent(12.5, null, 0.25, 100, 1, 2).ToDictionary();
                Assert.Equal("12.5", state["MaintenanceElectronicInPercent"]);
                Assert.Null(state["MaintenanceIntervalInPercent"]);
                Assert.Equal("0.25", state["MaintenanceMechanicsInPercent"]);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = old;
            }
        }

        [Fact]
        public void ActuatorProblem_IsSentAsItsNumber()
        {
            var dict = new ActuatorErrorOccuredEvent(ActuatorProblem.CommunicationTimeout, "01.02", "SN1", "ORD1").ToDictionary();

            Assert.Equal("602", dict["ActuatorProblem"]);
            Assert.Equal("01.02", dict["Firmware"]);
            Assert.Equal("SN1", dict["SerialNo"]);
            Assert.Equal("ORD1", dict["OrderNo"]);
        }

        [Fact]
        public void MaintenanceAssessment_Defaults_AndTypeIsNotReported()
        {
            var ev = new MaintenanceAssessmentEvent(
                isAuthorized: false,
                maintenanceCreateArt: MaintenanceAssessmentCreateArt.CreateFromSnapshot,
                maintenanceAction: MaintenanceAssessmentActions.EditMaintenanceAssessment);

            var dict = ev.ToDictionary();
            Assert.Equal("MaintenanceAssessment", ev.Name);
            Assert.Equal("False", dict["IsAuthorized"]);
            Assert.Equal("True", dict["HasMaintenanceRights"]);
            Assert.Equal("CreateFromSnapshot", dict["MaintenanceCreateArt"]);
            Assert.Equal("EditMaintenanceAssessment", dict["MaintenanceAction"]);
            Assert.Equal("Undefined", dict["MaintenanceActionResult"]);
            Assert.False(dict.ContainsKey("MaintenanceTyp"));
        }

        [Fact]
        public void CloudEvent_PassesStringsThrough_AndEnumsDefaultToUndefined()
        {
            var dict = new StatisticCloudEvent("id-7", "Plant A", null).ToDictionary();

            Assert.Equal("id-7", dict["Id"]);
            Assert.Equal("Plant A", dict["GroupName"]);
            Assert.Null(dict["ParentGroupName"]);
            Assert.Equal("Undefined", dict["ItemTyp"]);
            Assert.Equal("Undefined", dict["ActionCreateArt"]);
            Assert.Equal("Undefined", dict["ActionTyp"]);
        }
    }
}
