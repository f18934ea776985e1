/*
 * Defines the DX1x base for element data. Derived classes supply two things: the raw loader bytes
 * and a Direct3D-style input layout. Most of the inherited conversions return a new
 * default-constructed object on every call. ConvertAndGetVertexElements is the one conversion with
 * real work: it reads the derived layout and reduces each element to the generic vertex element
 * description. The nested types hold the layout element fields and a sized byte payload.
 */
using System;
using System.Collections.Generic;
using DBCommon;

namespace Database.Liaisons.DX1x
{
    public abstract class Data : Database.Liaisons.Data
    {
        public abstract Database.Liaisons.DX1x.Data.StringData ConvertToLoaderData();
        public abstract Database.Liaisons.DX1x.Data.InputLayoutData ConvertToLayoutData();

        public Data(ID elementId)
            : base(elementId)
        {
        }

        /// <summary>
        /// A new empty list is returned on each call, so callers may modify it freely.
        /// </summary>
        public override System.Collections.Generic.List<DBCommon.ID> GetDataDependencies()
        {
            return new List<ID>();
        }

        /// <summary>
        /// These conversions carry no DX1x content. Each call returns a separate,
        /// default-constructed instance.
        /// </summary>
        public override ConstantRegisterData ConvertToConstantRegisterData()
        {
            return new ConstantRegisterData();
        }

        public override ConstantRegisterChunkData ConvertToConstantRegisterChunkData(Type type)
        {
            return new ConstantRegisterChunkData();
        }

        public override MatrixSet ConvertToMatrixSet()
        {
            return new MatrixSet();
        }

        public override PaletteData ConvertToPaletteData()
        {
            return new PaletteData();
        }

        public override ClipPlaneData ConvertToClipPlaneData()
        {
            return new ClipPlaneData();
        }

        public override LightData ConvertToLights()
        {
            return new LightData();
        }

        /// <summary>
        /// ConvertToLayoutData is called once per call. Only Format, InputSlot and
        /// AlignedByteOffset are carried over; the semantic name and index, the slot class and the
        /// instance step rate are dropped. A layout whose Elements is null makes the foreach throw
        /// NullReferenceException, which is also the default for a new InputLayoutData struct.
        /// </summary>
        public override List<Database.Liaisons.Data.VertexElementDesc> ConvertAndGetVertexElements()
        {
            var result = new List<Liaisons.Data.VertexElementDesc>();
            var layout = ConvertToLayoutData();
            foreach (var elem in layout.Elements)
            {
                var target = new Liaisons.Data.VertexElementDesc();
                target.Format = elem.Format;
                target.InputSlot = elem.InputSlot;
                target.AlignedByteOffset = elem.AlignedByteOffset;
                result.Add(target);
            }
            return result;
        }

        /// <summary>
        /// The values are fixed at 0 and 1.
        /// </summary>
        public enum INPUT_CLASSIFICATION
        {
            INPUT_PER_VERTEX_DATA = 0,
            INPUT_PER_INSTANCE_DATA = 1
        }

        public struct Element_Desc
        {
            public ulong SemanticName;
            public uint SemanticIndex;
            public Database.Liaisons.DXGI.DXGIPayloadLoader.DXGI_FORMAT Format;
            public uint InputSlot;
            public uint AlignedByteOffset;
            public INPUT_CLASSIFICATION InputSlotClass;
            public uint InstanceDataStepRate;
        }

        public struct InputLayoutData
        {
            /// <summary>
            /// NumElem is stored separately from the array, and nothing here checks that it matches
            /// Elements.Length. The conversion above walks Elements and ignores NumElem.
            /// </summary>
            public uint NumElem;
            public Element_Desc[] Elements;
            public uint InputSignatureSize;
            public byte[] InputSignature;
        };

        public struct StringData
        {
            /// <summary>
            /// DataSize sits beside Data, but nothing here checks it against Data.Length.
            /// </summary>
            public uint DataSize;
            public byte[] Data;
        };
    }
}
