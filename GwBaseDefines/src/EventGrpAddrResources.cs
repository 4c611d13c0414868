/*
 * Event data holding a maximum and a current count of group address resources, both fixed at
 * construction. Count is not checked against Maximum.
 */
using System;

namespace GwBaseDefines
{
    public class EventGrpAddrResources : EventArgs
    {
        private int m_Maximal;
        public int Maximum
        {
            get { return (m_Maximal); }
        }

        private int m_Count;
        public int Count
        {
            get { return (m_Count); }
        }

        public EventGrpAddrResources(int _Maximal, int _Count)
        {
            m_Maximal = _Maximal;
            m_Count = _Count;
        }
    }
 }
