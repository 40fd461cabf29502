using System;
using LanviTix.WinUI.Presentation.Enums.Blade;

namespace LanviTix.WinUI.Presentation.Classes.Blade;

// LanviTix's blade nav model. One blade section is open at a time. Closing the sections
// leaves none shown.
public sealed class BladeSectionSelection {
    public BladeSectionType SelectedSection { get; private set; }

    public event EventHandler<BladeSectionChange>? Changed;

    public bool IsAnyOpen {
        get { return SelectedSection != BladeSectionType.None; }
    }

    public bool IsOpen(BladeSectionType type) {
        // None is never reported as open, even while no section is selected.
        return type != BladeSectionType.None && SelectedSection == type;
    }

    public void Open(BladeSectionType type) {
        Set(type);
    }

    // Closes whichever section is open (no section is shown).
    public void Close() {
        Set(BladeSectionType.None);
    }

    // Opens type when isOpen is true. Closes it if it is open (isOpen false).
    public void SetOpen(BladeSectionType type, bool isOpen) {
        if (isOpen) {
            Open(type);
        } else if (SelectedSection == type) {
            Close();
        }
    }

    private void Set(BladeSectionType type) {
        // Setting the current section again raises no Changed event.
        if (SelectedSection == type) {
            return;
        }

        BladeSectionType selectedSection = SelectedSection;
        SelectedSection = type;
        // The change carries the previous section and then the new one, with None meaning no
        // section is shown.
        Changed?.Invoke(this, new BladeSectionChange(selectedSection, type));
    }
}
