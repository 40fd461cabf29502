/*
 * Connects a DependencyObject's properties to same-named properties of another object, found
 * through TypeHelper.GetSamePropertiesListFrom. The main BindProperties overload walks each
 * matching pair and decides from the binding attribute, or from the attribute check being off,
 * whether to bind and in which mode. It can copy an initial value with TryInitializeValue, then
 * either creates a XAML Binding or, for special bindings, wires two change handlers that copy
 * values both ways. The shorter overloads only fill in defaults before delegating, and every
 * property read and write goes through reflected getters and setters.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using LanviTix.WinUI.Common.Settings.Attributes;
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace LanviTix.WinUI.Common.Helpers
{
    public static class BindHelper
    {
        /// <summary>
        /// Bind the DependencyProperties of DependencyObject1 to other object properties with the same name
        /// </summary>
        public static void BindProperties<T1, T2, T1Stop, T2Stop>(T1 dependencyObject1, 
                                                                               T2 object2, 
                                                                               bool useBindingPropAttribute = true, 
                                                                               BindHelperInitValueType initValueType = BindHelperInitValueType.None)
            where T1 : DependencyObject, T1Stop
            where T2 : T2Stop
            where T1Stop : DependencyObject
        {
            // Delegates with BindingPropAttribute as the attribute type and special binding off,
            // so the handler path is taken only for attributes whose runtime type is
            // SpecialBindingPropAttribute.
            BindProperties<T1, T2, T1Stop, T2Stop, BindingPropAttribute>(dependencyObject1, object2, useBindingPropAttribute, initValueType, false);
        }

        /// <summary>
        /// Each pair is handled on its own; it is skipped when attribute checking is on and the
        /// DependencyObject-side property lacks TBindingPropAttribute, or when no matching
        /// dependency property field is found.
        /// </summary>
        public static void BindProperties<T1, T2, T1Stop, T2Stop, TBindingPropAttribute>(T1 dependencyObject1,
                                                                                         T2 object2, 
                                                                                         bool useBindingPropAttribute = true, 
                                                                                         BindHelperInitValueType initValueType = BindHelperInitValueType.None,
                                                                                         bool treatAttributesLikeSpecialBinding = false)
            where T1 : DependencyObject, T1Stop
            where T2 : T2Stop
            where T1Stop : DependencyObject
            where TBindingPropAttribute : BindingPropAttribute
        {
            // Item1 is the property on the DependencyObject side and Item2 the same-named property
            // of object2.
            var samePropertiesList = TypeHelper.GetSamePropertiesListFrom<T1, T2, T1Stop, T2Stop>(dependencyObject1, object2);

            foreach (var sameProperties in samePropertiesList)
            {
                bool shouldCallBindProperty;
                BindingMode? dependencyObjectBindingMode;

                TBindingPropAttribute? customBindingPropAttribute = null;
                if (useBindingPropAttribute)
                {
                    // The attribute is read from the DependencyObject-side property only;
                    // Attribute.GetCustomAttribute also matches subclasses of
                    // TBindingPropAttribute.
                    customBindingPropAttribute = Attribute.GetCustomAttribute(sameProperties.Item1, typeof(TBindingPropAttribute)) as TBindingPropAttribute;
                    if (customBindingPropAttribute != null)
                    {
                        shouldCallBindProperty = true;
                        dependencyObjectBindingMode = customBindingPropAttribute.BindingMode;
                    }
                    else
                    {
                        shouldCallBindProperty = false;
                        dependencyObjectBindingMode = BindingMode.OneWay;
                    }
                }
                else
                {
                    // With attribute checking turned off, every matching pair is bound TwoWay.
                    shouldCallBindProperty = true;
                    dependencyObjectBindingMode = BindingMode.TwoWay;
                }

                if (shouldCallBindProperty)
                {
                    // Runs before any binding exists, so a DepObjToVm or VmToDepObj copy happens
                    // even when no dependency property field is found below.
                    TryInitializeValue<T1, T2, T1Stop, T2Stop>(dependencyObject1, object2, initValueType, sameProperties);

                    // The DependencyProperty is found by convention: a public static field on the
                    // class declaring the DependencyObject-side property, named after the property
                    // plus "Property", e.g. Title gives TitleProperty.
                    var dependencyProperty = sameProperties.Item1.DeclaringType.GetField(sameProperties.Item2.Name + "Property", BindingFlags.Static | BindingFlags.Public)?.GetValue(null) as DependencyProperty;
                    if (dependencyProperty != null)
                    {
                        // update values from the DependencyObject; Set OneWayToSource not allowed from XAML; Must done here:
                        if (dependencyObjectBindingMode == BindingMode.TwoWay)
                        {
                            // In TwoWay mode object2 first takes the DependencyObject's value, so
                            // both sides start from the DependencyObject's value instead of the
                            // source overwriting it.
                            UpdateObjectPropFromDepObjectProp<T1, T2, T1Stop, T2Stop>(dependencyObject1, object2, sameProperties);
                        }

                        // Exact type comparison, so an attribute class derived from
                        // SpecialBindingPropAttribute does not take the handler path.
                        var cstAttrAsSpecialBindingPropAttribute = customBindingPropAttribute?.GetType() == typeof(SpecialBindingPropAttribute);

                        if (cstAttrAsSpecialBindingPropAttribute || treatAttributesLikeSpecialBinding)
                        {
                            // The handler path needs change notifications from object2; without
                            // INotifyPropertyChanged the pair falls through to an ordinary
                            // Binding.
                            if (object2 is INotifyPropertyChanged s)
                            {
                                // Every change of the dependency property is copied into object2,
                                // whatever binding mode the attribute names.
                                dependencyObject1.RegisterPropertyChangedCallback(dependencyProperty,(s, dp) =>
                                {
                                    UpdateObjectPropFromDepObjectProp<T1, T2, T1Stop, T2Stop>(dependencyObject1, object2, sameProperties);
                                });

                                // Values from object2 are copied back only when the event names
                                // this property; an event with a null or empty PropertyName
                                // triggers no copy.
                                s.PropertyChanged += (s, e)
                                    =>
                                {
                                    if (e.PropertyName == sameProperties.Item2.Name)
                                    {
                                        UpdateDepObjectPropFromObjectProp<T1, T2, T1Stop, T2Stop>(dependencyObject1, object2, sameProperties);
                                    }
                                };
                                // A pair handled by the two callbacks never also gets a XAML
                                // Binding.
                                continue;
                            }
                        }

                        // Captured before SetBinding so the step after it can tell whether the
                        // binding changed the DependencyObject's value.
                        object? dependencyObjectPropValue = null, viewModelPropValue = null;

                        if (dependencyObjectBindingMode == BindingMode.TwoWay)
                        {
                            dependencyObjectPropValue = GetValueFromProperty(dependencyObject1, sameProperties.Item1);
                            viewModelPropValue = GetValueFromProperty(object2, sameProperties.Item2);
                        }


                        // register the DependencyProperty depending on the binding mode
                        var resourceBinding = new Binding
                        {
                            Source = object2,
                            Path = new PropertyPath(sameProperties.Item2.Name),
                            Mode = dependencyObjectBindingMode.Value
                        };

                        // Attaching the binding makes the DependencyObject take object2's current
                        // value.
                        BindingOperations.SetBinding(dependencyObject1, dependencyProperty, resourceBinding);

                        // if dep object prop is not changed after SetBinding (because of same value), and set object prop from dep object prop

                        if (dependencyObjectBindingMode == BindingMode.TwoWay && dependencyObjectPropValue == viewModelPropValue)
                        {
                            // If the binding left the DependencyObject holding something other
                            // than its pre-binding value, that earlier value is written back
                            // through the CLR setter.
                            var valueAfterSetBinding = GetValueFromProperty(dependencyObject1, sameProperties.Item1);
                            if (valueAfterSetBinding != dependencyObjectPropValue)
                            {
                                var setter = sameProperties.Item1.GetSetMethod()!;
                                setter.Invoke(dependencyObject1, new[] { dependencyObjectPropValue });
                            }
                        }
                    }
                }
            }

        }
        /// <summary>
        /// only the properties decorated with the attribute [InitializeValuesAttribute] will be set
        /// </summary>
        public static void TryInitializeValueFromSamePropertiesList<T1, T2, T1Stop, T2Stop>(T1 dependencyObject1,
                                                                             T2 object2,
                                                                             BindHelperInitValueType initValueType = BindHelperInitValueType.None)
            where T1 : DependencyObject, T1Stop
            where T2 : T2Stop
            where T1Stop : DependencyObject
        {
            // Performs only the initial copy step of BindProperties for each pair, creating no
            // bindings or handlers.
            var samePropertiesList = TypeHelper.GetSamePropertiesListFrom<T1, T2, T1Stop, T2Stop>(dependencyObject1, object2);

            foreach (var sameProperties in samePropertiesList)
            {
                TryInitializeValue<T1, T2, T1Stop, T2Stop>(dependencyObject1, object2, initValueType, sameProperties);
            }
        }

        /// <summary>
        /// Copies one value in the direction named by initValueType; any other value, such as None,
        /// leaves both objects untouched.
        /// </summary>
        private static void TryInitializeValue<T1, T2, T1Stop, T2Stop>(T1 dependencyObject1, 
                                                                       T2 object2, 
                                                                       BindHelperInitValueType initValueType, 
                                                                       (PropertyInfo PropertyInfo1, PropertyInfo PropertyInfo2) sameProperties) 
            where T1 : DependencyObject, T1Stop 
            where T2 : T2Stop
        {
            if (initValueType == BindHelperInitValueType.DepObjToVm)
            {
                // GetSetMethod and GetGetMethod return only public accessors, so a pair with a
                // non-public getter or setter is skipped by the null check.
                var setter = sameProperties.PropertyInfo2.GetSetMethod()!;
                var getter = sameProperties.PropertyInfo1.GetGetMethod();

                if (getter != null && setter != null)
                {
                    var val = getter.Invoke(dependencyObject1, null);
                    setter.Invoke(object2, new[] { val });
                }
            }
            else if (initValueType == BindHelperInitValueType.VmToDepObj) //source overrides dependency property value.
            {
                // Mirror of the branch above: object2's value overwrites the DependencyObject
                // property.
                var setter = sameProperties.PropertyInfo1.GetSetMethod()!;
                var getter = sameProperties.PropertyInfo2.GetGetMethod();

                if (getter != null && setter != null)
                {
                    var val = getter.Invoke(object2, null);
                    setter.Invoke(dependencyObject1, new[] { val });
                }
            }
        }

        public static void BindProperties<T1, T2, TBindingPropAttribute>(T1 dependencyObject1,
                                                                         T2 object2,
                                                                         bool useBindingPropAttribute = true,
                                                                         BindHelperInitValueType initValueType = BindHelperInitValueType.None)
            where T1 : DependencyObject
            where TBindingPropAttribute : BindingPropAttribute
        {
            // T1 and T2 serve as their own stop types when TypeHelper looks up matching
            // properties.
            BindProperties<T1, T2, T1, T2, TBindingPropAttribute>(dependencyObject1, object2, useBindingPropAttribute, initValueType, false);
        }

        public static void BindProperties<T1, T2>(T1 dependencyObject1,
                                          T2 object2,
                                          bool useBindingPropAttribute = true,
                                          BindHelperInitValueType initValueType = BindHelperInitValueType.None)
            where T1 : DependencyObject
        {
            // Simplest entry point: the default BindingPropAttribute and the types themselves as
            // stop types.
            BindProperties<T1, T2, BindingPropAttribute>(dependencyObject1, object2, useBindingPropAttribute, initValueType);
        }

        /// <summary>
        /// Copies object2's value into the DependencyObject through its CLR setter; called from the
        /// PropertyChanged handler of the special path.
        /// </summary>
        private static void UpdateDepObjectPropFromObjectProp<T1, T2, T1Stop, T2Stop>(T1 dependencyObject1,
                                                                                       T2 object2,
                                                                                       (PropertyInfo PropertyInfo1, PropertyInfo PropertyInfo2) sameProperties)
            where T1 : DependencyObject, T1Stop
            where T2 : T2Stop
            where T1Stop : DependencyObject
        {
            var setter = sameProperties.PropertyInfo1.GetSetMethod()!;
            var getter = sameProperties.PropertyInfo2.GetGetMethod()!;
            
            var viewModelPropValue = getter.Invoke(object2, null);
            setter.Invoke(dependencyObject1, new[] { viewModelPropValue });
        }

        /// <summary>
        /// Copies the DependencyObject's value into object2; used for the TwoWay start-up copy and
        /// the dependency property callback.
        /// </summary>
        private static void UpdateObjectPropFromDepObjectProp<T1, T2, T1Stop, T2Stop>(T1 dependencyObject1, 
                                                                                               T2 object2, 
                                                                                               (PropertyInfo PropertyInfo1, PropertyInfo PropertyInfo2) sameProperties) 
            where T1 : DependencyObject, T1Stop
            where T2 : T2Stop
        {
            var setter = sameProperties.PropertyInfo2.GetSetMethod()!;
            var getter = sameProperties.PropertyInfo1.GetGetMethod()!;

            var dependencyObjectPropValue = getter.Invoke(dependencyObject1, null);
            setter.Invoke(object2, new[] { dependencyObjectPropValue });
        }

        /// <summary>
        /// this get getter function of the property
        /// </summary>
        private static object? GetValueFromProperty(object object1, PropertyInfo propInfo)
        {
            // PropertyInfo.GetMethod also returns non-public getters, unlike the GetGetMethod()
            // calls elsewhere.
            var viewModelPropValue1 = propInfo.GetMethod!.Invoke(object1, null);
            return viewModelPropValue1;
        }

        
    }
}
