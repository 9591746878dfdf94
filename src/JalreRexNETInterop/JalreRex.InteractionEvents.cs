using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace JalreRexNETInterop
{
    #region Class Wrapper

    public partial class JalreRex : IDisposable
    {
        /// <summary>
        /// Raises the OnAvatarPathAnimationPathPositionChangedEvent event.
        /// </summary>
        /// <remarks>
        /// Subscribers to this event can handle it like any other event in .NET.
        /// </remarks>
        public event EventHandler<AvatarPathAnimationPathPositionChangedEventArgs> OnAvatarPathAnimationPathPositionChangedEvent
        {
            // Taking the lock on this instance (Synchronized) keeps a concurrent add and remove
            // from losing a handler in the read-combine-write on the delegate field. The same lock
            // guards every accessor in this class, so subscribing to one event blocks subscribers
            // of any other event for that moment.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { avatarPathPositionChangedHandler += value; }
            // Removing a handler that was never added leaves the field unchanged; removing the
            // last one sets the field back to null, which the raise method checks for.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { avatarPathPositionChangedHandler -= value; }
        }

        /// <summary>
		/// Raises the OnAvatarPathAnimationPathPositionChangedEvent event.
		/// </summary>
        protected void raise_OnAvatarPathAnimationPathPositionChangedEvent(object value0, AvatarPathAnimationPathPositionChangedEventArgs value1)
        {
            // The field is copied to a local before the null check so that a remove on another
            // thread between the check and the call cannot leave a null delegate to be invoked.
            EventHandler<AvatarPathAnimationPathPositionChangedEventArgs> eh;
            eh = avatarPathPositionChangedHandler;
            // Handlers run synchronously on the caller's thread in the order they were added. An
            // exception thrown by one handler stops the remaining handlers and passes up to the
            // caller of this method.
            if (eh != null) eh(value0, value1);
        }

        /// <summary>
        /// Raises the OnPreSelectEvent event.
        /// </summary>
        /// <remarks>
        /// Subscribers to this event can handle it like any other event in .NET.
        /// </remarks>
        public event EventHandler<PreSelectArgs> OnPreSelectEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { preSelectHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { preSelectHandler -= value; }
        }

        /// <summary>
		/// Raises the OnPreSelectEvent event.
		/// </summary>
        protected void raise_OnPreSelectEvent(object value0, PreSelectArgs value1)
        {
            // Same snapshot pattern as above: the local keeps the delegate from changing between
            // the null test and the invocation.
            EventHandler<PreSelectArgs> eh;
            eh = preSelectHandler;
            // The sender is passed through as given, not forced to this instance, so a subclass
            // can raise the event on behalf of another object.
            if (eh != null) eh(value0, value1);
        }

        /// <summary>
        /// Raises the OnAnimationPlaybackPositionChangedEvent event.
        /// </summary>
        /// <remarks>
        /// Subscribers to this event can handle it like any other event in .NET.
        /// </remarks>
        public event EventHandler<AnimationPlaybackPositionEventArgs> OnAnimationPlaybackPositionChangedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { animationPlaybackPositionHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { animationPlaybackPositionHandler -= value; }
        }

        /// <summary>
		/// Raises the OnAnimationPlaybackPositionChangedEvent event.
		/// </summary>
        protected void raise_OnAnimationPlaybackPositionChangedEvent(object value0, AnimationPlaybackPositionEventArgs value1)
        {
            // Read the field once; a later subscriber added during invocation is not called for
            // this raise.
            EventHandler<AnimationPlaybackPositionEventArgs> eh;
            eh = animationPlaybackPositionHandler;
            if (eh != null) eh(value0, value1);
        }

        /// <summary>
        /// Raises the OnAnimationPlaybackFinishedEvent event.
        /// </summary>
        /// <remarks>
        /// Subscribers to this event can handle it like any other event in .NET.
        /// </remarks>
        public event EventHandler<AnimationPlaybackFinishEventArgs> OnAnimationPlaybackFinishedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { animationPlaybackFinishHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { animationPlaybackFinishHandler -= value; }
        }

        /// <summary>
		/// Raises the OnAnimationPlaybackFinishedEvent event.
		/// </summary>
        protected void raise_OnAnimationPlaybackFinishedEvent(object value0, AnimationPlaybackFinishEventArgs value1)
        {
            // Snapshot the delegate before testing it, for the same thread-safety reason as the
            // other raise methods.
            EventHandler<AnimationPlaybackFinishEventArgs> eh;
            eh = animationPlaybackFinishHandler;
            if (eh != null) eh(value0, value1);
        }

        /// <summary>
        /// Raises the OnHandleDragFinishedEvent event.
        /// </summary>
        /// <remarks>
        /// Subscribers to this event can handle it like any other event in .NET.
        /// </remarks>
        public event EventHandler<ObjectHandleDragFinishedEventArgs> OnHandleDragFinishedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { objectHandleDragFinishedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { objectHandleDragFinishedHandler -= value; }
        }

        /// <summary>
		/// Raises the OnHandleDragFinishedEvent event.
		/// </summary>
        protected void raise_OnHandleDragFinishedEvent(object value0, ObjectHandleDragFinishedEventArgs value1)
        {
            // Read once into a local; the invocation list in the local cannot change while
            // handlers run.
            EventHandler<ObjectHandleDragFinishedEventArgs> eh;
            eh = objectHandleDragFinishedHandler;
            if (eh != null) eh(value0, value1);
        }

        /// <summary>
        /// Raises the OnGridSelectedEvent event.
        /// </summary>
        /// <remarks>
        /// Subscribers to this event can handle it like any other event in .NET.
        /// </remarks>
        public event EventHandler<GridEventArgs> OnGridSelectedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { gridHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { gridHandler -= value; }
        }

        /// <summary>
		/// Raises the OnGridSelectedEvent event.
		/// </summary>
        protected void raise_OnGridSelectedEvent(object value0, GridEventArgs value1)
        {
            // Snapshot first, so an unsubscribe during this call cannot null the field under the
            // test.
            EventHandler<GridEventArgs> eh;
            eh = gridHandler;
            if (eh != null) eh(value0, value1);
        }

        /// <summary>
        /// Raises the OnMeshEditNodeRemovedEvent event.
        /// </summary>
        /// <remarks>
        /// Subscribers to this event can handle it like any other event in .NET.
        /// </remarks>
        public event EventHandler<MeshEditNodeRemovedEventArgs> OnMeshEditNodeRemovedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { meshEditNodeRemovedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { meshEditNodeRemovedHandler -= value; }
        }

        /// <summary>
		/// Raises the OnMeshEditNodeRemovedEvent event.
		/// </summary>
        protected void raise_OnMeshEditNodeRemovedEvent(object value0, MeshEditNodeRemovedEventArgs value1)
        {
            // Local copy of the handler field, used for both the null test and the call.
            EventHandler<MeshEditNodeRemovedEventArgs> eh;
            eh = meshEditNodeRemovedHandler;
            if (eh != null) eh(value0, value1);
        }

        /// <summary>
        /// Raises the OnMeshEditNodeIndexChangedEvent event.
        /// </summary>
        /// <remarks>
        /// Subscribers to this event can handle it like any other event in .NET.
        /// </remarks>
        public event EventHandler<MeshEditNodeIndexChangedEventArgs> OnMeshEditNodeIndexChangedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { meshEditNodeIndexChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { meshEditNodeIndexChangedHandler -= value; }
        }

        /// <summary>
		/// Raises the OnMeshEditNodeIndexChangedEvent event.
		/// </summary>
        protected void raise_OnMeshEditNodeIndexChangedEvent(object value0, MeshEditNodeIndexChangedEventArgs value1)
        {
            // Snapshot pattern as in the other raise methods.
            EventHandler<MeshEditNodeIndexChangedEventArgs> eh;
            eh = meshEditNodeIndexChangedHandler;
            if (eh != null) eh(value0, value1);
        }

        /// <summary>
        /// Raises the OnMeshEditNodeVertexChangedEvent event.
        /// </summary>
        /// <remarks>
        /// Subscribers to this event can handle it like any other event in .NET.
        /// </remarks>
        public event EventHandler<MeshEditNodeVertexChangedEventArgs> OnMeshEditNodeVertexChangedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { meshEditNodeVertexChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { meshEditNodeVertexChangedHandler -= value; }
        }

        /// <summary>
		/// Raises the OnMeshEditNodeVertexChangedEvent event.
		/// </summary>
        protected void raise_OnMeshEditNodeVertexChangedEvent(object value0, MeshEditNodeVertexChangedEventArgs value1)
        {
            // The local copy means handlers removed after this read are still called once for this
            // raise.
            EventHandler<MeshEditNodeVertexChangedEventArgs> eh;
            eh = meshEditNodeVertexChangedHandler;
            if (eh != null) eh(value0, value1);
        }

        /// <summary>
        /// Raises the OnMouseBaseObjectMoveEvent event.
        /// </summary>
        /// <remarks>
        /// Subscribers to this event can handle it like any other event in .NET.
        /// </remarks>
        public event EventHandler<MouseBaseObjectMoveEventArgs> OnMouseBaseObjectMoveEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { mouseBaseObjectMoveHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { mouseBaseObjectMoveHandler -= value; }
        }

        /// <summary>
		/// Raises the OnMouseBaseObjectMoveEvent event.
		/// </summary>
        protected void raise_OnMouseBaseObjectMoveEvent(object value0, MouseBaseObjectMoveEventArgs value1)
        {
            // Read once, then test and invoke the same reference.
            EventHandler<MouseBaseObjectMoveEventArgs> eh;
            eh = mouseBaseObjectMoveHandler;
            if (eh != null) eh(value0, value1);
        }

        /// <summary>
        /// Raises the OnMouseDoubleClickEvent event.
        /// </summary>
        /// <remarks>
        /// Subscribers to this event can handle it like any other event in .NET.
        /// </remarks>
        public event EventHandler<MouseDoubleClickedEvnetArgs> OnMouseDoubleClickEvent
        {
            // OnMouseDoubleClickEvent shares its field with OnMouseDoubleClicked below, so
            // subscribers here receive both the protected raise and the internal engine
            // notification.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { mouseDoubleClickedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { mouseDoubleClickedHandler -= value; }
        }

        /// <summary>
		/// Raises the OnMouseDoubleClickEvent event.
		/// </summary>
        protected void raise_OnMouseDoubleClickEvent(object value0, MouseDoubleClickedEvnetArgs value1)
        {
            // Snapshot of the same field that OnMouseDoubleClicked reads.
            EventHandler<MouseDoubleClickedEvnetArgs> eh;
            eh = mouseDoubleClickedHandler;
            if (eh != null) eh(value0, value1);
        }

        /// <summary>
        /// Raises the OnEdgePolylineMoveEvent event.
        /// </summary>
        /// <remarks>
        /// Subscribers to this event can handle it like any other event in .NET.
        /// </remarks>
        public event EventHandler<EdgePolylineItemsEventArgs> OnEdgePolylineMoveEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { edgePolylineItemsHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { edgePolylineItemsHandler -= value; }
        }

        /// <summary>
		/// Raises the OnEdgePolylineMoveEvent event.
		/// </summary>
        protected void raise_OnEdgePolylineMoveEvent(object value0, EdgePolylineItemsEventArgs value1)
        {
            // Snapshot before the null test, as elsewhere in this class.
            EventHandler<EdgePolylineItemsEventArgs> eh;
            eh = edgePolylineItemsHandler;
            if (eh != null) eh(value0, value1);
        }

        /// <summary>
        /// Raises the OnViewInputMessageEvent event.
        /// </summary>
        /// <remarks>
        /// Subscribers to this event can handle it like any other event in .NET.
        /// </remarks>
        public event EventHandler<ViewInputMessageArgs> OnViewInputMessageEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { viewInputMessageHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { viewInputMessageHandler -= value; }
        }

        /// <summary>
		/// Raises the OnViewInputMessageEvent event.
		/// </summary>
        protected void raise_OnViewInputMessageEvent(object value0, ViewInputMessageArgs value1)
        {
            // Read the field once; handlers are called synchronously on the calling thread.
            EventHandler<ViewInputMessageArgs> eh;
            eh = viewInputMessageHandler;
            if (eh != null) eh(value0, value1);
        }

        /// <summary>
        /// Raises the OnDrawing2DContextMenuEvent event.
        /// </summary>
        /// <remarks>
        /// Subscribers to this event can handle it like any other event in .NET.
        /// </remarks>
        public event EventHandler<ContextMenu2DArgs> OnDrawing2DContextMenuEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { contextMenu2DHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { contextMenu2DHandler -= value; }
        }

        /// <summary>
		/// Raises the OnDrawing2DContextMenuEvent event.
		/// </summary>
        protected void raise_OnDrawing2DContextMenuEvent(object value0, ContextMenu2DArgs value1)
        {
            // Local copy keeps the null test and the call consistent.
            EventHandler<ContextMenu2DArgs> eh;
            eh = contextMenu2DHandler;
            if (eh != null) eh(value0, value1);
        }

        /// <summary>
        /// Raises the OnDrawing2DCreateObjectEvent event.
        /// </summary>
        /// <remarks>
        /// Subscribers to this event can handle it like any other event in .NET.
        /// </remarks>
        public event EventHandler<Drawing2DCreateObjectEventArgs> OnDrawing2DCreateObjectEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { drawing2DCreateObjectHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { drawing2DCreateObjectHandler -= value; }
        }

        /// <summary>
		/// Raises the OnDrawing2DCreateObjectEvent event.
		/// </summary>
        protected void raise_OnDrawing2DCreateObjectEvent(object value0, Drawing2DCreateObjectEventArgs value1)
        {
            // Snapshot pattern: read, test, invoke.
            EventHandler<Drawing2DCreateObjectEventArgs> eh;
            eh = drawing2DCreateObjectHandler;
            if (eh != null) eh(value0, value1);
        }

        /// <summary>
        /// Raises the OnDrawing2DChangeTextEvent event.
        /// </summary>
        /// <remarks>
        /// Subscribers to this event can handle it like any other event in .NET.
        /// </remarks>
        public event EventHandler<Drawing2DChangeTextEventArgs> OnDrawing2DChangeTextEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { drawing2DChangeTextHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { drawing2DChangeTextHandler -= value; }
        }

        /// <summary>
		/// Raises the OnDrawing2DChangeTextEvent event.
		/// </summary>
        protected void raise_OnDrawing2DChangeTextEvent(object value0, Drawing2DChangeTextEventArgs value1)
        {
            // Read once into a local before invoking.
            EventHandler<Drawing2DChangeTextEventArgs> eh;
            eh = drawing2DChangeTextHandler;
            if (eh != null) eh(value0, value1);
        }

        /// <summary>
        /// Raises the OnDrawing2DChangeTableTextEvent event.
        /// </summary>
        /// <remarks>
        /// Subscribers to this event can handle it like any other event in .NET.
        /// </remarks>
        public event EventHandler<Drawing2DChangeTableTextEventArgs> OnDrawing2DChangeTableTextEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { drawing2DChangeTableTextHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { drawing2DChangeTableTextHandler -= value; }
        }

        /// <summary>
		/// Raises the OnDrawing2DChangeTableTextEvent event.
		/// </summary>
        protected void raise_OnDrawing2DChangeTableTextEvent(object value0, Drawing2DChangeTableTextEventArgs value1)
        {
            // Same snapshot as the other raise methods.
            EventHandler<Drawing2DChangeTableTextEventArgs> eh;
            eh = drawing2DChangeTableTextHandler;
            if (eh != null) eh(value0, value1);
        }

        /// <summary>
        /// Raises the OnDrawing2DChangeTableTextNumberEvent event.
        /// </summary>
        /// <remarks>
        /// Subscribers to this event can handle it like any other event in .NET.
        /// </remarks>
        public event EventHandler<Drawing2DChangeTableTextNumberEventArgs> OnDrawing2DChangeTableTextNumberEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { drawing2DChangeTableTextNumberHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { drawing2DChangeTableTextNumberHandler -= value; }
        }

        /// <summary>
		/// Raises the OnDrawing2DChangeTableTextNumberEvent event.
		/// </summary>
        protected void raise_OnDrawing2DChangeTableTextNumberEvent(object value0, Drawing2DChangeTableTextNumberEventArgs value1)
        {
            // Local copy of the handler field, used for the test and the call.
            EventHandler<Drawing2DChangeTableTextNumberEventArgs> eh;
            eh = drawing2DChangeTableTextNumberHandler;
            if (eh != null) eh(value0, value1);
        }

        /// <summary>
        /// Raises the OnDrawing2DChangeBracketTextBy2DViewEvent event.
        /// </summary>
        /// <remarks>
        /// Subscribers to this event can handle it like any other event in .NET.
        /// </remarks>
        public event EventHandler<Drawing2DChangeBracketTextBy2DViewEventArgs> OnDrawing2DChangeBracketTextBy2DViewEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { drawing2DChangeBracketTextHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { drawing2DChangeBracketTextHandler -= value; }
        }

        /// <summary>
		/// Raises the OnDrawing2DChangeBracketTextBy2DViewEvent event.
		/// </summary>
        protected void raise_OnDrawing2DChangeBracketTextBy2DViewEvent(object value0, Drawing2DChangeBracketTextBy2DViewEventArgs value1)
        {
            // The field name differs from the event name; the event still adds and removes on this
            // field, so both stay in step.
            EventHandler<Drawing2DChangeBracketTextBy2DViewEventArgs> eh;
            eh = drawing2DChangeBracketTextHandler;
            if (eh != null) eh(value0, value1);
        }

        /// <summary>
        /// Raises the OnDrawing2DSelectedHeightRoundBy2DViewEvent event.
        /// </summary>
        /// <remarks>
        /// Subscribers to this event can handle it like any other event in .NET.
        /// </remarks>
        public event EventHandler<Drawing2DSelectedHeightRoundBy2DViewEventArgs> OnDrawing2DSelectedHeightRoundBy2DViewEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { drawing2DSelectedHeightRoundHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { drawing2DSelectedHeightRoundHandler -= value; }
        }

        /// <summary>
		/// Raises the OnDrawing2DSelectedHeightRoundBy2DViewEvent event.
		/// </summary>
        protected void raise_OnDrawing2DSelectedHeightRoundBy2DViewEvent(object value0, Drawing2DSelectedHeightRoundBy2DViewEventArgs value1)
        {
            // Snapshot before the null test.
            EventHandler<Drawing2DSelectedHeightRoundBy2DViewEventArgs> eh;
            eh = drawing2DSelectedHeightRoundHandler;
            if (eh != null) eh(value0, value1);
        }

        /// <summary>
        /// Raises the OnDrawing2DSetEditValueModeStartBy2DViewEvent event.
        /// </summary>
        /// <remarks>
        /// Subscribers to this event can handle it like any other event in .NET.
        /// </remarks>
        public event EventHandler<EventArgs> OnDrawing2DSetEditValueModeStartBy2DViewEvent
        {
            // This event has a plain EventArgs payload and its own field,
            // drawing2DSetEditValueModeStartHandler, which no other event in this class uses.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { drawing2DSetEditValueModeStartHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { drawing2DSetEditValueModeStartHandler -= value; }
        }

        /// <summary>
		/// Raises the OnDrawing2DSetEditValueModeStartBy2DViewEvent event.
		/// </summary>
        protected void raise_OnDrawing2DSetEditValueModeStartBy2DViewEvent(object value0, EventArgs value1)
        {
            // Read once; with no payload, handlers can only react to the fact that the mode
            // started.
            EventHandler<EventArgs> eh;
            eh = drawing2DSetEditValueModeStartHandler;
            if (eh != null) eh(value0, value1);
        }

        /// <summary>
        /// Raises the OnDrawing2DSelectedObjectBy2DViewEvent event.
        /// </summary>
        /// <remarks>
        /// Subscribers to this event can handle it like any other event in .NET.
        /// </remarks>
        public event EventHandler<Drawing2DSelectedObjectBy2DViewEventArgs> OnDrawing2DSelectedObjectBy2DViewEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { drawing2DSelectedObjectHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { drawing2DSelectedObjectHandler -= value; }
        }

        /// <summary>
		/// Raises the OnDrawing2DSelectedObjectBy2DViewEvent event.
		/// </summary>
        protected void raise_OnDrawing2DSelectedObjectBy2DViewEvent(object value0, Drawing2DSelectedObjectBy2DViewEventArgs value1)
        {
            // Snapshot pattern as elsewhere.
            EventHandler<Drawing2DSelectedObjectBy2DViewEventArgs> eh;
            eh = drawing2DSelectedObjectHandler;
            if (eh != null) eh(value0, value1);
        }

        /// <summary>
        /// Raises the OnDrawing2DLevelMeasurePickDataEvent event.
        /// </summary>
        /// <remarks>
        /// Subscribers to this event can handle it like any other event in .NET.
        /// </remarks>
        public event EventHandler<Drawing2DLevelMeasurePickDataEventArgs> OnDrawing2DLevelMeasurePickDataEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { drawing2DLevelMeasurePickHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { drawing2DLevelMeasurePickHandler -= value; }
        }

        /// <summary>
		/// Raises the OnDrawing2DLevelMeasurePickDataEvent event.
		/// </summary>
        protected void raise_OnDrawing2DLevelMeasurePickDataEvent(object value0, Drawing2DLevelMeasurePickDataEventArgs value1)
        {
            // Local copy read once before the test and call.
            EventHandler<Drawing2DLevelMeasurePickDataEventArgs> eh;
            eh = drawing2DLevelMeasurePickHandler;
            if (eh != null) eh(value0, value1);
        }

        /// <summary>
        /// Raises the OnDrawing2DMoveLevelMeasureDesignPointByRefAxisEvent event.
        /// </summary>
        /// <remarks>
        /// Subscribers to this event can handle it like any other event in .NET.
        /// </remarks>
        public event EventHandler<Drawing2DMoveLevelMeasureDesignPointByRefAxisEventArgs> OnDrawing2DMoveLevelMeasureDesignPointByRefAxisEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { drawing2DMoveLevelMeasureByRefAxisHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { drawing2DMoveLevelMeasureByRefAxisHandler -= value; }
        }

        /// <summary>
		/// Raises the OnDrawing2DMoveLevelMeasureDesignPointByRefAxisEvent event.
		/// </summary>
        protected void raise_OnDrawing2DMoveLevelMeasureDesignPointByRefAxisEvent(object value0, Drawing2DMoveLevelMeasureDesignPointByRefAxisEventArgs value1)
        {
            // Snapshot before invoking, so a concurrent remove cannot null it under the test.
            EventHandler<Drawing2DMoveLevelMeasureDesignPointByRefAxisEventArgs> eh;
            eh = drawing2DMoveLevelMeasureByRefAxisHandler;
            if (eh != null) eh(value0, value1);
        }

        /// <summary>
        /// Raises the OnDrawing2DMoveLevelMeasureDesignPointByRefEdgeEvent event.
        /// </summary>
        /// <remarks>
        /// Subscribers to this event can handle it like any other event in .NET.
        /// </remarks>
        public event EventHandler<Drawing2DMoveLevelMeasureDesignPointByRefEdgeEventArgs> OnDrawing2DMoveLevelMeasureDesignPointByRefEdgeEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { drawing2DMoveLevelMeasureByRefEdgeHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { drawing2DMoveLevelMeasureByRefEdgeHandler -= value; }
        }

        /// <summary>
		/// Raises the OnDrawing2DMoveLevelMeasureDesignPointByRefEdgeEvent event.
		/// </summary>
        protected void raise_OnDrawing2DMoveLevelMeasureDesignPointByRefEdgeEvent(object value0, Drawing2DMoveLevelMeasureDesignPointByRefEdgeEventArgs value1)
        {
            // Read once into a local.
            EventHandler<Drawing2DMoveLevelMeasureDesignPointByRefEdgeEventArgs> eh;
            eh = drawing2DMoveLevelMeasureByRefEdgeHandler;
            if (eh != null) eh(value0, value1);
        }

        /// <summary>
        /// Raises the OnDrawing2DLevelMeasureCreateAnOffsetEvent event.
        /// </summary>
        /// <remarks>
        /// Subscribers to this event can handle it like any other event in .NET.
        /// </remarks>
        public event EventHandler<Drawing2DLevelMeasureCreateAnOffsetEventArgs> OnDrawing2DLevelMeasureCreateAnOffsetEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { drawing2DLevelMeasureCreateOffsetHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { drawing2DLevelMeasureCreateOffsetHandler -= value; }
        }

        /// <summary>
		/// Raises the OnDrawing2DLevelMeasureCreateAnOffsetEvent event.
		/// </summary>
        protected void raise_OnDrawing2DLevelMeasureCreateAnOffsetEvent(object value0, Drawing2DLevelMeasureCreateAnOffsetEventArgs value1)
        {
            // Same snapshot pattern.
            EventHandler<Drawing2DLevelMeasureCreateAnOffsetEventArgs> eh;
            eh = drawing2DLevelMeasureCreateOffsetHandler;
            if (eh != null) eh(value0, value1);
        }

        /// <summary>
        /// Raises the OnDrawing2DCreatingLevelMeasureEvent event.
        /// </summary>
        /// <remarks>
        /// Subscribers to this event can handle it like any other event in .NET.
        /// </remarks>
        public event EventHandler<Drawing2DCreatingLevelMeasureEventArgs> OnDrawing2DCreatingLevelMeasureEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { drawing2DCreatingLevelMeasureHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { drawing2DCreatingLevelMeasureHandler -= value; }
        }

        /// <summary>
		/// Raises the OnDrawing2DCreatingLevelMeasureEvent event.
		/// </summary>
        protected void raise_OnDrawing2DCreatingLevelMeasureEvent(object value0, Drawing2DCreatingLevelMeasureEventArgs value1)
        {
            // Read once; handlers run synchronously before this method returns.
            EventHandler<Drawing2DCreatingLevelMeasureEventArgs> eh;
            eh = drawing2DCreatingLevelMeasureHandler;
            if (eh != null) eh(value0, value1);
        }

        /// <summary>
        /// Called by the engine side of the wrapper; the sender is always this instance. The
        /// arguments object is built even when no one subscribes.
        /// </summary>
        internal void ProgressEvent(Int32 Mode, Int32 Percent)
        {
            // The progress field and its accessor are in JalreRex.Events.cs; the engine's progress
            // notifications reach it here.
            EventHandler<ProgressEventArgs> eh;
            ProgressEventArgs e = new ProgressEventArgs(Mode, Percent);
            // Snapshot after building the arguments; a subscriber added in between still receives
            // this notification.
            eh = progressHandler;
            if (eh != null)
                eh(this, e);
        }

        /// <summary>
        /// Returns true only when a handler set Cancel to true; with no subscribers it returns
        /// false.
        /// </summary>
        internal bool OnSelectingObject(int index)
        {
            // All handlers share one arguments object, so a later handler sees and can overwrite
            // the Cancel value set by an earlier one. Only the value left after the last handler
            // counts.
            EventHandler<ObjectSelectingEventArgs> eh;
            ObjectSelectingEventArgs args = new ObjectSelectingEventArgs(index);
            // Snapshot before the null test, as in the raise methods.
            eh = objectSelectingHandler;
            if (eh != null)
                eh(this, args);

            return args.Cancel;
        }

        /// <summary>
        /// Carries no data; subscribers must query the camera themselves after this fires.
        /// </summary>
        internal void OnCameraStateChanged()
        {
            EventHandler<EventArgs> eh;
            // A new instance is created on each call rather than EventArgs.Empty; handlers get a
            // distinct object each time.
            EventArgs e = new System.EventArgs();
            // Read once so the null test and the call use the same delegate.
            eh = cameraStateChangedHandler;
            if (eh != null)
                eh(this, e);
        }

        /// <summary>
        /// x and y are passed unchanged from the caller; containsModel tells subscribers whether
        /// the click hit the model.
        /// </summary>
        internal void OnMouseClicked(Int32 x, Int32 y, bool containsModel)
        {
            EventHandler<MouseClickedEvnetArgs> eh;
            MouseClickedEvnetArgs e = new MouseClickedEvnetArgs(x, y, containsModel);
            // Snapshot of the click field, whose accessor is in JalreRex.Events.cs.
            eh = mouseClickedHandler;
            if (eh != null)
                eh(this, e);
        }

        /// <summary>
        /// This invokes the same field as the public OnMouseDoubleClickEvent, so handlers added
        /// there run here with this instance as the sender.
        /// </summary>
        internal void OnMouseDoubleClicked(Int32 x, Int32 y, Int32 index)
        {
            EventHandler<MouseDoubleClickedEvnetArgs> eh;
            MouseDoubleClickedEvnetArgs e = new MouseDoubleClickedEvnetArgs(x, y, index);
            // Snapshot before the null test.
            eh = mouseDoubleClickedHandler;
            if (eh != null)
            {
                // Runs synchronously; any exception from a handler passes back to the engine
                // callback that called this method.
                eh(this, e);
            }
        }
    }

    #endregion
}
