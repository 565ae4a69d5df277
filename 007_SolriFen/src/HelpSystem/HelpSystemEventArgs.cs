/*
 * Event data carrying a help state. The parameterless constructor leaves it at the enum's default
 * value until HelpState is set.
 */
using System;

namespace SolriFen.HelpSystem
{
    public class HelpSystemEventArgs:EventArgs
    {
        public HelpSystemEventArgs(HELPSTATE eHelpState)
        {
            this.m_eHelpState = eHelpState;
        }
        public HelpSystemEventArgs()
        {
        }
        public HELPSTATE HelpState
        {
            get
            {
                return m_eHelpState;
            }
            set
            {
                m_eHelpState = value;
            }
        }

        private HELPSTATE m_eHelpState;
    }
}
