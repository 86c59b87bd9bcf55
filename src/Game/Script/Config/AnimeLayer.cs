/*
 * Names of the animation layers for body, both hands and one hand.
 */
namespace Game.Script.Config
{
    public class AnimeLayer
    {
        public static string BODY = "Body";
        public static string HAND = "Hand";
        public static string ONEHAND = "OneHand";
    }
}
