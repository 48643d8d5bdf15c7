/*
 * Collects the results of reading many data objects into one list and counts along the way how
 * many of them report an error.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
	public class DataObjectsReadResponse : Response
	{
		public DataObjectsReadResponse()
		{
			// The list is created here and the property has no setter, so DataObjects is never
			// null.
			DataObjects = new System.Collections.Generic.List<ResponseReadDataObject>();
		}

		public IList<ResponseReadDataObject> DataObjects { get; }

		/// <summary>
		/// Use this method rather than DataObjects.Add, because only this path keeps ErrorsCount in
		/// step with the list.
		/// </summary>
		public void AddDataObjectReadResponse(ResponseReadDataObject dataObjectReadResponse)
		{
			DataObjects.Add(dataObjectReadResponse);
			// Uses the item's HasError, so an exception, a non-success ErrorId or an error message
			// each add one to the count.
			if (dataObjectReadResponse.HasError)
			{
				ErrorsCount++;
			}
		}

		public int ErrorsCount { get; private set; }

		public bool IsCanceled { get; set; }
		/// <summary>
		/// Optional link to a block-read response; nothing in this class fills it.
		/// </summary>
		public ResponseReadDataObjects ResponseReadDataObjects { get; set; }
	}
}
