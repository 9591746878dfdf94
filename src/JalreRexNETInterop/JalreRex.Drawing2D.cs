/*
 * Forwards the 2D view's model-scale query and its render, mouse and key input to native calls.
 * The scale is read from the address found by adding Model2DOffset to the core handle. The render
 * and all input go to View2DWindow instead.
 */
using System;

namespace JalreRexNETInterop
{
    public unsafe partial class JalreRex : IDisposable
    {
        #region DRAWING2D - engine calls
        private float Drawing2D_GetModelScale()
        {
            // The offset is added before the call, so the engine receives the address of that 2D
            // part, not the core itself.
            return Module1.Drawing2D_GetModelScale(CoreHandle + Model2DOffset);
        }

        /// <summary>
        /// The render and the input of the 2D window go to the window sub-object (the Redraw base).
        /// </summary>
        private void JalreRex_Drawing2D_Render()
        {
            Module1.Drawing2D_Render(View2DWindow);
        }

        private void JalreRex_Drawing2D_OnLButtonDown(int x, int y)
        {
            // Coordinates are passed through without conversion, so they must already be in the
            // space the window sub-object expects.
            Module1.Drawing2D_OnLButtonDown(View2DWindow, x, y);
        }

        private void JalreRex_Drawing2D_OnLButtonUp(int x, int y)
        {
            Module1.Drawing2D_OnLButtonUp(View2DWindow, x, y);
        }

        private void JalreRex_Drawing2D_OnLButtonDblClk(int x, int y)
        {
            Module1.Drawing2D_OnLButtonDblClk(View2DWindow, x, y);
        }

        private void JalreRex_Drawing2D_OnRButtonDown(int x, int y)
        {
            Module1.Drawing2D_OnRButtonDown(View2DWindow, x, y);
        }

        private void JalreRex_Drawing2D_OnMButtonDown(int x, int y)
        {
            Module1.Drawing2D_OnMButtonDown(View2DWindow, x, y);
        }

        private void JalreRex_Drawing2D_OnMButtonUp(int x, int y)
        {
            Module1.Drawing2D_OnMButtonUp(View2DWindow, x, y);
        }

        private void JalreRex_Drawing2D_OnMouseMove(int x, int y)
        {
            Module1.Drawing2D_OnMouseMove(View2DWindow, x, y);
        }

        private void JalreRex_Drawing2D_OnMouseWheel(short zDelta, int x, int y)
        {
            // zDelta stays a short because mouse-wheel deltas in Windows messages are signed
            // 16-bit values.
            Module1.Drawing2D_OnMouseWheel(View2DWindow, zDelta, x, y);
        }

        private void JalreRex_Drawing2D_OnKeyDown(int key)
        {
            Module1.Drawing2D_OnKeyDown(View2DWindow, key);
        }

        private void JalreRex_Drawing2D_OnKeyUp(int key)
        {
            Module1.Drawing2D_OnKeyUp(View2DWindow, key);
        }
        #endregion
    }
}
