using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Common
{
	/// <summary>
	/// Base abstract class for all main provider classes.
	/// </summary>
	/// <seealso cref="DisposableReactiveObject" />
	public abstract class Provider : DisposableReactiveObject
	{
		/// <summary>
		/// Initializes this instance.
		/// </summary>
		public abstract void Init();
	}
}
