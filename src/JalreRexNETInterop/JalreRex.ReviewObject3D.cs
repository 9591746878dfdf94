using System;

namespace JalreRexNETInterop
{
unsafe public partial class JalreRex : IDisposable
{
	public bool BODY_PRIMITIVE_SetPrimitivePyramid(int bodyIndex)
	{
		return Module1.JalreRexCtrl_GetNodeByIndex(controlPointer, bodyIndex)->m_nPrimitiveType == (int)Module1.enuPrimitiveType.PrimitiveShape;
	}

	public bool BODY_PRIMITIVE_SetPrimitiveRectangularTorus(int bodyIndex)
	{
		Module1.JalreRexCtrl_GetNodeByIndex(controlPointer, bodyIndex);
		return false;
	}

	public bool BODY_PRIMITIVE_SetPrimitiveCircleTorus(int bodyIndex)
	{
		Module1.JalreRexCtrl_GetNodeByIndex(controlPointer, bodyIndex);
		return false;
	}

	public bool BODY_PRIMITIVE_SetPrimitiveDish(int bodyIndex)
	{
		Module1.JalreRexCtrl_GetNodeByIndex(controlPointer, bodyIndex);
		return false;
	}

	public bool BODY_PRIMITIVE_SetPrimitiveCap(int bodyIndex)
	{
		Module1.JalreRexCtrl_GetNodeByIndex(controlPointer, bodyIndex);
		return false;
	}

	public bool BODY_PRIMITIVE_SetPrimitiveSphere(int bodyIndex)
	{
		Module1.JalreRexCtrl_GetNodeByIndex(controlPointer, bodyIndex);
		return false;
	}

	public bool BODY_PRIMITIVE_SetPrimitiveShape(int bodyIndex)
	{
		Module1.JalreRexCtrl_GetNodeByIndex(controlPointer, bodyIndex);
		return false;
	}

	public void OBJECT3D_TRANSFORM_EnableHandle(bool enable)
	{
		Module1.Object3D_Transform_ResetHandle(&(controlPointer->OBJECT3D_TRANSFORM.m_handle3D));
		Module1.Object3D_Transform_EnableHandle((OBJECT3D_TRANSFORM*)&(controlPointer->OBJECT3D_TRANSFORM), enable);
	}

	public void OBJECT3D_TRANSFORM_SetHandlePivotTransformByOsnap()
	{
		Module1.Object3D_Transform_SetHandlePivotByOsnap((OBJECT3D_TRANSFORM*)&(controlPointer->OBJECT3D_TRANSFORM));
	}
	
	/// <summary>
	/// The caller's indices are copied into a buffer from AllocateBuffer so that
	/// Object3D_Transform_RestoreObjects gets a native pointer, not the address of a managed array
	/// that the garbage collector may move.
	/// </summary>
	public void OBJECT3D_TRANSFORM_RestoreObject3DTransform(int [] index)
	{
		// An empty array does nothing, not even the Object3D_Transform_End call; a null array throws on Length.
		if (index.Length > 0)
		{
			// Four bytes per int, so 5 indices need a 20-byte buffer; it goes back through FreeBuffer
			// after Object3D_Transform_RestoreObjects has used it.
			int* indices = (int*)Module1.AllocateBuffer((uint)(4 * index.Length));

			for(int i=0; i<index.Length; ++i)
			{
				indices[i] = index[i];
			}

			// Each restore method in this class calls Object3D_Transform_End before its own restore call.
			Module1.Object3D_Transform_End((OBJECT3D_TRANSFORM*)&(controlPointer->OBJECT3D_TRANSFORM));
			Module1.Object3D_Transform_RestoreObjects((OBJECT3D_TRANSFORM*)&(controlPointer->OBJECT3D_TRANSFORM), indices, index.Length);

			// The buffer is released as soon as Object3D_Transform_RestoreObjects returns, so the
			// pointer stays valid only for the length of that call.
			Module1.FreeBuffer(indices);
		}
	}

	/// <summary>
	/// Follows the same order as the index-array overload, calling End and then the restore, but
	/// Object3D_Transform_RestoreAll takes no list, so no buffer is allocated.
	/// </summary>
	public void OBJECT3D_TRANSFORM_RestoreTransform()
	{
		Module1.Object3D_Transform_End((OBJECT3D_TRANSFORM*)&(controlPointer->OBJECT3D_TRANSFORM));
		Module1.Object3D_Transform_RestoreAll((OBJECT3D_TRANSFORM*)&(controlPointer->OBJECT3D_TRANSFORM));
	}

	public void OBJECT3D_TRANSFORM_RestoreSelectedObject3DTransform()
	{
		Module1.Object3D_Transform_End((OBJECT3D_TRANSFORM*)&(controlPointer->OBJECT3D_TRANSFORM));
		Module1.Object3D_Transform_RestoreSelected((OBJECT3D_TRANSFORM*)&(controlPointer->OBJECT3D_TRANSFORM));
	}

	/// <summary>
	/// type is passed unchanged to Object3D_Transform_MoveWithDistance; the indices only decide
	/// which nodes are queued before it runs.
	/// </summary>
	public void OBJECT3D_TRANSFORM_MoveWithDistance(int [] index, int type)
	{
		if (index.Length > 0)
		{
			// The queue is touched and nodes are passed to Object3D_Transform_QueueNode only when indices are given, but
			// Object3D_Transform_MoveWithDistance and the move flag below run even for an empty array.
			Module1.Object3D_Transform_ClearQueue(&(controlPointer->OBJECT3D_TRANSFORM.m_priorityQueue));
			for(int i=0; i<index.Length; ++i)
			{
				// Every entry is looked up and queued in array order, duplicates included, each
				// with the same three true flags.
				Module1.Object3D_Transform_QueueNode(Module1.JalreRexCtrl_GetNodeByIndex(controlPointer, index[i]), true, true, true);
			}
		}

		Module1.Object3D_Transform_MoveWithDistance((OBJECT3D_TRANSFORM*)&(controlPointer->OBJECT3D_TRANSFORM), type);
		// The flag is set only after Object3D_Transform_MoveWithDistance has run with the given type.
		controlPointer->bOBJECT3D_TRANSFORM_MOVE_OR_MOVERECURSIVE = 1;
	}

	public void OBJECT3D_MOVE_BODY_Clear()
	{
		Module1.Object3D_MoveBody_Clear(&(controlPointer->OBJECT3D_MOVE_BODY));
	}

	public void OBJECT3D_MOVE_BODY_Add(int index, int groupId)
	{
		int i;
		int nNum;

		// The subtree end works as an exclusive bound: for index 3 and an end of 7, nodes 3, 4, 5
		// and 6 are checked.
		nNum = Module1.JalreRexCtrl_GetSubtreeEndIndex(controlPointer, index);
		// The scan covers index up to but not including the value from JalreRexCtrl_GetSubtreeEndIndex, and only
		// PrimitiveShape nodes are added; if JalreRexCtrl_GetSubtreeEndIndex returns a value not above index, nothing is
		// added.
		for(i=index; i<nNum; ++i)
		{
			if ( Module1.JalreRexCtrl_GetNodeByIndex(controlPointer, i)->m_nPrimitiveType == (int)Module1.enuPrimitiveType.PrimitiveShape )
				Module1.Object3D_MoveBody_Add(&(controlPointer->OBJECT3D_MOVE_BODY), i, groupId);
		}
	}

	/// <summary>
	/// Returns the group of the node itself when it is a PrimitiveShape; otherwise it returns the
	/// group of the first PrimitiveShape in index order inside its subtree range, or -1 if that
	/// range has none.
	/// </summary>
	public int OBJECT3D_MOVE_BODY_GetGroupId(int index)
	{
		int i;
		int nNum;

		if ( Module1.JalreRexCtrl_GetNodeByIndex(controlPointer, index)->m_nPrimitiveType == (int)Module1.enuPrimitiveType.PrimitiveShape )
			return Module1.Object3D_MoveBody_GetGroupId(&(controlPointer->OBJECT3D_MOVE_BODY), index);
		else
		{
			// Example: node 2 is not a shape, its subtree end is 6, and nodes 3 and 5 are shapes;
			// the loop checks 2 and then 3, and returns the group of node 3.
			nNum = Module1.JalreRexCtrl_GetSubtreeEndIndex(controlPointer, index);
			for(i=index; i<nNum; ++i)
			{
				if ( Module1.JalreRexCtrl_GetNodeByIndex(controlPointer, i)->m_nPrimitiveType == (int)Module1.enuPrimitiveType.PrimitiveShape )
					return Module1.Object3D_MoveBody_GetGroupId(&(controlPointer->OBJECT3D_MOVE_BODY), i);
			}

			return -1;
		}
	}

	public void OBJECT3D_MOVE_BODY_Enable(bool enable, int kind)
	{
		// kind is reduced to a bool, so 1, 2 or -1 all pass true and only 0 passes false.
		Module1.Object3D_MoveBody_Enable(&(controlPointer->OBJECT3D_MOVE_BODY), enable, 0 != kind);
	}

	public void OBJECT3D_MOVE_BODY_EnableCustomPlane(bool enable)
	{
		Module1.Object3D_MoveBody_EnableCustomPlane(&(controlPointer->OBJECT3D_MOVE_BODY), enable);
	}

	/// <summary>
	/// Each index in the array is scanned over its own subtree range, and every PrimitiveShape
	/// found adds a grip for its parent.
	/// </summary>
	public void OBJECT3D_MOVE_BODY_AddGrip(int [] index, bool enable)
	{
		int i, k, nNum;
		CRMCad3DNode* pNode;

		for (i = 0; i < index.Length; ++i)
		{
			nNum = Module1.JalreRexCtrl_GetSubtreeEndIndex(controlPointer, index[i]);
			for(k=index[i]; k<nNum; ++k)
			{
				pNode = Module1.JalreRexCtrl_GetNodeByIndex(controlPointer, k);
				if ( pNode->m_nPrimitiveType == (int)Module1.enuPrimitiveType.PrimitiveShape )
				{
					// The parent ID is passed, not k, so a parent with several shape children is
					// sent once per child, and overlapping ranges in the array send it again.
					Module1.Object3D_MoveBody_AddGrip(&(controlPointer->OBJECT3D_MOVE_BODY), pNode->m_nParentID, enable);
				}
			}
		}
	}

	public void OBJECT3D_MOVE_BODY_BeginGrip(int x, int y, bool bCenterBase)
	{
		// x, y and bCenterBase are forwarded unchanged; BeginGrip, UpdateGrip and ClearGrip all
		// work on the same OBJECT3D_MOVE_BODY state inside the control.
		Module1.Object3D_MoveBody_BeginGrip(&(controlPointer->OBJECT3D_MOVE_BODY), x, y, bCenterBase);
	}

	public void OBJECT3D_MOVE_BODY_UpdateGrip(int x, int y)
	{
		Module1.Object3D_MoveBody_UpdateGrip(&(controlPointer->OBJECT3D_MOVE_BODY), x, y);
	}

	public void OBJECT3D_MOVE_BODY_ClearGrip()
	{
		Module1.Object3D_MoveBody_ClearGrip(&(controlPointer->OBJECT3D_MOVE_BODY));
	}

	public void OBJECT3D_GEOMETRY_PROPERTY_UpdateSolidVolumeAndArea()
	{
		Module1.Object3D_GeometryProperty_UpdateSolidVolumeAndArea(&(controlPointer->OBJECT3D_GEOMETRY));
	}

	public void OBJECT3D_UDA_Clear()
	{
		// Node 0 supplies the model pointer, so the UDA data cleared is whatever CModel_ClearUDA
		// clears on that model, whatever body is currently selected.
		Module1.CModel_ClearUDA(Module1.JalreRexCtrl_GetNodeByIndex(controlPointer, 0)->m_pNativeModel);
	}

	public bool OBJECT3D_LOCKEDHIDDEN_CanUnlocked(int index)
	{
		// The pointer checked is the node's m_pInterface, not the node returned by
		// JalreRexCtrl_GetNodeByIndex.
		CRMCad3DNode* pNode = Module1.JalreRexCtrl_GetNodeByIndex(controlPointer, index)->m_pInterface;
		// A node with no interface is reported as unlockable, the same as one that is not
		// locked-hidden.
		if (pNode == null)
			return true;

		return !Module1.CRMCad3DNode_IsLockedHidden(pNode);
	}

	public uint OBJECT3D_CUSTOMGROUP_GetSobelEdgeColor()
	{
		// Unlike the per-group getters below, this reads the one edge colour stored on the
		// control's OBJECT3D_CUSTOMGROUP, so it takes no group ID.
		return Module1.PackColorToUint(&(controlPointer->OBJECT3D_CUSTOMGROUP.m_cSobelEdgeColor));
	}

	public void OBJECT3D_CUSTOMGROUP_SetSobelEdgeWidth(int groupID, int widthType)
	{
		// An unknown groupID is ignored: nothing is stored and Render is not called.
		OPENGL_NODE_GROUP* pNodeGroup = Module1.Object3D_CustomGroup_FindNodeGroup(&(controlPointer->OBJECT3D_CUSTOMGROUP.m_listNodeGroup), groupID);
		if (null != pNodeGroup)
		{
			// widthType is mapped to four stored values: any negative becomes -1, 0 and 1 become
			// 0, 2 stays 2, and 3 or more becomes 4; for example, 7 is stored as 4.
			int nSetting = widthType;
			if (widthType < 0)
				nSetting = -1;
			else if (widthType < 2)
				nSetting = 0;
			else if (widthType == 2)
				nSetting = 2;
			else
				nSetting = 4;

			pNodeGroup->m_nSobelEdgeWidthType = nSetting;
			Render();
		}
	}

	public int OBJECT3D_CUSTOMGROUP_GetSobelEdgeWidth(int groupID)
	{
		OPENGL_NODE_GROUP* pNodeGroup = Module1.Object3D_CustomGroup_FindNodeGroup(&(controlPointer->OBJECT3D_CUSTOMGROUP.m_listNodeGroup), groupID);
		// -1 is returned both for an unknown group and for a group whose width was set from a
		// negative widthType, so the two cases look alike to the caller.
		if (null != pNodeGroup)
			return pNodeGroup->m_nSobelEdgeWidthType;
		else
			return -1;
	}

	public bool OBJECT3D_CUSTOMGROUP_GetUseSobelEdgeCustomColor(int groupID)
	{
		OPENGL_NODE_GROUP* pNodeGroup = Module1.Object3D_CustomGroup_FindNodeGroup(&(controlPointer->OBJECT3D_CUSTOMGROUP.m_listNodeGroup), groupID);
		if (null != pNodeGroup)
			return pNodeGroup->m_bUseSobelEdgeCustomColor != 0;
		else
			return false;
	}

	public uint OBJECT3D_CUSTOMGROUP_GetSobelEdgeCustomColor(int groupID)
	{
		OPENGL_NODE_GROUP* pNodeGroup = Module1.Object3D_CustomGroup_FindNodeGroup(&(controlPointer->OBJECT3D_CUSTOMGROUP.m_listNodeGroup), groupID);
		// 0 is returned for an unknown group, which a caller cannot tell apart from a colour that
		// packs to 0.
		if (null != pNodeGroup)
			return Module1.PackColorToUint(&(pNodeGroup->m_cSobelEdgeCustomColor));
		else
			return 0;
	}

	public bool OBJECT3D_CUSTOMGROUP_GetSobelEdgeDotted(int groupID)
	{
		OPENGL_NODE_GROUP* pNodeGroup = Module1.Object3D_CustomGroup_FindNodeGroup(&(controlPointer->OBJECT3D_CUSTOMGROUP.m_listNodeGroup), groupID);
		// Only an edge type of exactly 1 counts as dotted; every other stored value reads as
		// false.
		if (null != pNodeGroup)
			return pNodeGroup->m_nSobelEdgeType == 1;
		else
			return false;
	}

	public bool REVIEW_IsChanged()
	{
		return Module1.Review_IsChanged(&(controlPointer->REVIEW));
	}

	public int REVIEW_GetCount()
	{
		return Module1.Review_GetCount(&(controlPointer->REVIEW));
	}

	public int REVIEW_GetReviewID(int index)
	{
		return Module1.Review_GetReviewID(&(controlPointer->REVIEW), index);
	}
	
	public void REVIEW_Select(bool note, bool measure, bool selection)
	{
		int i;
		int nNum;
		int nID;
		SCRMCAD3D_REVIEW* pReview;

		// Reviews are reached by position: each position from 0 to count-1 is turned into an ID by
		// Review_GetReviewID, and the ID into a record by Review_GetReview.
		nNum = Module1.Review_GetCount(&(controlPointer->REVIEW));
		// An empty list returns before VIEW_EnableRender is called at all; otherwise rendering is
		// switched off while the flags change and switched back on at the end, whatever its state
		// was before the call.
		if (nNum <= 0)
			return;

		VIEW_EnableRender(false);
		for(i=0; i<nNum; ++i)
		{
			nID = Module1.Review_GetReviewID(&(controlPointer->REVIEW), i);
			pReview = Module1.Review_GetReview(&(controlPointer->REVIEW), nID);
			// A kind that passes both Review_IsNoteKind and Review_IsMeasureKind is handled by the note branch; with both flags
			// false nothing changes.
			if (note && Module1.Review_IsNoteKind(controlPointer, pReview->m_nReviewKind))
				pReview->m_bSelected = Convert.ToByte(selection);
			else if (measure && Module1.Review_IsMeasureKind(controlPointer, pReview->m_nReviewKind))
				pReview->m_bSelected = Convert.ToByte(selection);
		}
		VIEW_EnableRender(true);
	}

	/// <summary>
	/// IDs that Review_GetReview cannot find are skipped; a repeated ID just writes the same flag
	/// twice.
	/// </summary>
	public void REVIEW_Select(int[] id, bool selection)
	{
		VIEW_EnableRender(false);
		for (int i = 0; i < id.Length; ++i)
		{
			int nID = id[i];
			SCRMCAD3D_REVIEW* pReview = Module1.Review_GetReview(&(controlPointer->REVIEW), nID);
			if (pReview != null)
				pReview->m_bSelected = Convert.ToByte(selection);
		}
		VIEW_EnableRender(true);
	}

	public void REVIEW_Select(int id, bool selection, bool animation, bool addSelection)
	{
		if (!addSelection)
		{
			// Without addSelection the request goes straight to Review_Select; animation is used only on
			// this path.
			Module1.Review_Select(&(controlPointer->REVIEW), id, selection, animation, false);
		}
		else
		{
			// Only this review's m_bSelected is written, so the selection of the other reviews is
			// left as it is.
			VIEW_EnableRender(false);
			SCRMCAD3D_REVIEW* pReview = Module1.Review_GetReview(&(controlPointer->REVIEW), id);
			if (pReview != null)
				pReview->m_bSelected = Convert.ToByte(selection);
			VIEW_EnableRender(true);
		}
	}

	public void REVIEW_SelectBox()
	{
		Module1.Review_SelectBox(&(controlPointer->REVIEW));
	}


	/// <summary>
	/// Each ID is forwarded in array order; an empty array makes no call. The two Set methods below
	/// follow the same pattern.
	/// </summary>
	public void REVIEW_SetEnableSelect(int[] id, bool enable)
	{
		for (int i = 0; i < id.Length; ++i)
		{
			Module1.Review_SetEnableSelect(&(controlPointer->REVIEW), id[i], enable);
		}		
	}

	public bool REVIEW_GetEnableSelect(int id)
	{
		return Module1.Review_GetEnableSelect(&(controlPointer->REVIEW), id);
	}

	public void REVIEW_SetEnableMove(int[] id, bool enable)
	{
		for (int i = 0; i < id.Length; ++i)
		{
			Module1.Review_SetEnableMove(&(controlPointer->REVIEW), id[i], enable);
		}		
	}

	public bool REVIEW_GetEnableMove(int id)
	{
		return Module1.Review_GetEnableMove(&(controlPointer->REVIEW), id);
	}

	public void REVIEW_SetEnableFixedText(int[] id, bool enable)
	{
		for (int i = 0; i < id.Length; ++i)
		{
			Module1.Review_SetEnableFixedText(&(controlPointer->REVIEW), id[i], enable);
		}
	}

	public bool REVIEW_GetEnableFixedText(int id)
	{
		return Module1.Review_GetEnableFixedText(&(controlPointer->REVIEW), id);
	}

	public int REVIEW_GetCustomFlag(int id)
	{
		// The stored uint is cast to int, so a flag stored from -1 by REVIEW_SetCustomFlag reads
		// back as -1, and flags with the top bit set read as negative.
		return (int)Module1.Review_GetCustomFlag(&(controlPointer->REVIEW), id);
	}

	public void REVIEW_SetCustomFlag(int id, int flag)
	{
		Module1.Review_SetCustomFlag(&(controlPointer->REVIEW), id, (uint)flag);
	}

	public void REVIEW_Show(bool note, bool measure, bool visible)
	{
		int i;
		int nNum;
		int nID;
		SCRMCAD3D_REVIEW* pReview;

		nNum = Module1.Review_GetCount(&(controlPointer->REVIEW));
		if (nNum <= 0)
			return;

		VIEW_EnableRender(false);
		for(i=0; i<nNum; ++i)
		{
			nID = Module1.Review_GetReviewID(&(controlPointer->REVIEW), i);
			pReview = Module1.Review_GetReview(&(controlPointer->REVIEW), nID);
			if (note && Module1.Review_IsNoteKind(controlPointer, pReview->m_nReviewKind))
				pReview->m_bVisibled = Convert.ToByte(visible);
			else if (measure && Module1.Review_IsMeasureKind(controlPointer, pReview->m_nReviewKind))
				pReview->m_bVisibled = Convert.ToByte(visible);
		}
		VIEW_EnableRender(true);
	}

	/// <summary>
	/// There is no early return here, so an empty list still switches rendering off and on; a
	/// review must match both the kind and the custom flag exactly.
	/// </summary>
	public void REVIEW_Show(int reviewKind, int customFlag, bool visible)
	{
		int i;
		int nNum;
		int nID;
		SCRMCAD3D_REVIEW* pReview;

		nNum = Module1.Review_GetCount(&(controlPointer->REVIEW));

		VIEW_EnableRender(false);
		for(i=0; i<nNum; ++i)
		{
			nID = Module1.Review_GetReviewID(&(controlPointer->REVIEW), i);
			pReview = Module1.Review_GetReview(&(controlPointer->REVIEW), nID);
			// The flag from Review_GetCustomFlag is cast to int, so a stored 0xFFFFFFFF matches a customFlag of -1.
			if ((pReview != null) && (pReview->m_nReviewKind == reviewKind) && (customFlag == (int)Module1.Review_GetCustomFlag(&(controlPointer->REVIEW), nID)))
				pReview->m_bVisibled = Convert.ToByte(visible);
		}
		VIEW_EnableRender(true);
	}

	public void REVIEW_Show(int[] id, bool visible)
	{
		SCRMCAD3D_REVIEW* pReview;

		VIEW_EnableRender(false);
		for (int i = 0; i < id.Length; ++i)
		{
			int nID = id[i];
			pReview = Module1.Review_GetReview(&(controlPointer->REVIEW), nID);
			if ( pReview != null )
				pReview->m_bVisibled = Convert.ToByte(visible);
		}
		VIEW_EnableRender(true);
	}

	public void REVIEW_Show(int id, bool visible)
	{
		// The lookup runs before rendering is switched off; an unknown id still switches rendering
		// off and back on.
		SCRMCAD3D_REVIEW* pReview = Module1.Review_GetReview(&(controlPointer->REVIEW), id);
		VIEW_EnableRender(false);
		if (pReview != null)
			pReview->m_bVisibled = Convert.ToByte(visible);
		VIEW_EnableRender(true);
	}

	/// <summary>
	/// Matches on kind alone, so reviews of that kind with any custom flag have their visibility
	/// changed.
	/// </summary>
	public void REVIEW_ShowByKind(int reviewKind, bool visible)
	{
		int i;
		int nNum;
		int nID;
		SCRMCAD3D_REVIEW* pReview;

		nNum = Module1.Review_GetCount(&(controlPointer->REVIEW));

		VIEW_EnableRender(false);
		for(i=0; i<nNum; ++i)
		{
			nID = Module1.Review_GetReviewID(&(controlPointer->REVIEW), i);
			pReview = Module1.Review_GetReview(&(controlPointer->REVIEW), nID);
			if ((pReview != null) && (pReview->m_nReviewKind == reviewKind))
			{
				Module1.Review_GetCustomFlag(&(controlPointer->REVIEW), nID);
				pReview->m_bVisibled = Convert.ToByte(visible);
			}
		}
		VIEW_EnableRender(true);
	}

	/// <summary>
	/// Deletion goes through REMOVE_AND_DELETE, not REVIEW.
	/// </summary>
	public void REVIEW_Delete(int reviewKind, int customFlag)
	{
		int i;
		int nNum;
		int nID;
		SCRMCAD3D_REVIEW* pReview;

		nNum = Module1.Review_GetCount(&(controlPointer->REVIEW));

		VIEW_EnableRender(false);
		// Walking from the last position down means a deletion that shifts later positions cannot
		// make the loop skip or revisit an entry that is still to be checked.
		for(i=nNum-1; i>=0; --i)
		{
			nID = Module1.Review_GetReviewID(&(controlPointer->REVIEW), i);
			pReview = Module1.Review_GetReview(&(controlPointer->REVIEW), nID);
			if ( (pReview != null) && (pReview->m_nReviewKind == reviewKind) && (customFlag == (int)Module1.Review_GetCustomFlag(&(controlPointer->REVIEW), nID)) )
				Module1.Review_Delete(&(controlPointer->REMOVE_AND_DELETE), nID);
		}
		VIEW_EnableRender(true);
	}

	public void REVIEW_Delete(int[] id)
	{
		VIEW_EnableRender(false);
		for (int i = 0; i < id.Length; ++i)
		{
			Module1.Review_Delete(&(controlPointer->REMOVE_AND_DELETE), id[i]);
		}
		VIEW_EnableRender(true);
	}

	public void REVIEW_Delete(int id)
	{
		VIEW_EnableRender(false);
		Module1.Review_Delete(&(controlPointer->REMOVE_AND_DELETE), id);
		VIEW_EnableRender(true);
	}

	/// <summary>
	/// Works in two passes: the first records the ID to delete, or -1 to keep, for each position in
	/// a native buffer, and the second deletes, so no deletion changes the list while it is still
	/// being scanned.
	/// </summary>
	public void REVIEW_Delete(bool note, bool measure)
	{
		int i;
		int nNum;
		int nID;
		SCRMCAD3D_REVIEW* pReview;
		int *pList;
		int nDel;

		nNum = Module1.Review_GetCount(&(controlPointer->REVIEW));
		if (nNum <= 0)
			return;

		VIEW_EnableRender(false);
		pList = (int*)Module1.AllocateBuffer((uint)(4 * nNum));
		for (i = 0; i < nNum; ++i)
		{
			nID = Module1.Review_GetReviewID(&(controlPointer->REVIEW), i);
			pReview = Module1.Review_GetReview(&(controlPointer->REVIEW), nID);
			// Unselected reviews are always kept. Example: three reviews where only the second is
			// selected and is a note with ID 12, with note true, give the list {-1, 12, -1} and
			// one Review_Delete(12).
			if (pReview->m_bSelected == 0)
				nDel = -1;
			else if (note && Module1.Review_IsNoteKind(controlPointer, pReview->m_nReviewKind))
				nDel = pReview->m_nID;
			else if (measure && Module1.Review_IsMeasureKind(controlPointer, pReview->m_nReviewKind))
				nDel = pReview->m_nID;
			else
				nDel = -1;
			pList[i] = nDel;
		}
		for (i = 0; i < nNum; ++i)
		{
			nID = pList[i];
			if (nID > -1)
				Module1.Review_Delete(&(controlPointer->REMOVE_AND_DELETE), nID);
		}
		Module1.FreeBuffer(pList);
		VIEW_EnableRender(true);
	}

	/// <summary>
	/// Measures are cleared first, then notes and symbols, and Review_ClearAll runs last, all with
	/// rendering off.
	/// </summary>
	public void REVIEW_Clear()
	{
		VIEW_EnableRender(false);
		Module1.Review_ClearMeasures(&(controlPointer->REVIEW));
		Module1.Review_ClearNotesAndSymbols(&(controlPointer->REVIEW));
		Module1.Review_ClearAll(&(controlPointer->REVIEW));
		VIEW_EnableRender(true);
	}

	public void REVIEW_MoveItem(int id, int parentId)
	{
		// Review_MoveItem takes the parent ID first and the item ID second, the reverse of this method's
		// parameters.
		Module1.Review_MoveItem(&(controlPointer->REVIEW), parentId, id);
	}

	public void REVIEW_DeleteItemAddData(int id, int kind)
	{
		// IDs of 0 or less return without any call; MEASURE_RemakeText uses the same guard.
		if (id <= 0)
			return;

		Module1.Review_DeleteItemOfKind(&(controlPointer->REMOVE_AND_DELETE), id, kind);
	}

	public int REVIEW_GetFolderKind(int id)
	{
		// The same Review_GetReview lookup serves folders; -1 is returned for an ID it cannot
		// find.
		SCRMCAD3D_REVIEW* pFolder = Module1.Review_GetReview(&(controlPointer->REVIEW), id);
		if (null != pFolder)
			return pFolder->m_nFolderKind;
		else
			return -1;
	}

	public void MEASURE_RemakeText(int id)
	{
		if (id <= 0)
			return;

		// Render runs only after a positive id has been remade.
		Module1.Measure_RemakeText(&(controlPointer->REMOVE_AND_DELETE), id);

		Render();
	}
		
	public void REVIEW_USERVIEW_Clear()
	{
		Module1.Review_UserView_Clear(&(controlPointer->USERVIEW));
	}
	
	public void REVIEW_DRAW_Exit()
	{
		Module1.Review_Draw_Exit(&(controlPointer->REVIEW_DRAW));
	}

	public void REVIEW_DRAW_Add(int kind)
	{
		Module1.Review_Draw_Add(&(controlPointer->REVIEW_DRAW), kind);
	}

	public void REVIEW_DRAW_Delete()
	{
		Module1.Review_Draw_DeleteSelected(&(controlPointer->REVIEW_DRAW));
	}

	public void REVIEW_DRAW_ShowAllItem(bool visible)
	{
		Module1.Review_Draw_ShowAll(&(controlPointer->REVIEW_DRAW), visible); 
		// After the visibility change, auto refresh on the control is set to true, whatever it was
		// before.
		Module1.SetAutoRefresh(controlPointer, true);
	}
	
	public int REVIEW_COMMENTS_Count(int id)
	{
		return Module1.Review_Comments_Count(&(controlPointer->REVIEW_COMMENTS), id);
	}

	public void REVIEW_COMMENTS_Delete(int id, int commentsId)
	{
		Module1.Review_Comments_Delete(&(controlPointer->REVIEW_COMMENTS), id, commentsId);
	}

	public void REVIEW_COMMENTS_Clear(int id)
	{
		Module1.Review_Comments_Clear(&(controlPointer->REVIEW_COMMENTS), id);
	}
	
	public void MEASURE_Clear()
	{
		VIEW_EnableRender(false);
		Module1.Measure_Clear(&(controlPointer->REVIEW_ANIMATION_AND_MEASURE));
		VIEW_EnableRender(true);
	}

	public void MEASURE_CancelStep()
	{
		Module1.Measure_CancelStep(&(controlPointer->REVIEW_ANIMATION_AND_MEASURE));
	}

	/// <summary>
	/// Counts the reviews whose kind passes Review_IsMeasureKind and changes nothing, although it
	/// still switches rendering off and on when the list is not empty.
	/// </summary>
	public int MEASURE_GetCount()
	{
		int i, nNum, nCount;
		int nID;
		SCRMCAD3D_REVIEW* pReview;

		nNum = Module1.Review_GetCount(&(controlPointer->REVIEW));
		if (nNum <= 0)
			return 0;

		nCount = 0;
		VIEW_EnableRender(false);
		for(i=0; i<nNum; ++i)
		{
			nID = Module1.Review_GetReviewID(&(controlPointer->REVIEW), i);
			pReview = Module1.Review_GetReview(&(controlPointer->REVIEW), nID);
			// Counts only reviews whose kind passes Review_IsMeasureKind.
			if (Module1.Review_IsMeasureKind(controlPointer, pReview->m_nReviewKind))
				++nCount;
		}
		VIEW_EnableRender(true);
		return nCount;
	}

	/// <summary>
	/// Same walk as MEASURE_GetCount, with the added condition that m_bSelected is nonzero.
	/// </summary>
	public int MEASURE_GetSelectedCount()
	{
		int i, nNum, nCount;
		int nID;
		SCRMCAD3D_REVIEW* pReview;

		nNum = Module1.Review_GetCount(&(controlPointer->REVIEW));
		if (nNum <= 0)
			return 0;

		nCount = 0;
		VIEW_EnableRender(false);
		for(i=0; i<nNum; ++i)
		{
			nID = Module1.Review_GetReviewID(&(controlPointer->REVIEW), i);
			pReview = Module1.Review_GetReview(&(controlPointer->REVIEW), nID);
			// Counts reviews that pass Review_IsMeasureKind and are also selected.
			if ((pReview->m_bSelected != 0) && Module1.Review_IsMeasureKind(controlPointer, pReview->m_nReviewKind))
				++nCount;
		}
		VIEW_EnableRender(true);
		return nCount;
	}

	/// <summary>
	/// An id of -1 reads the shared measure style; any other id returns false without looking up a
	/// review.
	/// </summary>
	public bool MEASURE_Style_GetBackgroundTransparent(int id)
	{
		if (id == -1)
			return Module1.Measure_Style_GetBackgroundTransparent(&(controlPointer->REVIEW_ANIMATION_AND_MEASURE));
		else
			return false;
	}

	public void MEASURE_Style_SetBackgroundTransparent(int id, bool transparent)
	{
		// Only an id of -1 writes the shared style; any other id is ignored.
		if (id == -1)
			Module1.Measure_Style_SetBackgroundTransparent(&(controlPointer->REVIEW_ANIMATION_AND_MEASURE), transparent);
	}
	
	/// <summary>
	/// An id of -1 returns the shared style colour; otherwise a per-review colour is read from the
	/// review's font.
	/// </summary>
	public uint MEASURE_Style_GetFontColor(int id)
	{
		if (id == -1)
			return Module1.Measure_Style_GetFontColor(&(controlPointer->REVIEW_ANIMATION_AND_MEASURE));

		SCRMCAD3D_REVIEW* pReview = Module1.Review_GetReview(&(controlPointer->REVIEW), id);
		if (null == pReview)
			return 0;

		// An unknown review gives 0, as do kinds 4 and 5, and kind 9 unless its folder kind is 1.
		// Every other review returns its packed font colour, so a real colour that packs to 0
		// looks the same as these cases.
		if (pReview->m_nReviewKind == 4)
			return 0;
		if (pReview->m_nReviewKind == 5)
			return 0;
		if (pReview->m_nReviewKind == 9 && pReview->m_nFolderKind != 1)
			return 0;

		return Module1.PackRgbToUint(&(pReview->m_cFont.m_cFontColor));
	}

	/// <summary>
	/// Follows the same id -1 rule and the same kind and folder checks as
	/// MEASURE_Style_GetFontColor, returning 0 in the excluded cases and m_nFontSize otherwise.
	/// </summary>
	public int MEASURE_Style_GetFontSize(int id)
	{
		if (id == -1)
			return Module1.Measure_Style_GetFontSize(&(controlPointer->REVIEW_ANIMATION_AND_MEASURE));

		SCRMCAD3D_REVIEW* pReview = Module1.Review_GetReview(&(controlPointer->REVIEW), id);
		if (null == pReview)
			return 0;

		if (pReview->m_nReviewKind == 4)
			return 0;
		if (pReview->m_nReviewKind == 5)
			return 0;
		if (pReview->m_nReviewKind == 9 && pReview->m_nFolderKind != 1)
			return 0;

		return pReview->m_cFont.m_nFontSize;
	}

}
}
