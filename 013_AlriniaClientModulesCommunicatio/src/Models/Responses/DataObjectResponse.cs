using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
	/// 
	/// contains a result of reading a dataobject
	/// 
    public class DataObjectResponse : Response
    {
        /// 
        /// Identifier
        /// 
        public string Identifier { get; set; }
        
        /// 
        /// ErrorDetails
        /// 
        public string ErrorDetails { get; set; }
        /// <summary>
        /// Parameterless form leaves Identifier and ErrorDetails null.
        /// </summary>
        public DataObjectResponse()
        {

        }

        /// 
        /// приклад реалізації конструктора для результату аіо.
        /// 
        /// 
        public DataObjectResponse(ResponseInfo info) : base(info)
        {
            // Identifier stays null when the info carries no data object.
            if (info.dataObject != null) Identifier = info.dataObject.Identifier;
        }

    }
}
