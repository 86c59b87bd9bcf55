/*
 * Declares NameType, a three-member enum valued zero to two in declaration order.
 */
using UnityEngine;

namespace Asserts.scripts.RenteTec.util
{
    public enum NameType
    {
        非主流,
        正常,
        混合
    }
}
