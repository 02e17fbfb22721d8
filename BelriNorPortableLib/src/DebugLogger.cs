/*
 * A static logging facade whose three methods have empty bodies, so every call returns without
 * recording anything.
 */
namespace BelriNorPortableLib
{
    public class DebugLogger
    {
        private static object m_syncLock = new object();


        public static void ClearAllCategories()
        {
        }


        public static void SetActivationValue(string strKey, bool bIsActive)
        {
        }


        public static void WriteLine(string strCategory, string strLogText)
        {
        }
    }
}
