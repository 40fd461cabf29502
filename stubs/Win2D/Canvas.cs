// Stand-in for Win2D's Microsoft.Graphics.Canvas (not part of the product): only the members the app calls.
// A path builder records figures as point lists (arcs are flattened), and CanvasGeometry hands them on as an
// IGeometrySource2D so the code that makes composition paths from it runs. It is a renderer stand-in: it draws
// nothing, and on Windows composition does not draw what it records either (it is no Direct2D geometry), so the
// reticle hint's path (005 ReticleHintAnimationBox) shows only with the real Win2D.
using System.Numerics;
using Windows.Graphics;

namespace Microsoft.Graphics.Canvas
{
    /// <summary>The device paths are built on; here it only marks ownership and lifetime.</summary>
    public sealed class CanvasDevice : IDisposable
    {
        public bool IsDisposed { get; private set; }
        public void Dispose() => IsDisposed = true;
    }
}

namespace Microsoft.Graphics.Canvas.Geometry
{
    public enum CanvasFigureLoop { Open, Closed }

    [Flags]
    public enum CanvasFigureSegmentOptions { None = 0, ForceUnstroked = 1, ForceRoundLineJoin = 2 }

    /// <summary>One recorded figure: its points in drawing order and whether it closes.</summary>
    public sealed record CanvasFigure(IReadOnlyList<Vector2> Points, bool IsClosed, CanvasFigureSegmentOptions SegmentOptions);

    public sealed class CanvasPathBuilder : IDisposable
    {
        private readonly List<CanvasFigure> _figures = new();
        private List<Vector2>? _current;
        private CanvasFigureSegmentOptions _options;

        public CanvasPathBuilder(CanvasDevice? device) => Device = device;

        public CanvasDevice? Device { get; }
        internal IReadOnlyList<CanvasFigure> Figures => _figures;

        public void SetSegmentOptions(CanvasFigureSegmentOptions options) => _options = options;

        public void BeginFigure(Vector2 startPoint)
        {
            if (_current != null) throw new InvalidOperationException("EndFigure must be called before BeginFigure.");
            _current = new List<Vector2> { startPoint };
        }

        public void AddLine(Vector2 endPoint) => Current.Add(endPoint);

        /// <summary>Arc around <paramref name="centerPoint"/>; angles in radians, clockwise on screen (y down),
        /// flattened into points at most 2 degrees apart. The builder moves on to the arc's start first.</summary>
        public void AddArc(Vector2 centerPoint, float radiusX, float radiusY, float startAngle, float sweepAngle)
        {
            var steps = Math.Max(1, (int)Math.Ceiling(Math.Abs(sweepAngle) / (Math.PI / 90)));
            for (var i = 0; i <= steps; i++)
            {
                var a = startAngle + sweepAngle * i / steps;
                Current.Add(new Vector2(centerPoint.X + radiusX * MathF.Cos(a), centerPoint.Y + radiusY * MathF.Sin(a)));
            }
        }

        public void EndFigure(CanvasFigureLoop figureLoop)
        {
            _figures.Add(new CanvasFigure(Current.ToArray(), figureLoop == CanvasFigureLoop.Closed, _options));
            _current = null;
        }

        private List<Vector2> Current => _current ?? throw new InvalidOperationException("BeginFigure must be called first.");

        public void Dispose() => _current = null;
    }

    public sealed partial class CanvasGeometry : IGeometrySource2D, IDisposable
    {
        private CanvasGeometry(IReadOnlyList<CanvasFigure> figures) => Figures = figures;

        public IReadOnlyList<CanvasFigure> Figures { get; }

        public static CanvasGeometry CreatePath(CanvasPathBuilder pathBuilder) => new(pathBuilder.Figures.ToArray());

        public void Dispose() { }
    }
}
