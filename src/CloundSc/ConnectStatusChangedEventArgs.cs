/*
 * Event data holding an EConnectStatus, which only this class can assign.
 */
using System;

namespace CloundSc
{
    public class ConnectStatusChangedEventArgs : EventArgs
    {
        public EConnectStatus Status { get; private set; }

    }
}
