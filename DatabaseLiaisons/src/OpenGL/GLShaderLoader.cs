/*
 * Loads an OpenGL shader's source for editing and builds replacement shaders. The constructor asks
 * FrameDB.MrsCutie for the shader resource; its callback reads the shader type, compiled flag and
 * source data-block ID from the GL liaison and requests that block, whose callback converts it to
 * shader data, announces completion and calls AllDone. CompileAndMakeShader compiles edited source
 * on the target using the stored shader type, and on success creates a new source data block and
 * resource describing the replacement. A liaison of the wrong type cancels the load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DBCommon;
using FrameElementsManaged;
using GT;
using Database.Elements;
using Database.Playback;

namespace Database.Liaisons.OpenGL
{
    public class GLShaderLoader : ShaderLoader
    {
        uint m_shaderType;
        bool m_bIsCompiled;
        DataBlock m_shaderDataBlock;

        public GLShaderLoader(ID shaderID, int stage, ShaderLoaderCallback loadCompleteCallback)
            : base(shaderID, stage, loadCompleteCallback)
        {
            // Stages above 1 throw before any request is made.
            if (stage > 1)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.GMERROR_CORRUPT_METRIC, MANAGED_RETURN.GMRETURN_INTERNAL_ERROR, "Attempting replace on shader with out of range pipeline stage.");
            }

            List<ID> waitingOnIDs = new List<ID>(1);
            waitingOnIDs.Add(m_elementId);

            m_currentOperation = FrameDB.MrsCutie.GetResources(
                                                waitingOnIDs,
                                                GotTheShaderResource);
        }

        private void GotTheShaderResource(List<Elements.Resource> resources)
        {
            m_shaderResource = resources[0];

            GLResource m_GLResource = m_shaderResource.MyLiaison as GLResource;
            if (m_GLResource != null)
            {
                m_shaderType = m_GLResource.m_GLShaderResource.shaderType;
                // The native flag is an integer; any nonzero value counts as compiled.
                m_bIsCompiled = (m_GLResource.m_GLShaderResource.bIsCompiled == 0) ? false : true;

                ID shaderSourceResourceId = (ID)m_GLResource.m_GLShaderResource.shaderSourceResourceId;

                m_currentOperation = FrameDB.MrsCutie.GetDataBlocks(new List<ID>() { shaderSourceResourceId },
                                                                             GotTheShaderDataBlock);
            }
            else
            {
                // A resource whose liaison is not a GLResource ends the load by cancelling.
                Cancel();
            }
        }

        private void GotTheShaderDataBlock(List<DataBlock> dataBlock)
        {
            m_shaderDataBlock = dataBlock[0];

            GLData  m_GLShaderDataBlock = m_shaderDataBlock.MyLiaison as GLData;
            if (m_GLShaderDataBlock != null)
            {
                // The resource and data-block IDs are passed to AllDone after completion is
                // announced.
                List<ID> waitingOnIDs = new List<ID>();
                waitingOnIDs.Add(m_shaderResource.Id);
                waitingOnIDs.Add(m_shaderDataBlock.Id);

                m_shaderData = m_GLShaderDataBlock.ConvertToShaderData();
                AnnounceCompletion();

                FrameDB.MrsCutie.AllDone(waitingOnIDs);
            }
            else
            {
                Cancel();
            }
        }

        /// <summary>
        /// m_shaderType is set only by GotTheShaderResource, so before the load has got that far it
        /// is still 0. A failed build returns ID 0 with the target's output as errorMessage.
        /// </summary>
        public override ID CompileAndMakeShader(List<ID> ergs, string source, string defines, string includePath, string entryPoint, out string errorMessage)
        {
            String medicsOutput = null;
            bool bCompileSuccess = FrameDB.MrsCutie.BuildShadersOnTargetAndReplaceForErgs(
                                                                                             ergs,
                                                                                             source, 
                                                                                             m_shaderType, 
                                                                                             out medicsOutput);
            if (!bCompileSuccess)
            {
                errorMessage = medicsOutput;
                return (ID)0;
            }
            errorMessage = "Success";
            ID newID = CreateShaderReplacement(source);

            return newID;
        }
        
        private ID CreateShaderReplacement(string source)
        {
            // The data block is sized from the source's character count.
            DataBlock newShaderSourceBlob = FrameDB.MrsCutie.CreateNewDataBlock(7, (uint)source.Length, false); 

            GLData glData = newShaderSourceBlob.MyLiaison as GLData;
            if (glData == null)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.GMERROR_CORRUPT_METRIC, MANAGED_RETURN.GMRETURN_INTERNAL_ERROR, "Newly created GL resource failed to have correct type for GL."); 
            }
            glData.SetShaderSourceForShaderOverride(source);

            Elements.Resource newShaderSourceResource = FrameDB.MrsCutie.CreateNewResource(2, 0, false);

            ShaderState shaderInfo = new ShaderState();
            // The replacement is marked as not compiled, and the original shader's type is used as
            // the shader type.
            shaderInfo.bIsCompiled = 0;
            shaderInfo.shaderType = m_shaderType;
            // The replacement resource points at the new source block through its ID.
            shaderInfo.shaderSourceResourceId = (uint)newShaderSourceBlob.Id;


            GLResource glResource = newShaderSourceResource.MyLiaison as GLResource;
            if (glResource == null)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.GMERROR_CORRUPT_METRIC, MANAGED_RETURN.GMRETURN_INTERNAL_ERROR, "Newly created GL resource failed to have correct type for GL.");
            }

            glResource.SetShaderStateForShaderOverride(shaderInfo);
            // Both new objects are marked dirty after their contents are set.
            newShaderSourceBlob.MyLiaison.Dirty=true;

            newShaderSourceResource.MyLiaison.Dirty=true;

            // The caller receives the resource's ID, not the data block's.
            return newShaderSourceResource.Id;
        }

        override public ID AssembleAndMakeShader(string source, string defines, string includePath, out string errorMessage)
        {
            errorMessage = "Not Implemented";
            return (ID)0;
        }

        override public bool DetectConstantRegisterReassignments(ref List<string> startingAssignments)
        {
            return false;
        }

        override public ID RemapConstants()
        {
            ID remappedShaderID = (ID) 0;

            return remappedShaderID;
        }
    }
}
