/*
 * Wraps one JSON feature as a map object: the constructor keeps its "properties" object and picks
 * an icon DataTemplate from a type-wide merged resource dictionary, based on the airSigmetType and
 * hazard fields. The static constructor builds that dictionary once, so every instance looks
 * templates up in the same three merged XAML resource files. The string properties read the stored
 * properties object again on each access instead of caching values. UiElement turns the chosen
 * template into a new 32×32 icon on each read, or returns null when no template matched.
 */
using Acme.Core.Geo;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Numerics;
using static TectonicWinUI.UIElements.WildfireIcon;

namespace TectonicWinUI.Models
{
    public class AirmetSigmet : IMapObject
    {
        /// <summary>
        /// Shared by all instances; filled only by the static constructor, which has run before any
        /// instance constructor does its template lookups.
        /// </summary>
        private static readonly ResourceDictionary resourceDictionary;

        static AirmetSigmet()
        {
            resourceDictionary = new ResourceDictionary();

            ResourceDictionary themes = new ResourceDictionary
            {
                Source = new Uri("ms-appx:///lanvitix.winui.resources/ResourceDictionaries/Themes.xaml")
            };

            ResourceDictionary resources = new ResourceDictionary
            {
                Source = new Uri("ms-appx:///lanvitix.winui.resources/ResourceDictionaries/Resources.xaml")
            };

            ResourceDictionary fonts = new ResourceDictionary
            {
                Source = new Uri("ms-appx:///lanvitix.winui.resources/ResourceDictionaries/FontResources.xaml")
            };

            resourceDictionary.MergedDictionaries.Add(themes);
            resourceDictionary.MergedDictionaries.Add(resources);
            resourceDictionary.MergedDictionaries.Add(fonts);
        }

        /// <summary>
        /// Kept for the object's lifetime; every string property reads from it on demand.
        /// </summary>
        JObject _airmetSigmetProperties;
        /// <summary>
        /// Stays null when the type and hazard combination matches none of the cases below, which
        /// makes UiElement return null.
        /// </summary>
        DataTemplate _airmetSigmetDataTemplate;

        public Boolean IsAirmetSigmet { get; }

        public AirmetSigmet(JObject jObject)
        {
            // Compared case-sensitively against the top-level object type, unlike the uppercased
            // airSigmetType checks inside properties, so the two are independent.
            IsAirmetSigmet = jObject.Value<String>("tectonic_object_type") == "airmet";

            this._airmetSigmetProperties = jObject["properties"] as JObject;
            // Type and hazard are uppercased before matching, so "airmet" and "ice" select the
            // same templates as their uppercase forms.
            if (this._airmetSigmetProperties.Value<String>("airSigmetType").ToUpper() == "AIRMET")
            {
                switch (this._airmetSigmetProperties.Value<String>("hazard").ToUpper())
                {
                    case "MTN OBSCN":
                        _airmetSigmetDataTemplate = resourceDictionary["MTosDataTemplate"] as DataTemplate;
                        break;
                    case "IFR":
                        _airmetSigmetDataTemplate = resourceDictionary["IfrDataTemplate"] as DataTemplate;
                        break;
                    case "TURB":
                        _airmetSigmetDataTemplate = resourceDictionary["TurbDataTemplate"] as DataTemplate;
                        break;
                    case "ICE":
                        // IceLt is the ICE default; the severity switch only changes it for LT-MOD
                        // and MOD, so a missing or unrecognized severity keeps it. Example: hazard
                        // "ice", severity "mod" → both uppercased → IceModDataTemplate.
                        _airmetSigmetDataTemplate = resourceDictionary["IceLtDataTemplate"] as DataTemplate;
                        if (!String.IsNullOrEmpty(this._airmetSigmetProperties.Value<String>("severity")))
                        { 
                            switch (this._airmetSigmetProperties.Value<String>("severity").ToUpper())
                            {
                                case "LT":
                                    _airmetSigmetDataTemplate = resourceDictionary["IceLtDataTemplate"] as DataTemplate;
                                    break;
                                case "LT-MOD":
                                    _airmetSigmetDataTemplate = resourceDictionary["IceLtModDataTemplate"] as DataTemplate;
                                    break;
                                case "MOD":
                                    _airmetSigmetDataTemplate = resourceDictionary["IceModDataTemplate"] as DataTemplate;
                                    break;
                            }
                        }

                        break;
                }
            }

            // Only CONVECTIVE gets a template for SIGMET, so any other SIGMET hazard leaves the
            // template null.
            if (this._airmetSigmetProperties.Value<String>("airSigmetType").ToUpper() == "SIGMET")
            {
                switch (this._airmetSigmetProperties.Value<String>("hazard").ToUpper())
                {
                    case "CONVECTIVE":
                        _airmetSigmetDataTemplate = resourceDictionary["ConvectiveDataTemplate"] as DataTemplate;
                        break;
                }
            }
        }

        public String Header
        {
            get
            {
                return _airmetSigmetProperties.Value<String>("hazard").ToUpper();
            }
        }

        public UIElement UiElement
        {
            get
            {
                if (this._airmetSigmetDataTemplate != null)
                {
                    // A new element tree is built on each read, since LoadContent instantiates the
                    // template again; the Viewbox scales it to 32×32, and each caller gets its own
                    // element to place.
                    Viewbox viewbox = new Viewbox() { Height = 32, Width = 32 };
                    viewbox.Child = this._airmetSigmetDataTemplate.LoadContent() as FrameworkElement;
                    return viewbox;
                }

                return null;
            }
        }

        public String Type
        {
            get
            {
                return _airmetSigmetProperties.Value<String>("airSigmetType").ToUpper();
            }
        }

        public String Text
        {
            get
            {
                return this._airmetSigmetProperties.Value<String>("rawAirSigmet").Replace("\a", " ");
            }
        }

        public String MinFtMSL
        {
            get
            {
                // A numeric altitudeLow1 is reformatted with current-culture group separators,
                // e.g. "12000" → "12,000" under en-US; non-numeric text comes back unchanged and a
                // missing field returns null.
                String value = this._airmetSigmetProperties.Value<String>("altitudeLow1");

                if (!String.IsNullOrEmpty(value) && Int32.TryParse(value, out Int32 intValue))
                {
                    return String.Format("{0:N0}", intValue);
                }

                return value;
            }
        }

        public String MaxFtMSL
        {
            get
            {
                // Same formatting as MinFtMSL, sourced from altitudeHi2.
                String value = this._airmetSigmetProperties.Value<String>("altitudeHi2");

                if (!String.IsNullOrEmpty(value) && Int32.TryParse(value, out Int32 intValue))
                {
                    return String.Format("{0:N0}", intValue);
                }

                return value;
            }
        }
    }
}
