/*
 * Keeps the port number assigned to each of four roles, I, J, X and Y, set one at a time through
 * the properties or all together through AssignPorts.
 */
using MiddleTierType = AC_MiddleTierPublic;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
#region CLASS - PortSetup

    class PortSetup : IPortSetup
    {

        public MiddleTierType.MTEnum.PortNumberEnum PortI { get { return portI; } set { portI = value; } }
        public MiddleTierType.MTEnum.PortNumberEnum PortJ { get { return portJ; } set { portJ = value; } }
        public MiddleTierType.MTEnum.PortNumberEnum PortX { get { return portX; } set { portX = value; } }
        public MiddleTierType.MTEnum.PortNumberEnum PortY { get { return portY; } set { portY = value; } }

        /// <summary>
        /// Assigns in the order I, J, X, Y; repeats are not checked, so one port can serve several
        /// roles.
        /// </summary>
        public void AssignPorts(MiddleTierType.MTEnum.PortNumberEnum i, MiddleTierType.MTEnum.PortNumberEnum j, MiddleTierType.MTEnum.PortNumberEnum x, MiddleTierType.MTEnum.PortNumberEnum y)
        {
            PortI = i; PortJ = j; PortX = x; PortY = y;
        }

        public PortSetup()
        {
        }

        private MiddleTierType.MTEnum.PortNumberEnum portI = MiddleTierType.MTEnum.PortNumberEnum.PortA;
        private MiddleTierType.MTEnum.PortNumberEnum portJ = MiddleTierType.MTEnum.PortNumberEnum.PortB;
        private MiddleTierType.MTEnum.PortNumberEnum portX = MiddleTierType.MTEnum.PortNumberEnum.PortC;
        private MiddleTierType.MTEnum.PortNumberEnum portY = MiddleTierType.MTEnum.PortNumberEnum.PortD;
    }
#endregion
}
