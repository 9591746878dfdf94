/*
 * Connects a native rendering control to managed subscribers through a native control pointer,
 * delegate fields of four callback delegate types, and one backing delegate field per event.
 * CtrlCallbackFunc3 is the callback route that does work here: it reads the native control through
 * the pointer, checks that the model tree is active, and forwards node-tree-changing notifications
 * to MESH_NodeTreeChanging. Public events expose the backing fields through add/remove accessors
 * that lock on the instance. Each protected raise_ method takes a snapshot of its field and calls
 * it when at least one handler is attached. Handlers run on whichever thread calls the raise
 * method.
 */
namespace JalreRexNETInterop
{
	using System;
	using System.Windows.Forms;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Security.Permissions;
	using System.Security;

	public partial class JalreRex : IDisposable
	{
		/// <summary>
		/// Raw pointer to the native control struct. It is not reference-counted or pinned by this
		/// class, so a non-null value is only as good as the native object behind it.
		/// CtrlCallbackFunc3 treats null as "no control" and returns early.
		/// </summary>
		private unsafe JalreRexCtrl* controlPointer;
		/// <summary>
		/// Callback delegates are paired, a plain and a Ctrl variant per signature. A delegate held
		/// in a field stays reachable for as long as this object does. That matters if it is handed
		/// to native code as a function pointer, because the runtime does not track such pointers.
		/// </summary>
		private DelegateCallbackFunction m_CallbackFunc;
		private DelegateCallbackFunction m_CtrlCallbackFunc;
		private DelegateCallbackFunction2 m_CallbackFunc2;
		private DelegateCallbackFunction2 m_CtrlCallbackFunc2;
		private DelegateCallbackFunction3 m_CallbackFunc3;
		private DelegateCallbackFunction3 m_CtrlCallbackFunc3;
		private DelegateCallbackFunction4 m_CallbackFunc4;
		private DelegateCallbackFunction4 m_CtrlCallbackFunc4;
		/// <summary>
		/// Each backing field is a multicast delegate that is null while nobody is subscribed. The
		/// add and remove accessors below replace it with a new combined delegate rather than
		/// changing it in place, which is what lets the raise methods work from a snapshot.
		/// </summary>
		private System.EventHandler<ProgressEventArgs> progressHandler;
		private System.EventHandler<ObjectSelectedEventArgs> objectSelectedHandler;
		private System.EventHandler<ObjectSelectingEventArgs> objectSelectingHandler;
		/// <summary>
		/// Shares ObjectSelectedEventArgs with objectSelectedHandler but is a separate invocation
		/// list. Subscribers to OnObjectSelectedEvent are not called by
		/// raise_OnCustomObjectSelectedEvent, and the reverse also holds.
		/// </summary>
		private System.EventHandler<ObjectSelectedEventArgs> customObjectSelectedHandler;
		private System.EventHandler<System.EventArgs> cameraStateChangedHandler;
		private System.EventHandler<MouseClickedEvnetArgs> mouseClickedHandler;
		private System.EventHandler<ModelTreeScrollUpdateArgs> modelTreeScrollUpdateHandler;
		/// <summary>
		/// Model-tree and view context menus use the same ContextMenuArgs type but separate fields.
		/// The event that fires tells the handler where the menu came from.
		/// </summary>
		private System.EventHandler<ContextMenuArgs> modelTreeContextMenuHandler;
		private System.EventHandler<ModelTreeNodeVisibleChangedEventArgs> modelTreeNodeVisibleChangedHandler;
		private System.EventHandler<ContextMenuArgs> viewContextMenuHandler;
		private System.EventHandler<ViewToolbarArgs> viewToolbarViewChangingHandler;
		private System.EventHandler<ViewToolbarArgs> viewToolbarViewChangedHandler;
		private System.EventHandler<SectionUpdateArgs> sectionUpdateHandler;
		private System.EventHandler<SelectionBoxArgs> selectionBoxHandler;
		private System.EventHandler<System.EventArgs> drawingMarkupInputTextDialogHandler;
		private System.EventHandler<ReviewEventArgs> reviewChangedHandler;
		private System.EventHandler<ReviewDeletingEventArgs> reviewDeletingHandler;
		private System.EventHandler<ReviewDeletedEventArgs> reviewDeletedHandler;
		private System.EventHandler<ClashEventArgs> clashFinishedHandler;
		private System.EventHandler<ClashProgressEventArgs> clashProgressHandler;
		private System.EventHandler<LoadNodeEventArgs> loadNodeFinishedHandler;
		private System.EventHandler<NearestObjectByPickingEventArgs> nearestObjectsByPickingHandler;
		private System.EventHandler<OsnapPickingItem> osnapPickingItemHandler;
		private System.EventHandler<MeasureIntersectionPointEventArgs> measureIntersectionPointHandler;
		private System.EventHandler<AvatarPathEventArgs> avatarPathPositionUpdatedHandler;
		private System.EventHandler<System.EventArgs> avatarPathAnimationFinishedHandler;
		private System.EventHandler<AvatarPathAnimationPathPositionChangedEventArgs> avatarPathPositionChangedHandler;
		private System.EventHandler<PreSelectArgs> preSelectHandler;
		private System.EventHandler<AnimationPlaybackPositionEventArgs> animationPlaybackPositionHandler;
		private System.EventHandler<AnimationPlaybackFinishEventArgs> animationPlaybackFinishHandler;
		private System.EventHandler<ObjectHandleDragFinishedEventArgs> objectHandleDragFinishedHandler;
		private System.EventHandler<GridEventArgs> gridHandler;
		private System.EventHandler<MeshEditNodeRemovedEventArgs> meshEditNodeRemovedHandler;
		private System.EventHandler<MeshEditNodeIndexChangedEventArgs> meshEditNodeIndexChangedHandler;
		private System.EventHandler<MeshEditNodeVertexChangedEventArgs> meshEditNodeVertexChangedHandler;
		private System.EventHandler<MouseBaseObjectMoveEventArgs> mouseBaseObjectMoveHandler;
		private System.EventHandler<MouseDoubleClickedEvnetArgs> mouseDoubleClickedHandler;
		private System.EventHandler<EdgePolylineItemsEventArgs> edgePolylineItemsHandler;
		private System.EventHandler<ViewInputMessageArgs> viewInputMessageHandler;
		private System.EventHandler<ContextMenu2DArgs> contextMenu2DHandler;
		private System.EventHandler<Drawing2DCreateObjectEventArgs> drawing2DCreateObjectHandler;
		private System.EventHandler<Drawing2DChangeTextEventArgs> drawing2DChangeTextHandler;
		private System.EventHandler<Drawing2DChangeTableTextEventArgs> drawing2DChangeTableTextHandler;
		private System.EventHandler<Drawing2DChangeTableTextNumberEventArgs> drawing2DChangeTableTextNumberHandler;
		private System.EventHandler<Drawing2DChangeBracketTextBy2DViewEventArgs> drawing2DChangeBracketTextHandler;
		private System.EventHandler<Drawing2DSelectedHeightRoundBy2DViewEventArgs> drawing2DSelectedHeightRoundHandler;
		private System.EventHandler<System.EventArgs> drawing2DSetEditValueModeStartHandler;
		private System.EventHandler<Drawing2DSelectedObjectBy2DViewEventArgs> drawing2DSelectedObjectHandler;
		private System.EventHandler<Drawing2DLevelMeasurePickDataEventArgs> drawing2DLevelMeasurePickHandler;
		private System.EventHandler<Drawing2DMoveLevelMeasureDesignPointByRefAxisEventArgs> drawing2DMoveLevelMeasureByRefAxisHandler;
		private System.EventHandler<Drawing2DMoveLevelMeasureDesignPointByRefEdgeEventArgs> drawing2DMoveLevelMeasureByRefEdgeHandler;
		private System.EventHandler<Drawing2DLevelMeasureCreateAnOffsetEventArgs> drawing2DLevelMeasureCreateOffsetHandler;
		private System.EventHandler<Drawing2DCreatingLevelMeasureEventArgs> drawing2DCreatingLevelMeasureHandler;

		#region Event trigger
		private unsafe void CallbackFunc2(int eventID, byte* pData, void* pThis, int iMsg)
		{
		}

        private unsafe void CtrlCallbackFunc2(int eventID, byte* pData, void* pThis, int iMsg)
        {
        }

        /// <summary>
        /// Native callback for node-tree changes. The bool is marshalled as UnmanagedType.U1, a
        /// single byte. Without that attribute the default bool marshalling assumes a 4-byte Win32
        /// BOOL, and the value would be read from the wrong width. Events other than
        /// NodeTreeChanging are dropped here.
        /// </summary>
        private unsafe void CtrlCallbackFunc3(int eventID, byte* pData, void* pThis, int iNodeId, int iBodyId, [MarshalAs(UnmanagedType.U1)] bool bAddFile)
        {
            // Reads the field once into a local, so the null check and the dereference below both
            // use the same pointer value.
            JalreRexCtrl* ctrl = controlPointer;
            // A null control pointer ends the callback before any native memory is read.
            if (ctrl == null) return;
            // Reads the activation flag from native memory. When it is false, node-tree
            // notifications are discarded instead of queued, so a tree re-activated later will not
            // see the changes it missed.
            if (!ctrl->m_bActivateModelTree) return;

            // Only the node-tree-changing event is handled. Any other ID arriving on this route is
            // silently ignored.
            if ((EngineEvent)eventID == EngineEvent.NodeTreeChanging)
            {
                // Passes false as the first argument, while the node id, body id and add-file flag
                // pass through unchanged. For example, eventID = NodeTreeChanging, iNodeId = 7,
                // iBodyId = 2, bAddFile = true ends in MESH_NodeTreeChanging(false, 7, 2, true).
                MESH_NodeTreeChanging(false, iNodeId, iBodyId, bAddFile);
            }
        }
        #endregion

        /// <summary>
        /// Only forwards to Release. Everything it frees and the order it frees it in are set by
        /// Release.
        /// </summary>
        private void ReleaseResources()
		{
			Release();
		}

		#region Event declare
		/// <summary>
		/// Custom accessors instead of a field-like event, so both subscription paths go through
		/// the synchronized methods below.
		/// </summary>
		public event System.EventHandler<ProgressEventArgs> OnProgressEvent
		{
			// Synchronized on an instance accessor locks on this object. Add and remove use the
			// same lock, so two threads subscribing at once cannot both read the old list and lose
			// one handler. Outside code that locks on the JalreRex instance also contends with
			// these accessors.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { progressHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { progressHandler -= value; }
		}
		/// <summary>
		/// Protected, so derived classes can raise the event. The sender is passed through exactly
		/// as given and is not replaced with this.
		/// </summary>
		protected void raise_OnProgressEvent(object value0, ProgressEventArgs value1)
		{
			// Snapshot of the handler list. If another thread unsubscribes the last handler after
			// this line, the field becomes null but the local does not. That means the call below
			// cannot fail with a null reference, though a handler removed after the snapshot still
			// runs once.
			var tEventHandler = progressHandler;
			// No subscribers means nothing happens. No exception is thrown and the args object is
			// simply unused.
			if (tEventHandler != null)
			{
				// Invokes every handler in subscription order on the calling thread. An exception
				// thrown by one handler propagates to the caller, and handlers after it in the
				// list are not called.
				tEventHandler(value0, value1);
			}
		}

        /// <summary>
        /// Same pattern as OnProgressEvent: synchronized add/remove on a private field, plus a
        /// protected raise method that snapshots and null-checks it.
        /// </summary>
        public event System.EventHandler<ObjectSelectedEventArgs> OnObjectSelectedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { objectSelectedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { objectSelectedHandler -= value; }
        }
        protected void raise_OnObjectSelectedEvent(object value0, ObjectSelectedEventArgs value1)
        {
            var tEventHandler = objectSelectedHandler;
            if (tEventHandler != null)
            {
                tEventHandler(value0, value1);
            }
        }

        /// <summary>
        /// The "selecting" event is separate from OnObjectSelectedEvent and uses its own args type.
        /// Whatever a handler writes into ObjectSelectingEventArgs is seen only by code that reads
        /// those args after the raise returns.
        /// </summary>
        public event System.EventHandler<ObjectSelectingEventArgs> OnObjectSelectingEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { objectSelectingHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { objectSelectingHandler -= value; }
        }
        /// <summary>
        /// Handlers run synchronously before this method returns. Any changes they make to the args
        /// object are visible to the caller right after the call.
        /// </summary>
        protected void raise_OnObjectSelectingEvent(object value0, ObjectSelectingEventArgs value1)
        {
            var tEventHandler = objectSelectingHandler;
            if (tEventHandler != null)
            {
                tEventHandler(value0, value1);
            }
        }

        /// <summary>
        /// Same selection args type as OnObjectSelectedEvent, raised only through
        /// raise_OnCustomObjectSelectedEvent.
        /// </summary>
        public event System.EventHandler<ObjectSelectedEventArgs> OnCustomObjectSelectedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { customObjectSelectedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { customObjectSelectedHandler -= value; }
        }
        protected void raise_OnCustomObjectSelectedEvent(object value0, ObjectSelectedEventArgs value1)
        {
            var tEventHandler = customObjectSelectedHandler;
            if (tEventHandler != null)
            {
                tEventHandler(value0, value1);
            }
        }

        /// <summary>
        /// Carries plain EventArgs, so handlers learn that the camera state changed but must query
        /// the current state themselves.
        /// </summary>
        public event System.EventHandler<System.EventArgs> OnCameraStateChangedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cameraStateChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cameraStateChangedHandler -= value; }
        }
        protected void raise_OnCameraStateChangedEvent(object value0, System.EventArgs value1)
        {
            var tEventHandler = cameraStateChangedHandler;
            if (tEventHandler != null)
            {
                tEventHandler(value0, value1);
            }
        }

        /// <summary>
        /// The args type is spelled MouseClickedEvnetArgs, and the double-click field uses
        /// MouseDoubleClickedEvnetArgs. Those names must be matched exactly by subscribers.
        /// </summary>
        public event System.EventHandler<MouseClickedEvnetArgs> OnMouseClickedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { mouseClickedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { mouseClickedHandler -= value; }
        }
        protected void raise_OnMouseClickedEvent(object value0, MouseClickedEvnetArgs value1)
        {
            var tEventHandler = mouseClickedHandler;
            if (tEventHandler != null)
            {
                tEventHandler(value0, value1);
            }
        }

        /// <summary>
        /// Model-tree scroll updates get their own args type and invocation list, independent of
        /// the context-menu and visibility events below.
        /// </summary>
        public event System.EventHandler<ModelTreeScrollUpdateArgs> OnModelTreeScrollUpdateEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { modelTreeScrollUpdateHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { modelTreeScrollUpdateHandler -= value; }
        }
        protected void raise_OnModelTreeScrollUpdateEvent(object value0, ModelTreeScrollUpdateArgs value1)
        {
            var tEventHandler = modelTreeScrollUpdateHandler;
            if (tEventHandler != null)
            {
                tEventHandler(value0, value1);
            }
        }

        /// <summary>
        /// Raised for the model-tree menu. The view menu is OnViewContextMenuEvent, backed by
        /// viewContextMenuHandler.
        /// </summary>
        public event System.EventHandler<ContextMenuArgs> OnModelTreeContextMenuEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { modelTreeContextMenuHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { modelTreeContextMenuHandler -= value; }
        }
        protected void raise_OnModelTreeContextMenuEvent(object value0, ContextMenuArgs value1)
        {
            var tEventHandler = modelTreeContextMenuHandler;
            if (tEventHandler != null)
            {
                tEventHandler(value0, value1);
            }
        }

        /// <summary>
        /// Node visibility changes from the model tree, with their own args type.
        /// </summary>
        public event System.EventHandler<ModelTreeNodeVisibleChangedEventArgs> OnModelTreeNodeVisibleChangedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { modelTreeNodeVisibleChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { modelTreeNodeVisibleChangedHandler -= value; }
        }
        protected void raise_OnModelTreeNodeVisibleChangedEvent(object value0, ModelTreeNodeVisibleChangedEventArgs value1)
        {
            var tEventHandler = modelTreeNodeVisibleChangedHandler;
            if (tEventHandler != null)
            {
                tEventHandler(value0, value1);
            }
        }

        /// <summary>
        /// Counterpart of OnModelTreeContextMenuEvent with the same args type and a separate
        /// handler list.
        /// </summary>
        public event System.EventHandler<ContextMenuArgs> OnViewContextMenuEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { viewContextMenuHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { viewContextMenuHandler -= value; }
        }
        protected void raise_OnViewContextMenuEvent(object value0, ContextMenuArgs value1)
        {
            var tEventHandler = viewContextMenuHandler;
            if (tEventHandler != null)
            {
                tEventHandler(value0, value1);
            }
        }

        /// <summary>
        /// The "changing" half of a changing/changed pair that shares ViewToolbarArgs. Each half
        /// has its own field, so subscribing to one does not subscribe to the other.
        /// </summary>
        public event System.EventHandler<ViewToolbarArgs> OnViewToolbarViewChangingEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { viewToolbarViewChangingHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { viewToolbarViewChangingHandler -= value; }
        }
        protected void raise_OnViewToolbarViewChangingEvent(object value0, ViewToolbarArgs value1)
        {
            var tEventHandler = viewToolbarViewChangingHandler;
            if (tEventHandler != null)
            {
                tEventHandler(value0, value1);
            }
        }

        /// <summary>
        /// The "changed" half of the toolbar pair. The shown code ties it to the changing event
        /// only through the shared args type, not by any call order.
        /// </summary>
        public event System.EventHandler<ViewToolbarArgs> OnViewToolbarViewChangedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { viewToolbarViewChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { viewToolbarViewChangedHandler -= value; }
        }
        protected void raise_OnViewToolbarViewChangedEvent(object value0, ViewToolbarArgs value1)
        {
            var tEventHandler = viewToolbarViewChangedHandler;
            if (tEventHandler != null)
            {
                tEventHandler(value0, value1);
            }
        }

        /// <summary>
        /// Section updates carry SectionUpdateArgs to subscribers unchanged.
        /// </summary>
        public event System.EventHandler<SectionUpdateArgs> OnSectionUpdateEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { sectionUpdateHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { sectionUpdateHandler -= value; }
        }
        protected void raise_OnSectionUpdateEvent(object value0, SectionUpdateArgs value1)
        {
            var tEventHandler = sectionUpdateHandler;
            if (tEventHandler != null)
            {
                tEventHandler(value0, value1);
            }
        }

        /// <summary>
        /// Selection-box events carry SelectionBoxArgs, delivered synchronously like the others.
        /// </summary>
        public event System.EventHandler<SelectionBoxArgs> OnSelectionBoxEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { selectionBoxHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { selectionBoxHandler -= value; }
        }
        protected void raise_OnSelectionBoxEvent(object value0, SelectionBoxArgs value1)
        {
            var tEventHandler = selectionBoxHandler;
            if (tEventHandler != null)
            {
                tEventHandler(value0, value1);
            }
        }

        /// <summary>
        /// Unlike most events here, the name has no Event suffix. It carries plain EventArgs, so no
        /// text or position travels with it.
        /// </summary>
        public event System.EventHandler<System.EventArgs> OnDrawingMarkupInputTextDialog
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { drawingMarkupInputTextDialogHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { drawingMarkupInputTextDialogHandler -= value; }
        }
        protected void raise_OnDrawingMarkupInputTextDialog(object value0, System.EventArgs value1)
        {
            var tEventHandler = drawingMarkupInputTextDialogHandler;
            if (tEventHandler != null)
            {
                tEventHandler(value0, value1);
            }
        }

        /// <summary>
        /// Review changes get ReviewEventArgs. Deletion is split into the separate deleting and
        /// deleted events below.
        /// </summary>
        public event System.EventHandler<ReviewEventArgs> OnReviewChangedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { reviewChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { reviewChangedHandler -= value; }
        }
        protected void raise_OnReviewChangedEvent(object value0, ReviewEventArgs value1)
        {
            var tEventHandler = reviewChangedHandler;
            if (tEventHandler != null)
            {
                tEventHandler(value0, value1);
            }
        }

        /// <summary>
        /// The "deleting" half of the review deletion pair, with its own args type distinct from
        /// the "deleted" one.
        /// </summary>
        public event System.EventHandler<ReviewDeletingEventArgs> OnReviewDeletingEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { reviewDeletingHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { reviewDeletingHandler -= value; }
        }
        /// <summary>
        /// Runs synchronously, so every deleting handler has returned before the caller continues.
        /// </summary>
        protected void raise_OnReviewDeletingEvent(object value0, ReviewDeletingEventArgs value1)
        {
            var tEventHandler = reviewDeletingHandler;
            if (tEventHandler != null)
            {
                tEventHandler(value0, value1);
            }
        }

        /// <summary>
        /// The "deleted" half, raised through raise_OnReviewDeletedEvent with
        /// ReviewDeletedEventArgs.
        /// </summary>
        public event System.EventHandler<ReviewDeletedEventArgs> OnReviewDeletedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { reviewDeletedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { reviewDeletedHandler -= value; }
        }
        protected void raise_OnReviewDeletedEvent(object value0, ReviewDeletedEventArgs value1)
        {
            var tEventHandler = reviewDeletedHandler;
            if (tEventHandler != null)
            {
                tEventHandler(value0, value1);
            }
        }

        /// <summary>
        /// Clash completion and clash progress are separate events with separate args types.
        /// </summary>
        public event System.EventHandler<ClashEventArgs> OnClashFinishedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { clashFinishedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { clashFinishedHandler -= value; }
        }
        protected void raise_OnClashFinishedEvent(object value0, ClashEventArgs value1)
        {
            var tEventHandler = clashFinishedHandler;
            if (tEventHandler != null)
            {
                tEventHandler(value0, value1);
            }
        }

        /// <summary>
        /// Called as many times as the raiser chooses. A handler that does slow work blocks the
        /// thread that raised it for each call.
        /// </summary>
        public event System.EventHandler<ClashProgressEventArgs> OnClashProgressEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { clashProgressHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { clashProgressHandler -= value; }
        }
        protected void raise_OnClashProgressEvent(object value0, ClashProgressEventArgs value1)
        {
            var tEventHandler = clashProgressHandler;
            if (tEventHandler != null)
            {
                tEventHandler(value0, value1);
            }
        }

        /// <summary>
        /// Node-load completion is delivered as LoadNodeEventArgs.
        /// </summary>
        public event System.EventHandler<LoadNodeEventArgs> OnLoadNodeFinishedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { loadNodeFinishedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { loadNodeFinishedHandler -= value; }
        }
        protected void raise_OnLoadNodeFinishedEvent(object value0, LoadNodeEventArgs value1)
        {
            var tEventHandler = loadNodeFinishedHandler;
            if (tEventHandler != null)
            {
                tEventHandler(value0, value1);
            }
        }

        /// <summary>
        /// The event is named in the plural, while the args type is NearestObjectByPickingEventArgs
        /// in the singular.
        /// </summary>
        public event System.EventHandler<NearestObjectByPickingEventArgs> OnNearestObjectsByPickingEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { nearestObjectsByPickingHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { nearestObjectsByPickingHandler -= value; }
        }
        protected void raise_OnNearestObjectsByPickingEvent(object value0, NearestObjectByPickingEventArgs value1)
        {
            var tEventHandler = nearestObjectsByPickingHandler;
            if (tEventHandler != null)
            {
                tEventHandler(value0, value1);
            }
        }

        /// <summary>
        /// The args type OsnapPickingItem has no EventArgs suffix, but it fills the TEventArgs slot
        /// of EventHandler like the others.
        /// </summary>
        public event System.EventHandler<OsnapPickingItem> OnOsnapPickingItemEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { osnapPickingItemHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { osnapPickingItemHandler -= value; }
        }
        protected void raise_OnOsnapPickingItemEvent(object value0, OsnapPickingItem value1)
        {
            var tEventHandler = osnapPickingItemHandler;
            if (tEventHandler != null)
            {
                tEventHandler(value0, value1);
            }
        }

        /// <summary>
        /// Measured intersection points are delivered as MeasureIntersectionPointEventArgs.
        /// </summary>
        public event System.EventHandler<MeasureIntersectionPointEventArgs> OnMeasureIntersectionPointEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { measureIntersectionPointHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { measureIntersectionPointHandler -= value; }
        }
        protected void raise_OnMeasureIntersectionPointEvent(object value0, MeasureIntersectionPointEventArgs value1)
        {
            var tEventHandler = measureIntersectionPointHandler;
            if (tEventHandler != null)
            {
                tEventHandler(value0, value1);
            }
        }

        /// <summary>
        /// Avatar path position updates carry AvatarPathEventArgs. A separate field,
        /// avatarPathPositionChangedHandler, uses a different args type.
        /// </summary>
        public event System.EventHandler<AvatarPathEventArgs> OnAvatarPathPositionUpdatedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { avatarPathPositionUpdatedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { avatarPathPositionUpdatedHandler -= value; }
        }
        protected void raise_OnAvatarPathPositionUpdatedEvent(object value0, AvatarPathEventArgs value1)
        {
            var tEventHandler = avatarPathPositionUpdatedHandler;
            if (tEventHandler != null)
            {
                tEventHandler(value0, value1);
            }
        }

        /// <summary>
        /// The avatar animation finish carries plain EventArgs, so handlers get no final position
        /// from it.
        /// </summary>
        public event System.EventHandler<System.EventArgs> OnAvatarPathAnimationFinishedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { avatarPathAnimationFinishedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { avatarPathAnimationFinishedHandler -= value; }
        }
        /// <summary>
        /// Same snapshot-then-invoke steps as raise_OnProgressEvent. With no subscribers the call
        /// returns at once.
        /// </summary>
        protected void raise_OnAvatarPathAnimationFinishedEvent(object value0, System.EventArgs value1)
        {
            var tEventHandler = avatarPathAnimationFinishedHandler;
            if (tEventHandler != null)
            {
                tEventHandler(value0, value1);
            }
        }
        #endregion
    }
}
