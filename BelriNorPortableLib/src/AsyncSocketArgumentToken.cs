/*
 * A small value carrying a receive flag and a buffer index.
 */
namespace BelriNorPortableLib
{
    public struct AsyncSocketArgumentToken
    {
        public bool m_bIsRxTransaction;
        public int m_nIndexInBuffer;
    }
}
