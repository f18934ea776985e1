/*
 * Loads an OpenGL texture from the frame database into SurfaceBitmap arrays indexed by face and
 * then mip level. The constructor requests the texture resource, GotTheTextureResource sizes
 * m_bitmaps from the first entry's target and requests one data block per entry, and
 * GotTheTextureImageData converts each block and stores it. Any unexpected liaison or target sets
 * m_abandoned and cancels, while an unsupported first target throws. On success it announces
 * completion and then reports the used element IDs to FrameDB.MrsCutie.AllDone.
 */
using System.Collections.Generic;

using DBCommon;
using FrameElementsManaged;
using GPUPerfAPIGL;

using Database.Elements;
using Database.Liaisons.OpenGL;

using ThreeD;

namespace Database.Liaisons.OpenGL
{
    public class GLTextureLoader : TextureLoader
    {
        Elements.Resource m_texResource;

        public GLTextureLoader(ID ergId, ID textureID, TextureLoaderCallback loadCompleteCallback)
            : base(ergId, textureID, loadCompleteCallback)
        {
            // An element ID equal to uint.MaxValue abandons the load at once, and no database
            // request is made.
            if (m_elementId == (ID)uint.MaxValue)
            {
                m_abandoned = true;
                Cancel();
                return;
            }

            // get the texture resource from the db, it will point to a surface.
            m_currentOperation = FrameDB.MrsCutie.GetResources(
                                    new List<ID>(){m_elementId},
                                    GotTheTextureResource);
        }

        void GotTheTextureResource(List<Elements.Resource> textureResources)
        {
            // at this point textureResources[0] should be non-empty since we only asked for one uuid and omitted only missing uuids.
            m_texResource = textureResources[0];

            GLResource gLResource = m_texResource.MyLiaison as GLResource;
            if (gLResource != null)
            {
                // Each entry in m_GLTextureResource describes one face or mip image, and its
                // position matches the order in which the data blocks are requested below.
                uint texCount = (uint)gLResource.m_GLTextureResource.Length;

                // Only the first entry's target decides the layout. For example, 18 cube entries
                // give 6 faces of 3 levels each, and 4 entries with a 2D target give 1 face of 4
                // levels.
                switch ((GL_ENUMS)gLResource.m_GLTextureResource[0].TextureTarget)
                {
                    case GL_ENUMS.GL_TEXTURE_2D:
                        {
                            m_texType = TextureType.TwoD;
                            m_bitmaps = new SurfaceBitmap[1][];
                            m_bitmaps[0] = new SurfaceBitmap[texCount];
                        } break;
                    // May be GL_TEXTURE_CUBE_MAP or GL_TEXTURE_CUBEMAP_EXT, same value.
                    case GL_ENUMS.GL_TEXTURE_CUBEMAP_ARB:
                    case GL_ENUMS.GL_TEXTURE_CUBEMAP_POSITIVE_X_ARB:
                    case GL_ENUMS.GL_TEXTURE_CUBEMAP_NEGATIVE_X_ARB:
                    case GL_ENUMS.GL_TEXTURE_CUBEMAP_POSITIVE_Y_ARB:
                    case GL_ENUMS.GL_TEXTURE_CUBEMAP_NEGATIVE_Y_ARB:
                    case GL_ENUMS.GL_TEXTURE_CUBEMAP_POSITIVE_Z_ARB:
                    case GL_ENUMS.GL_TEXTURE_CUBEMAP_NEGATIVE_Z_ARB:
                        {
                            m_texType = TextureType.Cubemap;
                            m_bitmaps = new SurfaceBitmap[6][];
                            uint levelCount = texCount / 6;
                            for (uint i = 0; i < 6; ++i)
                            {
                                m_bitmaps[i] = new SurfaceBitmap[levelCount];
                            }
                        } break;
                    default:
                        throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FRAMEDB, GT.MANAGED_RETURN.FAIL, "Unsupported OpenGL texture format");
                }

                List<ID> texDataIds = new List<ID>();
                foreach (TexResource det in gLResource.m_GLTextureResource)
                {
                    texDataIds.Add((ID)det.texResourceDataId);
                }

                // get the texture resource from the db.
                m_currentOperation = FrameDB.MrsCutie.GetDataBlocks(texDataIds, GotTheTextureImageData);
            }
            else
            {
                // A resource whose liaison is not a GLResource is abandoned rather than treated as
                // an error.
                m_abandoned = true;
                Cancel();
            }
        }

        /// <summary>
        /// Maps 2D to 0 and each cube face to its offset from positive X (+X 0, -X 1, +Y 2, -Y 3,
        /// +Z 4, -Z 5). A target below positive X, such as the cube map target itself, wraps to a
        /// large unsigned value and so fails the bounds check in GotTheTextureImageData.
        /// </summary>
        uint GetTargetIndex(GL_ENUMS face)
        {
            if (face == GL_ENUMS.GL_TEXTURE_2D)
            {
                return 0;
            }

            return ((uint)face - (uint)GL_ENUMS.GL_TEXTURE_CUBEMAP_POSITIVE_X_ARB);
        }

        void GotTheTextureImageData(List<DataBlock> textureImageDatablocks)
        {
            List<ID> usedElements = new List<ID>();

            // assume success
            bool success = true;

            GLResource gLResource = m_texResource.MyLiaison as GLResource;
            // mipCounter indexes the resource entries in step with the arriving blocks, so block n
            // is decoded using entry n's level and target.
            uint mipCounter = 0;
            foreach (DataBlock db in textureImageDatablocks)
            {
                GLData gLData = db.MyLiaison as GLData;
                uint mipLevel = (uint)gLResource.m_GLTextureResource[mipCounter].Level;
                uint faceIndex = GetTargetIndex((GL_ENUMS)gLResource.m_GLTextureResource[mipCounter].TextureTarget);

                //sound of the liaison
                if (gLData != null && faceIndex < m_bitmaps.Length)
                {
                    // Tells the liaison which resource entry this block belongs to before the
                    // bitmap is converted.
                    gLData.SetIndex(mipCounter);
                    // context will be null since we won't be doing a swizzle, we'll just be decompressing.
                    SurfaceBitmap surfaceBitmap = db.MyLiaison.ConvertToBitmap(m_texResource.MyLiaison, false, false);

                    // Stored at [face][level]. For a 2D texture the face is always 0.
                    m_bitmaps[faceIndex][mipLevel] = surfaceBitmap;
                    usedElements.Add(db.Id);
                }
                else
                {
                    // we got a non-matching liaison or an entry with no face target, could be crippled
                    success = false;
                    break;
                }
                mipCounter++;
            }

            // On success the resource ID joins the data block IDs, and completion is announced
            // before AllDone releases them.
            if (success)
            {
                usedElements.Add(m_texResource.Id);

                // assure someone is listening
                AnnounceCompletion();

                FrameDB.MrsCutie.AllDone(usedElements);
            }
            else
            {
                // Any mismatch abandons the whole texture, and bitmaps already stored are not
                // announced.
                m_abandoned = true;
                Cancel();
            }
        }

        /// <summary>
        /// Builds no device texture and returns null.
        /// </summary>
        public override Texture CreateTexture(ThreeDDevice device)
        {
            return null;
        }
    }
}
