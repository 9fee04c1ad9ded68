/*
 * Property attribute carrying a single float minimum for a property drawer to read.
 */
using UnityEngine;

namespace UnityEngine.PostProcessing
{
    public sealed class MinAttribute : PropertyAttribute
    {
        public readonly float min;

        public MinAttribute(float min)
        {
            this.min = min;
        }
    }
}
