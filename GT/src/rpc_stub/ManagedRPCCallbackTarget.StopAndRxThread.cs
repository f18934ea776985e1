using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using GT;

namespace rpc_stub
{
    partial class ManagedRPCCallbackTarget
    {
        public ManagedRPCCallbackTarget()
        {
            m_samples = new double[0][];
            m_sampleBufferPool = new Stack<double[]>();
            m_killEvent = new AutoResetEvent(false);
            m_handlerMutex = new Mutex();
            m_playbackDelegateMutex = new Mutex();
            m_playbackDelegateContexts = new Dictionary<uint, PlaybackDelegateSet>();
        }

        /// <summary>
        /// Ends the receive thread: its socket is closed under it, then it is joined unless the
        /// caller is that thread.
        /// </summary>
        public void Stop()
        {
            // Disconnecting makes Receive return null, which ends the RxThread loop.
            m_killEvent.Set();
            if (null != m_socket)
            {
                m_socket.Disconnect();
            }
            // The field is taken and cleared first, so a second Stop finds no thread and does not
            // join.
            Thread l_thread = m_thread;
            m_thread = null;
            if (null != l_thread && l_thread != Thread.CurrentThread)
            {
                // A handler that calls Stop runs on the receive thread, and joining itself would
                // never return.
                l_thread.Join();
            }
        }

        public static void TimeOutProc(object stateInfo)
        {
            ManagedRPCCallbackTarget l_me = (ManagedRPCCallbackTarget)stateInfo;
            if (null != l_me.m_timeOutHandler)
            {
                l_me.m_timeOutHandler();
            }
        }

        static void ShutdownProc(object stateInfo)
        {
            ManagedRPCCallbackTarget l_me = (ManagedRPCCallbackTarget)stateInfo;
            if (null != l_me.m_shutdownHandler)
            {
                l_me.m_shutdownHandler();
            }
        }

        /// <summary>
        /// Delivers the server's callback frames to the delegates registered under their key,
        /// until the connection closes.
        /// </summary>
        void RxThread()
        {
            BinaryReader r;
            while (null != (r = m_socket.Receive()))
            {
                // Held for the whole frame, so handlers run one at a time.
                m_handlerMutex.WaitOne();
                try
                {
                    Dispatch(r);
                }
                catch (Exception ex)
                {
                    // A failing frame is reported and the loop goes on to the next one. An
                    // existing ManagedException is passed on without being wrapped again.
                    SendErrorCallback(ex as ManagedException ?? new ManagedException(ex));
                }
                finally
                {
                    m_handlerMutex.ReleaseMutex();
                }
            }
        }

        void Dispatch(BinaryReader r)
        {
            RpcCallback kind = (RpcCallback)r.ReadInt32();
            if (kind == RpcCallback.Shutdown)
            {
                // Shutdown frames carry no key. The handler runs on a pool thread, outside
                // m_handlerMutex, so it can call Stop and join this thread.
                ThreadPool.QueueUserWorkItem(ShutdownProc, this);
                return;
            }
            uint key = r.ReadUInt32();
            PlaybackDelegateSet set;
            // Held only for the lookup, so a long handler does not block registrations from other
            // threads.
            m_playbackDelegateMutex.WaitOne();
            bool found = m_playbackDelegateContexts.TryGetValue(key, out set);
            m_playbackDelegateMutex.ReleaseMutex();
            if (!found)
            {
                // Frames with an unknown key are dropped and the rest of their payload is not
                // read.
                return;
            }
            bool done;
            switch (kind)
            {
                case RpcCallback.Metric:
                    // C# evaluates arguments left to right, so these reads follow the wire order.
                    set.metricHandler(r.ReadUInt32(), r.ReadDoubles());
                    break;
                case RpcCallback.EntryData:
                    set.entryDataHandler(r.ReadUInt32(), r.ReadUInt32(), r.ReadUInt32(), r.ReadUInt32(), r.ReadByteArray(), out done);
                    break;
                case RpcCallback.PixelHistory:
                    set.pixelHistoryHandler(r.ReadUInts(), r.ReadByteArray(), r.ReadUInts(), r.ReadByteArray());
                    break;
                case RpcCallback.ShaderProfile:
                    set.shaderProfileHandler(r.ReadByteArray());
                    break;
                case RpcCallback.Progress:
                    set.shaderProfilerProcessedHandler(r.ReadSingle());
                    break;
                case RpcCallback.Error:
                    set.errorHandler(new ManagedException(r.ReadInt32(), r.ReadInt32(), r.ReadString(), "playback server", 0));
                    break;
            }
        }
    }
}
