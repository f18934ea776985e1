/*
 * Declares the operations each resource liaison provides, among them creating a PixelConverter for
 * its data. PixelConverter turns a list of raw bytes into PixelColor values for the format in
 * m_format, and subclasses also define SizeInBytes.
 */
using System;
using System.Collections.Generic;

namespace Database.Liaisons
{
    /// <summary>
    /// Abstract Resource Liaison class.
    /// </summary>
    public abstract class Resource : LiaisonsBase
    {
        public Resource(DBCommon.ID elementId)
            : base(elementId)
        {
        }

        public abstract ShaderResource ConvertToShaderResource();
        public abstract PixelConverter CreatePixelConverter();
        public abstract int[] GetSurfaceDimensions();
        public abstract UInt32 GetClassLinkageID();
        public abstract UInt32 GetResourceDependencyID();
    }

    /// <summary>
    /// Converts raw pixel data of a resource into colors
    /// </summary>
    public abstract class PixelConverter
    {
        /// <summary>
        /// Set by subclasses and read through Format.
        /// </summary>
        protected PixelFormat m_format;

        public PixelFormat Format
        { get { return m_format; } }

        /// <summary>
        /// One converted pixel: a display color, a text description and up to four channel values.
        /// </summary>
        public class PixelColor
        {
            public System.Drawing.Color color;
            public String description;
            /// <summary>
            /// Each instance starts with its own four-element array, so subclasses can fill
            /// channels without allocating.
            /// </summary>
            public float[] channels = new float[4];
        }

        /// <summary>
        /// UNKNOWN is last, so its numeric value shifts if members are inserted above it.
        /// </summary>
        public enum PixelFormat
        {
            A8R8G8B8, A8R8G8B8S, A8R8G8B8UNORM, A8R8G8B8SNORM,
            X8R8G8B8,
            A8B8G8R8,
            R5G6B5, X1R5G5B5, A1R5G5B5, A4R4G4B4,
            A2B10G10R10, A2B10G10R10UNORM, B10G11R11F,
            A16B16G16R16, A16B16G16R16S, A16B16G16R16F, A16B16G16R16SNORM, A16B16G16R16UNORM,
            R8, R8S, R8UNORM, R8SNORM,
            R16, R16S, R16UNORM, R16SNORM, R16F,
            R8G8, R8G8S, R8G8UNORM, R8G8SNORM,
            R8G8B8, R8G8B8S,
            R16G16, R16G16S, R16G16UNORM, R16G16SNORM, R16G16F,
            R16G16B16, R16G16B16S,
            R32G32, R32G32S, R32G32F,
            R32, R32S, R32F,
            A32B32G32R32, A32B32G32R32S, A32B32G32R32F,
            R32G32B32, R32G32B32S, R32G32B32F,
            UNKNOWN
        }

        public abstract uint SizeInBytes();
        public abstract PixelColor[] Convert(List<byte> rawData, int pixelCount);
    }
}
