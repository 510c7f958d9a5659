/*
 * Typed access to the images embedded in the assembly; each property looks its item up by name
 * through one shared ResourceManager, fresh on every get.
 */
using System.Drawing;
using System.Resources;

namespace Print.Manager.Properties
{
    /// <summary>
    /// The program's images, read from Properties/Resources.resx.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The base name must match the embedded resource's namespace-qualified name, or every
        /// lookup throws MissingManifestResourceException.
        /// </summary>
        private static readonly ResourceManager resourceManager = new ResourceManager("Print.Manager.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// A name absent from the resources makes GetObject return null, which the cast passes
        /// through; an item of another type throws InvalidCastException.
        /// </summary>
        internal static Bitmap ShowCollectedOrders { get { return (Bitmap)resourceManager.GetObject("ShowCollectedOrders"); } }
        internal static Bitmap HideCollectedOrders { get { return (Bitmap)resourceManager.GetObject("HideCollectedOrders"); } }
        internal static Icon PrintIco { get { return (Icon)resourceManager.GetObject("PrintIco"); } }
        internal static Bitmap Up { get { return (Bitmap)resourceManager.GetObject("Up"); } }
        internal static Bitmap Down { get { return (Bitmap)resourceManager.GetObject("Down"); } }
        internal static Bitmap Left { get { return (Bitmap)resourceManager.GetObject("Left"); } }
        internal static Bitmap Right { get { return (Bitmap)resourceManager.GetObject("Right"); } }
        internal static Bitmap Enlarge { get { return (Bitmap)resourceManager.GetObject("Enlarge"); } }
        internal static Bitmap Narrow { get { return (Bitmap)resourceManager.GetObject("Narrow"); } }
        internal static Bitmap Print { get { return (Bitmap)resourceManager.GetObject("Print"); } }
        internal static Bitmap TurnLeft { get { return (Bitmap)resourceManager.GetObject("TurnLeft"); } }
        internal static Bitmap TurnRight { get { return (Bitmap)resourceManager.GetObject("TurnRight"); } }
    }
}
