using System;
using System.IO;
using System.Runtime.InteropServices;
using GT;

namespace rpc_stub
{
    public partial class RPCClientSession
    {
        public partial class PlaybackAPIImpl
        {
            /// <summary>
            /// Every playback call sends the queued entry data first, so the server sees the calls
            /// in the order they were made.
            /// </summary>
            BinaryReader PlaybackCall(RpcOp in_op, Action<BinaryWriter> in_args)
            {
                FlushSetEntryDataBatch();
                return Call(in_op, in_args);
            }

            static uint Register(PlaybackMetricHandler in_metric, PlaybackEntryDataHandler in_data, PlaybackPixelHistoryHandler in_pixels,
                                 PlaybackShaderProfileHandler in_profile, PlaybackProcessedDataHandler in_progress, PlaybackErrorHandler in_error)
            {
                // Every playback key comes from the session's one callback target, so its receive
                // thread dispatches the callbacks of every request.
                return m_session.m_callbackTarget.RegisterDelegateContext(in_metric, in_data, in_pixels, in_profile, in_progress, in_error);
            }

            public void Open(String in_fileName, PlaybackErrorHandler in_errorHandler)
            {
                // The key is registered before the call is sent, so callbacks that arrive at once
                // find their handlers. Open sets only the error handler.
                uint key = Register(null, null, null, null, null, in_errorHandler);
                PlaybackCall(RpcOp.Open, w => { w.WriteStr(in_fileName); w.Write(key); });
            }

            public void Close()
            {
                PlaybackCall(RpcOp.Close, null);
            }

            public void GetFileInfo(ref FILE_INFO out_info)
            {
                byte[] header = PlaybackCall(RpcOp.GetFileInfo, null).ReadByteArray();
                // Pinned so the address given to PtrToStructure cannot move while it copies. The
                // header must hold at least one whole FILE_INFO.
                GCHandle pin = GCHandle.Alloc(header, GCHandleType.Pinned);
                try
                {
                    out_info = (FILE_INFO)Marshal.PtrToStructure(pin.AddrOfPinnedObject(), typeof(FILE_INFO));
                }
                finally
                {
                    // Freed even when marshaling throws, so no pinned handle is left behind.
                    pin.Free();
                }
            }

            public global::Playback.Entry[] GetEntries()
            {
                BinaryReader r = PlaybackCall(RpcOp.GetEntries, null);
                // The reply is a count followed by that many records, and a count of zero gives an
                // empty array. The field reads must stay in this order.
                global::Playback.Entry[] entries = new global::Playback.Entry[r.ReadInt32()];
                for (int i = 0; i < entries.Length; i++)
                {
                    entries[i].Id = r.ReadUInt32();
                    entries[i].Type = (ENTRY_TYPE)r.ReadInt32();
                    entries[i].Subtype = r.ReadUInt16();
                    entries[i].Size = r.ReadUInt32();
                    entries[i].Present = r.ReadBoolean();
                }
                return entries;
            }

            /// <summary>
            /// Reads as many bytes as the buffer holds from the entry's current data, from in_offset.
            /// </summary>
            public void GetEntryData(UInt32 in_id, UInt32 in_offset, ref byte[] io_data)
            {
                GetData(RpcOp.GetEntryData, in_id, in_offset, ref io_data);
            }

            public void GetDisplayErgMapInstance(UInt32 in_id, UInt32 in_offset, ref byte[] io_data)
            {
                GetData(RpcOp.GetDisplayErgMapInstance, in_id, in_offset, ref io_data);
            }

            void GetData(RpcOp in_op, UInt32 in_id, UInt32 in_offset, ref byte[] io_data)
            {
                // The buffer's length is the amount requested, and the server may send fewer
                // bytes. With a 64-byte buffer and 40 bytes returned, the first 40 are overwritten
                // and the last 24 keep their old contents. io_data itself is never replaced.
                int length = io_data.Length;
                byte[] data = PlaybackCall(in_op, w => { w.Write(in_id); w.Write(in_offset); w.Write(length); }).ReadByteArray();
                Array.Copy(data, io_data, Math.Min(data.Length, length));
            }

            void SetEntryDataBatch(global::Playback.EntryInfo[] in_entries, byte[] in_data)
            {
                // Uses Call rather than PlaybackCall, so sending the batch does not start another
                // flush.
                Call(RpcOp.SetEntryDataBatch, w => WriteBatch(w, in_entries, in_data));
            }

            internal static void WriteBatch(BinaryWriter w, global::Playback.EntryInfo[] in_entries, byte[] in_data)
            {
                // The layout is the entry count, then id, version, offset and size for each entry,
                // then the data block.
                w.Write(in_entries.Length);
                foreach (global::Playback.EntryInfo info in in_entries)
                {
                    w.Write(info.id);
                    w.Write(info.version);
                    w.Write(info.offset);
                    w.Write(info.size);
                }
                w.WriteBytes(in_data);
            }

            public void CreateEntryDataVersion(UInt32 in_baseVersion, UInt32 in_newVersion)
            {
                PlaybackCall(RpcOp.CreateEntryDataVersion, w => { w.Write(in_baseVersion); w.Write(in_newVersion); });
            }

            public void DeleteEntryDataVersion(UInt32 in_version)
            {
                PlaybackCall(RpcOp.DeleteEntryDataVersion, w => w.Write(in_version));
            }

            public void CreateTemporaryObject(ENTRY_TYPE in_type, UInt16 in_subtype, UInt32 in_id, UInt32 in_size)
            {
                // The type is written as a 4-byte int and the subtype as 2 bytes, and these widths
                // are part of the wire format.
                PlaybackCall(RpcOp.CreateTemporaryObject, w => { w.Write((int)in_type); w.Write(in_subtype); w.Write(in_id); w.Write(in_size); });
            }

            public void DeleteTemporaryObjects(UInt32[] in_ids)
            {
                PlaybackCall(RpcOp.DeleteTemporaryObjects, w => w.Write(in_ids));
            }

            public GT_METRIC_SUPPORT_EX[] GetAvailableMetrics()
            {
                BinaryReader r = PlaybackCall(RpcOp.GetAvailableMetrics, null);
                // This reply has the same count-then-records layout as GetEntries, with nine reads
                // per metric in a fixed order.
                GT_METRIC_SUPPORT_EX[] metrics = new GT_METRIC_SUPPORT_EX[r.ReadInt32()];
                for (int i = 0; i < metrics.Length; i++)
                {
                    metrics[i].Id = r.ReadUInt32();
                    metrics[i].Type = (GT_METRIC_TYPE)r.ReadInt32();
                    metrics[i].Public = r.ReadBoolean();
                    metrics[i].Uri = r.ReadString();
                    metrics[i].Name = r.ReadString();
                    metrics[i].Description = r.ReadString();
                    metrics[i].Units = r.ReadString();
                    metrics[i].MetricGroup = r.ReadString();
                    metrics[i].Category = r.ReadString();
                }
                return metrics;
            }

            /// <summary>
            /// Plays the ergs back; their metric values arrive on the callback thread, one call of
            /// in_metricHandler per erg.
            /// </summary>
            public void Playback(UInt32[] in_ergIds, UInt32[] in_overrideFlags, UInt32 in_version, UInt32[] in_metrics,
                                 PlaybackMetricHandler in_metricHandler, PlaybackErrorHandler in_errorHandler)
            {
                uint key = Register(in_metricHandler, null, null, null, null, in_errorHandler);
                // Callback frames carry this key, which is how Dispatch finds in_metricHandler on
                // the receive thread.
                PlaybackCall(RpcOp.Playback, w => { w.Write(key); w.Write(in_ergIds); w.Write(in_overrideFlags); w.Write(in_version); w.Write(in_metrics); });
            }

            public void PlaybackBlock(UInt32[] in_startIds, UInt32[] in_endIds, UInt32[] in_overrideFlags, UInt32[] in_shaderCheck,
                                      UInt32 in_version, UInt32[] in_metrics,
                                      PlaybackMetricHandler in_metricHandler, PlaybackErrorHandler in_errorHandler)
            {
                uint key = Register(in_metricHandler, null, null, null, null, in_errorHandler);
                PlaybackCall(RpcOp.PlaybackBlock, w =>
                {
                    w.Write(key); w.Write(in_startIds); w.Write(in_endIds); w.Write(in_overrideFlags); w.Write(in_shaderCheck);
                    w.Write(in_version); w.Write(in_metrics);
                });
            }

            public void PlaybackCaptureRenderTarget(UInt32 in_version, UInt32[] in_resourceIds, UInt32[] in_ergIds,
                                                    UInt32 in_sizeX, UInt32 in_sizeY, UInt32[] in_flags, UInt32[] in_overrideFlags,
                                                    PlaybackEntryDataHandler in_dataHandler, PlaybackErrorHandler in_errorHandler)
            {
                // Only the entry-data and error handlers are set, so the metric, pixel and profile
                // slots stay null for this key.
                uint key = Register(null, in_dataHandler, null, null, null, in_errorHandler);
                PlaybackCall(RpcOp.PlaybackCaptureRenderTarget, w =>
                {
                    w.Write(key); w.Write(in_version); w.Write(in_resourceIds); w.Write(in_ergIds);
                    w.Write(in_sizeX); w.Write(in_sizeY); w.Write(in_flags); w.Write(in_overrideFlags);
                });
            }

            public void PlaybackPixelHistory(UInt32 in_version, UInt32[] in_ergIds, UInt32[] in_overrideFlags, UInt32 in_renderTargetId,
                                             UInt32 in_x, UInt32 in_y,
                                             PlaybackPixelHistoryHandler in_historyHandler, PlaybackErrorHandler in_errorHandler)
            {
                uint key = Register(null, null, in_historyHandler, null, null, in_errorHandler);
                PlaybackCall(RpcOp.PlaybackPixelHistory, w =>
                {
                    w.Write(key); w.Write(in_version); w.Write(in_ergIds); w.Write(in_overrideFlags);
                    w.Write(in_renderTargetId); w.Write(in_x); w.Write(in_y);
                });
            }

            public void PlaybackShaderProfile(UInt32 in_version, UInt32 in_stage, UInt32 in_ergId, UInt32[] in_ergIds, UInt32[] in_overrideFlags,
                                              PlaybackShaderProfileHandler in_profileHandler, PlaybackProcessedDataHandler in_progressHandler,
                                              PlaybackErrorHandler in_errorHandler, UInt32 in_modeFlags)
            {
                // Progress frames for this key go to in_progressHandler and profile results go to
                // in_profileHandler.
                uint key = Register(null, null, null, in_profileHandler, in_progressHandler, in_errorHandler);
                PlaybackCall(RpcOp.PlaybackShaderProfile, w =>
                {
                    w.Write(key); w.Write(in_version); w.Write(in_stage); w.Write(in_ergId); w.Write(in_ergIds);
                    w.Write(in_overrideFlags); w.Write(in_modeFlags);
                });
            }

            public Boolean CheckShaderProfileSupport()
            {
                return PlaybackCall(RpcOp.CheckShaderProfileSupport, null).ReadBoolean();
            }

            public Boolean CheckIsaSupport()
            {
                return PlaybackCall(RpcOp.CheckIsaSupport, null).ReadBoolean();
            }

            public void CancelShaderProfileRequest()
            {
                PlaybackCall(RpcOp.CancelShaderProfileRequest, null);
            }

            public void SetDefaultColors(UInt32[] in_colors)
            {
                PlaybackCall(RpcOp.SetDefaultColors, w => w.Write(in_colors));
            }

            public void GetDeviceSpecificInfo(UInt32 in_deviceId, ref byte[] io_info)
            {
                int length = io_info.Length;
                // The same partial-copy rule as GetData applies: at most io_info.Length bytes are
                // copied and the rest are left as they were.
                byte[] data = PlaybackCall(RpcOp.GetDeviceSpecificInfo, w => { w.Write(in_deviceId); w.Write(length); }).ReadByteArray();
                Array.Copy(data, io_info, Math.Min(data.Length, length));
            }
        }
    }
}
