/*
 * Sends a file in fixed-size chunks, one per call, and reports integer progress to an optional
 * callback. Initialize takes the open reader, the transfer type and the name, and counts the
 * chunks. Each TxFileTransferRequested call then fills the caller's SubMessageFileTransfer with
 * the file metadata, the current chunk index and the next block of bytes, and advances the index.
 * Initialize must succeed before any chunk is requested, and Stop disposes the reader that the
 * caller handed in.
 */
using System;
using System.IO;
using Google.Protobuf;

namespace EarthConnectorPortableLib
{
    public class FileTransmitter
    {
        private StreamReader    m_file              = null;
        private int             m_nTotalMsgCount    = 0;
        private int             m_nCurrentChunkIndex = 0;
        private EFileTransferType m_eType           = EFileTransferType.VideoToStorage;
        private string          m_strFilename       = "";

        public Action<short> UpdateProgress         = null;

        private void OnUpdateProgress(short nProgress)
        {
            if( UpdateProgress != null )
                UpdateProgress(nProgress);
        }

        public bool Initialize(StreamReader file, EFileTransferType eType, string strFilename)
        {
            m_file      = file;
            m_eType     = eType;
            m_strFilename = strFilename;

            if( m_file != null )
            {
                // The chunk count is the length divided by the chunk size, rounded up: a length of
                // 2.5 chunks gives 2 here, then 3 after the remainder check.
                m_nTotalMsgCount        = (int)(m_file.BaseStream.Length / SubMessageFileTransfer.DefaultChunkSize);
                if ( m_file.BaseStream.Length % SubMessageFileTransfer.DefaultChunkSize != 0 )
                    m_nTotalMsgCount++;

                m_nCurrentChunkIndex    = 0;

                return true;
            }

            return false;
        }

        public bool TxFileTransferRequested( SubMessageFileTransfer txFileTransfer )
        {
            txFileTransfer.FileName             = m_strFilename;
            txFileTransfer.FileTransferType     = m_eType;
            txFileTransfer.FileLength           = m_file.BaseStream.Length;
            txFileTransfer.ChunkIndex           = m_nCurrentChunkIndex;
            byte[] aChunk = new byte[SubMessageFileTransfer.DefaultChunkSize];
            // Reads from the underlying stream rather than through the reader, so the bytes are
            // sent raw. The final chunk may be shorter, and only nRead bytes are copied into the
            // message.
            int nRead = m_file.BaseStream.Read(aChunk, 0, SubMessageFileTransfer.DefaultChunkSize);
            txFileTransfer.Chunk = ByteString.CopyFrom(aChunk, 0, nRead);

            m_nCurrentChunkIndex++;

            // Integer percentage of chunks sent, e.g. chunk 2 of 3 gives 66. An empty file is sent
            // as one empty chunk, which completes it.
            int nPercentage = (m_nTotalMsgCount > 0) ? 100*m_nCurrentChunkIndex/m_nTotalMsgCount : 100;
            short nProgress = (short)nPercentage;

            OnUpdateProgress(nProgress);

            return true;
        }

        public void Stop()
        {
            m_file.Dispose();
        }
    }
}
