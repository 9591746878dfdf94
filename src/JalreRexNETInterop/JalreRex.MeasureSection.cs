/*
 * Exposes the control's measurement, section, model-tree, grid-frame, shape-drawing and
 * selection-box features as managed wrappers over Module1 native calls, each reaching native code
 * through controlPointer or its document field. Most methods forward their arguments unchanged.
 * The ones with logic translate ids (style id -1, the distance-index lookup), copy managed int
 * arrays into native buffers that are freed after the call, or choose one focus node among
 * several. Batch and view-changing methods switch render or auto refresh off before their native
 * calls and back on afterwards. Paired calls that must agree, such as the distance-index lookup
 * and the get or set that follows it, use the same document base.
 */
namespace JalreRexNETInterop {
    using System;

    public partial class JalreRex : IDisposable {
        /// <summary>
        /// An id of -1 sets the font size on the document-wide measure style and returns at once.
        /// Any other id is looked up as a single measure with Review_GetReview, and a null result
        /// changes nothing.
        /// </summary>
        public void MEASURE_Style_SetFontSize(int id, int size) {
            unsafe {
                if (id == -1) {
                    Module1.Measure_Style_SetFontSize(controlPointer->document, size);
                    return;
                }

                var measure = Module1.Review_GetReview(controlPointer->document, id);
                if (measure != null) {
                    // The measure's kind decides whether its text size is written. Kinds 4 and 5
                    // are left unchanged, kind 9 is written only when dwType is 1, and every other
                    // kind is written. Each write goes through the
                    // CRMCAD3D_MEASURE_ISPlaneEdgeHeight layout. Example: kind 9 with dwType 2
                    // keeps its size, while kind 3 gets the new size.
                    switch (measure->kind) {
                        case 4:
                        case 5:
                            break;
                        case 9:
                            if (((CRMCAD3D_MEASURE_ISPlaneEdgeHeight*)measure)->dwType == 1) {
                                ((CRMCAD3D_MEASURE_ISPlaneEdgeHeight*)measure)->dwTextSize = size;
                            }
                            break;
                        default:
                            ((CRMCAD3D_MEASURE_ISPlaneEdgeHeight*)measure)->dwTextSize = size;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Only id -1 reaches native code, returning the document-wide line width. Any other id
        /// returns 1.0f without looking at that measure.
        /// </summary>
        public float MEASURE_Style_GetLineWidth(int id) {
            unsafe {
                if (id == -1) {
                    return Module1.Measure_Style_GetLineWidth(controlPointer->document);
                }
            }
            return 1.0f;
        }

        /// <summary>
        /// Ids other than -1 are ignored, so only the document-wide line width can change through
        /// this method.
        /// </summary>
        public void MEASURE_Style_SetLineWidth(int id, float width) {
            unsafe {
                if (id == -1) {
                    Module1.Measure_Style_SetLineWidth(controlPointer->document, width);
                }
            }
        }

        /// <summary>
        /// Uses the same id rule as the line width getter: -1 reads the document-wide arrow size,
        /// and any other id returns the fixed 10.0f.
        /// </summary>
        public float MEASURE_Style_GetArrowSize(int id) {
            unsafe {
                if (id == -1) {
                    return Module1.Measure_Style_GetArrowSize(controlPointer->document);
                }
            }
            return 10.0f;
        }

        /// <summary>
        /// Only id -1 changes anything, and the change is written to the document-wide measure
        /// style.
        /// </summary>
        public void MEASURE_Style_SetArrowSize(int id, float size) {
            unsafe {
                if (id == -1) {
                    Module1.Measure_Style_SetArrowSize(controlPointer->document, size);
                }
            }
        }

        /// <summary>
        /// Unlike the other style setters, this one takes no id and always applies to the document.
        /// </summary>
        public void MEASURE_Style_BoundBoxToLBD(bool use) {
            unsafe {
                Module1.Measure_Style_SetBoundBoxToLBD(controlPointer->document, use);
            }
        }

        /// <summary>
        /// The measure id is first mapped to a distance index through the same document + 4496 base
        /// that the setter then uses. A negative index leaves the position kind unchanged.
        /// </summary>
        public void MEASURE_Style_SetDistanceTextPositionKind(int id, int kind) {
            unsafe {
             int distanceIndex = Module1.Measure_GetDistanceIndex(controlPointer->document + 4496, id);
             if (distanceIndex >= 0)
             {
              Module1.Measure_Style_SetDistanceTextPositionKind(controlPointer->document + 4496, distanceIndex, kind);
             }
            }
        }

        /// <summary>
        /// Returns 0 when the id maps to a negative distance index. A caller therefore cannot tell
        /// an unmatched id apart from a stored kind of 0.
        /// </summary>
        public int MEASURE_Style_GetDistanceTextPositionKind(int id) {
            unsafe {
                int distanceIndex = Module1.Measure_GetDistanceIndex(controlPointer->document + 4496, id);
                if (distanceIndex >= 0) { return Module1.Measure_Style_GetDistanceTextPositionKind(controlPointer->document + 4496, distanceIndex); }
                return 0;
            }
        }

        /// <summary>
        /// The parameterless Add methods below forward straight to their Module1 call with only the
        /// document. They make no checks or state changes in managed code.
        /// </summary>
        public void MEASURE_AddBasicPosition() {
            unsafe { Module1.Measure_AddBasicPosition(controlPointer->document); }
        }

        public void MEASURE_AddBasicDistance() {
            unsafe { Module1.Measure_AddBasicDistance(controlPointer->document); }
        }

        public void MEASURE_AddBasicAngle() {
            unsafe { Module1.Measure_AddBasicAngle(controlPointer->document); }
        }

        public void MEASURE_AddSingle() {
            unsafe { Module1.Measure_AddSingle(controlPointer->document); }
        }

        public void MEASURE_AddDistance() {
            unsafe { Module1.Measure_AddDistance(controlPointer->document); }
        }

        public void MEASURE_AddDistancePointToMultiPoint() {
            unsafe { Module1.Measure_AddDistancePointToMultiPoint(controlPointer->document); }
        }

        public void MEASURE_AddDistancePointToPointByCustomLineAxis() {
            unsafe { Module1.Measure_AddDistancePointToPointByCustomLineAxis(controlPointer->document); }
        }

        public void MEASURE_AddDistanceParallelPlane() {
            unsafe { Module1.Measure_AddDistanceParallelPlane(controlPointer->document); }
        }

        public void MEASURE_AddDistanceMinimum() {
            unsafe { Module1.Measure_AddDistanceMinimum(controlPointer->document); }
        }

        /// <summary>
        /// BOP and COP share one native entry point and differ only in the boolean passed to it.
        /// </summary>
        public void MEASURE_AddDistanceBOP() {
            unsafe { Module1.Measure_AddDistanceBOPOrCOP(controlPointer->document, true/*is_bop*/); }
        }

        public void MEASURE_AddDistanceCOP() {
            unsafe { Module1.Measure_AddDistanceBOPOrCOP(controlPointer->document, false/*is_bop*/); }
        }

        public void MEASURE_AddDistanceAxialDirectionXYZ() {
            unsafe { Module1.Measure_AddDistanceAxialDirectionXYZ(controlPointer->document); }
        }

        public void MEASURE_AddDistanceAxialDirectionX() {
            unsafe { Module1.Measure_AddDistanceAxialDirectionX(controlPointer->document); }
        }

        public void MEASURE_AddDistanceAxialDirectionY() {
            unsafe { Module1.Measure_AddDistanceAxialDirectionY(controlPointer->document); }
        }

        public void MEASURE_AddDistanceAxialDirectionZ() {
            unsafe { Module1.Measure_AddDistanceAxialDirectionZ(controlPointer->document); }
        }

        public void MEASURE_AddDistanceContinuous() {
            unsafe { Module1.Measure_AddDistanceContinuous(controlPointer->document); }
        }

        public void MEASURE_AddDistanceContinuousAxialDirectionX() {
            unsafe { Module1.Measure_AddDistanceContinuousAxialDirectionX(controlPointer->document); }
        }

        public void MEASURE_AddDistanceContinuousAxialDirectionY() {
            unsafe { Module1.Measure_AddDistanceContinuousAxialDirectionY(controlPointer->document); }
        }

        public void MEASURE_AddDistanceContinuousAxialDirectionZ() {
            unsafe { Module1.Measure_AddDistanceContinuousAxialDirectionZ(controlPointer->document); }
        }

        public void MEASURE_AddArea() {
            unsafe { Module1.Measure_AddArea(controlPointer->document); }
        }

        public void MEASURE_AddAngle() {
            unsafe { Module1.Measure_AddAngle(controlPointer->document); }
        }

        /// <summary>
        /// customMode is stored on the control before the native add runs, so the value is already
        /// in place when that call starts. repeatPickSurface goes to the call as an argument.
        /// </summary>
        public void MEASURE_AddIntersectionOfLineAndPlane(bool repeatPickSurface, bool customMode) {
            unsafe {
                controlPointer->measure_custom_mode = customMode;
                Module1.Measure_AddIntersectionOfLineAndPlane(controlPointer->document, repeatPickSurface);
            }
        }

        /// <summary>
        /// This overload passes two node indexes to the OfNodes entry point. The parameterless
        /// overload uses a separate native call that takes no node indexes.
        /// </summary>
        public void MEASURE_AddCylinderCylinderAxisCrossPoint(int nodeIndex1, int nodeIndex2) {
            unsafe { Module1.Measure_AddCylinderCylinderAxisCrossPointOfNodes(controlPointer->document, nodeIndex1, nodeIndex2); }
        }

        public void MEASURE_AddCylinderCylinderAxisCrossPoint() {
            unsafe { Module1.Measure_AddCylinderCylinderAxisCrossPoint(controlPointer->document); }
        }

        /// <summary>
        /// The three flags are passed through unchanged and in the same order.
        /// </summary>
        public void MEASURE_AddBoundBox(bool useOBB, bool useReferenceSurface, bool useUserAxis) {
            unsafe { Module1.Measure_AddBoundBox(controlPointer->document, useOBB, useReferenceSurface, useUserAxis); }
        }

        public void MEASURE_AddBoundBoxByPlane() {
            unsafe { Module1.Measure_AddBoundBoxByPlane(controlPointer->document); }
        }

        public void MEASURE_AddSphereCenterPosMeasure() {
            unsafe { Module1.Measure_AddSphereCenterPosMeasure(controlPointer->document); }
        }

        public void MEASURE_AddSphereRadiusPosMeasure() {
            unsafe { Module1.Measure_AddSphereRadiusPosMeasure(controlPointer->document); }
        }

        public void MEASURE_Add3PosCircleRadiusMeasure() {
            unsafe { Module1.Measure_Add3PosCircleRadiusMeasure(controlPointer->document); }
        }

        public void MEASURE_AddCylinderCircleRadiusMeasure() {
            unsafe { Module1.Measure_AddCylinderCircleRadiusMeasure(controlPointer->document); }
        }

        /// <summary>
        /// Copies both managed index arrays into native buffers from Module1.AllocateBuffer and
        /// passes each buffer with its element count. Both buffers are freed after the native call
        /// returns, and its int result is handed back. A null array throws at its Length read,
        /// before any native call.
        /// </summary>
        public int MEASURE_AddCustomMinimumDistanceNodeToNode(int[] index1, int[] index2) {
            unsafe {
                uint length1 = (uint)index1.Length;
                // The byte size is the element count times 4 (a shift by 2). Counts above
                // 0x3FFFFFFF would overflow a 32-bit byte count, so the request saturates at
                // uint.MaxValue instead. Example: 5 indexes request 20 bytes.
                int* nodes1 = (int*)Module1.AllocateBuffer(length1 <= 0x3FFFFFFFu ? length1 << 2 : uint.MaxValue);
                uint length2 = (uint)index2.Length;
                int* nodes2 = (int*)Module1.AllocateBuffer(length2 <= 0x3FFFFFFFu ? length2 << 2 : uint.MaxValue);
                // The copy runs element by element because the native side receives a raw int
                // pointer rather than the managed array. An empty array makes a zero-byte request,
                // copies nothing and passes a count of 0.
                for (int i = 0; i < index1.Length; i++)
                {
                    nodes1[i] = index1[i];
                }
                for (int i = 0; i < index2.Length; i++)
                {
                    nodes2[i] = index2[i];
                }
                int iRet = Module1.Measure_AddCustomMinimumDistanceNodeToNode(this.controlPointer->document, nodes1, index1.Length, nodes2, index2.Length);
                // The null checks keep FreeBuffer from being given a null pointer when allocation
                // returned none. Both frees run before the result is returned, so the buffers
                // exist only for the duration of the native call.
                if (nodes1 != null)
                {
                    Module1.FreeBuffer(nodes1);
                }
                if (nodes2 != null)
                {
                    Module1.FreeBuffer(nodes2);
                }
                return iRet;
            }
        }

        /// <summary>
        /// Follows the same copy, call and free pattern as the node-to-node variant, with a single
        /// index array. The native result is returned after the buffer is released.
        /// </summary>
        public int MEASURE_AddCustomBoundBox(int[] index, bool useOBB) {
            unsafe {
                uint length = (uint)index.Length;
                // The byte size follows the same saturation rule: count times 4, or uint.MaxValue
                // past 0x3FFFFFFF elements.
                int* nodes = (int*)Module1.AllocateBuffer(length <= 0x3FFFFFFFu ? length << 2 : uint.MaxValue);
                for (int i = 0; i < index.Length; i++)
                {
                    nodes[i] = index[i];
                }
                int iRet = Module1.Measure_AddCustomBoundBox(this.controlPointer->document, nodes, index.Length, useOBB);
                if (nodes != null)
                {
                    Module1.FreeBuffer(nodes);
                }
                return iRet;
            }
        }
        
        public int MEASURE_AddCustomCylinder2CylinderAxisCrossPoint(int nodeIndex1, int nodeIndex2) {
            unsafe {
                return Module1.Measure_AddCustomCylinder2CylinderAxisCrossPoint(this.controlPointer->document, nodeIndex1, nodeIndex2);
            }
        }
        
        /// <summary>
        /// axis goes to the native call as is, and its int result is returned unchanged.
        /// </summary>
        public int MEASURE_AddProjectedArea(int axis) {
            unsafe { return Module1.Measure_AddProjectedArea(this.controlPointer->document, axis); }
        }

        public void MEASURE_AddProjectedAreaByPickSurface() {
            unsafe { Module1.Measure_AddProjectedAreaByPickSurface(this.controlPointer->document); }
        }

        /// <summary>
        /// The native call receives the flags in the order projected, outer, inner, which is not
        /// the order of this method's parameters.
        /// </summary>
        public void MEASURE_SetProjectedAreaLabel(bool projectedArea, bool innerArea, bool outerArea) {
            unsafe { Module1.Measure_SetProjectedAreaLabel(this.controlPointer->document, projectedArea, outerArea, innerArea); }
        }

        /// <summary>
        /// kind 0 reads the projected-area label, 1 the inner-area label and 2 the outer-area
        /// label. Any other kind returns false without calling native code.
        /// </summary>
        public bool MEASURE_GetProjectedAreaLabelVisibleStatus(int kind) {
            unsafe {
                switch(kind) {
                    case 0:
                        return Module1.Measure_GetProjectedAreaLabel(this.controlPointer->document);
                    case 1:
                        return Module1.Measure_GetInnerAreaLabel(this.controlPointer->document);
                    case 2:
                        return Module1.Measure_GetOuterAreaLabel(this.controlPointer->document);
                }
            }
            return false;
        }

        public void MEASURE_AddGeoISPlaneEdgeHeight() {
            unsafe { Module1.Measure_AddGeoISPlaneEdgeHeight(this.controlPointer->document); }
        }

        /// <summary>
        /// The section methods that add, select, delete, list, show, clip, set or get direction,
        /// show handles and align pass controlPointer itself. The later ones, for center or rate
        /// positions, index lookup, rotate planes and comments, pass controlPointer-&gt;document.
        /// </summary>
        public int SECTION_Add(bool partSection, int direction) {
          unsafe {
                return Module1.Section_Add(controlPointer, partSection, direction);
          }
        }

        /// <summary>
        /// margine and partSection are passed unchanged, and the native int result is returned as
        /// is.
        /// </summary>
        public int SECTION_AddBox(bool partSection, float margine)
        {
            unsafe
            {
                return Module1.Section_AddBox(this.controlPointer, partSection, margine); 
            }
          
        }

        public int SECTION_AddInBox(bool plane6)
        {
          unsafe
          {
            return Module1.Section_AddInBox(this.controlPointer, plane6);
          }
       
        }

       /// <summary>
       /// These methods address a section by an id plus a sub id, and both go to native code
       /// unchanged.
       /// </summary>
       public void SECTION_Select(int id, int SubID)
       {
          unsafe
          {
             Module1.Section_Select(this.controlPointer, id, SubID);
          }
       }

        public void SECTION_Delete(int id) {
            unsafe {
                Module1.Section_Delete(controlPointer, id);
            }
        }

        public void SECTION_DeleteAll() {
            unsafe {
                Module1.Section_DeleteAll(controlPointer);
            }
        }

        /// <summary>
        /// The array comes straight from the native call and is returned as is.
        /// </summary>
        public int[] SECTION_GetIDs() {
            unsafe
          {
            return Module1.Section_GetIDs(this.controlPointer);
          }
        }

        /// <summary>
        /// Returns the native int result of the show call, not a bool.
        /// </summary>
        public int SECTION_Show(int id, int subID, bool visibility) {
          unsafe { 
                return Module1.Section_Show(controlPointer, id, subID, visibility);
          }
        }

        /// <summary>
        /// clipmode is passed unchanged, and the bool result comes from native code.
        /// </summary>
        public bool SECTION_SetClipMode(int id, int subID, int clipmode) {
            unsafe {
                return Module1.Section_SetClipMode(controlPointer, id, subID, clipmode);
            }
        }
        
        public void SECTION_SetDirection(int id, int subID, int direction) {
          unsafe {
                Module1.Section_SetDirection(controlPointer, id, subID, direction);
          }
        }

        public int SECTION_GetDirection(int id, int subID) {
          unsafe
          {
            return Module1.Section_GetDirection(this.controlPointer, id, subID);
          }
        }

        /// <summary>
        /// Takes no section id, so this handle setting is not tied to a single section here.
        /// </summary>
        public void SECTION_ShowHandle(bool enable, int type) {
          unsafe {
                Module1.Section_ShowHandle(controlPointer, enable, type);
          }
        }

        public void SECTION_Align(int id, int subID, int type) {
          unsafe {
                Module1.Section_Align(controlPointer, id, subID, type);
          }            
        }

        /// <summary>
        /// The coordinates go to native code unchanged. Unlike Select or Align, this call passes
        /// the document rather than the control.
        /// </summary>
        public void SECTION_SetCenterPosition(int id, int subId, float x, float y, float z) {
          unsafe
          {
            Module1.Section_SetCenterPosition(this.controlPointer->document, id, subId, x, y, z);
          }            
        }

        public float SECTION_GetAxisRatePosition(int id, int subId, int axis) {
            unsafe {
                return  Module1.Section_GetAxisRatePosition(controlPointer->document, id, subId, axis);
            }
        }

        /// <summary>
        /// Looks up the index from the document advanced by 878616, with a fixed false third
        /// argument. The result is returned as the native side gives it.
        /// </summary>
        public int SECTION_GetIndex(int id) {
            unsafe {
                return Module1.Section_GetIndex(controlPointer->document + 878616, id, false);
                }
        }

        /// <summary>
        /// The native call disables rather than enables, so each flag is negated. Example: (true,
        /// false, true) sends (false, true, false).
        /// </summary>
        public void SECTION_EnableRotatePlane(bool xy, bool yz, bool zx) {
            unsafe {
                Module1.Section_DisableRotatePlane(controlPointer->document, !xy, !yz, !zx);
                }
        }
            
        /// <summary>
        /// One flag covers all three planes and is negated the same way, so enable false disables
        /// every rotate plane.
        /// </summary>
        public void SECTION_EnableRotatePlane(bool enable) {
            unsafe {
                Module1.Section_DisableRotatePlane(this.controlPointer->document, !enable, !enable, !enable);
            }
        }

        /// <summary>
        /// axisIndex and position are passed unchanged to the multi-section list setter.
        /// </summary>
        public void SECTION_SetMultiSectionListAxisRatePosition(int id, int subID, int axisIndex, float position) {
            unsafe {
                Module1.Section_SetMultiSectionListAxisRatePosition(controlPointer->document, id, subID, axisIndex, position);
            }
        }

        /// <summary>
        /// Comment operations address a section by id and subID on the document.
        /// </summary>
        public int SECTION_COMMENTS_Count(int id, int subID) {
            unsafe {
                return Module1.Section_Comments_Count(controlPointer->document, id, subID);
            }
        }

        /// <summary>
        /// commentsId picks a single comment, whereas SECTION_COMMENTS_Clear takes no comment id.
        /// </summary>
        public void SECTION_COMMENTS_Delete(int id, int subID, int commentsId) {
            unsafe {
                Module1.Section_Comments_Delete(controlPointer->document, id, subID, commentsId);
            }
        }

        public void SECTION_COMMENTS_Clear(int id, int subID) {
            unsafe {
                Module1.Section_Comments_Clear(controlPointer->document, id, subID);
            }
        }
        
        /// <summary>
        /// A null array does nothing at all. Otherwise model-tree rendering is switched off for the
        /// whole loop and back on at the end, even when the array is empty.
        /// </summary>
        public void MODELTREE_Expand(int[] index) {
            if (index != null) {
              unsafe {
                int nodeIndex;
                CRMCad3DNode* node;
                int focusIndex = -1;
                int focusDepth = -1;
                Module1.ModelTree_EnableRender(this.controlPointer, false);
                int i = 0;
                if (i < index.Length) {
                  do {
                    nodeIndex = index[i];
                    // Each index is resolved to a node first. Indexes with no node are skipped
                    // entirely and are neither expanded nor considered for focus.
                    node = Module1.JalreRexCtrl_GetNodeByIndex(this.controlPointer, nodeIndex);
                    if (node != null) {
                     Module1.ModelTree_ExpandItem(this.controlPointer->modeltree.ph_modeltree_wg + 520, nodeIndex, true, false);
                     // Focus goes to the shallowest expanded node. On equal depth the earlier node
                     // stays, because only a strictly smaller depth replaces it. Example: indexes
                     // 7, 3, 9 with depths 2, 1, 1 give focus to 3.
                     if (focusIndex < 0) {
                      focusDepth = node->depth;
                      focusIndex = nodeIndex;
                      }
                     else {
                      int depth = node->depth;
                      if (depth < focusDepth) {
                        focusDepth = depth;
                        focusIndex = nodeIndex;
                        }
                        }
                        }
                      i++;
                    }
                  while (i < index.Length);
                  // focusIndex stays -1 when no index resolved to a node, so focus moves only when
                  // at least one item was expanded. Here FocusItem runs whatever HasItemRow
                  // returns.
                  if (focusIndex >= 0) {
                   Module1.ModelTree_HasItemRow(this.controlPointer->modeltree.ph_modeltree_wg + 7200, focusIndex);
                   Module1.ModelTree_FocusItem(this.controlPointer->modeltree.ph_modeltree_wg + 7200, focusIndex, true);
                    }
                  }
                Module1.ModelTree_EnableRender(this.controlPointer, true);
              }
            }
        }

        /// <summary>
        /// Expands down to one item on the +556 base, where the array overload expands items on
        /// +520. The item is focused only when HasItemRow reports a row for it.
        /// </summary>
        public void MODELTREE_Expand(int index) {
            unsafe {
                Module1.ModelTree_EnableRender(this.controlPointer, false);
                Module1.ModelTree_ExpandToItem(this.controlPointer->modeltree.ph_modeltree_wg + 556, index);
                if (Module1.ModelTree_HasItemRow(this.controlPointer->modeltree.ph_modeltree_wg + 7200, index)) {
                    Module1.ModelTree_FocusItem(this.controlPointer->modeltree.ph_modeltree_wg + 7200, index, true);
                }
                Module1.ModelTree_EnableRender(this.controlPointer, true);
            }
        }

        /// <summary>
        /// Mirrors the array Expand: null does nothing, unknown nodes are skipped, and rendering is
        /// off during the loop. Focus goes to the shallowest collapsed node, and on ties the first
        /// one is kept.
        /// </summary>
        public void MODELTREE_Collapse(int[] index) {
            if (index != null) {
              unsafe { 
                int nodeIndex;
                    CRMCad3DNode* node;
                    int focusIndex = -1;
                    int focusDepth = -1;
                    Module1.ModelTree_EnableRender(this.controlPointer, false);
                    int i = 0;
                    if (i < index.Length) {
                    do {
                        nodeIndex = index[i];
                        node = Module1.JalreRexCtrl_GetNodeByIndex(this.controlPointer, nodeIndex);
                        if (node != null) {
                          Module1.ModelTree_CollapseItem(this.controlPointer->modeltree.ph_modeltree_wg + 520, nodeIndex, true, false);
                          if (focusIndex < 0) {
                           focusDepth = node->depth;
                           focusIndex = nodeIndex;
                            }
                          else {
                            int depth = node->depth;
                            if (depth < focusDepth) {
                             focusDepth = depth;
                             focusIndex = nodeIndex;
                              }
                            }
                            }
                        i++;
                        }
                    while (i < index.Length);
                    if (focusIndex >= 0) {
                        Module1.ModelTree_HasItemRow(this.controlPointer->modeltree.ph_modeltree_wg + 7200, focusIndex);
                        Module1.ModelTree_FocusItem(this.controlPointer->modeltree.ph_modeltree_wg + 7200, focusIndex, true);
                        }
                    }
                    Module1.ModelTree_EnableRender(this.controlPointer, true);
              }
            }
        }

        /// <summary>
        /// Uses the same node resolution and shallowest-node focus choice as Expand, locking or
        /// unlocking each item according to bLock. When locking, rendering is switched back on
        /// before focusing and again afterwards. When unlocking, it is switched on only after
        /// focusing.
        /// </summary>
        public void MODELTREE_LockUnlock(int[] index, bool bLock) {
            if (index != null) { 
              unsafe {
                int nodeIndex;
                    CRMCad3DNode* node;
                    int focusIndex = -1;
                    int focusDepth = -1;
                    Module1.ModelTree_EnableRender(this.controlPointer, false);
                    int i = 0;
                    if (i < index.Length) {
                    do {
                        nodeIndex = index[i];
                        node = Module1.JalreRexCtrl_GetNodeByIndex(this.controlPointer, nodeIndex);
                        if (node != null) {
                            Module1.ModelTree_LockUnlockItem(this.controlPointer->modeltree.ph_modeltree_wg + 520, bLock, nodeIndex, false);
                            if (focusIndex < 0) {
                            focusDepth = node->depth;
                            focusIndex = nodeIndex;
                            }
                            else {
                            int depth = node->depth;
                            if (depth < focusDepth) {
                                focusDepth = depth;
                                focusIndex = nodeIndex;
                                }
                            }
                            }
                        i++;
                        }
                    while (i < index.Length);
                    }
                    if (bLock) {
                    Module1.ModelTree_EnableRender(this.controlPointer, true);
                    }
                    // Unlike the Expand and Collapse array overloads, focus here moves only when
                    // HasItemRow reports a row.
                    if (focusIndex >= 0) {
                        if (Module1.ModelTree_HasItemRow(this.controlPointer->modeltree.ph_modeltree_wg + 7200, focusIndex)) {
                            Module1.ModelTree_FocusItem(this.controlPointer->modeltree.ph_modeltree_wg + 7200, focusIndex, true);
                        }
                    }
                    Module1.ModelTree_EnableRender(this.controlPointer, true);
                    // Runs for every non-null array, even when no node was found, so
                    // ph_modeltree_wg_dirty is 1 after any such call.
                    this.controlPointer->modeltree.ph_modeltree_wg_dirty = 1;
              }
            }
        }

        /// <summary>
        /// Focus moves only when the index has a row; otherwise nothing happens.
        /// </summary>
        public void MODELTREE_FocusItem(int index) {
            unsafe {
                if (Module1.ModelTree_HasItemRow(controlPointer->modeltree.ph_modeltree_wg + 7200, index)) {
                    Module1.ModelTree_FocusItem(controlPointer->modeltree.ph_modeltree_wg + 7200, index, true);
                }
            }
        }

        /// <summary>
        /// Focus is moved first and the focused item is then selected, so the selection follows the
        /// new focus position.
        /// </summary>
        public void MODELTREE_MoveFocusTreeItem(int move) {
            unsafe {
                Module1.ModelTree_MoveFocus(controlPointer->modeltree.ph_modeltree_wg + 520, move);
                Module1.ModelTree_SelectFocusedItem(controlPointer);
            }
        }

        /// <summary>
        /// Returns the native hit-test result for the point x, y unchanged.
        /// </summary>
        public int MODELTREE_GetNodeMouseHit(int x, int y) {
            unsafe {
              return Module1.ModelTree_HitTest(this.controlPointer->modeltree.ph_modeltree_wg + 520, x, y);
            }
        }

        public void FRAME_Clear() {
            unsafe {
                Module1.Frame_Clear(controlPointer);
            }
        }

        /// <summary>
        /// Visibility is set through the control-wide SetVisibleState, while FRAME_IsShow reads it
        /// from the document with Frame_IsVisible.
        /// </summary>
        public void FRAME_Show(bool visible) {
            unsafe {
                Module1.SetVisibleState(controlPointer, visible);
            }
        }

        public bool FRAME_IsShow() {
            unsafe {
              return Module1.Frame_IsVisible(this.controlPointer->document);
            }
        }

        /// <summary>
        /// The frame counts as empty when the document has no grid system, when the grid system
        /// reports itself empty, or when any one of its X, Y or Z grid counts is 0. Only a grid
        /// system with lines on all three axes gives false. Example: counts 4, 3, 0 return true.
        /// </summary>
        public bool FRAME_IsEmpty() {
          unsafe
          {
            bool empty;
            BstGridSystem* pGridSystem = Module1.Frame_GetGridSystem(this.controlPointer->document + 24);
            if (pGridSystem == null)
            {
              return true;
            }
            if (Module1.BstGridSystem_IsEmpty(pGridSystem))
            {
              empty = true;
            }
            else
            {
              if (Module1.BstGridSystem_GetXGridCount(pGridSystem) == 0)
              {
                return true;
              }
              if (Module1.BstGridSystem_GetYGridCount(pGridSystem) == 0)
              {
                return true;
              }
              if (Module1.BstGridSystem_GetZGridCount(pGridSystem) == 0)
              {
                return true;
              }
              empty = false;
            }
            return empty;
          }
        }

        /// <summary>
        /// Uses the same document + 24 base as the grid-system lookup in FRAME_IsEmpty and as
        /// FRAME_AddGridLine.
        /// </summary>
        public void FRAME_BeginCreateGridSystem() {
            unsafe {
                Module1.Frame_BeginCreateGridSystem(controlPointer->document + 24);
            }
        }

        /// <summary>
        /// axis, gridId and offset go to native code unchanged, and the bool result is returned as
        /// is.
        /// </summary>
        public bool FRAME_AddGridLine(int axis, int gridId, float offset) {
            unsafe {
                return Module1.Frame_AddGridLine(controlPointer->document + 24, axis, gridId, offset);
            }
        }

        /// <summary>
        /// false is returned both when the document carries no visible flag from VIZXML and when
        /// that flag is false. A caller cannot tell these two cases apart.
        /// </summary>
        public bool FRAME_GetVisibleFlagFromVIZXML() {
                unsafe {
                    int pGridSystem;
                    pGridSystem = controlPointer->document + 24;
                    if (!Module1.Frame_HasVisibleFlagFromVIZXML(pGridSystem)) { return false; }
                    return Module1.Frame_GetVisibleFlagFromVIZXML(pGridSystem);
                }
        }

        /// <summary>
        /// Auto refresh is switched off around the change and on again afterwards, the same bracket
        /// most shape-drawing methods here use.
        /// </summary>
        public void SHAPE_DRAWING_UseDepthTest(bool use) {
            unsafe {
                Module1.SetAutoRefresh(controlPointer, false);
                Module1.ShapeDrawing_SetUseDepthTest(controlPointer->document, use);
                Module1.SetAutoRefresh(controlPointer, true);
            }
        }

        public bool SHAPE_DRAWING_IsUseDepthTest() {
            unsafe {
                return Module1.ShapeDrawing_IsUseDepthTest(controlPointer->document);
            }
        }

        /// <summary>
        /// Each id is deleted with its own native call inside one auto-refresh bracket. An empty
        /// array only toggles auto refresh off and on.
        /// </summary>
        public void SHAPE_DRAWING_Delete(int[] id) {
            unsafe {
                Module1.SetAutoRefresh(controlPointer, false);
                int i;
                if (0 < id.Length) {
                for (i = 0; i < id.Length; i++) {
                    Module1.ShapeDrawing_Delete(controlPointer->document, id[i]);
                    }
                }
                Module1.SetAutoRefresh(controlPointer, true);
            }
        }

        /// <summary>
        /// Group ids are handled one by one, as in SHAPE_DRAWING_Delete.
        /// </summary>
        public void SHAPE_DRAWING_DeleteGroup(int[] groupId) {
            unsafe {
                Module1.SetAutoRefresh(controlPointer, false);
                int i;
                if (0 < groupId.Length) {
                for (i = 0; i < groupId.Length; i++) {
                    Module1.ShapeDrawing_DeleteGroup(controlPointer->document, groupId[i]);
                    }
                }
                Module1.SetAutoRefresh(controlPointer, true);
            }
        }

        public void SHAPE_DRAWING_Clear() {
            unsafe {
                Module1.SetAutoRefresh(controlPointer, false);
                Module1.ShapeDrawing_Clear(controlPointer->document);
                Module1.SetAutoRefresh(controlPointer, true);
            }
        }

        /// <summary>
        /// This overload changes every shape at once, while the array overload below changes only
        /// the listed ids.
        /// </summary>
        public void SHAPE_DRAWING_Show(bool visible) {
            unsafe {
                Module1.SetAutoRefresh(controlPointer, false);
                Module1.ShapeDrawing_ShowAll(controlPointer->document, visible);
                Module1.SetAutoRefresh(controlPointer, true);
            }
        }
        
        public void SHAPE_DRAWING_Show(int[] id, bool visible)  {
            unsafe {
                Module1.SetAutoRefresh(controlPointer, false);
                int i;
                if (0 < id.Length) {
                for (i = 0; i < id.Length; i++) {
                    Module1.ShapeDrawing_Show(controlPointer->document, id[i], visible);
                 }
                }
            Module1.SetAutoRefresh(controlPointer, true);
            }
        }

        /// <summary>
        /// The same per-group loop runs inside the auto-refresh bracket, and an empty array only
        /// toggles auto refresh.
        /// </summary>
        public void SHAPE_DRAWING_ShowGroup(int[] groupId, bool visible) {
          unsafe
          {
            Module1.SetAutoRefresh(this.controlPointer, false);
            if (0 < groupId.Length)
            {
              for (int index = 0; index < groupId.Length; ++index)
                Module1.ShapeDrawing_ShowGroup(this.controlPointer->document, groupId[index], visible);
            }
            Module1.SetAutoRefresh(this.controlPointer, true);
          }
        }

        public void SHAPE_DRAWING_SetMaterial(int[] id, int material) {
          unsafe
          {
            Module1.SetAutoRefresh(controlPointer, false);
            if (0 < id.Length) {
                for (int i = 0; i < id.Length; i++) {
                    // The material is applied through Object3D_Material_Prepare once per id before the shape is assigned
                    // it. Nothing is done for an empty array.
                    Module1.Object3D_Material_Prepare(controlPointer, material);
                    Module1.ShapeDrawing_SetMaterial(controlPointer->document, id[i], material);
                }
            }
            Module1.SetAutoRefresh(controlPointer, true);
          }
        }

        public void SHAPE_DRAWING_SetMaterialGroup(int[] groupId, int material) {
            unsafe {
                Module1.SetAutoRefresh(controlPointer, false);
                if (0 < groupId.Length) {
                    for (int i = 0; i < groupId.Length; i++) {
                        // Same per-item order as SetMaterial: Object3D_Material_Prepare first, then assign the material
                        // to the group.
                        Module1.Object3D_Material_Prepare(controlPointer, material);
                        Module1.ShapeDrawing_SetMaterialGroup(controlPointer->document, groupId[i], material);
                    }
                }
                Module1.SetAutoRefresh(controlPointer, true);
            }
        }
        
        /// <summary>
        /// Releases vertex color on the document advanced by 1310624, without the auto-refresh
        /// bracket the other shape-drawing setters use.
        /// </summary>
        public void SHAPE_DRAWING_VERTEXCOLOR_ReleaseVertexColor(int id) {
            unsafe {
                Module1.ShapeDrawing_VertexColor_Release(controlPointer->document + 1310624, id);
            }
        }
        
        /// <summary>
        /// Selection-box changes are bracketed by VIEW_EnableRender off and on. A kind of 0 makes
        /// Clear do nothing apart from that toggle. Other values are cast to uint, so a negative
        /// kind becomes a large unsigned value (-1 becomes 0xFFFFFFFF).
        /// </summary>
        public void SELECTIONBOX_Clear(int kind) { 
          unsafe { 
                this.VIEW_EnableRender(false);
                if (kind != 0) {
                Module1.SelectionBox_Clear(controlPointer->document, (uint)kind);
                }
                this.VIEW_EnableRender(true);
           }
        }

        /// <summary>
        /// Select and SELECTIONBOX_Focus make the same native call, SelectionBox_Focus, inside the
        /// same render bracket.
        /// </summary>
        public void SELECTIONBOX_Select(int id) {
            unsafe {
                VIEW_EnableRender(false);
                Module1.SelectionBox_Focus(this.controlPointer->document, id);
                VIEW_EnableRender(true);
            }
        }

        /// <summary>
        /// As with Clear, a kind of 0 skips the native call and only toggles render.
        /// </summary>
        public void SELECTIONBOX_Show(bool visible, int kind) {
            unsafe {
                VIEW_EnableRender(false);
                if (kind != 0) {
                Module1.SelectionBox_Show(controlPointer->document, visible, (uint)kind);
                }
                VIEW_EnableRender(true);
            }
        }

        public bool SELECTIONBOX_GetVisibleStatus(int id) {
            unsafe {
                return Module1.SelectionBox_GetVisibleStatus(controlPointer->document, id);
            }
        }

        public void SELECTIONBOX_Focus(int id) {
            unsafe {
                VIEW_EnableRender(false);
                Module1.SelectionBox_Focus(controlPointer->document, id);
                VIEW_EnableRender(true);
            }
        }

        /// <summary>
        /// kind is cast to uint for the native query, and no render bracket is used.
        /// </summary>
        public int SELECTIONBOX_GetFocusedItem(int kind) {
            unsafe {
                return Module1.SelectionBox_GetFocusedItem(controlPointer->document, (uint)kind);
            }
        }

        public int SELECTIONBOX_GetFontSize(int id) {
            unsafe {
                return Module1.SelectionBox_GetFontSize(controlPointer->document, id);
            }
        }

        /// <summary>
        /// Size and kind go to native code together, while the matching getter takes only the id.
        /// </summary>
        public void SELECTIONBOX_SetFontSize(int id, int size, int kind) {
            unsafe {
                VIEW_EnableRender(false);
                Module1.SelectionBox_SetFontSize(controlPointer->document, id, size, (uint)kind);
                VIEW_EnableRender(true);
            }
        }
        
        /// <summary>
        /// Showing a label and enabling a label are separate native settings, each with its own
        /// getter taking only the id.
        /// </summary>
        public void SELECTIONBOX_ShowLabel(int id, bool visible, int kind) {
            unsafe { 
                VIEW_EnableRender(false);
                Module1.SelectionBox_ShowLabel(controlPointer->document, id, visible, (uint)kind);
                VIEW_EnableRender(true);
            }
        }

        public bool SELECTIONBOX_GetLabelVisible(int id) {
            unsafe {
                return Module1.SelectionBox_GetLabelVisible(controlPointer->document, id);
            }
        }

        public void SELECTIONBOX_EnableLabel(int id, bool enable, int kind) {
            unsafe {
                VIEW_EnableRender(false);
                Module1.SelectionBox_EnableLabel(controlPointer->document, id, enable, (uint)kind);
                VIEW_EnableRender(true);
            }
        }

        public bool SELECTIONBOX_GetLabelEnabled(int id) {
            unsafe {
                return Module1.SelectionBox_GetLabelEnabled(controlPointer->document, id);
            }
        }

        /// <summary>
        /// One flag per axis, passed unchanged in x, y, z order.
        /// </summary>
        public void SELECTIONBOX_SetResizeControl(bool xAxis, bool yAxis, bool zAxis) {
            unsafe {
                Module1.SelectionBox_SetResizeControl(controlPointer->document, xAxis, yAxis, zAxis);
            }
        }
    }
}
