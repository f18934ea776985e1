/*
 * Wraps a DX9 payload decoded from a byte buffer and answers database queries about it by checking
 * the payload's runtime type. FromBuffer decodes the buffer through DX9PayloadLoader for a given
 * subtype and records that subtype and the buffer length in base-class fields. ToBuffer encodes
 * the held payload again with the same subtype. Every other query reads the held payload, so
 * FromBuffer must run before them. Dependency IDs come from each payload's DataID, plus EffectID
 * for shaders, while shader conversion, pixel conversion and surface dimensions apply only to
 * certain types and throw a ManagedException for the rest.
 */
using System;
using System.Collections.Generic;

namespace Database.Liaisons.DX9
{
    public class Resource : Database.Liaisons.Resource
    {
        /// <summary>
        /// Decoded payload, null until FromBuffer assigns it; each query calls GetType or a type
        /// test on it, so calling GetType before FromBuffer raises a NullReferenceException.
        /// </summary>
        DX9PayloadLoader.Resource m_resource = null;

        /// <summary>
        /// Only hands the element ID to the base class; the payload stays null until FromBuffer.
        /// </summary>
        public Resource(DBCommon.ID elementId) : base(elementId)
        {
        }

        /// <summary>
        /// Matches on exact runtime type with ==, so a class derived from a listed type matches no
        /// branch, and any unlisted type returns an empty list. Surfaces, textures, buffers and
        /// vertex declarations add their DataID without checking it for zero.
        /// </summary>
        override public List<DBCommon.ID> GetDataDependencies()
        {
            List<DBCommon.ID> d = new List<DBCommon.ID>();
            Type type = m_resource.GetType();

            if (type == typeof(DX9PayloadLoader.IDirect3DSurface9Rsc))
            {
                DX9PayloadLoader.IDirect3DSurface9Rsc r9 = (DX9PayloadLoader.IDirect3DSurface9Rsc) m_resource;
                DBCommon.ID colorDataId = new DBCommon.ID();
                colorDataId.value = r9.DataID;
                d.Add(colorDataId);
            }
            else if (type == typeof(DX9PayloadLoader.IDirect3DSurface9ExRsc))
            {
                DX9PayloadLoader.IDirect3DSurface9ExRsc r9ex = (DX9PayloadLoader.IDirect3DSurface9ExRsc)m_resource;
                DBCommon.ID colorDataId = new DBCommon.ID();
                colorDataId.value = r9ex.DataID;
                d.Add(colorDataId);
            }
            else if (type == typeof(DX9PayloadLoader.IDirect3DVertexShader9Rsc))
            {
                DX9PayloadLoader.IDirect3DVertexShader9Rsc r9vs = (DX9PayloadLoader.IDirect3DVertexShader9Rsc)m_resource;
                // A zero shader DataID is rejected before anything is added, so a thrown call
                // leaves no partial list; EffectID gets no such check.
                if (r9vs.DataID == 0)
                {
                    throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.INTERNAL_ERROR, GT.MANAGED_RETURN.UNEXPECTED, "A shader resource must have a data block with a nonzero Id.");
                }
                DBCommon.ID requiredEffectDataId = new DBCommon.ID();
                requiredEffectDataId.value = r9vs.DataID;
                d.Add(requiredEffectDataId);
                // The same local ID is given EffectID and added a second time, after the entry
                // that was added with DataID.
                requiredEffectDataId.value = r9vs.EffectID;
                d.Add(requiredEffectDataId);
            }
            else if (type == typeof(DX9PayloadLoader.IDirect3DPixelShader9Rsc))
            {
                DX9PayloadLoader.IDirect3DPixelShader9Rsc r9ps = (DX9PayloadLoader.IDirect3DPixelShader9Rsc)m_resource;
                if (r9ps.DataID == 0)
                {
                    throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.INTERNAL_ERROR, GT.MANAGED_RETURN.UNEXPECTED, "A shader resource must have a data block with a nonzero Id.");
                }
                DBCommon.ID requiredEffectDataId = new DBCommon.ID();
                requiredEffectDataId.value = r9ps.DataID;
                d.Add(requiredEffectDataId);
                requiredEffectDataId.value = r9ps.EffectID;
                d.Add(requiredEffectDataId);
            }
            else if (type == typeof(DX9PayloadLoader.ID3DXEffectRsc))
            {
                DX9PayloadLoader.ID3DXEffectRsc rEffect = (DX9PayloadLoader.ID3DXEffectRsc)m_resource;
                // Effects add only their DataID, and a zero DataID is rejected the same way as for
                // shaders.
                if (rEffect.DataID == 0)
                {
                    throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.INTERNAL_ERROR, GT.MANAGED_RETURN.UNEXPECTED, "An effect resource must have a data block with a nonzero Id.");
                }
                DBCommon.ID effectDataId = new DBCommon.ID();
                effectDataId.value = rEffect.DataID;
                d.Add(effectDataId);

            }
            else if (type == typeof(DX9PayloadLoader.IDirect3DTexture9Rsc))
            {
                DX9PayloadLoader.IDirect3DTexture9Rsc r9ps = (DX9PayloadLoader.IDirect3DTexture9Rsc)m_resource;
                DBCommon.ID texturePayload = new DBCommon.ID();
                texturePayload.value = r9ps.DataID;
                d.Add(texturePayload);
            }
            else if (type == typeof(DX9PayloadLoader.IDirect3DCubeTexture9Rsc))
            {
                DX9PayloadLoader.IDirect3DCubeTexture9Rsc rc9 = (DX9PayloadLoader.IDirect3DCubeTexture9Rsc)m_resource;
                DBCommon.ID depPayload = new DBCommon.ID();
                depPayload.value = rc9.DataID;
                d.Add(depPayload);
            }
            else if (type == typeof(DX9PayloadLoader.IDirect3DVolumeTexture9Rsc))
            {
                DX9PayloadLoader.IDirect3DVolumeTexture9Rsc r9ps = (DX9PayloadLoader.IDirect3DVolumeTexture9Rsc)m_resource;
                DBCommon.ID depPayload = new DBCommon.ID();
                depPayload.value = r9ps.DataID;
                d.Add(depPayload);
            }
            else if (type == typeof(DX9PayloadLoader.IDirect3DVertexBuffer9Rsc))
            {
                DX9PayloadLoader.IDirect3DVertexBuffer9Rsc rsc = (DX9PayloadLoader.IDirect3DVertexBuffer9Rsc)m_resource;
                DBCommon.ID dependency = new DBCommon.ID();
                dependency.value = rsc.DataID;
                d.Add(dependency);
            }
            else if (type == typeof(DX9PayloadLoader.IDirect3DVertexDeclaration9Rsc))
            {
                DX9PayloadLoader.IDirect3DVertexDeclaration9Rsc rsc = (DX9PayloadLoader.IDirect3DVertexDeclaration9Rsc)m_resource;
                DBCommon.ID dependency = new DBCommon.ID();
                dependency.value = rsc.DataID;
                d.Add(dependency);
            }
            else if (type == typeof(DX9PayloadLoader.IDirect3DIndexBuffer9Rsc))
            {
                DX9PayloadLoader.IDirect3DIndexBuffer9Rsc rsc = (DX9PayloadLoader.IDirect3DIndexBuffer9Rsc)m_resource;
                DBCommon.ID dependency = new DBCommon.ID();
                dependency.value = rsc.DataID;
                d.Add(dependency);
            }

            // Holds zero, one or two entries, depending on which branch matched.
            return d;
        }

        /// <summary>
        /// Exposes the decoded payload directly; it is null before FromBuffer.
        /// </summary>
        public DX9PayloadLoader.Resource ResourcePayload { get { return m_resource; } }
        override public void FromBuffer(byte[] buffer, UInt16 subtype)
        {
            // Subtype and size are stored before decoding, so if LoadResource throws, these fields
            // are already updated while m_resource keeps its earlier value.
            m_subtype = subtype;
            // Reading Length means a null buffer throws here, before the loader is called.
            m_initializationBufferSize = buffer.Length;
            // The 16-bit subtype is cast to RESINFO_TYPE, which selects how the loader interprets
            // the bytes.
            m_resource = DX9PayloadLoader.LoadResource((DX9PayloadLoader.RESINFO_TYPE)subtype, buffer);
        }

        override public byte[] ToBuffer()
        {
            // Encodes with the subtype kept by FromBuffer, so decoding and re-encoding use the
            // same RESINFO_TYPE.
            return DX9PayloadLoader.EncodeResource((DX9PayloadLoader.RESINFO_TYPE)m_subtype, m_resource);
        }

        /// <summary>
        /// Only exact vertex shader or pixel shader payloads convert; each is wrapped in a
        /// DisplayableShaderResource for display, and any other type throws.
        /// </summary>
        override public ShaderResource ConvertToShaderResource()
        {
            ShaderResource shaderResource = new ShaderResource();
            Type type = m_resource.GetType();
            if (type == typeof(DX9PayloadLoader.IDirect3DVertexShader9Rsc))
            {
                DX9PayloadLoader.IDirect3DVertexShader9Rsc rsc = (DX9PayloadLoader.IDirect3DVertexShader9Rsc)m_resource;
                shaderResource.shaderInfo = new DX9.Structures.DisplayableShaderResource(rsc);
            }
            else if (type == typeof(DX9PayloadLoader.IDirect3DPixelShader9Rsc))
            {
                DX9PayloadLoader.IDirect3DPixelShader9Rsc rsc = (DX9PayloadLoader.IDirect3DPixelShader9Rsc)m_resource;
                shaderResource.shaderInfo = new DX9.Structures.DisplayableShaderResource(rsc);
            }
            else
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.INTERNAL_ERROR, GT.MANAGED_RETURN.UNEXPECTED, "Attempted to convert non-shader resource into shader resource.");
            }
            return shaderResource;
        }

        override public PixelConverter CreatePixelConverter()
        {
            // The converter is built from the surface description's pixel format, so only the two
            // surface types qualify; every other type reaches the throw at the end.
            Type type = m_resource.GetType();
            if (type == typeof(DX9PayloadLoader.IDirect3DSurface9Rsc))
            {
                DX9PayloadLoader.IDirect3DSurface9Rsc rSurface = (DX9PayloadLoader.IDirect3DSurface9Rsc)m_resource;
                return new DX9.Structures.PixelConverterDX9(rSurface.Description.Format);
            }
            else if (type == typeof(DX9PayloadLoader.IDirect3DSurface9ExRsc))
            {
                DX9PayloadLoader.IDirect3DSurface9ExRsc rSurfaceEx = (DX9PayloadLoader.IDirect3DSurface9ExRsc)m_resource;
                return new DX9.Structures.PixelConverterDX9(rSurfaceEx.Description.Format);
            }
            throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.INTERNAL_ERROR, GT.MANAGED_RETURN.UNEXPECTED, "Attempted to create a pixel converter for something that doesn't have pixels.");
        }

        override public int[] GetSurfaceDimensions()
        {
            // Returns a two-element array in the order width, height; for example, a 1024 by 768
            // surface gives {1024, 768}.
            Type type = m_resource.GetType();
            if (type == typeof(DX9PayloadLoader.IDirect3DSurface9Rsc))
            {
                DX9PayloadLoader.IDirect3DSurface9Rsc rSurface = (DX9PayloadLoader.IDirect3DSurface9Rsc)m_resource;
                // Width and Height are cast to int.
                int[] dims = new int[]{(int)rSurface.Description.Width, (int)rSurface.Description.Height};
                return dims;
            }
            else if (type == typeof(DX9PayloadLoader.IDirect3DSurface9ExRsc))
            {
                DX9PayloadLoader.IDirect3DSurface9ExRsc rSurfaceEx = (DX9PayloadLoader.IDirect3DSurface9ExRsc) m_resource;
                int[] dims = new int[] { (int)rSurfaceEx.Description.Width, (int)rSurfaceEx.Description.Height };
                return dims;
            }
            throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.INTERNAL_ERROR, GT.MANAGED_RETURN.UNEXPECTED, "Attempted to query the dimensions for a resource that is not a surface type.");
        }

        /// <summary>
        /// Every DX9 resource reports 0 here.
        /// </summary>
        public override uint GetClassLinkageID()
        {
            return 0;
        }

        /// <summary>
        /// Uses an is test instead of exact type equality, so a class derived from
        /// IDirect3DSurface9Rsc also yields its ParentID. Any payload that is not an
        /// IDirect3DSurface9Rsc yields 0.
        /// </summary>
        public override uint GetResourceDependencyID()
        {
            uint parentResourceId = 0;
            if (m_resource is DX9PayloadLoader.IDirect3DSurface9Rsc)
            {
                parentResourceId = (m_resource as DX9PayloadLoader.IDirect3DSurface9Rsc).ParentID;
            }
            return parentResourceId;
        }
    }
}
