/*
 * Holds a key and a value as two public, mutable fields set by the constructor.
 */
namespace Asserts.scripts.gameScript.manager
{
    public class SimplePair<Key,Value>
    {
        public Key key;
        public Value value;
        
        public SimplePair(Key key, Value value)
        {
            this.key = key;
            this.value = value;
        }
    }
}
