/*
 * Chooses the response builder for a function class. The parameter, process-data, move and
 * password classes get a new builder on every call, and the other listed classes get null, so
 * callers must check for null. Any value outside the listed members throws
 * ArgumentOutOfRangeException.
 */
using System;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ProtocolParts;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer
{
	internal class FunctionClassFactory
	{
		public static FunctionClass Create(RenlanixFunctionClass functionClass)
		{
			switch (functionClass)
			{
				case RenlanixFunctionClass.CmdPrm : return new ParameterFunctionClass();
				case RenlanixFunctionClass.CmdPzd : return new ProcDataFunctionClass();
				case RenlanixFunctionClass.CmdMove : return new MoveCommandClass();
				case RenlanixFunctionClass.CmdPw : return new PasswordFunctionClass();
				case RenlanixFunctionClass.CmdChn:
				case RenlanixFunctionClass.CmdFile:
				case RenlanixFunctionClass.CmdSrv:
				case RenlanixFunctionClass.DotPrm:
				case RenlanixFunctionClass.DotPzd:
				case RenlanixFunctionClass.DotChn:
				case RenlanixFunctionClass.CmdInvalid:
					return null;
				default:
					throw new ArgumentOutOfRangeException(nameof(functionClass), functionClass, null);
			}
		}
	}
}
