/*
 * Keeps ordered lists of registered resource managers, one for strings and one for images. A new
 * registration replaces any manager with the same BaseName and goes to the front. GetBitmap asks
 * each image manager in that order, then the FSRes fallback.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Resources;

namespace ToolCenter.IdxManageCenter
{
    /// <summary>
    /// 编辑器的字符串与图片资源。后注册的资源集先查; 图片都找不到时取 ALRATO.FSRes 中的图标。
    /// </summary>
    public static class ResourceService
    {
        static readonly List<ResourceManager> strings = new List<ResourceManager>();
        static readonly List<ResourceManager> images = new List<ResourceManager>();

        public static void RegisterNeutralStrings(ResourceManager manager)
        {
            Register(strings, manager);
        }

        public static void RegisterNeutralImages(ResourceManager manager)
        {
            Register(images, manager);
        }

        static void Register(List<ResourceManager> list, ResourceManager manager)
        {
            // Removing then inserting at 0 keeps one manager per BaseName and moves a
            // re-registered one to the front.
            list.RemoveAll(m => m.BaseName == manager.BaseName);
            list.Insert(0, manager);
        }

        public static Bitmap GetBitmap(string name)
        {
            foreach (ResourceManager manager in images)
            {
                // The as cast skips an object of that name that is not a Bitmap and moves on to
                // the next manager.
                Bitmap bitmap = manager.GetObject(name) as Bitmap;
                if (bitmap != null) return bitmap;
            }
            // Returns null if the fallback has no bitmap by that name either.
            return ALRATO.FSRes.ResourceManager.GetObject(name) as Bitmap;
        }
    }
}
