/*
 * Routes each BladeNavigationMessage to the frame container registered for its section type,
 * calling NavigateWhenDifferent with the message's page and parameter.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.Classes.Blade.Messages;
using LanviTix.WinUI.Presentation.Enums.Blade;
using System;
using System.Collections.Generic;

namespace LanviTix.WinUI.Presentation.Classes.Blade
{
    public class BladeNavigationMessageListener
        : ObservableRecipient, IRecipient<BladeNavigationMessage>
    {
        private readonly Dictionary<BladeSectionType, IFrameContainer> typeFrameContainers;

        public BladeNavigationMessageListener(Dictionary<BladeSectionType, IFrameContainer> typeFrameContainers)
        {
            this.typeFrameContainers = typeFrameContainers;


            // Setting IsActive registers this recipient with the messenger, so Receive starts
            // getting BladeNavigationMessage; without it no message arrives.
            IsActive = true;
        }

        public void Receive(BladeNavigationMessage message)
        {

            // A message whose section type has no registered container is dropped without error.
            if (typeFrameContainers.TryGetValue(
                message.Type, out IFrameContainer? frameContainer))
                frameContainer.NavigateWhenDifferent(message.NavigateToPage, message.Parameter);
        }
    }

}
