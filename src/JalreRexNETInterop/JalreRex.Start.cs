/*
 * Wraps a native viewer control for managed callers. Each constructor first builds the control on
 * a host window through Create, which also hands the engine eight managed callbacks. It then runs
 * a licence check picked by product number, against either a licence file or a licence server.
 * Every instance method works through the native pointer controlPointer, which Release clears,
 * after which the instance holds no control. Engine notifications come in through the callback
 * methods and funnel into RaiseEngineEvent, which decodes the engine's slot buffer per event id,
 * raises the matching managed event and writes answers back into the buffer for the events that
 * expect one.
 */
using System;
using System.Runtime.InteropServices;

namespace JalreRexNETInterop
{
    public unsafe partial class JalreRex : IDisposable
    {
        #region 생성
        /// <summary>
        /// Creates the viewer on the host window and checks the licence file for the product
        /// (0: the default product). The result of the check stays in the control, where the
        /// LICENSE_ calls read it.
        /// </summary>
        public JalreRex(IntPtr hWnd, string licenseFile, int product = 0)
        {
            // Create must run first, because the licence checks below are given controlPointer and
            // Create is what sets it.
            Create(hWnd);
            // fixed pins the string and yields a pointer to its UTF-16 characters that is valid
            // only inside this block. A null licenseFile gives a null pointer rather than an
            // exception.
            fixed (char* file = licenseFile)
            {
                // The product value is forwarded unchanged, so product 0 reaches
                // CheckLicenseProduct67 as 0, not as 67. Products 72 and 73 share one check. Any
                // number not listed, for example 80, goes to CheckLicenseProductExact.
                switch (product)
                {
                    case 0:
                    case 67: Module1.CheckLicenseProduct67(controlPointer, file, product); break;
                    case 72:
                    case 73: Module1.CheckLicenseProductMulti(controlPointer, file, product); break;
                    case 75: Module1.CheckLicenseProduct75(controlPointer, file, product); break;
                    default: Module1.CheckLicenseProductExact(controlPointer, file, product); break;
                }
            }
        }

        /// <summary>
        /// Creates the viewer on the host window and checks the licence server at ip:port for the
        /// product (0: the default product).
        /// </summary>
        public JalreRex(IntPtr hWnd, string ip, int port, string version, bool x86, int product, string process)
        {
            Create(hWnd);
            // All three strings are pinned together for this one call, and the pins end with the
            // block. A null string passes a null pointer.
            fixed (char* pIp = ip, pVersion = version, pProcess = process)
            {
                // Unlike the file-based constructor, this switch has no exact-match default. Every
                // product other than 0, 67 and 75, including unlisted ones such as 80, goes to
                // CheckLicenseAll72And73, again with the original number.
                switch (product)
                {
                    case 0:
                    case 67: Module1.CheckLicenseAll67(controlPointer, pIp, port, pVersion, x86, product, pProcess); break;
                    case 75: Module1.CheckLicenseAll75(controlPointer, pIp, port, pVersion, x86, product, pProcess); break;
                    default: Module1.CheckLicenseAll72And73(controlPointer, pIp, port, pVersion, x86, product, pProcess); break;
                }
            }
        }

        /// <summary>
        /// Builds the native control for hWnd and registers the managed callbacks. It runs once per
        /// instance, before any other member uses controlPointer.
        /// </summary>
        private void Create(IntPtr hWnd)
        {
            controlPointer = Module1.JalreRexCtrl_Create((void*)hWnd);
            // Each method group is stored in a field before being passed on, so the delegates stay
            // referenced for as long as this object is. A delegate reachable only from native code
            // can be collected, which would leave the engine holding a dangling callback.
            m_CallbackFunc = CallbackFunc;
            m_CtrlCallbackFunc = CtrlCallbackFunc;
            m_CallbackFunc2 = CallbackFunc2;
            m_CtrlCallbackFunc2 = CtrlCallbackFunc2;
            m_CallbackFunc3 = CallbackFunc3;
            m_CtrlCallbackFunc3 = CtrlCallbackFunc3;
            m_CallbackFunc4 = CallbackFunc4;
            m_CtrlCallbackFunc4 = CtrlCallbackFunc4;
            // The eight delegates go over in pairs, each plain callback followed by its Ctrl
            // counterpart, in the order 1, 2, 3, 4.
            Module1.JalreRexCtrl_SetCallbackFunc(controlPointer, m_CallbackFunc, m_CtrlCallbackFunc, m_CallbackFunc2, m_CtrlCallbackFunc2,
                m_CallbackFunc3, m_CtrlCallbackFunc3, m_CallbackFunc4, m_CtrlCallbackFunc4);
        }

        /// <summary>
        /// Unregisters the callbacks and destroys the native control. A second call does nothing.
        /// </summary>
        private void Release()
        {
            // The pointer is copied and the field cleared before the destroy call. Any call made
            // after that point, including one that re-enters during destruction, therefore sees
            // null.
            JalreRexCtrl* ctrl = controlPointer;
            if (ctrl == null) return;
            controlPointer = null;
            Module1.JalreRexCtrl_Destroy(ctrl);
        }
        #endregion

        #region WRAPPING API 함수 - LICENSE
        /// <summary>
        /// Returns the static Module1.cmk unchanged, so every control sees the same value rather
        /// than one of its own.
        /// </summary>
        private static int JalreRexAuthProductID
        {
            get { return Module1.cmk; }
        }

        /// <summary>
        /// Checks the licence server at ip:port for the product (0: the default product) without
        /// a viewer; LICENSE_GetAuthProductID then reports the product under check.
        /// </summary>
        public static int LICENSE_CheckStandalone(string ip, int port, string version, bool x86, int product, string process)
        {
            // Needs no JalreRex instance, and the native result is returned as is. Null strings
            // pass as null pointers, and the pins end when the call returns.
            fixed (char* pIp = ip, pVersion = version, pProcess = process)
            {
                return Module1.CheckLicenseStandalone(pIp, port, pVersion, x86, product, pProcess);
            }
        }

        /// <summary>
        /// mAuthID holds the licence object's address as an integer and is cast back here. Unlike
        /// the two Auth_ checks below, this call has no zero test, so the control is expected to
        /// hold a licence already.
        /// </summary>
        private bool JalreRex_KeepConnection(JalreRexCtrl* ctrl)
        {
            return Module1.ShLicense_KeepConnection((ShLicense*)ctrl->mAuthID);
        }

        /// <summary>
        /// Same cast as JalreRex_KeepConnection, and likewise with no zero test before the native
        /// call.
        /// </summary>
        private void JalreRex_Disconnect(JalreRexCtrl* ctrl)
        {
            Module1.lxp((ShLicense*)ctrl->mAuthID);
        }

        private int JalreRex_LimitedTerm(JalreRexCtrl* ctrl)
        {
            return Module1.ShLicense_LimitedTerm((ShLicense*)ctrl->mAuthID);
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so a control with no licence (mAuthID 0) answers false
        /// without calling into the engine.
        /// </summary>
        private bool Auth_IsAuthManagerProduct(JalreRexCtrl* ctrl)
        {
            return ctrl->mAuthID != 0 && Module1.ShLicense_IsManagerProduct((ShLicense*)ctrl->mAuthID);
        }

        /// <summary>
        /// Uses the same zero guard as Auth_IsAuthManagerProduct, then asks the engine the
        /// Plus-product question instead.
        /// </summary>
        private bool Auth_IsAuthJalreRexPlusProduct(JalreRexCtrl* ctrl)
        {
            return ctrl->mAuthID != 0 && Module1.ShLicense_IsJalreRexPlusProduct((ShLicense*)ctrl->mAuthID);
        }
        #endregion

        #region Event trigger
        /// <summary>
        /// Engine notifications: pData holds the event's values as EngineEvent describes them.
        /// </summary>
        private void CallbackFunc(int eventID, byte* pData, void* pThis)
        {
            // The byte buffer is handed on as 32-bit slots. pThis is not used, so the engine's
            // instance pointer has no effect on which events are raised.
            RaiseEngineEvent(eventID, (int*)pData);
        }

        /// <summary>
        /// Behaves exactly like CallbackFunc, as do CallbackFunc4 and CtrlCallbackFunc4 below.
        /// Which of the four the engine calls makes no difference to the managed events raised.
        /// </summary>
        private void CtrlCallbackFunc(int eventID, byte* pData, void* pThis)
        {
            RaiseEngineEvent(eventID, (int*)pData);
        }

        private void CallbackFunc4(int eventID, byte* pData, void* pThis)
        {
            RaiseEngineEvent(eventID, (int*)pData);
        }

        private void CtrlCallbackFunc4(int eventID, byte* pData, void* pThis)
        {
            RaiseEngineEvent(eventID, (int*)pData);
        }

        private void CallbackFunc3(int eventID, byte* pData, void* pThis, int iNodeId, int iBodyId, [MarshalAs(UnmanagedType.U1)] bool bAddFile)
        {
            // bAddFile arrives as a one-byte native bool (U1). Every argument, pThis included, is
            // forwarded unchanged to CtrlCallbackFunc3.
            CtrlCallbackFunc3(eventID, pData, pThis, iNodeId, iBodyId, bAddFile);
        }

        /// <summary>
        /// Decodes one engine notification. d is read as consecutive four-byte slots, each holding
        /// an int, a float's bits, a zero/nonzero flag or an address, and the layout is fixed per
        /// event.
        /// </summary>
        private void RaiseEngineEvent(int eventID, int* d)
        {
            // F reinterprets slot k's bits as a float without numeric conversion, and B maps any
            // nonzero slot to true. S treats the slot as the address of a zero-terminated UTF-16
            // string and gives null for 0. For MeasureIntersectionPoint, for example, slots 0 and
            // 1 are ints and slots 2 to 10 are floats, eleven slots in all.
            Func<int, float> F = k => *(float*)(d + k);
            Func<int, bool> B = k => d[k] != 0;
            Func<int, string> S = k => d[k] == 0 ? null : new string((char*)d[k]);
            // An eventID that matches no case raises nothing and leaves the buffer untouched.
            switch ((EngineEvent)eventID)
            {
                // Progress, CameraStateChanged, MouseClicked and MouseDoubleClick go through
                // instance methods rather than raise_ calls, with their slots passed as plain
                // arguments.
                case EngineEvent.Progress: ProgressEvent(d[0], d[1]); break;
                case EngineEvent.ObjectSelected: raise_OnObjectSelectedEvent(this, new ObjectSelectedEventArgs(S(0))); break;
                case EngineEvent.ObjectSelecting:
                    // The second slot takes the subscribers' answer back to the engine, as for ReviewDeleting.
                    d[1] = OnSelectingObject(d[0]) ? 1 : 0;
                    break;
                case EngineEvent.CustomObjectSelected: raise_OnCustomObjectSelectedEvent(this, new ObjectSelectedEventArgs(S(0))); break;
                case EngineEvent.CameraStateChanged: OnCameraStateChanged(); break;
                case EngineEvent.MouseClicked: OnMouseClicked(d[0], d[1], B(2)); break;
                // Slot 0 is widened to an IntPtr handle, and slots 1 to 4 go through as ints.
                case EngineEvent.ModelTreeScrollUpdate: raise_OnModelTreeScrollUpdateEvent(this, new ModelTreeScrollUpdateArgs((IntPtr)d[0], d[1], d[2], d[3], d[4])); break;
                case EngineEvent.ModelTreeContextMenu: raise_OnModelTreeContextMenuEvent(this, new ContextMenuArgs(d[0], d[1], d[2])); break;
                case EngineEvent.ModelTreeNodeVisibleChanged: raise_OnModelTreeNodeVisibleChangedEvent(this, new ModelTreeNodeVisibleChangedEventArgs(S(0), B(1))); break;
                case EngineEvent.ViewContextMenu: raise_OnViewContextMenuEvent(this, new ContextMenuArgs(d[0], d[1], d[2])); break;
                case EngineEvent.ViewToolbarViewChanging: raise_OnViewToolbarViewChangingEvent(this, new ViewToolbarArgs(d[0], d[1])); break;
                case EngineEvent.ViewToolbarViewChanged: raise_OnViewToolbarViewChangedEvent(this, new ViewToolbarArgs(d[0], d[1])); break;
                case EngineEvent.SectionUpdate: raise_OnSectionUpdateEvent(this, new SectionUpdateArgs(d[0], d[1], d[2])); break;
                case EngineEvent.SelectionBox: raise_OnSelectionBoxEvent(this, new SelectionBoxArgs(d[0], d[1], d[2])); break;
                case EngineEvent.DrawingMarkupInputTextDialog: raise_OnDrawingMarkupInputTextDialog(this, EventArgs.Empty); break;
                case EngineEvent.ReviewChanged: raise_OnReviewChangedEvent(this, new ReviewEventArgs(d[0], d[1])); break;
                case EngineEvent.ReviewDeleting:
                    // All handlers share one args object. Whatever Cancel holds once they have all
                    // run is written to slot 1 as 1 or 0, and the engine reads it back from there.
                    ReviewDeletingEventArgs deleting = new ReviewDeletingEventArgs(d[0]);
                    raise_OnReviewDeletingEvent(this, deleting);
                    d[1] = deleting.Cancel ? 1 : 0;
                    break;
                case EngineEvent.ReviewDeleted: raise_OnReviewDeletedEvent(this, new ReviewDeletedEventArgs(d[0])); break;
                case EngineEvent.ClashFinished: raise_OnClashFinishedEvent(this, new ClashEventArgs(d[0])); break;
                case EngineEvent.ClashProgress: raise_OnClashProgressEvent(this, new ClashProgressEventArgs(d[0], d[1], d[2])); break;
                case EngineEvent.LoadNodeFinished: raise_OnLoadNodeFinishedEvent(this, new LoadNodeEventArgs(d[0], d[1])); break;
                case EngineEvent.NearestObjectsByPicking: raise_OnNearestObjectsByPickingEvent(this, new NearestObjectByPickingEventArgs(S(0))); break;
                case EngineEvent.OsnapPickingItem:
                    // Slots 3, 6 and 9 are passed as float pointers straight into the engine's
                    // buffer, not copied. They point at memory the engine owns, not memory held by
                    // the args object.
                    raise_OnOsnapPickingItemEvent(this, new OsnapPickingItem(d[0], d[1], d[2], (float*)(d + 3), (float*)(d + 6), (float*)(d + 9)));
                    break;
                case EngineEvent.MeasureIntersectionPoint:
                    raise_OnMeasureIntersectionPointEvent(this, new MeasureIntersectionPointEventArgs(d[0], d[1], F(2), F(3), F(4), F(5), F(6), F(7), F(8), F(9), F(10)));
                    break;
                case EngineEvent.AvatarPathPositionUpdated: raise_OnAvatarPathPositionUpdatedEvent(this, new AvatarPathEventArgs(d[0])); break;
                case EngineEvent.AvatarPathAnimationFinished: raise_OnAvatarPathAnimationFinishedEvent(this, EventArgs.Empty); break;
                case EngineEvent.AvatarPathAnimationPathPositionChanged:
                    raise_OnAvatarPathAnimationPathPositionChangedEvent(this, new AvatarPathAnimationPathPositionChangedEventArgs(d[0], d[1], d[2]));
                    break;
                case EngineEvent.PreSelect:
                    // Slots 2 to 6 are read as flags and slots 7 to 9 as plain ints, ten slots in
                    // all.
                    raise_OnPreSelectEvent(this, new PreSelectArgs(d[0], d[1], B(2), B(3), B(4), B(5), B(6), d[7], d[8], d[9]));
                    break;
                case EngineEvent.AnimationPlaybackPositionChanged: raise_OnAnimationPlaybackPositionChangedEvent(this, new AnimationPlaybackPositionEventArgs(d[0], F(1))); break;
                case EngineEvent.AnimationPlaybackFinished: raise_OnAnimationPlaybackFinishedEvent(this, new AnimationPlaybackFinishEventArgs(d[0])); break;
                case EngineEvent.HandleDragFinished:
                    // Reads nine consecutive float slots, 0 to 8.
                    raise_OnHandleDragFinishedEvent(this, new ObjectHandleDragFinishedEventArgs(F(0), F(1), F(2), F(3), F(4), F(5), F(6), F(7), F(8)));
                    break;
                case EngineEvent.GridSelected: raise_OnGridSelectedEvent(this, new GridEventArgs(S(0), F(1), F(2), F(3), F(4))); break;
                case EngineEvent.MeshEditNodeRemoved: raise_OnMeshEditNodeRemovedEvent(this, new MeshEditNodeRemovedEventArgs(S(0), d[1])); break;
                case EngineEvent.MeshEditNodeIndexChanged:
                    raise_OnMeshEditNodeIndexChangedEvent(this, new MeshEditNodeIndexChangedEventArgs(B(0), S(1), S(2), S(3), S(4)));
                    break;
                case EngineEvent.MeshEditNodeVertexChanged:
                    raise_OnMeshEditNodeVertexChangedEvent(this, new MeshEditNodeVertexChangedEventArgs(d[0], F(1), F(2), F(3), F(4), F(5), F(6)));
                    break;
                case EngineEvent.MouseBaseObjectMove:
                    // Slot 2 holds an address and is cast to an int pointer. Slots 4 to 6 are
                    // floats and the remaining slots are ints.
                    raise_OnMouseBaseObjectMoveEvent(this, new MouseBaseObjectMoveEventArgs(d[0], d[1], (int*)d[2], d[3], F(4), F(5), F(6), d[7], d[8]));
                    break;
                case EngineEvent.MouseDoubleClick: OnMouseDoubleClicked(d[0], d[1], d[2]); break;
                case EngineEvent.EdgePolylineMove: raise_OnEdgePolylineMoveEvent(this, new EdgePolylineItemsEventArgs(S(0))); break;
                case EngineEvent.ViewInputMessage: raise_OnViewInputMessageEvent(this, new ViewInputMessageArgs(d[0], d[1], d[2], S(3))); break;
                case EngineEvent.Drawing2DContextMenu: raise_OnDrawing2DContextMenuEvent(this, new ContextMenu2DArgs(d[0], d[1], d[2], d[3])); break;
                case EngineEvent.Drawing2DCreateObject: raise_OnDrawing2DCreateObjectEvent(this, new Drawing2DCreateObjectEventArgs(d[0])); break;
                case EngineEvent.Drawing2DChangeText: raise_OnDrawing2DChangeTextEvent(this, new Drawing2DChangeTextEventArgs(S(0))); break;
                case EngineEvent.Drawing2DChangeTableText: raise_OnDrawing2DChangeTableTextEvent(this, new Drawing2DChangeTableTextEventArgs(S(0))); break;
                case EngineEvent.Drawing2DChangeTableTextNumber:
                    raise_OnDrawing2DChangeTableTextNumberEvent(this, new Drawing2DChangeTableTextNumberEventArgs(S(0), d[1], d[2], d[3]));
                    break;
                case EngineEvent.Drawing2DChangeBracketTextBy2DView:
                    raise_OnDrawing2DChangeBracketTextBy2DViewEvent(this, new Drawing2DChangeBracketTextBy2DViewEventArgs(F(0), B(1)));
                    break;
                case EngineEvent.Drawing2DSelectedHeightRoundBy2DView:
                    raise_OnDrawing2DSelectedHeightRoundBy2DViewEvent(this, new Drawing2DSelectedHeightRoundBy2DViewEventArgs(F(0), F(1), F(2)));
                    break;
                case EngineEvent.Drawing2DSetEditValueModeStartBy2DView: raise_OnDrawing2DSetEditValueModeStartBy2DViewEvent(this, EventArgs.Empty); break;
                case EngineEvent.Drawing2DSelectedObjectBy2DView:
                    raise_OnDrawing2DSelectedObjectBy2DViewEvent(this, new Drawing2DSelectedObjectBy2DViewEventArgs(d[0]));
                    break;
                case EngineEvent.Drawing2DLevelMeasurePickData:
                    raise_OnDrawing2DLevelMeasurePickDataEvent(this, new Drawing2DLevelMeasurePickDataEventArgs(d[0]));
                    break;
                case EngineEvent.Drawing2DMoveLevelMeasureDesignPointByRefAxis:
                    raise_OnDrawing2DMoveLevelMeasureDesignPointByRefAxisEvent(this, new Drawing2DMoveLevelMeasureDesignPointByRefAxisEventArgs(d[0], F(1), d[2]));
                    break;
                case EngineEvent.Drawing2DMoveLevelMeasureDesignPointByRefEdge:
                    raise_OnDrawing2DMoveLevelMeasureDesignPointByRefEdgeEvent(this, new Drawing2DMoveLevelMeasureDesignPointByRefEdgeEventArgs(d[0], F(1), B(2), d[3]));
                    break;
                case EngineEvent.Drawing2DLevelMeasureCreateAnOffset:
                    raise_OnDrawing2DLevelMeasureCreateAnOffsetEvent(this, new Drawing2DLevelMeasureCreateAnOffsetEventArgs(B(0), B(1), F(2), F(3), F(4), F(5)));
                    break;
                case EngineEvent.Drawing2DCreatingLevelMeasure:
                    raise_OnDrawing2DCreatingLevelMeasureEvent(this, new Drawing2DCreatingLevelMeasureEventArgs(B(0), F(1), F(2), F(3), B(4)));
                    break;
            }
        }
        #endregion
    }
}
