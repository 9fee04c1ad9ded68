/*
 * Declares the pinch gesture kinds, with Max ending the list, and the touch, drag, long-press and
 * wheel callbacks a listener implements.
 */
using UnityEngine;

namespace BE
{
    public enum PinchType
    {
        None = -1,
        Zoom,
        Rotate,
        Up,
        Max,
    }

    public interface MobileRTSCamListner
    {
        void OnTouchDown(Ray ray);

        void OnTouchUp(Ray ray);

        void OnTouch(Ray ray);

        void OnDragStart(Ray ray);

        void OnDragEnd(Ray ray);

        void OnDrag(Ray ray);

        void OnLongPress(Ray ray);

        void OnMouseWheel(float fValue);
    }
}
