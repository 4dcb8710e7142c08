namespace ihm_TELRANEX.Properties {
    /// <summary>
    /// Strongly typed access to the images of Properties/Resources.resx.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("ihm_TELRANEX.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap OnOff_bmp => (global::System.Drawing.Bitmap)ResourceManager.GetObject("OnOff_bmp");
        internal static global::System.Drawing.Bitmap Mibl_inverse => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Mibl_inverse");
        internal static global::System.Drawing.Bitmap Mibl__normal => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Mibl__normal");
        /// <summary>
        /// The 16 LED images of the tab headers side by side, 16 x 16 each, in the key order of my_image.
        /// </summary>
        internal static global::System.Drawing.Bitmap Leds => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Leds");
    }
}
