/*
 * Extends the user photo map object with a position, group and object titles and a slash-separated
 * tile coordinate, and replaces the header with a localized "Top Images" text. Zoom, X and Y are
 * parsed from that coordinate on each read with no caching, and they come back null whenever the
 * coordinate or its segment is absent or not an integer.
 */
using System;
using System.Runtime.CompilerServices;
using LanviTix.WinUI.Core.Interfaces;
using TectonicWinUI.Controls;
using Microsoft.UI.Xaml;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TectonicWinUI.Models.MapObjects
{
    public class PhotoObjectMapObject : UserPhotoObjectMapObject, IMapObject
    {
        [JsonProperty("lat")]
        public double Lat { get; set; }
        [JsonProperty("lon")]
        public double Lon { get; set; }

        [JsonProperty("photo_tile_coord")]
        public string PhotoTileCoord { get; set; }
        [JsonProperty("tectonic_group_title")]
        public string TectonicGroupTitle { get; set; }
        [JsonProperty("tectonic_object_title")]
        public string TectonicObjectTitle { get; set; }
        [JsonProperty("tectonic_object_type")]
        public string TectonicObjectType { get; set; }

        /// <summary>
        /// Looks up the PhotoObjectMapObject/Header resource through the inherited obtainer; a null
        /// obtainer and a null lookup result both give "Top Images".
        /// </summary>
        public override string Header => StringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault("PhotoObjectMapObject", "Header", "Top Images") ?? "Top Images";

        public int? QuadPortionZoom
        {
            get
            {
                if (PhotoTileCoord != null)
                {
                    // For "12/654/1583" this yields zoom 12, and the sibling getters give X 654
                    // and Y 1583.
                    var d = PhotoTileCoord.Split('/');
                    if (d.Length > 0 && int.TryParse(d[0], out int q))
                    {
                        return q;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
        }

        public int? QuadPortionX
        {
            get
            {
                if (PhotoTileCoord != null)
                {
                    var d = PhotoTileCoord.Split('/');
                    // Each segment is checked on its own, so "12/abc/7" gives zoom 12, X null and
                    // Y 7.
                    if (d.Length > 1 && int.TryParse(d[1], out int q))
                    {
                        return q;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
        }

        public int? QuadPortionY
        {
            get
            {
                if (PhotoTileCoord != null)
                {
                    var d = PhotoTileCoord.Split('/');
                    // Segments past the third are ignored, so "12/1/2/9" still gives Y 2.
                    if (d.Length > 2 && int.TryParse(d[2], out int q))
                    {
                        return q;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
        }
    }

}
