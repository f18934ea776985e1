/*
 * Drives the capture data layer from the command line in one of three modes chosen from the
 * arguments. It opens a capture, pumps messages until the open callback fires, then reads results
 * through Wait, which makes each callback-style request blocking. The static FrameDB.MrsCutie is
 * disposed before each return that follows its creation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Database;
using Database.Elements;
using Database.Liaisons;
using DBCommon;
using ProgressDial;
using Tests.DatabaseLiaisonsTests;

namespace FrameCapture
{
    /// <summary>
    /// The host's part for the frame-capture data layer: opens the OpenGL capture given on the command
    /// line and prints its calls, draws, regions, the GL state of one draw and a shader's source, and
    /// saves one texture as a PNG. With --server it connects to a playback server, lists its captures,
    /// opens one (a DX capture) through the local cache and prints its calls and draws; --write writes
    /// a DX capture.
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            // Remote mode needs exactly three arguments; any other use of --server falls to the
            // usage check below.
            bool remote = args.Length == 3 && args[0] == "--server";
            // --write runs before any data layer exists and only for DX11 or DX9; another API
            // name, as in --write DX10 f, ends in the usage message.
            if (args.Length == 3 && args[0] == "--write" && (args[1] == "DX11" || args[1] == "DX9"))
            {
                if (args[1] == "DX11")
                    DXCaptureWriter.WriteDX11(args[2], new GT.GT_DEVICE_CONFIG());
                else
                    DXCaptureWriter.WriteDX9(args[2], new GT.GT_DEVICE_CONFIG());
                return 0;
            }
            if (args.Length < 1 || (args[0].StartsWith("--") && !remote))
            {
                Console.Error.WriteLine("usage: FrameCapture.exe CAPTURE [PNG] | --server ADDRESS:PORT NAME | --write DX11|DX9 FILE");
                return 2;
            }

            // Every later call reads this static instance, so it is set before anything else
            // touches the data layer.
            FrameDB.MrsCutie = new FrameDB();
            FrameDB.MrsCutie.SetTiming(new MemPerf());
            // The form is never shown; reading Handle creates its window so ProgressDialog, which
            // posts its updates with BeginInvoke on its parent, has a handle to post to.
            Form parent = new Form();
            IntPtr window = parent.Handle;
            ManualResetEvent ready = new ManualResetEvent(false);
            try
            {
                if (remote)
                {
                    // In remote mode errors are printed, and yes/no questions are printed as
                    // warnings and answered true.
                    GlobalExceptionCatcher.Instance.ErrorCallback = ex => Console.Error.WriteLine("error: " + ex.GetUserUnderstandableMessage());
                    GlobalExceptionCatcher.Instance.YesNoErrorCallback = ex => { Console.Error.WriteLine("warning (going on): " + ex.GetUserUnderstandableMessage()); return true; };
                    FrameDB.MrsCutie.Connect(args[1], null, null);
                    Console.WriteLine("Captures on {0}:", args[1]);
                    foreach (string name in FrameDB.MrsCutie.RemoteFileList())
                        Console.WriteLine("  " + name);
                    // The local copy goes in a temp subfolder, created if absent, under the same
                    // name the capture has on the server.
                    string cache = Path.Combine(Path.GetTempPath(), "FrameCaptureCache");
                    Directory.CreateDirectory(cache);
                    FrameDB.MrsCutie.OpenCaptureFile(args[2], Path.Combine(cache, args[2]), false, () => ready.Set(), null, new ProgressDialog(parent));
                }
                else
                    FrameDB.MrsCutie.OpenCaptureFile_GL(args[0], () => ready.Set(), null, new ProgressDialog(parent));
            }
            catch (GT.ManagedException ex)
            {
                // Only GT.ManagedException yields exit code 1 here; other exceptions propagate out
                // of Main.
                Console.Error.WriteLine("error: " + ex.GetUserUnderstandableMessage());
                FrameDB.MrsCutie.Dispose();
                return 1;
            }
            // Pumps messages between 20 ms waits so the parent's queued BeginInvoke work runs
            // while the open is pending.
            while (!ready.WaitOne(20))
                Application.DoEvents();

            List<Database.Elements.LogEntry> calls = Wait<List<Database.Elements.LogEntry>>(cb => FrameDB.MrsCutie.GetLogEntries(new LogEntriesCallback(cb)));
            Console.WriteLine("Calls:");
            foreach (Database.Elements.LogEntry call in calls)
                Console.WriteLine("  {0} {1}", call.Id.value, call.MyLiaison.GetCall(false));

            Console.WriteLine("Draws:");
            // GetErgs returns directly, unlike the callback-based reads; each line ends in
            // primitive count and type as "count x type".
            foreach (Erg erg in FrameDB.MrsCutie.GetErgs())
                Console.WriteLine("  {0} {1} {2} x {3}", erg.Id.value, erg.MyLiaison.GetCall(false), erg.MyLiaison.GetPrimitiveCount(), erg.MyLiaison.GetPrimitiveType());
            if (remote)
            {
                FrameDB.MrsCutie.Dispose();
                return 0;
            }

            Console.WriteLine("Regions:");
            foreach (Region region in Wait<List<Region>>(cb => FrameDB.MrsCutie.GetRegions(new RegionsCallback(cb), REGION_TYPE.ALL)))
                Console.WriteLine("  {0}: draws {1} to {2} ({3})", region.Id.value, region.ErgStart.value, region.ErgEnd.value, region.ErgCount);

            // Everything below inspects only the first draw; with no draws this index fails.
            Erg draw = FrameDB.MrsCutie.GetErgs()[0];
            State state = StateOf(draw);
            Console.WriteLine("GL state of draw {0}:", draw.Id.value);
            foreach (StateComponent component in state.GetComponents())
            {
                Console.WriteLine("  {0}", component.GetComponentName());
                foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(component))
                    Console.WriteLine("    {0} = {1}", property.Name, property.GetValue(component));
            }

            // First throws InvalidOperationException when the state lists no shaders, and likewise
            // below when it lists no textures.
            ID shaderId = state.GetShaders().First();
            // The stage argument of the loader callback is dropped so Wait receives a single
            // value.
            ShaderLoader shader = Wait<ShaderLoader>(cb => LiaisonsBase.MisterOfficer.SudoLoadMeAShader(shaderId, 0, (loader, stage) => cb(loader)));
            Console.WriteLine("Shader {0} source:\n{1}", shaderId.value, shader.ShaderData.SourceCode);

            ID textureId = state.GetTextureIds().First();
            TextureLoader texture = Wait<TextureLoader>(cb => LiaisonsBase.MisterOfficer.SudoLoadMeATexture(draw.Id, textureId, new TextureLoaderCallback(cb)));
            string png = args.Length > 1 ? args[1] : "texture.png";
            texture.Surfaces[0][0].Bitmap.Save(png, ImageFormat.Png);
            Console.WriteLine("Texture {0} saved to {1}", textureId.value, png);
            FrameDB.MrsCutie.Dispose();
            return 0;
        }

        /// <summary>
        /// The state block of a draw, as the data layer loads it.
        /// </summary>
        static State StateOf(Erg erg)
        {
            // The draw holds only its state block's Id; the block is found by matching Id among
            // all blocks, and First throws if none matches.
            ID stateBlockId = erg.MyLiaison.GetStateBlockAssociation();
            return FrameDB.MrsCutie.GetStateBlocks().First(block => block.Id == stateBlockId).MyLiaison;
        }

        /// <summary>
        /// The callback stores the value and sets done; this thread waits with no timeout, so a
        /// callback that never fires blocks forever, while one that runs before ask returns leaves
        /// done set and WaitOne returns at once.
        /// </summary>
        static T Wait<T>(Action<Action<T>> ask)
        {
            T result = default(T);
            ManualResetEvent done = new ManualResetEvent(false);
            ask(value => { result = value; done.Set(); });
            done.WaitOne();
            return result;
        }
    }
}
