using System;
using GwBaseDefines;

namespace AppCore.Events
{
    /// <summary>
    /// The new DPT of a gateway object, after its group addresses changed it.
    /// </summary>
    public class KNXObjectTypeEvent : EventArgs
    {
        public KNX_DPT_Typ DPT;

        public KNXObjectTypeEvent(KNX_DPT_Typ _DPT)
        {
            DPT = _DPT;
        }
    }
}
