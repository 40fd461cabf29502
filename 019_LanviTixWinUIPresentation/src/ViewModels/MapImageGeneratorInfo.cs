/*
 * Keeps a bool property on a DualPaneVM in step with a map generator's IsTectonicLoaded flag. The
 * constructor turns a property lambda into that property's setter, and Execute subscribes to
 * changes and writes the current value.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using TectonicWinUI.Interfaces;
using Windows.Foundation;

namespace LanviTix.WinUI.Presentation.ViewModels;

public class MapImageGeneratorInfo
{
    private readonly DualPaneVM dualPaneVM;

    public MapImageGeneratorInfo(IMapImageGenerator Map, DualPaneVM dualPaneVM, Expression<Func<DualPaneVM, bool>> IsTectonicLoadExpression)
    {
        this.Map = Map;
        this.dualPaneVM = dualPaneVM;
        IsTectonicLoadedSetter = GetSetterFromIsTectonicLoadExpression(IsTectonicLoadExpression);
    }

    public IMapImageGenerator Map { get; }
    public MethodInfo IsTectonicLoadedSetter { get; }
    public Expression<Func<DualPaneVM, bool>> IsTectonicLoadExpression { get; }

    public void Execute()
    {
        // Removing first means repeated Execute calls never attach the handler twice.
        Map.IsTectonicLoadedChanged -= Map_IsTectonicLoadedChanged;
        Map.IsTectonicLoadedChanged += Map_IsTectonicLoadedChanged;
        IsTectonicLoadedSetter.Invoke(dualPaneVM, [Map.IsTectonicLoaded]);
    }

    private void Map_IsTectonicLoadedChanged(IMapImageGenerator mapSender, bool args)
    {
        IsTectonicLoadedSetter.Invoke(dualPaneVM, [mapSender.IsTectonicLoaded]);
    }

    private MethodInfo GetSetterFromIsTectonicLoadExpression(Expression<Func<DualPaneVM, bool>> isTectonicLoadExpression)
    {
        // The lambda must be a plain property access such as vm => vm.Flag; other bodies throw
        // InvalidCastException here.
        MemberExpression memberExpr = (MemberExpression)isTectonicLoadExpression.Body;
        PropertyInfo property = (PropertyInfo)memberExpr.Member;
        // nonPublic lets a private setter be found; a get-only property gives null, making later
        // Invoke calls throw.
        MethodInfo setter = property.GetSetMethod(nonPublic: true);
        return setter;
    }
}
