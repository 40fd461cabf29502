/*
 * Reflection and data-binding helpers. TypeHelper lists a type's public instance properties minus
 * those inherited from above a chosen stop type, and pairs the properties two objects share by
 * name and exact type. BindingMixin keeps one property on each of two INotifyPropertyChanged
 * objects equal in both directions until the returned disposable is disposed. EnumExtensions reads
 * a custom attribute off an enum member and uses ThrowWhenNull to fail early when the member
 * cannot be resolved.
 */
using System;
using System.Buffers;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using Microsoft.Extensions.Logging;

namespace LanviTix.WinUI.Common.Helpers
{
    public static class TypeHelper
    {
        public static IEnumerable<PropertyInfo> GetDeepProperties(
            this Type type,
            Type? justToType = null,
            BindingFlags bindingAttr = BindingFlags.Instance | BindingFlags.Public)
        {
            // Properties from justToType itself and from types derived from it are kept, and those
            // from its base types upward are removed. With no justToType the stop type is object,
            // which has no public instance properties, so nothing is removed.
            var stopType = justToType == null ? typeof(object) : justToType.BaseType;
            var thisTypeProperties = type.GetProperties(bindingAttr).ToArray();
            var stopTypeProperties = stopType?.GetProperties(bindingAttr) ?? new PropertyInfo[] { };
            // A property inherited unchanged keeps the MetadataToken and Module of its
            // declaration, so this pair identifies it in both the base and the derived type.
            var hashStopType = new HashSet<(int, Module)>(
                stopTypeProperties.Select(
                    p => (p.MetadataToken, p.Module)));
            return thisTypeProperties.Where(p => !hashStopType.Contains((p.MetadataToken, p.Module)));
        }
        public static List<(PropertyInfo Property1, PropertyInfo Property2)> GetSamePropertiesListFrom<T1, T2,
            T1Stop,
            T2Stop>(T1 object1, T2 object2)
            where T1 : T1Stop
            where T2 : T2Stop
        {
            ArgumentNullException.ThrowIfNull(object1);
            ArgumentNullException.ThrowIfNull(object2);
            var object1Type = object1.GetType();
            // Runtime types are scanned but the stop types come from the type arguments, so
            // properties added by subclasses are included.
            var object1OwnTypeProperties = object1Type.GetDeepProperties(typeof(T1Stop));

            var object2Type = object2.GetType();
            var object2OwnTypeProperties = object2Type.GetDeepProperties(typeof(T2Stop));

            Dictionary<string, PropertyInfo> object1TypePropertiesDict =
                object1OwnTypeProperties.ToDictionary(e => e.Name);

            // Result order follows object2's properties. A name match with a different
            // PropertyType, even int versus int?, is left out.
            var similarObjectsList = (object2OwnTypeProperties
                .Where(p => object1TypePropertiesDict.TryGetValue(p.Name, out var property) &&
                            property.PropertyType == p.PropertyType)).Select(p => (object1TypePropertiesDict[p.Name], p)).ToList();

            return similarObjectsList;
        }

        public static List<(PropertyInfo Property1, PropertyInfo Property2)> GetSamePropertiesListFrom<T1, T2>(T1 object1, T2 object2)
        {
            return GetSamePropertiesListFrom<T1, T2, T1, T2>(object1, object2);
        }
    }
}

namespace Acme.Core
{
    public static class BindingMixin
    {
        public static IDisposable MutualBind<TDriver, TPartner, TVal>(
            this TDriver driver,
            Expression<Func<TDriver, TVal>> driverProp,
            TPartner partner,
            Expression<Func<TPartner, TVal>> partnerProp,
            bool SyncOnHookup = true) where TDriver : INotifyPropertyChanged
            where TPartner : INotifyPropertyChanged
            where TVal : IEquatable<TVal>
        {
            var disposables = new CompositeDisposable();
            // Both lambdas must be plain member accesses such as x => x.Name, or this cast throws
            // InvalidCastException. The right names and accessors belong to the driver, and the
            // left ones to the partner.
            var rightPropertyName = ((MemberExpression)driverProp.Body).Member.Name;
            var leftPropertyName = ((MemberExpression)partnerProp.Body).Member.Name;
            // Precompile the expression accessors.
            var rightAccessor = driverProp.Compile();
            var leftAccessor = partnerProp.Compile();

            // If requested, “respect” the right’s initial value onto the left.
            if (SyncOnHookup)
            {
                TVal rightInitial = rightAccessor(driver);
                TVal leftInitial = leftAccessor(partner);
                // On hookup only the driver's value is copied, so the partner's differing value is
                // overwritten.
                if (!EqualityComparer<TVal>.Default.Equals(rightInitial, leftInitial))
                {
                    var property = typeof(TPartner).GetProperty(
                        leftPropertyName);
                    // The property is looked up on the declared type TPartner. If none is found,
                    // the set is skipped without error.
                    property?.SetValue(partner, rightInitial);
                }
            }

            // Create event handlers so we can remove them later.
            PropertyChangedEventHandler rightHandler = (sender, args) =>
            {
                if (args.PropertyName == rightPropertyName)
                {
                    TVal rightVal = rightAccessor(driver);
                    TVal leftVal = leftAccessor(partner);
                    // This equality check ends the echo. Setting the partner raises its
                    // PropertyChanged, and the left handler then sees equal values and does
                    // nothing.
                    if (!EqualityComparer<TVal>.Default.Equals(rightVal, leftVal))
                    {
                        var property = typeof(TPartner).GetProperty(
                            leftPropertyName);
                        property?.SetValue(partner, rightVal);
                    }
                }
            };

            PropertyChangedEventHandler leftHandler = (sender, args) =>
            {
                if (args.PropertyName == leftPropertyName)
                {
                    TVal leftVal = leftAccessor(partner);
                    TVal rightVal = rightAccessor(driver);
                    if (!EqualityComparer<TVal>.Default.Equals(leftVal, rightVal))
                    {
                        var property = typeof(TDriver).GetProperty(
                            rightPropertyName);
                        property?.SetValue(driver, leftVal);
                    }
                }
            };

            driver.PropertyChanged += rightHandler;
            partner.PropertyChanged += leftHandler;

            // Disposing the result detaches both handlers. Until then, each object's event keeps
            // the other object reachable through the handler closures.
            disposables.Add(Disposable.Create(() => driver.PropertyChanged -= rightHandler));
            disposables.Add(Disposable.Create(() => partner.PropertyChanged -= leftHandler));

            return disposables;
        }
    }
}
namespace Acme.Core
{
    public static class EnumExtensions
    {
        /// <summary>
        /// a more lightweight type more extensible method for Aquiring the attribute from Enum.
        /// Example:
        ///       ModuleTypes.Sensors.Attribute<ModuleTypes, DisplayNameAttribute>()!
        ///       .DisplayName
        /// 
        ///       ModuleTypes.Sensors.Attribute<ModuleTypes, ModuleTypeAttribute>()!
        ///       .Color
        ///     
        ///       ModuleTypes.Sensors.Attribute<ModuleTypes, ModuleTypeAttribute>()
        ///       !.Color = Colors.Red;
        ///     
        ///       ModuleTypes.Monitoring.Attribute<ModuleTypes, DescriptionAttribute>() !.Description
        /// </summary>
        public static TInfo? Attribute<T, TInfo>(this T item)
            where TInfo : class
        {
            // Throws ArgumentNullException for a null item, or for a whitespace string through
            // ThrowWhenNull. The second argument in the later calls becomes the exception's
            // parameter name.
            ExceptionEmitterHelper.ThrowWhenNull(item);
            var itemString = item.ToString();
            ExceptionEmitterHelper.ThrowWhenNull(itemString, "Item ToString cannot be null");
            // ToString of a combined flags value like "A, B" or of an undefined number names no
            // field, so GetField returns null and the next line throws.
            var field = typeof(T).GetField(itemString);
            ExceptionEmitterHelper.ThrowWhenNull(field, "Item.ToString Method should be a correct field name for type T. So it can't return a fieldInfo with a null value.");
            var attributes = field.GetCustomAttributes(typeof(TInfo), false);
            // Only attributes declared directly on the member are searched. The first of type
            // TInfo is returned, or null if there is none.
            var desiredItem = attributes?.FirstOrDefault(a => a is TInfo) as TInfo;
            
            return desiredItem;
        }
    }
}
