namespace Alrinia.Client.Modules.Fieldbus.FX.View {
    /// <summary>
    /// Entry type of the fieldbus view assembly.
    /// </summary>
    public class FieldbusFxView {
        /// <summary>
        /// Constructor
        /// </summary>
        public FieldbusFxView() {
        }
    }
}
