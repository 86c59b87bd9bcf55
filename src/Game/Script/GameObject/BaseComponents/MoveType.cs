/*
 * Three movement modes, WALK, RUN and CROUCH, valued zero to two.
 */
namespace Game.Script.GameObject.BaseComponents
{
    public enum MoveType
    {
        WALK, RUN, CROUCH
    }
}
