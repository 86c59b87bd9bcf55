/*
 * Declares StatusUtil, a class with no members.
 */
namespace Asserts.scripts.RenteTec.util
{
    public class StatusUtil
    {
    }
}
