/*
 * Creates a hidden WinForms control, opens a JalreRex viewer on its window handle with a licence
 * file path, drives view, section, measure, review, 2D drawing and animation calls, and prints
 * each result to the console. The handlers are attached before any call so events raised by the
 * later calls get printed.
 */
using System;
using System.Windows.Forms;
using JalreRexNETInterop;

/// <summary>Creates a viewer on a WinForms control, makes a few calls and prints what comes back.</summary>
internal static class Program
{
    /// <summary>
    /// WinForms controls need a single-threaded apartment thread.
    /// </summary>
    [STAThread]
    private static void Main()
    {
        using (Control host = new Control())
        using (JalreRex viewer = new JalreRex(host.Handle, "example.lic"))
        {
            viewer.OnCameraStateChangedEvent += (s, e) => Console.WriteLine("event: camera state changed");
            viewer.OnSectionUpdateEvent += (s, e) => Console.WriteLine("event: section {0} updated", e.ID);
            viewer.OnReviewDeletedEvent += (s, e) => Console.WriteLine("event: review {0} deleted", e.ReviewID);
            viewer.OnDrawing2DCreateObjectEvent += (s, e) => Console.WriteLine("event: 2D object {0} created", e.ID);

            Console.WriteLine("licence: product tried {0}, connected {1}", viewer.LICENSE_GetAuthProduct(), viewer.LICENSE_KeepConnection());

            viewer.VIEW_SetRenderMode(3);
            Console.WriteLine("render mode: {0}", viewer.VIEW_GetRenderMode());
            viewer.VIEW_RotateCamera(30f, 0f, 0f);

            int section = viewer.SECTION_Add(false, 2);
            Console.WriteLine("section added: {0}", section);

            int measure = viewer.MEASURE_AddProjectedArea(2);
            Console.WriteLine("measures: {0} (review {1})", viewer.MEASURE_GetCount(), measure);
            viewer.REVIEW_Delete(measure);
            Console.WriteLine("reviews left: {0}", viewer.REVIEW_GetCount());

            int canvas = viewer.Drawing2D_AddCanvasBy2DView(800, 600);
            Console.WriteLine("2D canvas: {0}", canvas);
            viewer.Drawing2D_Set2DViewCreateWithMeasurePoint();
            viewer.Drawing2D_OnLButtonDown(120, 80);
            viewer.Drawing2D_OnLButtonUp(120, 80);

            Console.WriteLine("animation key: {0}", viewer.ANIMATION_AddKey(2.5f, true, false));
        }
    }
}
