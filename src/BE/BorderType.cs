/*
 * Border shape choice: none (-1), rectangle, or circle.
 */
using UnityEngine;

namespace BE
{
    public enum BorderType
    {
        None = -1,
        Rect,
        Circle,
    }
}
