using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using DataType = Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject.DataType;
using Alrinia.Common.Service.Renlanix.DataTypeConverter;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Services.DeviceInfo;
using System;
using System.Collections.Generic;

namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    public interface IServiceProtocol
    {
        void AddError(ServiceError error, string errorMessage);
        DataObjectRenlanix DataObject { get; set; }
        bool HasDataObject { get; }
        int DataObjectId { get; set; }
        DataObjectType DataObjectType { get; set; }
        ServiceError Error { get; set; }
        string ErrorMessage { get; set; }
        byte? ResponseStatus { get; set; }
        byte ResponseResult { get; set; }
        ServiceError Warning { get; }
        bool HasError { get; }
        bool HasErrorOrWarning { get; }
        bool HasWarning { get; }
        long Id { get; }
        Exception InnerException { get; set; }
        bool IsUnrequested { get; set; }
        byte[] RequestData { get; set; }
        string RequestDataString { get; }
        DateTime RequestTime { get; set; }
        int RequestWriteDelay { get; set; }
        byte[] ResponseData { get; set; }
        int ResponseDataLength { get; }
        string ResponseDataString { get; }
        string ResponseMessage { get; set; }
        Protocol.ServiceModel.AppResponse ResponseObject { get; set; }
        int ResponseReadTimeout { get; set; }
        DateTime ResponseTime { get; set; }
        string ResponseValue { get; set; }
        string ServiceFunctionCall { get; set; }
        void SetError(ServiceError error, string errorMessage);
    }
}
