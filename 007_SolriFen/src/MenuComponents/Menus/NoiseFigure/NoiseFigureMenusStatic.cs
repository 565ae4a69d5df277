/*
 * Keeps one Device choice shared across the application in a static field. It defaults to
 * FrequencyConverting, the enum's first member.
 */
namespace SolriFen.MenuComponents.Menus.NoiseFigure
{
    public static class NoiseFigureMenusStatic
    {
        private static Device deviceSelection;

        public enum Device
        {
            FrequencyConverting,
            NonFrequencyConverting
        };

        public static Device DeviceSelection
        {
            get { return deviceSelection; }
            set { deviceSelection = value; }
        }


    }
}
