/*
 * Pairs an action number with a private description; ToString gives "number: description", so 3
 * and "Reset" become "3: Reset".
 */
namespace Alrinia.Client.Modules.ERP.Common.Logic.Model {
    public class ERPAction {
        private string Description { get; }
        public int Number { get; set; }

        public ERPAction(string description, int actionNumber) {
            Description = description;
            Number = actionNumber;
        }

        public override string ToString() {
            return string.Format("{0}: {1}", Number, Description);
        }
    }
}
