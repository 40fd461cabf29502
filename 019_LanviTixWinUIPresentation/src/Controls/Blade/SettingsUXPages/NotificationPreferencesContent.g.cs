#pragma warning disable 1591

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages
{
    /// <summary>
    /// NotificationPreferencesContent
    /// </summary>
    [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.LanviTix_WinUI_PresentationVtableClasses.LanviTix_WinUI_Presentation_Controls_AttributionsWinRTTypeDetails))]
    [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IUIElementOverrides")]
    public sealed partial class NotificationPreferencesContent : global::Microsoft.UI.Xaml.Controls.UserControl, global::System.ComponentModel.INotifyPropertyChanged, global::LanviTix.WinUI.Core.Interfaces.Blade.IBladeContent<LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.NotificationPreferencesPageVM>, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {



        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void DisconnectUnloadedObject(int connectionId)
        {
            switch(connectionId)
            {
            case 15:
                this.DisconnectUnloadedObject(16);
                Bindings.DisconnectUnloadedObject(16);
                this.DisconnectUnloadedObject(17);
                Bindings.DisconnectUnloadedObject(17);
                this.DisconnectUnloadedObject(18);
                Bindings.DisconnectUnloadedObject(18);
                this.DisconnectUnloadedObject(19);
                Bindings.DisconnectUnloadedObject(19);
                this.DisconnectUnloadedObject(20);
                Bindings.DisconnectUnloadedObject(20);
                this.DisconnectUnloadedObject(21);
                Bindings.DisconnectUnloadedObject(21);
                this.GroupBody23 = null;
                break;
            case 16:
                Bindings.DisconnectUnloadedObject(16);
                this.frHighTemperatureEventToggle = null;
                break;
            case 17:
                Bindings.DisconnectUnloadedObject(17);
                this.frForestFireEventToggle = null;
                break;
            case 18:
                Bindings.DisconnectUnloadedObject(18);
                this.frFogEventToggle = null;
                break;
            case 19:
                Bindings.DisconnectUnloadedObject(19);
                this.frDroughtEventToggle = null;
                break;
            case 20:
                Bindings.DisconnectUnloadedObject(20);
                this.frRainEventToggle = null;
                break;
            case 21:
                Bindings.DisconnectUnloadedObject(21);
                this.frAvalanchesEventToggle = null;
                break;
            case 24:
                this.DisconnectUnloadedObject(25);
                Bindings.DisconnectUnloadedObject(25);
                this.DisconnectUnloadedObject(26);
                Bindings.DisconnectUnloadedObject(26);
                this.DisconnectUnloadedObject(27);
                Bindings.DisconnectUnloadedObject(27);
                this.DisconnectUnloadedObject(28);
                Bindings.DisconnectUnloadedObject(28);
                this.GroupBody22 = null;
                break;
            case 25:
                Bindings.DisconnectUnloadedObject(25);
                this.frRainFloodEventToggle = null;
                break;
            case 26:
                Bindings.DisconnectUnloadedObject(26);
                this.frMarineHazardEventToggle = null;
                break;
            case 27:
                Bindings.DisconnectUnloadedObject(27);
                this.frCoastalEventToggle = null;
                break;
            case 28:
                Bindings.DisconnectUnloadedObject(28);
                this.frFloodingEventToggle = null;
                break;
            case 31:
                this.DisconnectUnloadedObject(32);
                Bindings.DisconnectUnloadedObject(32);
                this.DisconnectUnloadedObject(33);
                Bindings.DisconnectUnloadedObject(33);
                this.GroupBody21 = null;
                break;
            case 32:
                Bindings.DisconnectUnloadedObject(32);
                this.frLowTemperatureEventToggle = null;
                break;
            case 33:
                Bindings.DisconnectUnloadedObject(33);
                this.frSnowIceEventToggle = null;
                break;
            case 36:
                this.DisconnectUnloadedObject(37);
                Bindings.DisconnectUnloadedObject(37);
                this.DisconnectUnloadedObject(38);
                Bindings.DisconnectUnloadedObject(38);
                this.GroupBody20 = null;
                break;
            case 37:
                Bindings.DisconnectUnloadedObject(37);
                this.frWindEventToggle = null;
                break;
            case 38:
                Bindings.DisconnectUnloadedObject(38);
                this.frThunderstormEventToggle = null;
                break;
            case 42:
                this.DisconnectUnloadedObject(43);
                Bindings.DisconnectUnloadedObject(43);
                this.DisconnectUnloadedObject(44);
                Bindings.DisconnectUnloadedObject(44);
                this.DisconnectUnloadedObject(45);
                Bindings.DisconnectUnloadedObject(45);
                this.DisconnectUnloadedObject(46);
                Bindings.DisconnectUnloadedObject(46);
                this.GroupBody19 = null;
                break;
            case 43:
                Bindings.DisconnectUnloadedObject(43);
                this.dwdSpecialLastToggle = null;
                break;
            case 44:
                Bindings.DisconnectUnloadedObject(44);
                this.dwdHighUVEventToggle = null;
                break;
            case 45:
                Bindings.DisconnectUnloadedObject(45);
                this.dwdFogEventToggle = null;
                break;
            case 46:
                Bindings.DisconnectUnloadedObject(46);
                this.dwdSpecial1stToggle = null;
                break;
            case 49:
                this.DisconnectUnloadedObject(50);
                Bindings.DisconnectUnloadedObject(50);
                this.DisconnectUnloadedObject(51);
                Bindings.DisconnectUnloadedObject(51);
                this.DisconnectUnloadedObject(52);
                Bindings.DisconnectUnloadedObject(52);
                this.DisconnectUnloadedObject(53);
                Bindings.DisconnectUnloadedObject(53);
                this.DisconnectUnloadedObject(54);
                Bindings.DisconnectUnloadedObject(54);
                this.DisconnectUnloadedObject(55);
                Bindings.DisconnectUnloadedObject(55);
                this.DisconnectUnloadedObject(56);
                Bindings.DisconnectUnloadedObject(56);
                this.GroupBody18 = null;
                break;
            case 50:
                Bindings.DisconnectUnloadedObject(50);
                this.dwdWinterSnowFreezeLastToggle = null;
                break;
            case 51:
                Bindings.DisconnectUnloadedObject(51);
                this.dwdRimeIceEventToggle = null;
                break;
            case 52:
                Bindings.DisconnectUnloadedObject(52);
                this.dwdBlackIceEventToggle = null;
                break;
            case 53:
                Bindings.DisconnectUnloadedObject(53);
                this.dwdSlipperinessEventToggle = null;
                break;
            case 54:
                Bindings.DisconnectUnloadedObject(54);
                this.dwdFrostEventToggle = null;
                break;
            case 55:
                Bindings.DisconnectUnloadedObject(55);
                this.dwdSnowdriftEventToggle = null;
                break;
            case 56:
                Bindings.DisconnectUnloadedObject(56);
                this.dwdWinterSnowFreeze1stToggle = null;
                break;
            case 59:
                this.DisconnectUnloadedObject(60);
                Bindings.DisconnectUnloadedObject(60);
                this.DisconnectUnloadedObject(61);
                Bindings.DisconnectUnloadedObject(61);
                this.DisconnectUnloadedObject(62);
                Bindings.DisconnectUnloadedObject(62);
                this.DisconnectUnloadedObject(63);
                Bindings.DisconnectUnloadedObject(63);
                this.GroupBody17 = null;
                break;
            case 60:
                Bindings.DisconnectUnloadedObject(60);
                this.dwdLastHailEventToggle = null;
                break;
            case 61:
                Bindings.DisconnectUnloadedObject(61);
                this.dwdRainEventToggle = null;
                break;
            case 62:
                Bindings.DisconnectUnloadedObject(62);
                this.dwdTornadoEventToggle = null;
                break;
            case 63:
                Bindings.DisconnectUnloadedObject(63);
                this.dwd1stThunderstormEventToggle = null;
                break;
            case 70:
                this.DisconnectUnloadedObject(71);
                Bindings.DisconnectUnloadedObject(71);
                this.DisconnectUnloadedObject(72);
                Bindings.DisconnectUnloadedObject(72);
                this.DisconnectUnloadedObject(73);
                Bindings.DisconnectUnloadedObject(73);
                this.DisconnectUnloadedObject(74);
                Bindings.DisconnectUnloadedObject(74);
                this.DisconnectUnloadedObject(75);
                Bindings.DisconnectUnloadedObject(75);
                this.DisconnectUnloadedObject(76);
                Bindings.DisconnectUnloadedObject(76);
                this.DisconnectUnloadedObject(77);
                Bindings.DisconnectUnloadedObject(77);
                this.DisconnectUnloadedObject(78);
                Bindings.DisconnectUnloadedObject(78);
                this.GroupBody16 = null;
                break;
            case 71:
                Bindings.DisconnectUnloadedObject(71);
                this.ecccSpecialLastToggle = null;
                break;
            case 72:
                Bindings.DisconnectUnloadedObject(72);
                this.ecccWeatherWarningToggle = null;
                break;
            case 73:
                Bindings.DisconnectUnloadedObject(73);
                this.ecccWeatherAdvisoryToggle = null;
                break;
            case 74:
                Bindings.DisconnectUnloadedObject(74);
                this.ecccWindWarningToggle = null;
                break;
            case 75:
                Bindings.DisconnectUnloadedObject(75);
                this.ecccSpecialWeatherStatementToggle = null;
                break;
            case 76:
                Bindings.DisconnectUnloadedObject(76);
                this.ecccLesSuetesWindWarningToggle = null;
                break;
            case 77:
                Bindings.DisconnectUnloadedObject(77);
                this.ecccFogAdvisoryToggle = null;
                break;
            case 78:
                Bindings.DisconnectUnloadedObject(78);
                this.ecccSpecial1stToggle = null;
                break;
            case 81:
                this.DisconnectUnloadedObject(82);
                Bindings.DisconnectUnloadedObject(82);
                this.DisconnectUnloadedObject(83);
                Bindings.DisconnectUnloadedObject(83);
                this.DisconnectUnloadedObject(84);
                Bindings.DisconnectUnloadedObject(84);
                this.DisconnectUnloadedObject(85);
                Bindings.DisconnectUnloadedObject(85);
                this.GroupBody15 = null;
                break;
            case 82:
                Bindings.DisconnectUnloadedObject(82);
                this.ecccAirDustSmokeLastToggle = null;
                break;
            case 83:
                Bindings.DisconnectUnloadedObject(83);
                this.ecccSpecialAirQualityStatementToggle = null;
                break;
            case 84:
                Bindings.DisconnectUnloadedObject(84);
                this.ecccDustStormWarningToggle = null;
                break;
            case 85:
                Bindings.DisconnectUnloadedObject(85);
                this.ecccAirDustSmoke1stToggle = null;
                break;
            case 88:
                this.DisconnectUnloadedObject(89);
                Bindings.DisconnectUnloadedObject(89);
                this.DisconnectUnloadedObject(90);
                Bindings.DisconnectUnloadedObject(90);
                this.DisconnectUnloadedObject(91);
                Bindings.DisconnectUnloadedObject(91);
                this.DisconnectUnloadedObject(92);
                Bindings.DisconnectUnloadedObject(92);
                this.DisconnectUnloadedObject(93);
                Bindings.DisconnectUnloadedObject(93);
                this.DisconnectUnloadedObject(94);
                Bindings.DisconnectUnloadedObject(94);
                this.DisconnectUnloadedObject(95);
                Bindings.DisconnectUnloadedObject(95);
                this.DisconnectUnloadedObject(96);
                Bindings.DisconnectUnloadedObject(96);
                this.DisconnectUnloadedObject(97);
                Bindings.DisconnectUnloadedObject(97);
                this.DisconnectUnloadedObject(98);
                Bindings.DisconnectUnloadedObject(98);
                this.DisconnectUnloadedObject(99);
                Bindings.DisconnectUnloadedObject(99);
                this.DisconnectUnloadedObject(100);
                Bindings.DisconnectUnloadedObject(100);
                this.DisconnectUnloadedObject(101);
                Bindings.DisconnectUnloadedObject(101);
                this.GroupBody14 = null;
                break;
            case 89:
                Bindings.DisconnectUnloadedObject(89);
                this.ecccWinterSnowFreezeLastToggle = null;
                break;
            case 90:
                Bindings.DisconnectUnloadedObject(90);
                this.ecccWinterStormWatchToggle = null;
                break;
            case 91:
                Bindings.DisconnectUnloadedObject(91);
                this.ecccSnowSquallWarningToggle = null;
                break;
            case 92:
                Bindings.DisconnectUnloadedObject(92);
                this.ecccSnowSquallWatchToggle = null;
                break;
            case 93:
                Bindings.DisconnectUnloadedObject(93);
                this.ecccSnowfallWarningToggle = null;
                break;
            case 94:
                Bindings.DisconnectUnloadedObject(94);
                this.ecccFrostAdvisoryToggle = null;
                break;
            case 95:
                Bindings.DisconnectUnloadedObject(95);
                this.ecccFreezingRainWarningToggle = null;
                break;
            case 96:
                Bindings.DisconnectUnloadedObject(96);
                this.ecccFlashFreezeWarningToggle = null;
                break;
            case 97:
                Bindings.DisconnectUnloadedObject(97);
                this.ecccFreezingDrizzleAdvisoryToggle = null;
                break;
            case 98:
                Bindings.DisconnectUnloadedObject(98);
                this.ecccExtremeColdWarningToggle = null;
                break;
            case 99:
                Bindings.DisconnectUnloadedObject(99);
                this.ecccBlizzardWarningToggle = null;
                break;
            case 100:
                Bindings.DisconnectUnloadedObject(100);
                this.ecccBlowingSnowAdvisoryToggle = null;
                break;
            case 101:
                Bindings.DisconnectUnloadedObject(101);
                this.ecccWinterSnowFreeze1stToggle = null;
                break;
            case 104:
                this.DisconnectUnloadedObject(105);
                Bindings.DisconnectUnloadedObject(105);
                this.DisconnectUnloadedObject(106);
                Bindings.DisconnectUnloadedObject(106);
                this.DisconnectUnloadedObject(107);
                Bindings.DisconnectUnloadedObject(107);
                this.DisconnectUnloadedObject(108);
                Bindings.DisconnectUnloadedObject(108);
                this.DisconnectUnloadedObject(109);
                Bindings.DisconnectUnloadedObject(109);
                this.GroupBody13 = null;
                break;
            case 105:
                Bindings.DisconnectUnloadedObject(105);
                this.ecccHurricaneTropicalLastToggle = null;
                break;
            case 106:
                Bindings.DisconnectUnloadedObject(106);
                this.ecccTropicalStormWatchToggle = null;
                break;
            case 107:
                Bindings.DisconnectUnloadedObject(107);
                this.ecccTropicalCycloneStatementToggle = null;
                break;
            case 108:
                Bindings.DisconnectUnloadedObject(108);
                this.ecccHurricaneWarningToggle = null;
                break;
            case 109:
                Bindings.DisconnectUnloadedObject(109);
                this.ecccHurricaneTropical1stToggle = null;
                break;
            case 112:
                this.DisconnectUnloadedObject(113);
                Bindings.DisconnectUnloadedObject(113);
                this.DisconnectUnloadedObject(114);
                Bindings.DisconnectUnloadedObject(114);
                this.DisconnectUnloadedObject(115);
                Bindings.DisconnectUnloadedObject(115);
                this.DisconnectUnloadedObject(116);
                Bindings.DisconnectUnloadedObject(116);
                this.DisconnectUnloadedObject(117);
                Bindings.DisconnectUnloadedObject(117);
                this.DisconnectUnloadedObject(118);
                Bindings.DisconnectUnloadedObject(118);
                this.DisconnectUnloadedObject(119);
                Bindings.DisconnectUnloadedObject(119);
                this.DisconnectUnloadedObject(120);
                Bindings.DisconnectUnloadedObject(120);
                this.DisconnectUnloadedObject(121);
                Bindings.DisconnectUnloadedObject(121);
                this.DisconnectUnloadedObject(122);
                Bindings.DisconnectUnloadedObject(122);
                this.GroupBody12 = null;
                break;
            case 113:
                Bindings.DisconnectUnloadedObject(113);
                this.ecccFloodCoastalMarineLastToggle = null;
                break;
            case 114:
                Bindings.DisconnectUnloadedObject(114);
                this.ecccWaterspoutWatchToggle = null;
                break;
            case 115:
                Bindings.DisconnectUnloadedObject(115);
                this.ecccTsunamiWarningToggle = null;
                break;
            case 116:
                Bindings.DisconnectUnloadedObject(116);
                this.ecccTsunamiWatchToggle = null;
                break;
            case 117:
                Bindings.DisconnectUnloadedObject(117);
                this.ecccTsunamiAdvisoryToggle = null;
                break;
            case 118:
                Bindings.DisconnectUnloadedObject(118);
                this.ecccStormSurgeWarningToggle = null;
                break;
            case 119:
                Bindings.DisconnectUnloadedObject(119);
                this.ecccSpecialMarineWarningToggle = null;
                break;
            case 120:
                Bindings.DisconnectUnloadedObject(120);
                this.ecccSpecialMarineWatchToggle = null;
                break;
            case 121:
                Bindings.DisconnectUnloadedObject(121);
                this.ecccHeavyRainfallWarnToggle = null;
                break;
            case 122:
                Bindings.DisconnectUnloadedObject(122);
                this.ecccFloodCoastalMarine1stToggle = null;
                break;
            case 125:
                this.DisconnectUnloadedObject(126);
                Bindings.DisconnectUnloadedObject(126);
                this.DisconnectUnloadedObject(127);
                Bindings.DisconnectUnloadedObject(127);
                this.DisconnectUnloadedObject(128);
                Bindings.DisconnectUnloadedObject(128);
                this.DisconnectUnloadedObject(129);
                Bindings.DisconnectUnloadedObject(129);
                this.DisconnectUnloadedObject(130);
                Bindings.DisconnectUnloadedObject(130);
                this.DisconnectUnloadedObject(131);
                Bindings.DisconnectUnloadedObject(131);
                this.GroupBody11 = null;
                break;
            case 126:
                Bindings.DisconnectUnloadedObject(126);
                this.ecccThunderTornadoLastToggle = null;
                break;
            case 127:
                Bindings.DisconnectUnloadedObject(127);
                this.ecccTornadoWatchToggle = null;
                break;
            case 128:
                Bindings.DisconnectUnloadedObject(128);
                this.ecccThunderstormWarnToggle = null;
                break;
            case 129:
                Bindings.DisconnectUnloadedObject(129);
                this.ecccThunderstormWatchToggle = null;
                break;
            case 130:
                Bindings.DisconnectUnloadedObject(130);
                this.ecccSquallWarnToggle = null;
                break;
            case 131:
                Bindings.DisconnectUnloadedObject(131);
                this.ecccThunderTornado1stToggle = null;
                break;
            case 135:
                this.DisconnectUnloadedObject(136);
                Bindings.DisconnectUnloadedObject(136);
                Bindings.DisconnectUnloadedObject(137);
                Bindings.DisconnectUnloadedObject(138);
                Bindings.DisconnectUnloadedObject(139);
                this.DisconnectUnloadedObject(140);
                Bindings.DisconnectUnloadedObject(140);
                this.GroupBody10 = null;
                break;
            case 136:
                Bindings.DisconnectUnloadedObject(136);
                this.OzThunderLastToggle = null;
                break;
            case 140:
                Bindings.DisconnectUnloadedObject(140);
                this.OzThunder1stToggle = null;
                break;
            case 143:
                Bindings.DisconnectUnloadedObject(144);
                Bindings.DisconnectUnloadedObject(145);
                Bindings.DisconnectUnloadedObject(146);
                this.DisconnectUnloadedObject(147);
                Bindings.DisconnectUnloadedObject(147);
                this.GroupBody09 = null;
                break;
            case 147:
                Bindings.DisconnectUnloadedObject(147);
                this.OzFlood1stToggle = null;
                break;
            case 150:
                this.DisconnectUnloadedObject(151);
                Bindings.DisconnectUnloadedObject(151);
                this.DisconnectUnloadedObject(152);
                Bindings.DisconnectUnloadedObject(152);
                this.OzFire = null;
                break;
            case 151:
                Bindings.DisconnectUnloadedObject(151);
                this.OzFireLastToggle = null;
                break;
            case 152:
                Bindings.DisconnectUnloadedObject(152);
                this.OzFire1stToggle = null;
                break;
            case 164:
                Bindings.DisconnectUnloadedObject(165);
                Bindings.DisconnectUnloadedObject(166);
                Bindings.DisconnectUnloadedObject(167);
                Bindings.DisconnectUnloadedObject(168);
                this.DisconnectUnloadedObject(169);
                Bindings.DisconnectUnloadedObject(169);
                Bindings.DisconnectUnloadedObject(170);
                Bindings.DisconnectUnloadedObject(171);
                Bindings.DisconnectUnloadedObject(172);
                Bindings.DisconnectUnloadedObject(173);
                Bindings.DisconnectUnloadedObject(174);
                Bindings.DisconnectUnloadedObject(175);
                Bindings.DisconnectUnloadedObject(176);
                Bindings.DisconnectUnloadedObject(177);
                Bindings.DisconnectUnloadedObject(178);
                this.DisconnectUnloadedObject(179);
                Bindings.DisconnectUnloadedObject(179);
                this.GroupBody08 = null;
                break;
            case 169:
                Bindings.DisconnectUnloadedObject(169);
                this.spLastToggle = null;
                break;
            case 179:
                Bindings.DisconnectUnloadedObject(179);
                this.sp1stToggle = null;
                break;
            case 182:
                this.DisconnectUnloadedObject(183);
                Bindings.DisconnectUnloadedObject(183);
                Bindings.DisconnectUnloadedObject(184);
                Bindings.DisconnectUnloadedObject(185);
                Bindings.DisconnectUnloadedObject(186);
                Bindings.DisconnectUnloadedObject(187);
                Bindings.DisconnectUnloadedObject(188);
                Bindings.DisconnectUnloadedObject(189);
                Bindings.DisconnectUnloadedObject(190);
                Bindings.DisconnectUnloadedObject(191);
                Bindings.DisconnectUnloadedObject(192);
                Bindings.DisconnectUnloadedObject(193);
                Bindings.DisconnectUnloadedObject(194);
                Bindings.DisconnectUnloadedObject(195);
                this.DisconnectUnloadedObject(196);
                Bindings.DisconnectUnloadedObject(196);
                this.GroupBody07 = null;
                break;
            case 183:
                Bindings.DisconnectUnloadedObject(183);
                this.moLastToggle = null;
                break;
            case 196:
                Bindings.DisconnectUnloadedObject(196);
                this.mo1stToggle = null;
                break;
            case 199:
                this.DisconnectUnloadedObject(200);
                Bindings.DisconnectUnloadedObject(200);
                Bindings.DisconnectUnloadedObject(201);
                Bindings.DisconnectUnloadedObject(202);
                Bindings.DisconnectUnloadedObject(203);
                Bindings.DisconnectUnloadedObject(204);
                Bindings.DisconnectUnloadedObject(205);
                Bindings.DisconnectUnloadedObject(206);
                Bindings.DisconnectUnloadedObject(207);
                this.DisconnectUnloadedObject(208);
                Bindings.DisconnectUnloadedObject(208);
                this.GroupBody06 = null;
                break;
            case 200:
                Bindings.DisconnectUnloadedObject(200);
                this.adsLastToggle = null;
                break;
            case 208:
                Bindings.DisconnectUnloadedObject(208);
                this.ads1stToggle = null;
                break;
            case 211:
                Bindings.DisconnectUnloadedObject(212);
                Bindings.DisconnectUnloadedObject(213);
                Bindings.DisconnectUnloadedObject(214);
                Bindings.DisconnectUnloadedObject(215);
                Bindings.DisconnectUnloadedObject(216);
                Bindings.DisconnectUnloadedObject(217);
                Bindings.DisconnectUnloadedObject(218);
                Bindings.DisconnectUnloadedObject(219);
                Bindings.DisconnectUnloadedObject(220);
                Bindings.DisconnectUnloadedObject(221);
                Bindings.DisconnectUnloadedObject(222);
                Bindings.DisconnectUnloadedObject(223);
                Bindings.DisconnectUnloadedObject(224);
                Bindings.DisconnectUnloadedObject(225);
                Bindings.DisconnectUnloadedObject(226);
                Bindings.DisconnectUnloadedObject(227);
                Bindings.DisconnectUnloadedObject(228);
                Bindings.DisconnectUnloadedObject(229);
                Bindings.DisconnectUnloadedObject(230);
                this.DisconnectUnloadedObject(231);
                Bindings.DisconnectUnloadedObject(231);
                this.GroupBody05 = null;
                break;
            case 231:
                Bindings.DisconnectUnloadedObject(231);
                this.wsf1stToggle = null;
                break;
            case 234:
                this.DisconnectUnloadedObject(235);
                Bindings.DisconnectUnloadedObject(235);
                Bindings.DisconnectUnloadedObject(236);
                Bindings.DisconnectUnloadedObject(237);
                Bindings.DisconnectUnloadedObject(238);
                Bindings.DisconnectUnloadedObject(239);
                Bindings.DisconnectUnloadedObject(240);
                Bindings.DisconnectUnloadedObject(241);
                Bindings.DisconnectUnloadedObject(242);
                Bindings.DisconnectUnloadedObject(243);
                Bindings.DisconnectUnloadedObject(244);
                Bindings.DisconnectUnloadedObject(245);
                this.DisconnectUnloadedObject(246);
                Bindings.DisconnectUnloadedObject(246);
                this.GroupBody04 = null;
                break;
            case 235:
                Bindings.DisconnectUnloadedObject(235);
                this.htLastToggle = null;
                break;
            case 246:
                Bindings.DisconnectUnloadedObject(246);
                this.ht1stToggle = null;
                break;
            case 249:
                Bindings.DisconnectUnloadedObject(250);
                this.DisconnectUnloadedObject(251);
                Bindings.DisconnectUnloadedObject(251);
                Bindings.DisconnectUnloadedObject(252);
                Bindings.DisconnectUnloadedObject(253);
                Bindings.DisconnectUnloadedObject(254);
                Bindings.DisconnectUnloadedObject(255);
                Bindings.DisconnectUnloadedObject(256);
                Bindings.DisconnectUnloadedObject(257);
                Bindings.DisconnectUnloadedObject(258);
                Bindings.DisconnectUnloadedObject(259);
                Bindings.DisconnectUnloadedObject(260);
                Bindings.DisconnectUnloadedObject(261);
                Bindings.DisconnectUnloadedObject(262);
                Bindings.DisconnectUnloadedObject(263);
                Bindings.DisconnectUnloadedObject(264);
                Bindings.DisconnectUnloadedObject(265);
                Bindings.DisconnectUnloadedObject(266);
                Bindings.DisconnectUnloadedObject(267);
                Bindings.DisconnectUnloadedObject(268);
                Bindings.DisconnectUnloadedObject(269);
                Bindings.DisconnectUnloadedObject(270);
                Bindings.DisconnectUnloadedObject(271);
                Bindings.DisconnectUnloadedObject(272);
                Bindings.DisconnectUnloadedObject(273);
                Bindings.DisconnectUnloadedObject(274);
                Bindings.DisconnectUnloadedObject(275);
                Bindings.DisconnectUnloadedObject(276);
                Bindings.DisconnectUnloadedObject(277);
                Bindings.DisconnectUnloadedObject(278);
                this.DisconnectUnloadedObject(279);
                Bindings.DisconnectUnloadedObject(279);
                this.GroupBody03 = null;
                break;
            case 251:
                Bindings.DisconnectUnloadedObject(251);
                this.fcLastToggle = null;
                break;
            case 279:
                Bindings.DisconnectUnloadedObject(279);
                this.fc1stToggle = null;
                break;
            case 282:
                this.DisconnectUnloadedObject(283);
                Bindings.DisconnectUnloadedObject(283);
                Bindings.DisconnectUnloadedObject(284);
                Bindings.DisconnectUnloadedObject(285);
                this.DisconnectUnloadedObject(286);
                Bindings.DisconnectUnloadedObject(286);
                this.GroupBody02 = null;
                break;
            case 283:
                Bindings.DisconnectUnloadedObject(283);
                this.ttLastToggle = null;
                break;
            case 286:
                Bindings.DisconnectUnloadedObject(286);
                this.tt1stToggle = null;
                break;
            case 298:
                Bindings.DisconnectUnloadedObject(299);
                Bindings.DisconnectUnloadedObject(300);
                Bindings.DisconnectUnloadedObject(301);
                Bindings.DisconnectUnloadedObject(302);
                Bindings.DisconnectUnloadedObject(303);
                Bindings.DisconnectUnloadedObject(298);
                this.AvalancheLevelRadioButtons = null;
                break;
            case 307:
                Bindings.DisconnectUnloadedObject(308);
                Bindings.DisconnectUnloadedObject(309);
                this.DisconnectUnloadedObject(310);
                Bindings.DisconnectUnloadedObject(310);
                this.GroupBody01 = null;
                break;
            case 310:
                Bindings.DisconnectUnloadedObject(310);
                this.hs1stToggle = null;
                break;
            case 323:
                Bindings.DisconnectUnloadedObject(324);
                Bindings.DisconnectUnloadedObject(325);
                Bindings.DisconnectUnloadedObject(323);
                this.HailThresholdRadioButtons = null;
                break;
            default:
                throw new global::System.ArgumentException("Invalid connectionId.");
            }
        }


        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Style", "IDE0060:Remove unused parameter", Justification = "generated code")]
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
        {
            global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
            switch(connectionId)
            {
            case 1:
                {
                    global::Microsoft.UI.Xaml.Controls.UserControl element1 = (global::Microsoft.UI.Xaml.Controls.UserControl)target;
                    NotificationPreferencesContent_obj1_Bindings bindings = new NotificationPreferencesContent_obj1_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(this);
                    bindings.SetConverterLookupRoot(this);
                    this.Bindings = bindings;
                    element1.Loading += bindings.Loading;
                }
                break;
            case 316:
                {
                    global::Microsoft.UI.Xaml.Controls.TextBlock element316 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    NotificationPreferencesContent_obj316_Bindings bindings = new NotificationPreferencesContent_obj316_Bindings();
                    returnValue = bindings;
                    bindings.SetDataRoot(element316.DataContext);
                    element316.DataContextChanged += bindings.DataContextChangedHandler;
                    global::Microsoft.UI.Xaml.DataTemplate.SetExtensionInstance(element316, bindings);
                    global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.SetDataTemplateComponent(element316, bindings);
                }
                break;
            }
            return returnValue;
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private static class XamlBindingSetters
        {
            public static void Set_LanviTix_WinUI_Presentation_Controls_HighlightedMessage_Message(global::LanviTix.WinUI.Presentation.Controls.HighlightedMessage obj, global::System.String value, global::System.String targetNullValue)
            {
                // When source is null...
                if (value == null && targetNullValue != null)
                {
                    value = targetNullValue;
                }
                obj.Message = value ?? global::System.String.Empty;
            }
            public static void Set_CommunityToolkit_WinUI_Controls_SettingsExpander_Description(global::CommunityToolkit.WinUI.Controls.SettingsExpander obj, global::System.Object value, global::System.String targetNullValue)
            {
                // When source is null...
                if (value == null && targetNullValue != null)
                {
                    value = global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Object), targetNullValue);
                }
                obj.Description = value;
            }
            public static void Set_CommunityToolkit_WinUI_Controls_SettingsExpander_Header(global::CommunityToolkit.WinUI.Controls.SettingsExpander obj, global::System.Object value, global::System.String targetNullValue)
            {
                // When source is null...
                if (value == null && targetNullValue != null)
                {
                    value = global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Object), targetNullValue);
                }
                obj.Header = value;
            }
        }
    }
}

#pragma warning restore 1591
