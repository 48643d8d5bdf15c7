/*
 * Order header types: a shared base with the order number and home and master server info, one
 * variant that adds server flags, and one that adds header fields and per-position parameters.
 */
using Alrinia.Client.Modules.ERP.Common.Logic.Model;

using System;
using System.Collections.Generic;

#pragma warning disable CS1591

namespace Alrinia.Client.Modules.ERP.Common.Logic.Providers.V1.Obsolete
{
    public class ERPOrderInfo : ERPOrderInfoBase
    {
		public bool InPAS { get; set; }

		public bool OrderExistsOnSelectedIFAXServer { get; set; }

		/// <summary>
		/// Starts with both flags false and new company info objects, so HomeServer and
		/// MasterServer are not null right after construction.
		/// </summary>
		internal ERPOrderInfo()
		{
			InPAS = false;
			HomeServer = new ERPCompanyInfo();
			MasterServer = new ERPCompanyInfo();
			OrderExistsOnSelectedIFAXServer = false;
		}
	}

	public class ERPOrderInfoBase
	{
		public string OrderNumber { get; set; }

		public int OrderNumberAsInt => int.Parse(OrderNumber);

		public ERPCompanyInfo HomeServer { get; set; }

		public ERPCompanyInfo MasterServer { get; set; }

		protected ERPOrderInfoBase()
		{

		}
	}

	public class ERPOrderInfoDetails : ERPOrderInfoBase
	{
		public List<ERPConfigParameter> HeaderFields { get; set; }

		public Dictionary<int, List<ERPConfigParameter>> Positions { get; set; }

		internal ERPOrderInfoDetails()
		{

		}
	}
}
