using System;
using System.Linq;
using System.Runtime.InteropServices;
using DBCommon;
using FrameFileManaged;

namespace FrameElementsManaged
{
    /// <summary>
    /// Wraps the native state block for one draw call (erg) together with its state dictionary;
    /// every query goes through these two handles.
    /// </summary>
    public class StateBlockGL
    {
        // Private members
        private IntPtr m_stateBlock;
        private IntPtr m_stateDictionary;

        #region DLL Functions

        [DllImport("FrameElements.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr GLSBM_GetStateblockForErg(IntPtr stateBlockManagerHandle, DBCommon.ID ergId);
        [DllImport("FrameElements.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr GLSB_GetStateDictionary(IntPtr stateBlockHandle);

        [DllImport("FrameElements.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern Boolean GLSD_GetUintState(
            IntPtr	stateDictionaryHandle,		//handle to the stateDictionary as provided by GLSB_GetStateDictionary
            GL_STATE_KEY key,               //union value from enum GL_STATE_KEY identifying the state to retrieve
            Int32 index,                    //For states that use a lookup table, pass the appropriate index
            Int32 count,                    //How many elements do you need
            [Out, MarshalAs(UnmanagedType.LPArray)]
            UInt32[] value                  //allocated output array
            );

        [DllImport("FrameElements.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern Boolean GLSD_GetFloatState(
            IntPtr	stateDictionaryHandle,		//handle to the stateDictionary as provided by GLSB_GetStateDictionary
            GL_STATE_KEY key,               //union value from enum GL_STATE_KEY identifying the state to retrieve
            Int32  index,                   //For states that use a lookup table, pass the appropriate stuff
            Int32 count,                    //How many elements do you need
            [Out, MarshalAs(UnmanagedType.LPArray)]
            float[] value                   //allocated output array
            );

        [DllImport("FrameElements.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern Boolean GLSD_GetBoolState(
            IntPtr	stateDictionaryHandle,		//handle to the stateDictionary as provided by GLSB_GetStateDictionary
            GL_STATE_KEY key,               //union value from enum GL_STATE_KEY identifying the state to retrieve
            Int32  index,                   //For states that use a lookup table, pass the appropriate index
            [MarshalAs(UnmanagedType.I1)]
            out Boolean value               //single value to fill
            );

        [DllImport("FrameElements.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 GLSB_GetNumTextureIds(IntPtr stateBlockHandle);

        [DllImport("FrameElements.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 GLSB_GetTextureIds(IntPtr	stateBlockHandle, 
            [Out, MarshalAs(UnmanagedType.LPArray)] DBCommon.ID [] texIds);

        [DllImport("FrameElements.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 GLSB_GetNumShaderIds(IntPtr stateBlockHandle);

        [DllImport("FrameElements.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 GLSB_GetShaderIds(IntPtr	stateBlockHandle,
            [Out, MarshalAs(UnmanagedType.LPArray)] DBCommon.ID[] texIds);

        [DllImport("FrameElements.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 GLSB_GetFramebufferId(IntPtr stateBlockHandle);

        [DllImport("FrameElements.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern Boolean GLSB_GetTextureBindings(
            IntPtr stateBlockHandle,	//handle to state block
            DBCommon.ID texResource,    //ID of texture resource to query for
            out Int32 textureUnit,             //will be set to the texture unit of the resource for stateblock, if binding
            out Int32 textureTarget            //will be set to the texture target of the resource for the stateblock, if binding
            );
        
        [DllImport("FrameElements.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr GLSB_GetVertexData(IntPtr stateBlockHandle, UInt32 positionIndex, out UInt32 lengthInBytes);

        [DllImport("FrameElements.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr GLSB_GetVertexInfo(IntPtr stateBlockHandle, UInt32 positionIndex,
            out UInt32 numComponents, out UInt32 dataType, out UInt32 byteOffsetInVertex, out UInt32 stride, out UInt32 firstVertex);

        [DllImport("FrameElements.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 GLSB_GetValidVertexAttributeIndicesAsBitfield(IntPtr stateBlockHandle);

        [DllImport("FrameElements.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr GLSB_GetIndexData(IntPtr stateBlockHandle, out UInt32 lengthInBytes, out UInt32 elementSizeInBytes, out UInt32 indexCount);
        #endregion

        /// <summary>
        /// If no state block exists for ergId, m_stateBlock is zero and the dictionary is still
        /// requested from that zero handle; check IsStateBlockValid before use.
        /// </summary>
        protected internal StateBlockGL(IntPtr stateBlockManager, DBCommon.ID ergId)
        {
            m_stateBlock = GLSBM_GetStateblockForErg(stateBlockManager, ergId);
            m_stateDictionary = GLSB_GetStateDictionary(m_stateBlock);
        }

        /// <summary>
        /// Determines if the state block is valid or not. 
        /// </summary>
        /// <returns>False when invalid, true when valid</returns>
        public Boolean IsStateBlockValid()
        {
            return m_stateBlock != IntPtr.Zero;
        }

        /// <param name="key">the state key</param>
        /// <param name="value">the value of the state</param>
        /// <returns>false for failure, true for success</returns>
        public Boolean GetBoolState(GL_STATE_KEY key, int index, out Boolean value)
        {
            return GLSD_GetBoolState(m_stateDictionary, key, index, out value);
        }

        /// <summary>
        /// Use count to specify how many elements of the state to retrieve
        /// </summary>
        /// <param name="key">key for requested state</param>
        /// <param name="count">size of requested state, if available</param>
        /// <param name="value">an array of the requested state</param>
        /// <returns>false if state is not set, true if value is set</returns>
        public Boolean GetFloatState(GL_STATE_KEY key, int index, int count, out float[] value)
        {
            // The native call writes up to count elements into this array, so count must not
            // exceed 16 or the native side writes past the end; a false return leaves the contents
            // unspecified.
            value = new float[16]; // size of largest state possible
            return GLSD_GetFloatState(m_stateDictionary, key, index, count, value);
        }

        /// <summary>
        /// Use count to specify how many elements of the state to retrieve
        /// </summary>
        /// <param name="key">key for requested state</param>
        /// <param name="count">size of requested state, if available</param>
        /// <param name="value">an array of the requested state</param>
        /// <returns>false if state is not set, true if value is set</returns>
        public Boolean GetUintState(GL_STATE_KEY key, int index, int count, out UInt32[] value)
        {
            // Same 16-element ceiling as GetFloatState: count above 16 overruns this buffer, and
            // the array length stays 16 whatever count is passed.
            value = new UInt32[16]; // size of largest state possible
            return GLSD_GetUintState(m_stateDictionary, key, index, count, value);
        }

        public DBCommon.ID [] GetTextureResourceIds()
        {
            UInt32 count = GLSB_GetNumTextureIds(m_stateBlock);
            // With no textures the native fill call is skipped and an empty array is returned
            // instead.
            if (count > 0)
            {
                DBCommon.ID[] texIdList = new DBCommon.ID[count];
                GLSB_GetTextureIds(m_stateBlock, texIdList);
                return texIdList;
            }
            return new DBCommon.ID[] {};
        }

        public DBCommon.ID[] GetShaderIds()
        {
            // Unlike GetTextureResourceIds, this always calls the fill function, even when the
            // count is zero.
            DBCommon.ID[] shaderIdList = new DBCommon.ID[GLSB_GetNumShaderIds(m_stateBlock)];
            GLSB_GetShaderIds(m_stateBlock, shaderIdList);
            return shaderIdList;
        }

        public DBCommon.ID GetFramebufferId()
        {
            // The native call returns a plain UInt32, which is cast to an ID.
            DBCommon.ID id = (DBCommon.ID)GLSB_GetFramebufferId(m_stateBlock);
            return id;
        }

        public Boolean GetTextureBindings(DBCommon.ID texResource, out Int32 textureUnit, out Int32 textureTarget)
        {
            return GLSB_GetTextureBindings(m_stateBlock, texResource, out textureUnit, out textureTarget);
        }

        public byte [] GetVertexData(UInt32 positionIndex)
        {
            UInt32 lengthInBytes;
            IntPtr ptr = GLSB_GetVertexData(m_stateBlock, positionIndex, out lengthInBytes);
            // A null pointer or zero length both mean no data for this attribute, and the caller
            // gets null rather than an empty array.
            if (ptr == IntPtr.Zero || lengthInBytes == 0) 
            {
                return null;
            }
            byte [] data = new byte[lengthInBytes];
            // Copies the native bytes into managed memory so the result does not depend on the
            // native buffer staying alive; lengthInBytes above Int32.MaxValue would not fit this
            // cast.
            System.Runtime.InteropServices.Marshal.Copy(ptr, data, 0, (Int32)lengthInBytes);
            return data;
        }

        public void GetVertexInfo(UInt32 positionIndex, out UInt32 numComponents, out DBCommon.GL_DATA_TYPE dataType, 
            out UInt32 positionOffsetInBytes, out UInt32 stride, out UInt32 firstVertex)
        {
            UInt32 type;
            GLSB_GetVertexInfo(m_stateBlock, positionIndex, out numComponents, out type, out positionOffsetInBytes, out stride, out firstVertex);
            // The native type code is cast straight to GL_DATA_TYPE; a code with no matching enum
            // member still comes through as an unnamed value.
            dataType = (GL_DATA_TYPE) type;
        }

        public UInt32 GetValidVertexAttributeIndicesAsBitfield()
        {
            UInt32 value = GLSB_GetValidVertexAttributeIndicesAsBitfield(m_stateBlock);
            return value;
        }

        public Int32 [] GetIndexData() 
        {
            UInt32 lengthInBytes;
            UInt32 elementSizeInBytes;
            UInt32 indexCount;

            IntPtr ptr = GLSB_GetIndexData(m_stateBlock, out lengthInBytes, out elementSizeInBytes, out indexCount);
            // Any zero here means there is nothing usable, and elementSizeInBytes must be nonzero
            // before the division below.
            if (lengthInBytes == 0 || elementSizeInBytes == 0 || indexCount == 0)
                return null;

            Int32 [] retVal = null;
            // Clamp the count to what the buffer can hold so the copy never reads past
            // lengthInBytes; for example 10 bytes of 2-byte indices with indexCount 8 gives min(5,
            // 8) = 5 indices.
            UInt32 maxCount = lengthInBytes / elementSizeInBytes;
            Int32 count = (Int32) Math.Min(maxCount, indexCount);
            if (count > 0)
            {
                retVal = new Int32[count];
                switch (elementSizeInBytes) 
                {
                    case 1:
                        byte [] buffer8 = new byte [count];
                        System.Runtime.InteropServices.Marshal.Copy(ptr, buffer8, 0, (Int32) count);
                        for(Int32 i = 0; i < count; ++i) 
                        {
                            retVal[i] = buffer8[i];
                        }
                        break;
                    case 2:
                        Int16 [] buffer16 = new Int16 [count];
                        System.Runtime.InteropServices.Marshal.Copy(ptr, buffer16, 0, (Int32) count);
                        for(Int32 i = 0; i < count; ++i) 
                        {
                            // Marshal.Copy has no UInt16 overload, so the values are read as Int16
                            // and cast back to UInt16 before widening; without the cast, 65535
                            // would come out as -1 rather than 65535.
                            retVal[i] = (UInt16) buffer16[i];
                        }
                        break;
                    case 4:
                        // Four-byte indices are copied straight into the result; values above
                        // Int32.MaxValue come out negative.
                        System.Runtime.InteropServices.Marshal.Copy(ptr, retVal, 0, (Int32) count);
                        break;
                    default:
                        // Any other element size is unsupported and gives null, as does the empty
                        // case above.
                        retVal = null;
                        break;
                }
            }
            return retVal;
        }
    }
}
