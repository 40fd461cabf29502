/*
 * Zoom view model that keeps a float level between 2.5 and 15 and steps it by SmallChange through
 * the generated ZoomIn and ZoomOut commands. Any assignment to Level, including one from a
 * binding, runs OnLevelChanged, which clamps the value to Minimum and Maximum.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace TectonicWinUI.ViewModels.Controls
{
    public partial class ZoomVM : ObservableObject
    {
        public const float MinLevelValue = 2.5F;
        public const float MaxLevelValue = 15F;

        [ObservableProperty]
        float level;
        [ObservableProperty]
        float maximum;
        [ObservableProperty]
        float minimum;
        [ObservableProperty]
        float smallChange;

        public ZoomVM()
        {
            Minimum = MinLevelValue;
            Maximum = MaxLevelValue;
            // 8.75 is the midpoint of the 2.5 to 15 range.
            Level = 8.75f;
            SmallChange = 1;
        }

        [RelayCommand]
        public void ZoomIn()
        {
            // Example: at 14.5, adding 1 gives 15.5, so the level stops at Maximum, 15.
            Level = (Level + SmallChange) > Maximum ? Maximum : Level + SmallChange;
        }
        [RelayCommand]
        public void ZoomOut()
        {
            // Example: at 3, subtracting 1 gives 2, which is below Minimum, so the level becomes
            // 2.5.
            Level = (Level - SmallChange) < Minimum ? Minimum : Level - SmallChange;
        }

        partial void OnLevelChanged(float value)
        {
            if (value > Maximum)
            {
                value = Maximum;
            }
            else if (value < Minimum)
            {
                value = Minimum;
            }
            // A clamped value causes one more change notification. An in-range value equals the
            // current level, so setting it again does not re-enter this method.
            Level = value;
        }
    }
}
