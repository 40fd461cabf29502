/*
 * Handles UK alert keys through a single UkAlertsRay that holds the red, amber and yellow
 * switches. Incoming keys get a uk. prefix when missing. Yellow changes only the yellow switch
 * when shutting off. Amber or red sets all three colours together. Both methods return false for
 * any other key and change nothing in that case.
 */
using Microsoft.UI.Xaml.Documents;
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
using System;

namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Uk
{
    public partial class UkAlerts : MapAndPushCountryAlerts
    {
        /// <summary>
        /// The base constructor gets no string source; stringResource only goes to UkAlertsRay.
        /// </summary>
        public UkAlerts(AlertUsageType usage,
            ISettingPersistence settingPersistence, 
            IClientSettings clientSettings, 
            ILanviTixLogger logger,
            IStringResourceObtainer stringResource) : 
            base(usage, settingPersistence, clientSettings, logger)
        {
            UkAlertsRay = new UkAlertsRay(usage, settingPersistence, clientSettings, logger, stringResource);
        }

        #region individual alert magnitudes

        public UkAlertsRay UkAlertsRay { get; }


        #endregion

        /// <summary>
        /// The check is for uk without the dot, so a key such as Yellow becomes uk.Yellow and still
        /// matches case-insensitively. Shutting off yellow clears only yellow. Shutting off amber
        /// or red clears red, then amber, then yellow, leaving every colour off.
        /// </summary>
        public override bool TryShutOffAlert(string phenomKey)
        {
            if (!phenomKey.StartsWith("uk", StringComparison.OrdinalIgnoreCase))
            {
                phenomKey = "uk." + phenomKey;
            }
            bool anyChanges = false;
            if (phenomKey.Equals("uk.yellow", StringComparison.OrdinalIgnoreCase))
            {
                UkAlertsRay.AreYellowAlertsEnabled = false;
                anyChanges = true;
            }
            else if (phenomKey.Equals("uk.amber", StringComparison.OrdinalIgnoreCase) ||
                phenomKey.Equals("uk.red", StringComparison.OrdinalIgnoreCase))
            {
                UkAlertsRay.AreRedAlertsEnabled = false;
                UkAlertsRay.AreAmberAlertsEnabled = false;
                UkAlertsRay.AreYellowAlertsEnabled = false;
                anyChanges = true;
            }
            return anyChanges;
        }

        /// <summary>
        /// Turning on yellow also turns on red and amber, because the UkAlertsRay yellow setter
        /// sets AreRedAmberAlertsEnabled when yellow goes on. Turning on amber or red turns all
        /// three on, so either key results in every colour enabled.
        /// </summary>
        public override bool TryTurnOnAlertType(string phenomKey)
        {
            if (!phenomKey.StartsWith("uk", StringComparison.OrdinalIgnoreCase))
            {
                phenomKey = "uk." + phenomKey;
            }
            bool anyChanges = false;
            if (phenomKey.Equals("uk.yellow", StringComparison.OrdinalIgnoreCase))
            {
                UkAlertsRay.AreYellowAlertsEnabled = true;
                anyChanges = true;
            }
            else if (phenomKey.Equals("uk.amber", StringComparison.OrdinalIgnoreCase) ||
                phenomKey.Equals("uk.red", StringComparison.OrdinalIgnoreCase))
            {
                UkAlertsRay.AreRedAlertsEnabled = true;
                UkAlertsRay.AreAmberAlertsEnabled = true;
                UkAlertsRay.AreYellowAlertsEnabled = true;
                anyChanges = true;
            }
            return anyChanges;
        }
    }
}
