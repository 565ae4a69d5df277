/*
 * Holds one double Freq value and one float Pwr value behind plain get/set properties that do no
 * validation.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    class SetupVal
    {

        private double freq;

        public double Freq
        {
            get { return freq; }
            set { freq = value; }
        }

        /// <summary>
        /// Pwr is a float, so it keeps less precision than the double Freq.
        /// </summary>
        private float pwr;

        public float Pwr
        {
            get { return pwr; }
            set { pwr = value; }
        }

    }
}
