using System;
using System.Drawing;
using System.Windows.Forms.VisualStyles;

namespace Selsanix
{
    /// <summary>
    /// One shared visual style renderer: Set selects a theme element, Draw paints it. Without
    /// visual styles Set returns false and callers draw their own fallback.
    /// </summary>
    public static class WinStyles
    {
        public const string BUTTON = "BUTTON";
        public const string LISTBOX = "LISTBOX";

        private static VisualStyleRenderer renderer;

        /// <summary>
        /// Themed drawing is available (styles on in the OS and in the application).
        /// </summary>
        public static bool Enabled
        {
            get { return VisualStyleRenderer.IsSupported; }
        }

        /// <summary>
        /// The renderer of the element chosen by the last successful Set.
        /// </summary>
        public static VisualStyleRenderer Renderer
        {
            get { return renderer; }
        }

        /// <summary>
        /// Selects class/part/state into the renderer; false when styles are off or the theme
        /// does not define the element.
        /// </summary>
        public static bool Set(string aClassName, int aPart, int aState)
        {
            if (!Enabled) return false;
            VisualStyleElement element = VisualStyleElement.CreateElement(aClassName, aPart, aState);
            if (!VisualStyleRenderer.IsElementDefined(element)) return false;
            if (renderer == null) renderer = new VisualStyleRenderer(element);
            else renderer.SetParameters(element);
            return true;
        }

        /// <summary>
        /// Draws the selected element into the rectangle.
        /// </summary>
        public static void Draw(Graphics aGraphics, Rectangle aRect)
        {
            renderer.DrawBackground(aGraphics, aRect);
        }

        /// <summary>
        /// Gives list and tree controls the Explorer look on Vista and later.
        /// </summary>
        public static void SetExplorerTheme(IntPtr aHandle)
        {
            if (OSInfo.IsVista || OSInfo.IsSeven || OSInfo.IsEight)
                WinApi.SetWindowTheme(aHandle, "Explorer", null);
        }
    }
}
