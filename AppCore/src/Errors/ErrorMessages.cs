/*
 * Gateway error codes, with zero meaning no error, plus an interface that reports the last error
 * and has an event for raised errors.
 */
using System;

namespace AppCore.Errors
{
    public enum ErrorNumbers
    {
        NoError = 0,
        WrongGatewayVersionMajor = 1,
        GatewayVersion_9v5x = 2,
        GatewayComunication = 3,
        GatewayComunicationOpen = 4,
        GatewayVersion_4v0x = 5
    }

    interface IErrorMessages
    {
        event EventHandler<EventArgs> ErrorNumber;

        ErrorNumbers LastError();
        bool FireErrorNumber(ErrorNumbers _ErrorNumber);
    }
}
