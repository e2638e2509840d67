// Replaces the post-processing package's GraphicsUtils helper, which is not part of this project
// (see README). Only the member that MaterialFactory calls.
namespace UnityEngine.PostProcessing
{
    public static class GraphicsUtils
    {
        public static void Destroy(Object obj) => Object.DestroyImmediate(obj);
    }
}
