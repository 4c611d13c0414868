/*
 * Keeps the gateway's list of KNX objects and routes their events into its own LogMsg, Modified
 * and GATypeChanged events, with this manager as sender. Objects created through Add are wired at
 * once. Objects that enter the list another way, such as by deserialization, need
 * ConnectEventHandler before their changes are reported. Searches walk every object and its group
 * addresses. The three sort methods reorder the list in place and raise Modified only when
 * something moved. GatewayObjects is a public field, so code that edits it directly raises no
 * events.
 */
using System;
using System.Collections.Generic;
using BelreRia;
using GwBaseDefines;
using AppCore.Events;

namespace AppCore.Gateway
{
    public class MngrKNXObjects
    {
        public const string constClass = "KNXObjectsMngr";
        //----- Variablen
        public List<GwKNXObject> GatewayObjects;
        //----- Events
        public event EventHandler<BelreRia.LogEvent> LogMsg;
        public event EventHandler<EventArgs> Modified;
        public event EventHandler<KNXObjectTypeEvent> GATypeChanged;
        ///////////////////////////////////////////
        //  CTor
        // 
        public MngrKNXObjects()
        {
            // ListOfObjects returns this same instance, and the sort methods reorder it in place.
            GatewayObjects = new List<GwKNXObject>();

            // No subscriber can exist yet, so the debug message in Clear is not raised here.
            Clear();
        }

        ///////////////////////////////////
        //  private Methoden
        //  
        private void fireLogError(string _Msg, string _Function)
        {
            // The IsConnected checks avoid invoking a delegate that has no subscribers.
            if (!IsConnectedLogMsg) return;
            LogMsg(this, new BelreRia.LogEvent(LogLevel.Error, _Msg, constClass, _Function));
        }
        private void fireLogDebug(string _Msg, string _Function)
        {
            if (!IsConnectedLogMsg) return;
            LogMsg(this, new BelreRia.LogEvent(LogLevel.Debug, _Msg, constClass, _Function));
        }
        private void fireModified()
        {
            if (!IsConnectedModified) return;
            Modified(this, new EventArgs());
        }
        public bool IsConnectedLogMsg
        {
            get { return LogMsg != null; }
        }
        public bool IsConnectedModified
        {
            get { return Modified != null; }
        }
        public bool IsConnectedGATypeChanged
        {
            get { return GATypeChanged != null; }
        }
        /// <summary>
        /// The forwarding handlers re-raise child events with the manager, not the child, as
        /// sender.
        /// </summary>
        private void Obj_LogMsg(object sender, BelreRia.LogEvent e)
        {
            if (!IsConnectedLogMsg) return;
            LogMsg(this, e);
        }
        private void Obj_DataModified(object sender, EventArgs e)
        {
            if (!IsConnectedModified) return;
            Modified(this, e);
        }
        private void Obj_GATypeChanged(object sender, KNXObjectTypeEvent e)
        {
            if (!IsConnectedGATypeChanged) return;
            GATypeChanged(this, e);
        }


        ///////////////////////////////////
        //  öffentliche Methoden
        //  
        public void Clear()
        {
            fireLogDebug("KNX-Objekte geloeschen", "Clear");
            // Clear does not raise Modified.
            GatewayObjects.Clear();
        }
        /// <summary>
        /// Verbindet alle EventHandler neu, ist Bemutzi für die Deserialisierung!
        /// </summary>
        public void ConnectEventHandler()
        {
            // Each IsConnected check skips an event that already has a subscriber, so repeated
            // calls add no duplicates. An object that already has some other subscriber on an
            // event does not get this manager's handler for that event. The object's own
            // ConnectEventHandler is called afterwards.
            foreach (GwKNXObject obj in GatewayObjects)
            {
                if (!obj.IsConnectedGATypeChanged) obj.GATypeChanged += new EventHandler<KNXObjectTypeEvent>(Obj_GATypeChanged);
                if (!obj.IsConnectedDataModified) obj.DataModified += new EventHandler<EventArgs>(Obj_DataModified);
                if (!obj.IsConnectedLogMsg) obj.LogMsg += new EventHandler<LogEvent>(Obj_LogMsg);
                obj.ConnectEventHandler();
            }
        }
        public List<GwKNXObject> ListOfObjects()
        {
            return GatewayObjects;
        }
        /// <summary>
        /// Creates a default object, subscribes to its events, appends it at the end and raises
        /// Modified; the object returned is the one now in the list.
        /// </summary>
        public GwKNXObject Add(GatewayProtocolType _ProtocolType)
        {
            GwKNXObject NewObj = new GwKNXObject();
            NewObj.GATypeChanged += new EventHandler<KNXObjectTypeEvent>(Obj_GATypeChanged);
            NewObj.DataModified += new EventHandler<EventArgs>(Obj_DataModified);
            NewObj.LogMsg += new EventHandler<LogEvent>(Obj_LogMsg);
            GatewayObjects.Add(NewObj);
            fireLogDebug(NewObj.ToString(), "Obj");
            fireModified();
            return NewObj;
        }
        public void Remove(GwKNXObject _KNXObject)
        {
            // Removes by reference; if the object is not in the list, the list stays unchanged but
            // Modified is still raised.
            GatewayObjects.Remove(_KNXObject);
            fireModified();
        }
        /// <summary>
        /// Returns the first group address with that value in list order, or null if none matches;
        /// later duplicates are never found.
        /// </summary>
        public GwGroupAddress FindGwGrpAddrByValue(int _Value)
        {
            foreach (GwKNXObject Obj in GatewayObjects)
            {
                foreach (GwGroupAddress GrpAddr in Obj.GrpAddrList)
                {
                    if (GrpAddr.Value == _Value) return GrpAddr;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns true if any receive or transmit string value of any group address has this
        /// handle, compared with ordinal string equality.
        /// </summary>
        public bool InUseStringItemByHandle(string _Handle)
        {
            foreach(GwKNXObject Obj in GatewayObjects)
            {
                foreach(GwGroupAddress GrpAddr in Obj.GrpAddrList)
                {
                    foreach (GwStringValue StrVal in GrpAddr.RxData.LstStrVal)
                    {
                        if (StrVal.Handle == _Handle) { return true; }
                    }
                    foreach (GwStringValue StrVal in GrpAddr.TxData.LstStrVal)
                    {
                        if (StrVal.Handle == _Handle) { return true; }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Bubble sort: passes repeat until a pass makes no swap, and only a strict inequality
        /// swaps, so objects with equal numbers keep their order. For 3,1,2 ascending, pass one
        /// swaps twice to give 1,2,3, pass two swaps nothing and the loop ends. Changed stays true
        /// across passes, so Modified fires once.
        /// </summary>
        public void SortByObjectNumber(bool _LowToHigh)
        {
            if (GatewayObjects.Count < 2) return;
            bool Changed = false;
            bool bSwap;
            bool bChanged = true;
            for (; bChanged; )
            {
                bChanged = false;
                for (int idx = 1; idx < GatewayObjects.Count; idx++)
                {
                    bSwap = false;
                    if (_LowToHigh)
                    {
                        if (GatewayObjects[idx - 1].KnxObjNumber > GatewayObjects[idx].KnxObjNumber) bSwap = true;
                    }
                    else
                    {
                        if (GatewayObjects[idx - 1].KnxObjNumber < GatewayObjects[idx].KnxObjNumber) bSwap = true;
                    }
                    if (bSwap)
                    {
                        Changed = true;
                        bChanged = true;
                        GwKNXObject TempObj = GatewayObjects[idx - 1];
                        GatewayObjects[idx - 1] = GatewayObjects[idx];
                        GatewayObjects[idx] = TempObj;
                    }
                }
            }
            // A list that is already in order raises no Modified.
            if (Changed) fireModified();
        }
        public void SortByDPT(bool _LowToHigh)
        {
            // The same bubble sort as SortByObjectNumber, keyed on DPT through its > and <
            // operators.
            if (GatewayObjects.Count < 2) return;
            bool Changed = false;
            bool bSwap;
            bool bChanged = true;
            for (; bChanged; )
            {
                bChanged = false;
                for (int idx = 1; idx < GatewayObjects.Count; idx++)
                {
                    bSwap = false;
                    if (_LowToHigh)
                    {
                        if (GatewayObjects[idx - 1].DPT > GatewayObjects[idx].DPT) bSwap = true;
                    }
                    else
                    {
                        if (GatewayObjects[idx - 1].DPT < GatewayObjects[idx].DPT) bSwap = true;
                    }
                    if (bSwap)
                    {
                        Changed = true;
                        bChanged = true;
                        GwKNXObject TempObj = GatewayObjects[idx - 1];
                        GatewayObjects[idx - 1] = GatewayObjects[idx];
                        GatewayObjects[idx] = TempObj;
                    }
                }
            }
            if (Changed) fireModified();
        }
        public void SortByName(bool _LowToHigh)
        {
            // The same scheme keyed on Name; CompareTo uses the current culture's rules, and a
            // null Name on the left side throws.
            if (GatewayObjects.Count < 2) return;
            bool Changed = false;
            bool bSwap;
            bool bChanged = true;
            for (; bChanged; )
            {
                bChanged = false;
                for (int idx = 1; idx < GatewayObjects.Count; idx++)
                {
                    bSwap = false;
                    if (_LowToHigh)
                    {
                        if (GatewayObjects[idx - 1].Name.CompareTo(GatewayObjects[idx].Name) > 0) bSwap = true;
                    }
                    else
                    {
                        if (GatewayObjects[idx - 1].Name.CompareTo(GatewayObjects[idx].Name) < 0) bSwap = true;
                    }
                    if (bSwap)
                    {
                        Changed = true;
                        bChanged = true;
                        GwKNXObject TempObj = GatewayObjects[idx - 1];
                        GatewayObjects[idx - 1] = GatewayObjects[idx];
                        GatewayObjects[idx] = TempObj;
                    }
                }
            }
            if (Changed) fireModified();
        }
    }
}
