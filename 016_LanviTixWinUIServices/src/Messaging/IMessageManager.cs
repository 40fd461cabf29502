/*
 * Contract for a message manager that is started asynchronously and signals readiness. It exposes
 * the current V3 message logic container.
 */
using System.ComponentModel;

using LanviTix.WinUI.Services.Messaging.Models.V3;

namespace LanviTix.WinUI.Services.Messaging;

public interface IMessageManager : INotifyPropertyChanged
{
    Task StartProcessAsync();

    bool IsReady { get; }

    event EventHandler IsReadyEvent;

    AcmeMessageLogicContainerV3 CurrentAcmeMessageLogicContainerV3 { get; }
}
