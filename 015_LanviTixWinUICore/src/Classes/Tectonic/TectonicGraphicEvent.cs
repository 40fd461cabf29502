/*
 * Record struct carrying a graphic event's type, its map objects, the raw JSON payload and a
 * delegate id.
 */
using System;
using System.Collections.Generic;

namespace LanviTix.WinUI.Core.Classes.Tectonic;

using IMapObject = Interfaces.IMapObject;

public record struct TectonicGraphicEvent(GraphicEventType eventType, IEnumerable<IMapObject> mapObjects, string jsonPayloadRaw, Guid delgateId);
