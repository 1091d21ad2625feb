/*
 * Builds a shared resource-string manager from this assembly and a fixed base name, and keeps it
 * in a static field.
 */
namespace TORTEZA.ADExchangeManager
{
    public static class ResourseManagesr
    {
        /// <summary>
        /// Null until GetResourseClass runs, and each call replaces it with a new instance.
        /// </summary>
        public static SYSLocalLibrary.ClassResourceManager ResourceStrManager;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void GetResourseClass()
        {
            ResourceStrManager = new SYSLocalLibrary.ClassResourceManager("TORTEZA.ADExchangeManager", typeof(ResourseManagesr).Assembly);
        }
    }
}
