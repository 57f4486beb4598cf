namespace TalraLio.Now.Infrastructure
{
    /// <summary>
    /// How a window opens before the user has moved it.
    /// </summary>
    public class UISettingDefaultBehaviour
    {
        public bool AlwaysOnTop { get; set; }

        public int DefaultX { get; set; }

        public int DefaultY { get; set; }

        public WindowSize WindowSize { get; set; }
    }
}
