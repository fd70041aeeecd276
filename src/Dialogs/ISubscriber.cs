/*
 * Listener registration contract; Subscribe returns a disposable handle, alongside Unsubscribe and
 * Flush.
 */
namespace Dialogs
{
    using System;

    internal interface ISubscriber
    {
        IDisposable Subscribe(IDeviceListener listener);
        void Unsubscribe(IDeviceListener listener);
        void Flush();
    }
}
