/*
 * Callback interface that receives a list of XPortData results and log events.
 */
using System.Collections.Generic;
using XPortPro.Driver;

namespace AppCore.Helper
{
    public interface IMsgXPortData
    {
        void Result(List<XPortData> lstData);
        void Log(BelreRia.LogEvent e);
    }
}
