/*
 * GLResource holds one OpenGL resource of three subtypes: a color buffer (one TexResource per
 * texture level), a program (shader state) or a framebuffer. FromBuffer fills it from the
 * StateBlockMgrGL, and GetDataDependencies then reports the data entry IDs that the subtype needs
 * loaded. GLLogEntry wraps one recorded API call in a FrameFile. Its FromBuffer takes the call
 * name and parses the call's parameter text into name/value pairs, and its other queries ask the
 * frame file about draw status, subtype and primitives. Both types return null from ToBuffer, and
 * their queries read fields that FromBuffer fills, so FromBuffer must run first.
 */
using Database.Elements;
using DBCommon;
using FrameElementsManaged;
using GT;
using System;
using System.Collections.Generic;

namespace Database.Liaisons.OpenGL
{
    public class GLResource : Resource
    {
        public TexResource[] m_GLTextureResource;
        public ShaderState m_GLShaderResource;
        public FramebufferResource m_GLFramebufferResource;
        private StateBlockMgrGL m_sbm;

        public GLResource(StateBlockMgrGL sbm, ID elementId)
            :
            base(elementId)
        {
            m_sbm = sbm;
        }

        //Used by the Officer to build a list of all Data entries that
        //need to be loaded from the file.
        public override List<ID> GetDataDependencies()
        {
            List<ID> dependencies = new List<ID>();
            GL_RESOURCE_SUBTYPES subtype = (GL_RESOURCE_SUBTYPES)m_subtype;

            // A subtype outside the three known values falls through every case and yields an
            // empty list.
            switch (subtype)
            {
                case GL_RESOURCE_SUBTYPES.COLOR_BUFFER:
                    {
                        // A color buffer depends on one data entry per texture level.
                        foreach(TexResource tr in m_GLTextureResource)
                        {
                            ID textureId = (ID)tr.texResourceDataId;

                            //Add the texture dependency to the list.
                            dependencies.Add(textureId);
                        }
                        break;
                    }
                case GL_RESOURCE_SUBTYPES.PROGRAM:
                    {
                        ID shaderId = (ID)m_GLShaderResource.shaderSourceResourceId;

                        //Add the shader source string to the list.
                        dependencies.Add(shaderId);
                        break;
                    }
                case GL_RESOURCE_SUBTYPES.FRAME_BUFFER:
                    {
                        uint colorAttachment = m_GLFramebufferResource.colorBufferResourceId;
                        // uint.MaxValue marks a framebuffer with no color attachment, which is
                        // reported as dependency ID 0.
                        if (colorAttachment == uint.MaxValue)
                        {
                            // push id 0 (DEFAULT_FRAMEBUFFER_ID)
                            dependencies.Add((ID)0);
                        }
                        else
                        {
                            dependencies.Add((ID)colorAttachment);
                        }
                        break;
                    }
            }

            return dependencies;
        }

        //Called after creation of a new element in order to fill impl members.
        public override void FromBuffer(byte[] buffer, ushort subtype)
        {
            // Without a state block manager there is nowhere to read the resource from, so loading
            // stops here with an exception.
            if (m_sbm == null)
            {
                throw new ManagedException(GT.MANAGED_ERROR_CLASS.ERROR_D3D_MANAGED,
                    GT.MANAGED_RETURN.INVALID_PARAMETERS, "StateBlockManager is required for loading all resources.");
            }

            m_initializationBufferSize = buffer.Length;
            // The subtype comes from the state block manager; the subtype argument and the
            // buffer's contents are not used, only its length.
            m_subtype = m_sbm.GetResourceType(m_elementId);
            GL_RESOURCE_SUBTYPES internalSubtype = (GL_RESOURCE_SUBTYPES)m_subtype;

            switch (internalSubtype)
            {
                case GL_RESOURCE_SUBTYPES.COLOR_BUFFER:
                    {
                        // One TexResource is read per level reported by the manager; with zero
                        // levels the array is empty.
                        uint numLevels = m_sbm.GetTextureLevelsCount(m_elementId);
                        m_GLTextureResource = new TexResource[numLevels];
                        for (uint i = 0; i < numLevels; ++i)
                        {
                            m_GLTextureResource[i] = new TexResource();
                            m_sbm.GetTextureResourceData(m_elementId, i, out m_GLTextureResource[i]);
                        }
                        break;
                    }
                case GL_RESOURCE_SUBTYPES.PROGRAM:
                    {
                        m_sbm.GetShaderResourceData(m_elementId, out m_GLShaderResource);
                        break;
                    }
                case GL_RESOURCE_SUBTYPES.FRAME_BUFFER:
                    {
                        m_sbm.GetFramebufferResource(m_elementId, out m_GLFramebufferResource);
                        break;
                    }
            }
        }

        //Called right before Saving elements out to file.
        public override byte[] ToBuffer()
        {
            return null;
        }

        /// <summary>
        /// Replaces the program's shader state, so later GetDataDependencies calls report the new
        /// state's shader source ID.
        /// </summary>
        public void SetShaderStateForShaderOverride(ShaderState shaderState)
        {
            m_GLShaderResource = shaderState;
        }

        public override ShaderResource ConvertToShaderResource()
        {
            ShaderResource buffer = new ShaderResource();
            return buffer;
        }

        public override PixelConverter CreatePixelConverter()
        {
            return null;
        }

        public override int[] GetSurfaceDimensions()
        {
            if (m_subtype == (uint)GL_RESOURCE_SUBTYPES.COLOR_BUFFER)
            {
                // Reads level 0, so this needs a color buffer that has at least one texture level;
                // other subtypes return null.
                return new int[2] { m_GLTextureResource[0].TextureWidth, m_GLTextureResource[0].TextureHeight };
            }
            return null;
        }

        public override uint GetClassLinkageID()
        {
            return 0;
        }
        public override uint GetResourceDependencyID()
        {
            uint depid = 0;
            return depid;
        }
    }

    public class GLLogEntry : LogEntry
    {
        protected FrameFileManaged.FrameFile m_ffm;
        protected string m_callName;
        protected System.Collections.Specialized.NameValueCollection m_callParameters;
        protected ID m_stateblockId;

        public GLLogEntry(FrameFileManaged.FrameFile ffm, ID elementId, ID stateblockId)
            :
            base(elementId)
        {
            m_ffm = ffm;
            m_stateblockId = stateblockId;
        }

        public override List<ID> GetDataDependencies()
        {
            return new List<ID>();
        }

        public override uint GetParentId()
        {
            return 0;
        }

        public override uint GetObjectId()
        {
            return (uint)m_elementId;
        }

        /// <summary>
        /// Returns the call name set by FromBuffer, or the localized "not specified" text before
        /// that; the friendly flag is not used.
        /// </summary>
        public override string GetCall(bool friendly)
        {
            if (m_callName != null)
            {
                return m_callName;
            }
            return LocalizationStrings.CallNotSpecified;
        }

        public override DBCommon.CALL_TYPE GetCallType()
        {
            // Only calls that the frame file marks as ergs count as draws.
            if (m_ffm.IsAPICallAnErg(m_elementId))
            {
                return DBCommon.CALL_TYPE.DRAW;
            }
            else
            {
                return DBCommon.CALL_TYPE.NULL_TYPE;
            }
        }

        public override DBCommon.CALL_SUB_TYPE GetCallSubType()
        {
            uint subtype = m_ffm.GetAPICallSubtype(m_elementId);
            return (DBCommon.CALL_SUB_TYPE)subtype;
        }

        public override bool IsBufferLockCall(out ID bufferId, out ID dataBlockId, out uint offset, out int size)
        {
            bufferId = (ID)0;
            dataBlockId = (ID)0;
            offset = 0;
            size = 0;
            return false;
        }

        public override void GetStretchRectParameters(out ID sourceSurface, out ID destSurface)
        {
            sourceSurface = (ID)0;
            destSurface = (ID)0;
        }

        public override System.Collections.Specialized.NameValueCollection GetParams(out uint returnValue)
        {
            returnValue = 0;
            return m_callParameters;
        }

        public override string GetNameIfAvailable()
        {
            return m_callName;
        }

        protected bool IsErgEntry()
        {
            return m_ffm.IsAPICallAnErg(m_elementId);
        }

        public override ID GetStateBlockAssociation()
        {
            ID retVal;

            // Only erg calls report their captured state block; all other calls give ID 0.
            if (IsErgEntry())
            {
                try
                {
                    retVal = m_stateblockId;
                }
                catch
                {
                    throw new ManagedException(
                        GT.MANAGED_ERROR_CLASS.ERROR_D3D_MANAGED,
                        GT.MANAGED_RETURN.SBM_NO_STATEBLOCK_OR_SBM,
                        "Exception when attempting to GetStateBlockAssociation.");
                }
            }
            else
            {
                return (ID)0;
            }

            return retVal;
        }

        public override ID GetResourceReference(
            bool bSourceSurface)
        {
            return (ID)0;
        }

        public override string GetPrimitiveType()
        {
            return m_ffm.GetPrimitiveType(m_elementId);
        }

        public override uint GetPrimitiveCount()
        {
            return m_ffm.GetPrimitiveCount(m_elementId);
        }

        public override void UpdateRenderTargetsBindings(Database.Elements.LogEntry logEntry, ref List<ID> renderTargets, ref ID depthStencil)
        {
        }

        public override void FromBuffer(byte[] buffer, ushort subtype)
        {
            m_subtype = subtype;
            m_initializationBufferSize = buffer.Length;

            if (m_ffm != null)
            {
                m_callName = m_ffm.GetAPICallName(m_elementId, false);

                string str = m_ffm.GetAPICallName(m_elementId, true);
                str = str.Trim();
                // Replace runs once over non-overlapping pairs, so four spaces become two rather
                // than one.
                str = str.Replace("  ", " ");
                string[] items = str.Split('\n');
                m_callParameters = new System.Collections.Specialized.NameValueCollection();
                foreach (string item in items)
                {
                    // Only " => " with a space on both sides is rewritten. A line like "x = 5"
                    // still splits at '=', but its value keeps the leading space, giving " 5".
                    string para = item.Replace(" => ", "=");
                    string[] keyvalue = para.Split('=');
                    // Lines with no '=' or with more than one '=' are dropped.
                    if (keyvalue.Length == 2)
                    {
                        string key = keyvalue[0];
                        key = key.Trim();
                        if (key == "retVal")
                        {
                            continue;
                        }

                        string value = keyvalue[1];
                        // Don't includes the call info or any comments
                        int commentLoc = value.IndexOf("/*", StringComparison.Ordinal);
                        if (commentLoc > 0)
                        {
                            string comment = value.Substring(commentLoc);
                            if (comment.Equals("/**/"))
                            {
                                value = keyvalue[1].Remove(commentLoc).Trim();
                            }
                            else
                            {
                                char[] comstr = new char[] { '/', '*' };
                                value = comment.Trim(comstr);
                            }
                        }

                        // NameValueCollection.Add keeps repeated keys, joining their values under
                        // one name.
                        m_callParameters.Add(keyvalue[0].Trim(), value);
                    }
                }
            }
        }

        public override byte[] ToBuffer()
        {
            return null;
        }
    }

    public enum GL_RESOURCE_SUBTYPES : uint
    {
        COLOR_BUFFER = 1,
        PROGRAM = 2,
        FRAME_BUFFER = 3
    }
}
