/*
 * Builds a small OpenGL frame capture on disk byte by byte and checks that FrameFile,
 * FrameFileInfo, StateBlockMgrGL and the native TexImage2Bmp export read back exactly what was
 * written. WriteCapture lays out a magic, header words, a system-info string and a run of
 * kind-tagged, length-prefixed records through the U, Str and Rec helpers. The constructor writes
 * that file to a fresh temp path and opens it, and Dispose closes it and deletes it. xUnit
 * constructs the class anew for each test, so every test reads its own copy, and tests that need a
 * different file write and delete their own.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using DBCommon;
using FrameElementsManaged;
using FrameFileManaged;
using Xunit;

namespace Tests.FrameElementsManagedTests
{
    public class GLCaptureTests : IDisposable
    {
        // As OpenGL/GLSurface.cs of DatabaseLiaisons imports it.
        [DllImport("FrameDataManagedWrappers.dll", EntryPoint = "GLFF_TexImage2Bmp", CallingConvention = CallingConvention.Cdecl)]
        static extern int TexImage2Bmp(uint in_width, uint in_height, uint in_pitch, uint in_format, uint in_type, uint in_upsideDown, [MarshalAs(UnmanagedType.LPArray)] byte[] in_data, ref IntPtr ptr);

        /// <summary>
        /// Source text stored as data resource 12 and expected back unchanged from GetShaderSource.
        /// </summary>
        const string Shader = "void main() { gl_FragColor = vec4(1.0); }";
        /// <summary>
        /// Sixteen bytes, four per texel of the 2x2 texture 20; the last texel has alpha 128, so
        /// the bitmap check can see that alpha is carried through.
        /// </summary>
        static readonly byte[] Texels = { 255, 0, 0, 255, 0, 255, 0, 255, 0, 0, 255, 255, 10, 20, 30, 128 };
        /// <summary>
        /// GetTempFileName creates an empty file; WriteCapture replaces its contents through
        /// File.Create.
        /// </summary>
        readonly string m_path = Path.GetTempFileName();
        readonly FrameFile m_ff;
        readonly StateBlockMgrGL m_sbm;

        public GLCaptureTests()
        {
            // The file must be complete before FrameFile and StateBlockMgrGL open it, so the write
            // comes first; field initializers run before this body, so m_path is already set.
            WriteCapture(m_path);
            m_ff = new FrameFile(m_path);
            m_sbm = new StateBlockMgrGL(m_path, m_ff);
        }

        public void Dispose()
        {
            // Order matters: the reader is disposed before the file it reads is deleted.
            m_ff.Dispose();
            File.Delete(m_path);
        }

        // Writes a capture in the format described at the top of stubs/native/FrameElements.c.
        internal static void WriteCapture(string path, int previewLength = 40)
        {
            // Every multi-byte value goes through BinaryWriter, so uints and floats are written
            // little-endian.
            using (var w = new BinaryWriter(File.Create(path)))
            {
                // Four ASCII magic bytes open the file; the plain text file in
                // AFileThatIsNotACaptureIsRefused has other leading bytes and is expected to
                // report type 0.
                w.Write(Encoding.ASCII.GetBytes("GLFC"));
                // The leading 2 is the type that GetFrameFileTypeWithInfo is expected to report,
                // the second word is the version FrameFileInfo itself reports, and the last is 40,
                // equal to the largest id anywhere in the file.
                U(w, 2, FrameFileInfo.GetFrameFileVersion(), 1 << 2, 40);
                // Length-prefixed UTF-8 string that GetSystemInfo is expected to return verbatim,
                // newline included.
                Str(w, "GPU: test\nOS: Linux");
                // Kind 1 records are API calls: the id, three words, then primitive type, call
                // name and parameter text. Call 1 has all three words zero and an empty primitive
                // type, and is expected not to be an erg.
                Rec(w, 1, b => { U(b, 1, 0, 0, 0); Str(b, ""); Str(b, "glClear"); Str(b, "mask = GL_COLOR_BUFFER_BIT"); });
                // GetAPICallName(2, true) is expected to join the name and this parameter text
                // with a newline; the primitive count 2 that the test reads back is the last of
                // the three words.
                Rec(w, 1, b => { U(b, 2, 1, 1, 2); Str(b, "GL_TRIANGLES"); Str(b, "glDrawArrays"); Str(b, "mode = GL_TRIANGLES\nfirst = 0\ncount = 6"); });
                Rec(w, 1, b => { U(b, 3, 1, 1, 1); Str(b, "GL_TRIANGLE_STRIP"); Str(b, "glDrawElements"); Str(b, "count = 3"); });
                // Kind 2 records are data resources: the id, a type word, then raw bytes whose
                // size comes only from the record length, here the 16 texel bytes of resource 10.
                Rec(w, 2, b => { U(b, 10, 5); b.Write(Texels); });
                // Two bytes, one per texel of the 2x1 texture 21.
                Rec(w, 2, b => { U(b, 11, 5); b.Write(new byte[] { 0, 200 }); });
                // Type 7 is what GetDataResourceType(12) is expected to return; the shader text is
                // stored without a terminator.
                Rec(w, 2, b => { U(b, 12, 7); b.Write(Encoding.UTF8.GetBytes(Shader)); });
                // Kind 4 records are textures: id 20 points at data resource 10 with a 2x2 size,
                // followed by the format and type words that the test reads back as written.
                Rec(w, 4, b => U(b, 20, 1, 1, 10, 0x0DE1, 0, 2, 2, 0x1908, 0x1401));
                // Texture 21 points at data resource 11 and is 2 wide by 1 high, matching that
                // resource's two bytes; erg 3's state binds it.
                Rec(w, 4, b => U(b, 21, 1, 1, 11, 0x0DE1, 0, 2, 1, 0x1909, 0x1401));
                // Kind 5 records are shaders: after the id and the word 2 come the shader type,
                // compiled flag 1 and source resource 12, the three values ReadsAShadersSource
                // checks.
                Rec(w, 5, b => U(b, 30, 2, 0x8B30, 1, 12));
                // Kind 6 holds framebuffer 40; the 3 matches GetResourceType(40), and the
                // uint.MaxValue color buffer id is read back unchanged.
                Rec(w, 6, b => U(b, 40, 3, uint.MaxValue));
                // One kind 3 state record per erg, so call 1 gets no state block and
                // GetStateblockForErg(1) is null.
                foreach (uint erg in new uint[] { 2, 3 })
                {
                    Rec(w, 3, b =>
                    {
                        // Fixed part: erg id, framebuffer 40, texture 20 or 21 on unit erg - 2 (0
                        // or 1) with the target the test reads back, shader 30, and last 3,
                        // matching the three state entries that follow.
                        U(b, erg, 40, 1, erg == 2 ? 20u : 21u, erg - 2, 0x0DE1, 1, 30, 0, 0, 0, 0, 3);
                        // Each entry is key, index 0, a value-kind word, a count and the values:
                        // here a boolean that is on at erg 2 and off at erg 3.
                        U(b, GL_STATE_KEY.GL_BLEND.value, 0, 2, 1, erg == 2 ? 1u : 0u);
                        // A uint entry holding 0x302 at erg 2 and 1 at erg 3.
                        U(b, GL_STATE_KEY.GL_BLEND_SRC_RGB.value, 0, 0, 1, erg == 2 ? 0x302u : 1u);
                        // A float entry of four values written by the loop below; the last value
                        // is the erg number, so erg 3 reads back 0.25, 0.5, 0.75, 3.
                        U(b, GL_STATE_KEY.GL_BLEND_COLOR.value, 0, 1, 4);
                        foreach (float f in new[] { 0.25f, 0.5f, 0.75f, erg }) b.Write(f);
                    });
                }
                // 2x2 preview, bottom row first: blue, (10,20,30); then red, green. A shorter length cuts it, 0 leaves it out.
                if (previewLength > 0)
                    Rec(w, 7, b =>
                    {
                        // Only bytes 12 and 14 are set, both to 2, for the 2x2 size; the other
                        // header bytes stay zero.
                        byte[] header = new byte[24];
                        header[12] = 2; header[14] = 2;
                        b.Write(header);
                        // RGBA bytes, four per pixel; the 24 header bytes plus these 16 make
                        // exactly 40, so the default previewLength keeps the whole image.
                        b.Write(new byte[] { 0, 0, 255, 255, 10, 20, 30, 255, 255, 0, 0, 255, 0, 255, 0, 255 });
                        // Cuts the record body to previewLength; 30 drops the last 10 pixel bytes,
                        // which NoOrACutPreviewGivesNoImage expects to yield no image.
                        b.BaseStream.SetLength(previewLength);
                    });
            }
        }

        /// <summary>
        /// Writes each value as a four-byte uint, in order, with no count prefix.
        /// </summary>
        internal static void U(BinaryWriter w, params uint[] values)
        {
            foreach (uint v in values) w.Write(v);
        }

        /// <summary>
        /// Writes the UTF-8 byte count as a uint, then the bytes; an empty string is a single zero
        /// length word.
        /// </summary>
        internal static void Str(BinaryWriter w, string s)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(s);
            w.Write((uint)bytes.Length);
            w.Write(bytes);
        }

        /// <summary>
        /// The body goes to a memory stream first because its length must be known before the
        /// record is written as kind, byte length, body.
        /// </summary>
        internal static void Rec(BinaryWriter w, uint kind, Action<BinaryWriter> body)
        {
            var ms = new MemoryStream();
            body(new BinaryWriter(ms));
            w.Write(kind);
            w.Write((uint)ms.Length);
            w.Write(ms.ToArray());
        }

        [Fact]
        public void OpensTheCaptureWithTypeVersionAndSystemInfo()
        {
            uint magic, version;
            Assert.Equal(2u, FrameFileInfo.GetFrameFileTypeWithInfo(m_path, out magic, out version));
            Assert.Equal(FrameFileInfo.GetFrameFileVersion(), version);
            Assert.True(m_ff.IsValid());
            Assert.Equal("GPU: test\nOS: Linux", m_ff.GetSystemInfo());
            Assert.NotEqual(0u, FrameElementsInfo.GetFrameElementsVersion());
        }

        [Fact]
        public void ListsCallsErgsAndDataResources()
        {
            // Ids come back in file order 1, 2, 3, and only calls 2 and 3 are ergs.
            Assert.Equal(new ID[] { 1, 2, 3 }, m_ff.GetAPICallIds());
            Assert.Equal("glDrawArrays", m_ff.GetAPICallName(2, false));
            Assert.Equal("glDrawArrays\nmode = GL_TRIANGLES\nfirst = 0\ncount = 6", m_ff.GetAPICallName(2, true));
            Assert.Equal(new ID[] { 2, 3 }, m_ff.GetErgIds());
            Assert.False(m_ff.IsAPICallAnErg(1));
            Assert.Equal(2u, m_ff.GetPrimitiveCount(2));
            Assert.Equal("GL_TRIANGLE_STRIP", m_ff.GetPrimitiveType(3));
            Assert.Equal((uint)CALL_SUB_TYPE.DRAW, m_ff.GetAPICallSubtype(3));
            Assert.Equal(new ID[] { 10, 11, 12 }, m_ff.GetDataResourceIds());
            Assert.Equal(7u, m_ff.GetDataResourceType(12));
            // 41 is one above 40, the largest id used anywhere in the capture.
            Assert.Equal(41u, (uint)m_ff.GenerateId());
        }

        [Fact]
        public void PreviewImageIsTopDownInItsColours()
        {
            // The preview is stored bottom row first, so the rows are expected swapped: red and
            // green on top, blue and (10,20,30) below, all opaque.
            using (var bmp = (Bitmap)m_ff.GetPreviewImage())
            {
                Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), bmp.GetPixel(0, 0).ToArgb());
                Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), bmp.GetPixel(1, 0).ToArgb());
                Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), bmp.GetPixel(0, 1).ToArgb());
                Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), bmp.GetPixel(1, 1).ToArgb());
            }
        }

        [Theory]
        [InlineData(0)]
        [InlineData(30)]
        public void NoOrACutPreviewGivesNoImage(int previewLength)
        {
            string path = Path.GetTempFileName();
            try
            {
                // 0 leaves the preview record out and 30 cuts it inside the pixel data; either way
                // no image is expected.
                WriteCapture(path, previewLength);
                using (var ff = new FrameFile(path))
                    Assert.Null(ff.GetPreviewImage());
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ReadsTheGLStateAtTwoCalls()
        {
            // Two state blocks, one per kind 3 record.
            Assert.Equal(2u, m_sbm.NumStateBlocks);
            Assert.True(m_sbm.HasGLESVersion(2));
            Assert.Null(m_sbm.GetStateblockForErg(1));
            StateBlockGL first = m_sbm.GetStateblockForErg(2), second = m_sbm.GetStateblockForErg(3);
            bool blend;
            uint[] src;
            float[] color;
            // A getter returns false for a key that was not captured, as GL_BLEND_DST_RGB shows
            // below; each out value is checked only after a true result.
            Assert.True(first.GetBoolState(GL_STATE_KEY.GL_BLEND, 0, out blend) && blend);
            Assert.True(second.GetBoolState(GL_STATE_KEY.GL_BLEND, 0, out blend) && !blend);
            Assert.True(first.GetUintState(GL_STATE_KEY.GL_BLEND_SRC_RGB, 0, 1, out src) && src[0] == 0x302);
            Assert.True(second.GetUintState(GL_STATE_KEY.GL_BLEND_SRC_RGB, 0, 1, out src) && src[0] == 1);
            Assert.True(second.GetFloatState(GL_STATE_KEY.GL_BLEND_COLOR, 0, 4, out color));
            // Take(4) limits the comparison to the four values written.
            Assert.Equal(new[] { 0.25f, 0.5f, 0.75f, 3f }, color.Take(4));
            Assert.False(first.GetUintState(GL_STATE_KEY.GL_BLEND_DST_RGB, 0, 1, out src));
            int unit, target;
            // Erg 3 binds only texture 21, on unit erg - 2 = 1.
            Assert.Equal(new ID[] { 21 }, second.GetTextureResourceIds());
            Assert.True(second.GetTextureBindings(21, out unit, out target) && unit == 1 && target == 0x0DE1);
            Assert.Equal(new ID[] { 30 }, second.GetShaderIds());
            Assert.Equal(40u, (uint)second.GetFramebufferId());
        }

        [Fact]
        public void ReadsATexturesImageDataAndItsBitmap()
        {
            Assert.Equal(new ID[] { 20, 21 }, m_sbm.GetTextureResourceIds());
            Assert.Equal(1u, m_sbm.GetTextureLevelsCount(20));
            TexResource tex;
            m_sbm.GetTextureResourceData(20, 0, out tex);
            // Boxed values are compared, so each expected literal carries the type of the field it
            // is matched with, uint or int.
            Assert.Equal(new object[] { 10u, 2, 2, 0x1908u, 0x1401u }, new object[] { tex.texResourceDataId, tex.TextureWidth, tex.TextureHeight, tex.TextureFormat, tex.TextureType });
            byte[] texels;
            // 16 is the byte count of data resource 10, its record body after the id and type
            // words.
            Assert.Equal(16u, m_sbm.GetTextureImageData(tex.texResourceDataId, out texels));
            Assert.Equal(Texels, texels);

            using (var bmp = new Bitmap(2, 2, PixelFormat.Format32bppArgb))
            {
                BitmapData bits = bmp.LockBits(new Rectangle(0, 0, 2, 2), ImageLockMode.WriteOnly, bmp.PixelFormat);
                IntPtr scan0 = bits.Scan0;
                // Pitch 8 is 2 texels times 4 bytes per row; the flip flag is 0, so rows land in
                // stored order and texel 0 becomes pixel (0,0).
                Assert.Equal(0, TexImage2Bmp(2, 2, 8, tex.TextureFormat, tex.TextureType, 0, texels, ref scan0));
                Assert.Equal(-1, TexImage2Bmp(2, 2, 8, 0x8C00, 0, 0, texels, ref scan0)); // PVRTC is not decoded
                bmp.UnlockBits(bits);
                // The first texel 255,0,0,255 is opaque red; the last, 10,20,30,128, keeps its
                // alpha of 128 at (1,1).
                Assert.Equal(Color.FromArgb(255, 255, 0, 0).ToArgb(), bmp.GetPixel(0, 0).ToArgb());
                Assert.Equal(Color.FromArgb(128, 10, 20, 30).ToArgb(), bmp.GetPixel(1, 1).ToArgb());
            }
        }

        [Fact]
        public void ReadsAShadersSource()
        {
            ShaderState shader;
            m_sbm.GetShaderResourceData(30, out shader);
            Assert.Equal(new uint[] { 0x8B30, 1, 12 }, new[] { shader.shaderType, shader.bIsCompiled, shader.shaderSourceResourceId });
            string source;
            m_sbm.GetShaderSource(shader.shaderSourceResourceId, out source);
            Assert.Equal(Shader, source);
        }

        [Fact]
        public void ReadsAFramebuffer()
        {
            // Data resources 10 to 12 are not among these; only the textures, the shader and the
            // framebuffer are.
            Assert.Equal(new ID[] { 20, 21, 30, 40 }, m_sbm.GetResourceIds());
            Assert.Equal(new ID[] { 40 }, m_sbm.GetFramebufferResourceIds());
            Assert.Equal(3, m_sbm.GetResourceType(40));
            Assert.Equal(40u, (uint)m_sbm.GetFinalFramebufferId());
            FramebufferResource fb;
            m_sbm.GetFramebufferResource(40, out fb);
            Assert.Equal(uint.MaxValue, fb.colorBufferResourceId);
        }

        [Fact]
        public void AFileThatIsNotACaptureIsRefused()
        {
            string path = Path.GetTempFileName();
            // Plain text, so the first four bytes are not the capture magic.
            File.WriteAllText(path, "not a frame capture, just some text");
            try
            {
                Assert.Equal(0u, FrameFileInfo.GetFrameFileType(path));
                using (var ff = new FrameFile(path))
                {
                    Assert.False(ff.IsValid());
                }
                // The single-argument constructor, given the same non-capture file, is expected to
                // yield no state block.
                Assert.Null(new StateBlockMgrGL(path).GetStateblockForErg(2));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
