/*
 * Serializable base class holding a count shared by every pickup description.
 */
using System;

namespace Asserts.scripts.gameScript.manager
{
    [Serializable]
    public class BasePickUpBean
    {
        public int count;

        public BasePickUpBean(int count) { this.count = count; }
    }
}
