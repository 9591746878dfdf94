/*
 * Wraps native calls for the model tree, mesh count and bounds, metadata blocks, and default
 * material and transform offsets. Tree, material and transform calls use the instance's
 * controlPointer, while the model and metadata calls take an explicit control pointer. Metadata is
 * read in steps: count the blocks, fetch a block pointer by index, read its type, id, data pointer
 * and size, then copy the data out with JalreRex_MarshalData.
 */
using System;
using System.Runtime.InteropServices;

namespace JalreRexNETInterop
{
    public unsafe partial class JalreRex : IDisposable
    {
        #region MODELTREE

        /// <summary>
        /// Repaints the model tree (unless its drawing is paused) and clears its dirty flag.
        /// </summary>
        public void MODELTREE_Render()
        {
            Module1.ModelTree_Render(controlPointer);
        }

        /// <summary>
        /// The node tree changed (a mesh edit or a tree notification): the tree is brought up to date.
        /// </summary>
        private void MESH_NodeTreeChanging(bool rebuildTreeData, int nodeId, int bodyId, bool addFile)
        {
            Module1.Mesh_NodeTreeChanging(controlPointer, rebuildTreeData, nodeId, bodyId, addFile);
        }

        #endregion

        #region MODEL

        private int Model_GetMeshCount(JalreRexCtrl* ctrl)
        {
            // The control comes in as a parameter rather than from controlPointer, so the caller
            // chooses which control is queried.
            return Module1.Model_GetMeshCount(ctrl);
        }

        private void Model_RebuildBoundBox(JalreRexCtrl* ctrl)
        {
            Module1.Model_RebuildBoundBox(ctrl);
        }

        private void Model_RebuildBoundBoxEx(JalreRexCtrl* ctrl)
        {
            Module1.Model_RebuildBoundBoxEx(ctrl);
        }

        private int Model_GetAuthorityFileCount(JalreRexCtrl* ctrl)
        {
            return Module1.Model_GetAuthorityFileCount(ctrl);
        }

        private int ModelMetaData_GetBlockCount(JalreRexCtrl* ctrl)
        {
            return Module1.ModelMetaData_GetBlockCount(ctrl);
        }

        private BstBinaryBlock* ModelMetaData_GetBlock(JalreRexCtrl* ctrl, int index)
        {
            // Returns a raw pointer into engine memory. No index check happens here, so an index
            // outside the ModelMetaData_GetBlockCount range reaches the engine as is.
            return Module1.ModelMetaData_GetBlock(ctrl, index);
        }

        private int ModelMetaData_Block_GetBlockType(BstBinaryBlock* block)
        {
            return Module1.ModelMetaData_Block_GetBlockType(block);
        }

        private int ModelMetaData_Block_GetBlockId(BstBinaryBlock* block)
        {
            return Module1.ModelMetaData_Block_GetBlockId(block);
        }

        private byte* ModelMetaData_Block_GetData(BstBinaryBlock* block)
        {
            return Module1.ModelMetaData_Block_GetData(block);
        }

        private uint ModelMetaData_Block_GetDataSize(BstBinaryBlock* block)
        {
            // The size is a uint while JalreRex_MarshalData takes an int, so callers must convert
            // it, and sizes above int.MaxValue cannot be passed.
            return Module1.ModelMetaData_Block_GetDataSize(block);
        }

        /// <summary>
        /// Copies size bytes of native block data into a new managed array.
        /// </summary>
        private void JalreRex_MarshalData(JalreRexCtrl* ctrl, ref byte[] managedData, byte* bytes, int size)
        {
            // The array is assigned before the copy, so if the copy throws, managedData already
            // holds the new zero-filled array. A negative size throws OverflowException, and size
            // 0 gives an empty array. For size 4, bytes[0..3] land in managedData[0..3].
            managedData = new byte[size];
            Marshal.Copy((IntPtr)bytes, managedData, 0, size);
        }

        #endregion

        #region OBJECT3D_MATERIAL / OBJECT3D_TRANSFORM

        private float Object3D_Material_GetDefaultRoughness()
        {
            return Module1.Object3D_Material_GetDefaultRoughness(controlPointer);
        }

        private void Object3D_Material_SetDefaultRoughness(float value)
        {
            // The value goes to the engine as given, with no managed range check, just like the
            // metallic and transform offset setters below.
            Module1.Object3D_Material_SetDefaultRoughness(controlPointer, value);
        }

        private float Object3D_Material_GetDefaultMetallic()
        {
            return Module1.Object3D_Material_GetDefaultMetallic(controlPointer);
        }

        private void Object3D_Material_SetDefaultMetallic(float value)
        {
            Module1.Object3D_Material_SetDefaultMetallic(controlPointer, value);
        }

        private float Object3D_Transform_GetTranslateOffset()
        {
            return Module1.Object3D_Transform_GetTranslateOffset(controlPointer);
        }

        private void Object3D_Transform_SetTranslateOffset(float value)
        {
            Module1.Object3D_Transform_SetTranslateOffset(controlPointer, value);
        }

        private float Object3D_Transform_GetRotationOffset()
        {
            return Module1.Object3D_Transform_GetRotationOffset(controlPointer);
        }

        private void Object3D_Transform_SetRotationOffset(float value)
        {
            Module1.Object3D_Transform_SetRotationOffset(controlPointer, value);
        }

        #endregion
    }
}
