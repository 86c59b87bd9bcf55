/*
 * One console entry: the command text typed and whether executing it succeeded.
 */
namespace Game.Script.UI.Debug {
    public class DebugRecord {
        public DebugRecord(string code, bool result) {
            this.code = code;
            this.result = result;
        }

        public string code;
        public bool result;
    }
}
