using System.CodeDom;
using System.Diagnostics.CodeAnalysis;
using Windows.Foundation.Collections;

namespace LanviTix.WinUI.Core.Settings
{
}
