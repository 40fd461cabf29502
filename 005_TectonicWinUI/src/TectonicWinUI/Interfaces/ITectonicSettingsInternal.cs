/*
 * Settings contract combining the public settings interfaces with change notifications, plus
 * members to bind a Map control, keep a zoom value and raise zoom and center changes.
 */
using System.ComponentModel;
using LanviTix.WinUI.Core.Interfaces;

namespace TectonicWinUI.Interfaces
{
	public interface ITectonicSettingsInternal : ITectonicSettings, ISceneTectonicSettings, INotifyPropertyChanged, INotifyPropertyChanging
	{
		bool IsTectonicInitialized { get; internal set; }
		float InternalZoomPersistence { get; set; }

		void RaiseMapZoomChange();
		void RaiseMapCenterChange();
		void SetMap(Map mapControl, bool v);
		string AaaId { get; }
	}
}
