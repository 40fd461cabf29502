/*
 * Builds a Composition animation of four aqua corner brackets that grow outward from a centre
 * point, blink twice and then fade out, and hands it to a player as an IAnimatedVisualSource.
 * TryCreateAnimatedVisual checks the runtime for UniversalApiContract 7 and, if it is present,
 * constructs the nested UAPv7 visual, whose constructor builds the whole tree through a chain of
 * factory methods that starts at Root(). The factory methods share state through fields: the first
 * method in build order creates a brush, easing function, animation or expression and stores it,
 * and later siblings read the field, so the order in which the tree is built matters. In the UAPv7
 * visual each animation is paused and its controller's Progress is bound to a "Progress" scalar on
 * the root visual, so the displayed frame follows that property rather than a clock. The outer
 * class reports the timeline as about 60 frames at 29.97 fps, roughly 2.002 seconds.
 */
using System;
using System.Collections.Generic;

namespace TectonicWinUI.Assets
{
    /// <summary>
    /// Entry point for a player. It reports frame count, frame rate, duration and an empty marker
    /// set, and creates the visual tree on request. It has no settable properties, so
    /// SetScalarProperty ignores every call.
    /// </summary>
    internal sealed class ReticleHintAnimationBox : global::Microsoft.UI.Xaml.Controls.IAnimatedVisualSource
    {
        /// <summary>
        /// 20,020,020 ticks of 100 ns is 2.002002 s. This equals FrameCount / Framerate: 60 / 29.97
        /// ≈ 2.002 s.
        /// </summary>
        internal const long c_durationTicks = 20_020_020;

        public global::Microsoft.UI.Xaml.Controls.IAnimatedVisual TryCreateAnimatedVisual(global::Microsoft.UI.Composition.Compositor compositor, out object diagnostics)
        {
            // This source never produces diagnostics, so callers always receive null here.
            diagnostics = null;

            // Only the contract-7 visual is tried. When UniversalApiContract 7 is absent, control
            // falls through to return null, so callers must handle a null visual.
            if (Reticle_hint_animation_box_AnimatedVisual_UAPv7.IsRuntimeCompatible())
            {
                // The constructor builds the entire tree, and each of its animations starts paused
                // and bound to the root's Progress property.
                var animatedVisual = new Reticle_hint_animation_box_AnimatedVisual_UAPv7(compositor);
                return animatedVisual;
            }

            return null;
        }

        /// <summary>
        /// About 60 frames. Through FrameToProgress, frame 15 maps to ≈0.25, the progress at which
        /// the bracket scale reaches 1.
        /// </summary>
        public double FrameCount => 60.0000024438501;

        /// <summary>
        /// Together with FrameCount, this gives the 2.002 s that c_durationTicks encodes.
        /// </summary>
        public double Framerate => 29.9700012207031;

        public TimeSpan Duration => global::System.TimeSpan.FromTicks(c_durationTicks);

        /// <summary>
        /// Linear mapping from frame number to the 0..1 progress used by the key frames: frame 30
        /// gives 30 / 60.0000024 ≈ 0.5. Input is not clamped, so frames below 0 or above FrameCount
        /// give progress outside 0..1.
        /// </summary>
        public double FrameToProgress(double frameNumber)
        {
            return frameNumber / FrameCount;
        }

        /// <summary>
        /// No markers are defined, and each read allocates a new empty dictionary.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyDictionary<string, double> Markers => new global::System.Collections.Generic.Dictionary<string, double>();

        public void SetScalarProperty(string propertyName, double value)
        {
            // Currently we don't expose any settable parameters.
        }

        /// <summary>
        /// Holds the same brackets, brush, and scale and opacity key frames as the UAPv7 visual.
        /// Here, though, the animations are started directly on their targets rather than being
        /// paused and bound to the root's Progress property. Its IsRuntimeCompatible checks for
        /// UniversalApiContract 15.
        /// </summary>
        private sealed class Reticle_hint_animation_box_AnimatedVisual_UAPv15 : global::Microsoft.UI.Xaml.Controls.IAnimatedVisual, global::System.IDisposable
        {
            /// <summary>
            /// Same 2.002 s as the outer constant. Each key frame animation gets this duration so
            /// their progress values span the same time.
            /// </summary>
            private const long c_durationTicks = 20_020_020;
            /// <summary>
            /// Compositor that every factory method creates its objects from. The constructor sets
            /// it once, before Root() runs.
            /// </summary>
            private readonly global::Microsoft.UI.Composition.Compositor _c;
            /// <summary>
            /// Single expression animation that BindProperty reconfigures on each call.
            /// </summary>
            private readonly global::Microsoft.UI.Composition.ExpressionAnimation _reusableExpressionAnimation;
            /// <summary>
            /// Set by ColorBrush_AlmostAqua_FF00FFEF during SpriteShape_0 and read by SpriteShape_1
            /// to SpriteShape_3, so SpriteShape_0 must be built first or those three get a null
            /// brush.
            /// </summary>
            private global::Microsoft.UI.Composition.CompositionColorBrush _colorBrush_AlmostAqua_FF00FFEF;
            /// <summary>
            /// Root of the tree. RootVisual returns it and Dispose disposes it.
            /// </summary>
            private global::Microsoft.UI.Composition.ContainerVisual _root;
            /// <summary>
            /// Set by CubicBezierEasingFunction_0 at the 0.0333 scale key frame and reused by every
            /// later scale key frame up to 0.2333.
            /// </summary>
            private global::Microsoft.UI.Composition.CubicBezierEasingFunction _cubicBezierEasingFunction_0;
            /// <summary>
            /// Set by CubicBezierEasingFunction_1 at the first opacity drop (0.2667) and reused by
            /// every later opacity key frame.
            /// </summary>
            private global::Microsoft.UI.Composition.CubicBezierEasingFunction _cubicBezierEasingFunction_1;
            /// <summary>
            /// Stored so that Scale.Y can start the same animation object Scale.X started, which
            /// keeps both axes equal at every progress.
            /// </summary>
            private global::Microsoft.UI.Composition.ScalarKeyFrameAnimation _scalarAnimation_0_to_1;
            /// <summary>
            /// Created while the scale animation is built and read by the opacity animation.
            /// ContainerShape must therefore run before OpacityScalarAnimation_1_to_0.
            /// </summary>
            private global::Microsoft.UI.Composition.StepEasingFunction _holdThenStepEasingFunction;

            /// <summary>
            /// Points the shared expression animation at a new expression with one reference
            /// parameter and starts it on the named property of target. Parameters from the
            /// previous call are cleared first, so an earlier reference is not carried into this
            /// binding.
            /// </summary>
            void BindProperty(global::Microsoft.UI.Composition.CompositionObject target, string animatedPropertyName, string expression, string referenceParameterName, global::Microsoft.UI.Composition.CompositionObject referencedObject)
            {
                _reusableExpressionAnimation.ClearAllParameters();
                _reusableExpressionAnimation.Expression = expression;
                _reusableExpressionAnimation.SetReferenceParameter(referenceParameterName, referencedObject);
                target.StartAnimation(animatedPropertyName, _reusableExpressionAnimation);
            }

            /// <summary>
            /// Creates a key frame animation lasting c_durationTicks and inserts its first key
            /// frame. Callers then add the remaining key frames with InsertKeyFrame.
            /// </summary>
            global::Microsoft.UI.Composition.ScalarKeyFrameAnimation CreateScalarKeyFrameAnimation(float initialProgress, float initialValue, global::Microsoft.UI.Composition.CompositionEasingFunction initialEasingFunction)
            {
                var result = _c.CreateScalarKeyFrameAnimation();
                // The duration must be non-zero to avoid a FallbackValue from being used.
                result.Duration = global::System.TimeSpan.FromTicks(c_durationTicks);
                result.InsertKeyFrame(initialProgress, initialValue, initialEasingFunction);
                return result;
            }

            /// <summary>
            /// Open two-segment path forming the top-left bracket: it runs from (-173.09, -251.905)
            /// left to x = -238, then down to y = -186.995, so each arm is 64.91 long. Leaving the
            /// figure open keeps it an L rather than a closed triangle.
            /// </summary>
            global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_0()
            {
                using (var builder = new global::Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    builder.BeginFigure(new global::System.Numerics.Vector2 { X = -173.09f, Y = -251.905f });
                    builder.AddLine(new global::System.Numerics.Vector2 { X = -238, Y = -251.905f });
                    builder.AddLine(new global::System.Numerics.Vector2 { X = -238, Y = -186.995f });
                    builder.EndFigure(global::Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Open);
                    return global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                }
            }

            /// <summary>
            /// Top-right bracket: Geometry_0 mirrored across the vertical axis, with positive X.
            /// </summary>
            global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_1()
            {
                using (var builder = new global::Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    builder.BeginFigure(new global::System.Numerics.Vector2 { X = 173.09f, Y = -251.905f });
                    builder.AddLine(new global::System.Numerics.Vector2 { X = 238, Y = -251.905f });
                    builder.AddLine(new global::System.Numerics.Vector2 { X = 238, Y = -186.995f });
                    builder.EndFigure(global::Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Open);
                    return global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                }
            }

            /// <summary>
            /// Bottom-right bracket: Geometry_1 mirrored across the horizontal axis. The vertical
            /// arm ends at 187.005, so it is 64.9 long rather than 64.91.
            /// </summary>
            global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_2()
            {
                using (var builder = new global::Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    builder.BeginFigure(new global::System.Numerics.Vector2 { X = 173.09f, Y = 251.905f });
                    builder.AddLine(new global::System.Numerics.Vector2 { X = 238, Y = 251.905f });
                    builder.AddLine(new global::System.Numerics.Vector2 { X = 238, Y = 187.005f });
                    builder.EndFigure(global::Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Open);
                    return global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                }
            }

            /// <summary>
            /// Bottom-left bracket, which completes the four corners around the shape's origin.
            /// </summary>
            global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_3()
            {
                using (var builder = new global::Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    builder.BeginFigure(new global::System.Numerics.Vector2 { X = -173.09f, Y = 251.905f });
                    builder.AddLine(new global::System.Numerics.Vector2 { X = -238, Y = 251.905f });
                    builder.AddLine(new global::System.Numerics.Vector2 { X = -238, Y = 187.005f });
                    builder.EndFigure(global::Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Open);
                    return global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                }
            }

            /// <summary>
            /// Creates the opaque stroke colour (alpha 255, red 0, green 255, blue 239) and stores
            /// it, so all four sprite shapes share one brush instance.
            /// </summary>
            global::Microsoft.UI.Composition.CompositionColorBrush ColorBrush_AlmostAqua_FF00FFEF()
            {
                return _colorBrush_AlmostAqua_FF00FFEF = _c.CreateColorBrush(global::Windows.UI.Color.FromArgb(255, 0, 255, 239));
            }

            /// <summary>
            /// Groups the four brackets under one shape, so a single pair of scale animations
            /// resizes them together.
            /// </summary>
            global::Microsoft.UI.Composition.CompositionContainerShape ContainerShape()
            {
                var result = _c.CreateContainerShape();
                // Moves the brackets' origin to (264.494, 262.5) inside the 525x525 visual, which
                // puts the top-left bracket corner at (264.494 - 238, 262.5 - 251.905) = (26.494,
                // 10.595).
                result.Offset = new global::System.Numerics.Vector2 { X = 264.494f, Y = 262.5f };
                var resultShapes = result.Shapes;
                // Must be added before the other three, because this call creates the brush they
                // read from the field.
                resultShapes.Add(SpriteShape_0());
                resultShapes.Add(SpriteShape_1());
                resultShapes.Add(SpriteShape_2());
                resultShapes.Add(SpriteShape_3());
                // Scale starts at 0 and grows about the shape's origin, so the brackets spread
                // outward from the offset point. ScalarAnimation_0_to_1() stores the animation
                // that Scale.Y reuses on the next line.
                result.StartAnimation("Scale.X", ScalarAnimation_0_to_1());
                result.StartAnimation("Scale.Y", _scalarAnimation_0_to_1);
                return result;
            }

            /// <summary>
            /// Each PathGeometry_n wraps the matching Win2D geometry in a CompositionPath so a
            /// sprite shape can stroke it.
            /// </summary>
            global::Microsoft.UI.Composition.CompositionPathGeometry PathGeometry_0() { return _c.CreatePathGeometry(new global::Microsoft.UI.Composition.CompositionPath(Geometry_0())); }

            global::Microsoft.UI.Composition.CompositionPathGeometry PathGeometry_1() { return _c.CreatePathGeometry(new global::Microsoft.UI.Composition.CompositionPath(Geometry_1())); }

            global::Microsoft.UI.Composition.CompositionPathGeometry PathGeometry_2() { return _c.CreatePathGeometry(new global::Microsoft.UI.Composition.CompositionPath(Geometry_2())); }

            global::Microsoft.UI.Composition.CompositionPathGeometry PathGeometry_3() { return _c.CreatePathGeometry(new global::Microsoft.UI.Composition.CompositionPath(Geometry_3())); }

            /// <summary>
            /// Strokes the top-left bracket 15 units wide with round caps and joins, and creates
            /// the shared brush along the way.
            /// </summary>
            global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_0()
            {
                var result = _c.CreateSpriteShape(PathGeometry_0());
                result.StrokeBrush = ColorBrush_AlmostAqua_FF00FFEF();
                result.StrokeDashCap = global::Microsoft.UI.Composition.CompositionStrokeCap.Round;
                result.StrokeStartCap = global::Microsoft.UI.Composition.CompositionStrokeCap.Round;
                result.StrokeEndCap = global::Microsoft.UI.Composition.CompositionStrokeCap.Round;
                result.StrokeLineJoin = global::Microsoft.UI.Composition.CompositionStrokeLineJoin.Round;
                result.StrokeMiterLimit = 2f;
                result.StrokeThickness = 15f;
                return result;
            }

            /// <summary>
            /// Same stroke settings as SpriteShape_0, but it reads the brush field that
            /// SpriteShape_0 set instead of creating one.
            /// </summary>
            global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_1()
            {
                var result = _c.CreateSpriteShape(PathGeometry_1());
                result.StrokeBrush = _colorBrush_AlmostAqua_FF00FFEF;
                result.StrokeDashCap = global::Microsoft.UI.Composition.CompositionStrokeCap.Round;
                result.StrokeStartCap = global::Microsoft.UI.Composition.CompositionStrokeCap.Round;
                result.StrokeEndCap = global::Microsoft.UI.Composition.CompositionStrokeCap.Round;
                result.StrokeLineJoin = global::Microsoft.UI.Composition.CompositionStrokeLineJoin.Round;
                result.StrokeMiterLimit = 2f;
                result.StrokeThickness = 15f;
                return result;
            }

            /// <summary>
            /// Bottom-right bracket, stroked the same way with the shared brush.
            /// </summary>
            global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_2()
            {
                var result = _c.CreateSpriteShape(PathGeometry_2());
                result.StrokeBrush = _colorBrush_AlmostAqua_FF00FFEF;
                result.StrokeDashCap = global::Microsoft.UI.Composition.CompositionStrokeCap.Round;
                result.StrokeStartCap = global::Microsoft.UI.Composition.CompositionStrokeCap.Round;
                result.StrokeEndCap = global::Microsoft.UI.Composition.CompositionStrokeCap.Round;
                result.StrokeLineJoin = global::Microsoft.UI.Composition.CompositionStrokeLineJoin.Round;
                result.StrokeMiterLimit = 2f;
                result.StrokeThickness = 15f;
                return result;
            }

            /// <summary>
            /// Bottom-left bracket, stroked the same way with the shared brush.
            /// </summary>
            global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_3()
            {
                var result = _c.CreateSpriteShape(PathGeometry_3());
                result.StrokeBrush = _colorBrush_AlmostAqua_FF00FFEF;
                result.StrokeDashCap = global::Microsoft.UI.Composition.CompositionStrokeCap.Round;
                result.StrokeStartCap = global::Microsoft.UI.Composition.CompositionStrokeCap.Round;
                result.StrokeEndCap = global::Microsoft.UI.Composition.CompositionStrokeCap.Round;
                result.StrokeLineJoin = global::Microsoft.UI.Composition.CompositionStrokeLineJoin.Round;
                result.StrokeMiterLimit = 2f;
                result.StrokeThickness = 15f;
                return result;
            }

            /// <summary>
            /// Builds the whole tree: one container visual holding one ShapeVisual. The chained
            /// assignment stores _root before any child is built.
            /// </summary>
            global::Microsoft.UI.Composition.ContainerVisual Root()
            {
                var result = _root = _c.CreateContainerVisual();
                var resultProperties = result.Properties;
                // Root property that starts at 0. In the UAPv7 visual, this is the value bound
                // controllers follow.
                resultProperties.InsertScalar("Progress", 0F);
                result.Children.InsertAtTop(ShapeVisual_0());
                return result;
            }

            /// <summary>
            /// Easing shared by the scale key frames from 0.0333 through 0.2333.
            /// </summary>
            global::Microsoft.UI.Composition.CubicBezierEasingFunction CubicBezierEasingFunction_0()
            {
                return _cubicBezierEasingFunction_0 = _c.CreateCubicBezierEasingFunction(new global::System.Numerics.Vector2 { X = 0.167f, Y = 0.216f }, new global::System.Numerics.Vector2 { X = 0.833f, Y = 0.864f });
            }

            /// <summary>
            /// Easing whose control points lie on the diagonal, shared by each opacity change from
            /// the first drop onward.
            /// </summary>
            global::Microsoft.UI.Composition.CubicBezierEasingFunction CubicBezierEasingFunction_1()
            {
                return _cubicBezierEasingFunction_1 = _c.CreateCubicBezierEasingFunction(new global::System.Numerics.Vector2 { X = 0.167f, Y = 0.167f }, new global::System.Numerics.Vector2 { X = 0.833f, Y = 0.833f });
            }

            /// <summary>
            /// Opacity timeline, counting one frame per 1/60 of progress: fully visible through
            /// frame 14 (0.2333), off at 16, on at 18, off at 20, on at 22, held at 1 until frame
            /// 39 (0.65), then fading to 0 by frame 59 (0.9833). The fade spans 0.3333 × 2.002 s ≈
            /// 0.667 s.
            /// </summary>
            global::Microsoft.UI.Composition.ScalarKeyFrameAnimation OpacityScalarAnimation_1_to_0()
            {
                var result = CreateScalarKeyFrameAnimation(0F, 1F, StepThenHoldEasingFunction());
                // Reads _holdThenStepEasingFunction, which exists only after
                // ScalarAnimation_0_to_1 has run.
                result.InsertKeyFrame(0.23333332F, 1F, _holdThenStepEasingFunction);
                // CubicBezierEasingFunction_1() is first called here, and every later key frame
                // reuses the field it sets.
                result.InsertKeyFrame(0.26666665F, 0F, CubicBezierEasingFunction_1());
                result.InsertKeyFrame(0.29999998F, 1F, _cubicBezierEasingFunction_1);
                result.InsertKeyFrame(0.3333333F, 0F, _cubicBezierEasingFunction_1);
                result.InsertKeyFrame(0.36666664F, 1F, _cubicBezierEasingFunction_1);
                result.InsertKeyFrame(0.65F, 1F, _cubicBezierEasingFunction_1);
                result.InsertKeyFrame(0.98333335F, 0F, _cubicBezierEasingFunction_1);
                return result;
            }

            /// <summary>
            /// Scale timeline: 0 at progress 0, then one key frame per frame (1/60), rising fast
            /// (0.3704 after one frame, 0.60374 after two) and easing into 1 at 0.25, frame 15.
            /// After that last key frame the value stays at 1.
            /// </summary>
            global::Microsoft.UI.Composition.ScalarKeyFrameAnimation ScalarAnimation_0_to_1()
            {
                // Creates and stores the hold-then-step easing here, for the opacity animation to
                // reuse later.
                var result = _scalarAnimation_0_to_1 = CreateScalarKeyFrameAnimation(0F, 0F, HoldThenStepEasingFunction());
                result.InsertKeyFrame(0.016666666F, 0.3704F, _c.CreateCubicBezierEasingFunction(new global::System.Numerics.Vector2 { X = 0.167f, Y = 0.167f }, new global::System.Numerics.Vector2 { X = 0.833f, Y = 0.864f }));
                // CubicBezierEasingFunction_0() is first called here, and the key frames through
                // 0.2333 reuse the field it sets.
                result.InsertKeyFrame(0.03333333F, 0.60374F, CubicBezierEasingFunction_0());
                result.InsertKeyFrame(0.049999997F, 0.75073F, _cubicBezierEasingFunction_0);
                result.InsertKeyFrame(0.06666666F, 0.84333F, _cubicBezierEasingFunction_0);
                result.InsertKeyFrame(0.08333333F, 0.90167F, _cubicBezierEasingFunction_0);
                result.InsertKeyFrame(0.099999994F, 0.93842F, _cubicBezierEasingFunction_0);
                result.InsertKeyFrame(0.11666666F, 0.96157F, _cubicBezierEasingFunction_0);
                result.InsertKeyFrame(0.13333333F, 0.97615F, _cubicBezierEasingFunction_0);
                result.InsertKeyFrame(0.14999999F, 0.98534F, _cubicBezierEasingFunction_0);
                result.InsertKeyFrame(0.16666666F, 0.99112F, _cubicBezierEasingFunction_0);
                result.InsertKeyFrame(0.18333332F, 0.99477F, _cubicBezierEasingFunction_0);
                result.InsertKeyFrame(0.19999999F, 0.99707F, _cubicBezierEasingFunction_0);
                result.InsertKeyFrame(0.21666665F, 0.99851F, _cubicBezierEasingFunction_0);
                result.InsertKeyFrame(0.23333332F, 0.99942F, _cubicBezierEasingFunction_0);
                result.InsertKeyFrame(0.25F, 1F, _c.CreateCubicBezierEasingFunction(new global::System.Numerics.Vector2 { X = 0.167f, Y = 0.215f }, new global::System.Numerics.Vector2 { X = 0.833f, Y = 0.833f }));
                return result;
            }

            /// <summary>
            /// 525x525 visual hosting the brackets. ContainerShape is built before the opacity
            /// animation, so the easing that animation reads already exists.
            /// </summary>
            global::Microsoft.UI.Composition.ShapeVisual ShapeVisual_0()
            {
                var result = _c.CreateShapeVisual();
                result.Size = new global::System.Numerics.Vector2 { X = 525, Y = 525 };
                result.Shapes.Add(ContainerShape());
                // Opacity on the visual fades and blinks all four brackets at once.
                result.StartAnimation("Opacity", OpacityScalarAnimation_1_to_0());
                return result;
            }

            /// <summary>
            /// Step easing whose final step lasts a single frame. It is stored so the opacity
            /// animation can reuse it.
            /// </summary>
            global::Microsoft.UI.Composition.StepEasingFunction HoldThenStepEasingFunction()
            {
                var result = _holdThenStepEasingFunction = _c.CreateStepEasingFunction();
                result.IsFinalStepSingleFrame = true;
                return result;
            }

            /// <summary>
            /// Step easing whose initial step lasts a single frame. It is used only for the
            /// opacity's first key frame and is not stored.
            /// </summary>
            global::Microsoft.UI.Composition.StepEasingFunction StepThenHoldEasingFunction()
            {
                var result = _c.CreateStepEasingFunction();
                result.IsInitialStepSingleFrame = true;
                return result;
            }

            /// <summary>
            /// Stores the compositor, then builds the tree. RootVisual is set once this returns.
            /// </summary>
            internal Reticle_hint_animation_box_AnimatedVisual_UAPv15(global::Microsoft.UI.Composition.Compositor compositor)
            {
                _c = compositor;
                _reusableExpressionAnimation = compositor.CreateExpressionAnimation();
                Root();
            }

            // IAnimatedVisual
            public global::Microsoft.UI.Composition.Visual RootVisual => _root;
            /// <summary>
            /// Same 2.002 s as the source's Duration.
            /// </summary>
            public TimeSpan Duration => global::System.TimeSpan.FromTicks(c_durationTicks);
            /// <summary>
            /// Matches the ShapeVisual's 525x525 size.
            /// </summary>
            public global::System.Numerics.Vector2 Size => new global::System.Numerics.Vector2 { X = 525, Y = 525 };

            /// <summary>
            /// Explicit implementation, so callers reach it through IDisposable. It disposes the
            /// root when one was created.
            /// </summary>
            void global::System.IDisposable.Dispose() { _root?.Dispose(); }
            /// <summary>
            /// True when the OS exposes UniversalApiContract version 15.
            /// </summary>
            internal static bool IsRuntimeCompatible()
            { return global::Windows.Foundation.Metadata.ApiInformation.IsApiContractPresent("Windows.Foundation.UniversalApiContract", 15); }
        }
        /// <summary>
        /// Visual tree built by TryCreateAnimatedVisual. Each animation is started, then paused,
        /// and its controller's Progress is bound to the root's Progress scalar, so the shown frame
        /// is chosen by setting that property rather than by elapsed time.
        /// </summary>
        private sealed class Reticle_hint_animation_box_AnimatedVisual_UAPv7 : global::Microsoft.UI.Xaml.Controls.IAnimatedVisual, global::System.IDisposable
        {
            /// <summary>
            /// Duration given to each key frame animation and reported by Duration: 2.002 s.
            /// </summary>
            private const long c_durationTicks = 20_020_020;
            /// <summary>
            /// Compositor used by every factory method. It is set in the constructor before Root()
            /// runs.
            /// </summary>
            private readonly global::Microsoft.UI.Composition.Compositor _c;
            private readonly global::Microsoft.UI.Composition.ExpressionAnimation _reusableExpressionAnimation;
            /// <summary>
            /// Brush created by SpriteShape_0 and read by SpriteShape_1 to SpriteShape_3.
            /// </summary>
            private global::Microsoft.UI.Composition.CompositionColorBrush _colorBrush_AlmostAqua_FF00FFEF;
            /// <summary>
            /// Root visual. It carries the Progress property that every bound controller follows,
            /// and RootProgress references it.
            /// </summary>
            private global::Microsoft.UI.Composition.ContainerVisual _root;
            /// <summary>
            /// Set at the 0.0333 scale key frame and reused through 0.2333.
            /// </summary>
            private global::Microsoft.UI.Composition.CubicBezierEasingFunction _cubicBezierEasingFunction_0;
            /// <summary>
            /// Set at the first opacity drop and reused by the remaining opacity key frames.
            /// </summary>
            private global::Microsoft.UI.Composition.CubicBezierEasingFunction _cubicBezierEasingFunction_1;
            /// <summary>
            /// Expression "_.Progress", created once by RootProgress and shared by the Scale.X,
            /// Scale.Y and Opacity bindings.
            /// </summary>
            private global::Microsoft.UI.Composition.ExpressionAnimation _rootProgress;
            /// <summary>
            /// Stored so that Scale.Y starts the same animation object as Scale.X.
            /// </summary>
            private global::Microsoft.UI.Composition.ScalarKeyFrameAnimation _scalarAnimation_0_to_1;
            /// <summary>
            /// Created by HoldThenStepEasingFunction during the scale build and read by the opacity
            /// animation.
            /// </summary>
            private global::Microsoft.UI.Composition.StepEasingFunction _holdThenStepEasingFunction;

            /// <summary>
            /// Starts animation on the property, pauses its AnimationController, and animates the
            /// controller's Progress with the given expression, so the animation's position tracks
            /// whatever that expression evaluates to. For example, with the root's Progress at
            /// 0.25, the scale animation sits on its 0.25 key frame, value 1.
            /// </summary>
            static void StartProgressBoundAnimation(global::Microsoft.UI.Composition.CompositionObject target, string animatedPropertyName, global::Microsoft.UI.Composition.CompositionAnimation animation, global::Microsoft.UI.Composition.ExpressionAnimation controllerProgressExpression)
            {
                target.StartAnimation(animatedPropertyName, animation);
                // An animation controller only exists for a property with a running animation, so
                // this lookup must come after StartAnimation.
                var controller = target.TryGetAnimationController(animatedPropertyName);
                // Pausing stops the clock from advancing the animation, so only the bound Progress
                // moves it.
                controller.Pause();
                controller.StartAnimation("Progress", controllerProgressExpression);
            }

            global::Microsoft.UI.Composition.ScalarKeyFrameAnimation CreateScalarKeyFrameAnimation(float initialProgress, float initialValue, global::Microsoft.UI.Composition.CompositionEasingFunction initialEasingFunction)
            {
                var result = _c.CreateScalarKeyFrameAnimation();
                // The duration must be non-zero to avoid a FallbackValue from being used.
                result.Duration = global::System.TimeSpan.FromTicks(c_durationTicks);
                result.InsertKeyFrame(initialProgress, initialValue, initialEasingFunction);
                return result;
            }

            /// <summary>
            /// Top-left bracket. Its points equal those of the contract-15 visual's Geometry_0.
            /// </summary>
            global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_0()
            {
                using (var builder = new global::Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    builder.BeginFigure(new global::System.Numerics.Vector2 { X = -173.09f, Y = -251.905f });
                    builder.AddLine(new global::System.Numerics.Vector2 { X = -238, Y = -251.905f });
                    builder.AddLine(new global::System.Numerics.Vector2 { X = -238, Y = -186.995f });
                    builder.EndFigure(global::Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Open);
                    return global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                }
            }

            /// <summary>
            /// Top-right bracket, mirrored in X.
            /// </summary>
            global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_1()
            {
                using (var builder = new global::Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    builder.BeginFigure(new global::System.Numerics.Vector2 { X = 173.09f, Y = -251.905f });
                    builder.AddLine(new global::System.Numerics.Vector2 { X = 238, Y = -251.905f });
                    builder.AddLine(new global::System.Numerics.Vector2 { X = 238, Y = -186.995f });
                    builder.EndFigure(global::Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Open);
                    return global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                }
            }

            /// <summary>
            /// Bottom-right bracket, with a 64.9-long vertical arm.
            /// </summary>
            global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_2()
            {
                using (var builder = new global::Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    builder.BeginFigure(new global::System.Numerics.Vector2 { X = 173.09f, Y = 251.905f });
                    builder.AddLine(new global::System.Numerics.Vector2 { X = 238, Y = 251.905f });
                    builder.AddLine(new global::System.Numerics.Vector2 { X = 238, Y = 187.005f });
                    builder.EndFigure(global::Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Open);
                    return global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                }
            }

            /// <summary>
            /// Bottom-left bracket.
            /// </summary>
            global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry Geometry_3()
            {
                using (var builder = new global::Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder(null))
                {
                    builder.BeginFigure(new global::System.Numerics.Vector2 { X = -173.09f, Y = 251.905f });
                    builder.AddLine(new global::System.Numerics.Vector2 { X = -238, Y = 251.905f });
                    builder.AddLine(new global::System.Numerics.Vector2 { X = -238, Y = 187.005f });
                    builder.EndFigure(global::Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop.Open);
                    return global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry.CreatePath(builder);
                }
            }

            /// <summary>
            /// Opaque stroke colour, stored so one brush serves all four brackets.
            /// </summary>
            global::Microsoft.UI.Composition.CompositionColorBrush ColorBrush_AlmostAqua_FF00FFEF()
            {
                return _colorBrush_AlmostAqua_FF00FFEF = _c.CreateColorBrush(global::Windows.UI.Color.FromArgb(255, 0, 255, 239));
            }

            /// <summary>
            /// Four brackets under one container, whose Scale.X and Scale.Y are bound to the root's
            /// Progress.
            /// </summary>
            global::Microsoft.UI.Composition.CompositionContainerShape ContainerShape()
            {
                var result = _c.CreateContainerShape();
                result.Offset = new global::System.Numerics.Vector2 { X = 264.494f, Y = 262.5f };
                var resultShapes = result.Shapes;
                // Must stay first: it creates the brush field that the next three read.
                resultShapes.Add(SpriteShape_0());
                resultShapes.Add(SpriteShape_1());
                resultShapes.Add(SpriteShape_2());
                resultShapes.Add(SpriteShape_3());
                // RootProgress() is first called here and creates the shared expression. It reads
                // _root, which Root() assigned before building any child.
                StartProgressBoundAnimation(result, "Scale.X", ScalarAnimation_0_to_1(), RootProgress());
                // Reuses both the scale animation and the Progress expression created on the line
                // above.
                StartProgressBoundAnimation(result, "Scale.Y", _scalarAnimation_0_to_1, _rootProgress);
                return result;
            }

            global::Microsoft.UI.Composition.CompositionPathGeometry PathGeometry_0() { return _c.CreatePathGeometry(new global::Microsoft.UI.Composition.CompositionPath(Geometry_0())); }

            global::Microsoft.UI.Composition.CompositionPathGeometry PathGeometry_1() { return _c.CreatePathGeometry(new global::Microsoft.UI.Composition.CompositionPath(Geometry_1())); }

            global::Microsoft.UI.Composition.CompositionPathGeometry PathGeometry_2() { return _c.CreatePathGeometry(new global::Microsoft.UI.Composition.CompositionPath(Geometry_2())); }

            global::Microsoft.UI.Composition.CompositionPathGeometry PathGeometry_3() { return _c.CreatePathGeometry(new global::Microsoft.UI.Composition.CompositionPath(Geometry_3())); }

            /// <summary>
            /// Strokes the top-left bracket 15 wide with round caps and joins, creating the shared
            /// brush.
            /// </summary>
            global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_0()
            {
                var result = _c.CreateSpriteShape(PathGeometry_0());
                result.StrokeBrush = ColorBrush_AlmostAqua_FF00FFEF();
                result.StrokeDashCap = global::Microsoft.UI.Composition.CompositionStrokeCap.Round;
                result.StrokeStartCap = global::Microsoft.UI.Composition.CompositionStrokeCap.Round;
                result.StrokeEndCap = global::Microsoft.UI.Composition.CompositionStrokeCap.Round;
                result.StrokeLineJoin = global::Microsoft.UI.Composition.CompositionStrokeLineJoin.Round;
                result.StrokeMiterLimit = 2f;
                result.StrokeThickness = 15f;
                return result;
            }

            /// <summary>
            /// Same stroke as SpriteShape_0, using the stored brush.
            /// </summary>
            global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_1()
            {
                var result = _c.CreateSpriteShape(PathGeometry_1());
                result.StrokeBrush = _colorBrush_AlmostAqua_FF00FFEF;
                result.StrokeDashCap = global::Microsoft.UI.Composition.CompositionStrokeCap.Round;
                result.StrokeStartCap = global::Microsoft.UI.Composition.CompositionStrokeCap.Round;
                result.StrokeEndCap = global::Microsoft.UI.Composition.CompositionStrokeCap.Round;
                result.StrokeLineJoin = global::Microsoft.UI.Composition.CompositionStrokeLineJoin.Round;
                result.StrokeMiterLimit = 2f;
                result.StrokeThickness = 15f;
                return result;
            }

            global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_2()
            {
                var result = _c.CreateSpriteShape(PathGeometry_2());
                result.StrokeBrush = _colorBrush_AlmostAqua_FF00FFEF;
                result.StrokeDashCap = global::Microsoft.UI.Composition.CompositionStrokeCap.Round;
                result.StrokeStartCap = global::Microsoft.UI.Composition.CompositionStrokeCap.Round;
                result.StrokeEndCap = global::Microsoft.UI.Composition.CompositionStrokeCap.Round;
                result.StrokeLineJoin = global::Microsoft.UI.Composition.CompositionStrokeLineJoin.Round;
                result.StrokeMiterLimit = 2f;
                result.StrokeThickness = 15f;
                return result;
            }

            global::Microsoft.UI.Composition.CompositionSpriteShape SpriteShape_3()
            {
                var result = _c.CreateSpriteShape(PathGeometry_3());
                result.StrokeBrush = _colorBrush_AlmostAqua_FF00FFEF;
                result.StrokeDashCap = global::Microsoft.UI.Composition.CompositionStrokeCap.Round;
                result.StrokeStartCap = global::Microsoft.UI.Composition.CompositionStrokeCap.Round;
                result.StrokeEndCap = global::Microsoft.UI.Composition.CompositionStrokeCap.Round;
                result.StrokeLineJoin = global::Microsoft.UI.Composition.CompositionStrokeLineJoin.Round;
                result.StrokeMiterLimit = 2f;
                result.StrokeThickness = 15f;
                return result;
            }

            /// <summary>
            /// Assigns _root before building children, because RootProgress, called during
            /// ContainerShape, sets it as the expression's reference.
            /// </summary>
            global::Microsoft.UI.Composition.ContainerVisual Root()
            {
                var result = _root = _c.CreateContainerVisual();
                var resultProperties = result.Properties;
                // Inserted before the children are built, so the Progress expression bound during
                // construction finds the property. At 0 the scale is 0, so the brackets are not
                // visible.
                resultProperties.InsertScalar("Progress", 0F);
                result.Children.InsertAtTop(ShapeVisual_0());
                return result;
            }

            /// <summary>
            /// Scale easing reused from progress 0.0333 to 0.2333.
            /// </summary>
            global::Microsoft.UI.Composition.CubicBezierEasingFunction CubicBezierEasingFunction_0()
            {
                return _cubicBezierEasingFunction_0 = _c.CreateCubicBezierEasingFunction(new global::System.Numerics.Vector2 { X = 0.167f, Y = 0.216f }, new global::System.Numerics.Vector2 { X = 0.833f, Y = 0.864f });
            }

            /// <summary>
            /// Opacity easing reused from the first drop to the end of the fade.
            /// </summary>
            global::Microsoft.UI.Composition.CubicBezierEasingFunction CubicBezierEasingFunction_1()
            {
                return _cubicBezierEasingFunction_1 = _c.CreateCubicBezierEasingFunction(new global::System.Numerics.Vector2 { X = 0.167f, Y = 0.167f }, new global::System.Numerics.Vector2 { X = 0.833f, Y = 0.833f });
            }

            /// <summary>
            /// Expression that reads the root's Progress through the reference parameter "_". It is
            /// stored so later bindings reuse it, and it requires _root to be set already.
            /// </summary>
            global::Microsoft.UI.Composition.ExpressionAnimation RootProgress()
            {
                var result = _rootProgress = _c.CreateExpressionAnimation("_.Progress");
                result.SetReferenceParameter("_", _root);
                return result;
            }

            /// <summary>
            /// Same opacity timeline as the contract-15 visual: blinks over frames 16 to 22 and
            /// fades from frame 39 to frame 59.
            /// </summary>
            global::Microsoft.UI.Composition.ScalarKeyFrameAnimation OpacityScalarAnimation_1_to_0()
            {
                var result = CreateScalarKeyFrameAnimation(0F, 1F, StepThenHoldEasingFunction());
                // Depends on ScalarAnimation_0_to_1 having already created this easing.
                result.InsertKeyFrame(0.23333332F, 1F, _holdThenStepEasingFunction);
                result.InsertKeyFrame(0.26666665F, 0F, CubicBezierEasingFunction_1());
                result.InsertKeyFrame(0.29999998F, 1F, _cubicBezierEasingFunction_1);
                result.InsertKeyFrame(0.3333333F, 0F, _cubicBezierEasingFunction_1);
                result.InsertKeyFrame(0.36666664F, 1F, _cubicBezierEasingFunction_1);
                result.InsertKeyFrame(0.65F, 1F, _cubicBezierEasingFunction_1);
                result.InsertKeyFrame(0.98333335F, 0F, _cubicBezierEasingFunction_1);
                return result;
            }

            /// <summary>
            /// Same scale curve as the contract-15 visual: 0 to 1 over progress 0 to 0.25, then
            /// held at 1.
            /// </summary>
            global::Microsoft.UI.Composition.ScalarKeyFrameAnimation ScalarAnimation_0_to_1()
            {
                // Creates and stores the hold-then-step easing that the opacity animation reads
                // later.
                var result = _scalarAnimation_0_to_1 = CreateScalarKeyFrameAnimation(0F, 0F, HoldThenStepEasingFunction());
                result.InsertKeyFrame(0.016666666F, 0.3704F, _c.CreateCubicBezierEasingFunction(new global::System.Numerics.Vector2 { X = 0.167f, Y = 0.167f }, new global::System.Numerics.Vector2 { X = 0.833f, Y = 0.864f }));
                result.InsertKeyFrame(0.03333333F, 0.60374F, CubicBezierEasingFunction_0());
                result.InsertKeyFrame(0.049999997F, 0.75073F, _cubicBezierEasingFunction_0);
                result.InsertKeyFrame(0.06666666F, 0.84333F, _cubicBezierEasingFunction_0);
                result.InsertKeyFrame(0.08333333F, 0.90167F, _cubicBezierEasingFunction_0);
                result.InsertKeyFrame(0.099999994F, 0.93842F, _cubicBezierEasingFunction_0);
                result.InsertKeyFrame(0.11666666F, 0.96157F, _cubicBezierEasingFunction_0);
                result.InsertKeyFrame(0.13333333F, 0.97615F, _cubicBezierEasingFunction_0);
                result.InsertKeyFrame(0.14999999F, 0.98534F, _cubicBezierEasingFunction_0);
                result.InsertKeyFrame(0.16666666F, 0.99112F, _cubicBezierEasingFunction_0);
                result.InsertKeyFrame(0.18333332F, 0.99477F, _cubicBezierEasingFunction_0);
                result.InsertKeyFrame(0.19999999F, 0.99707F, _cubicBezierEasingFunction_0);
                result.InsertKeyFrame(0.21666665F, 0.99851F, _cubicBezierEasingFunction_0);
                result.InsertKeyFrame(0.23333332F, 0.99942F, _cubicBezierEasingFunction_0);
                result.InsertKeyFrame(0.25F, 1F, _c.CreateCubicBezierEasingFunction(new global::System.Numerics.Vector2 { X = 0.167f, Y = 0.215f }, new global::System.Numerics.Vector2 { X = 0.833f, Y = 0.833f }));
                return result;
            }

            /// <summary>
            /// 525x525 host for the brackets. ContainerShape runs first so that _rootProgress and
            /// _holdThenStepEasingFunction exist before the opacity binding.
            /// </summary>
            global::Microsoft.UI.Composition.ShapeVisual ShapeVisual_0()
            {
                var result = _c.CreateShapeVisual();
                result.Size = new global::System.Numerics.Vector2 { X = 525, Y = 525 };
                result.Shapes.Add(ContainerShape());
                // Reuses _rootProgress, which ContainerShape created just before, so opacity and
                // scale follow the same root Progress.
                StartProgressBoundAnimation(result, "Opacity", OpacityScalarAnimation_1_to_0(), _rootProgress);
                return result;
            }

            /// <summary>
            /// Step easing with a single-frame final step, stored for the opacity animation.
            /// </summary>
            global::Microsoft.UI.Composition.StepEasingFunction HoldThenStepEasingFunction()
            {
                var result = _holdThenStepEasingFunction = _c.CreateStepEasingFunction();
                result.IsFinalStepSingleFrame = true;
                return result;
            }

            /// <summary>
            /// Step easing with a single-frame initial step, used only for the first opacity key
            /// frame.
            /// </summary>
            global::Microsoft.UI.Composition.StepEasingFunction StepThenHoldEasingFunction()
            {
                var result = _c.CreateStepEasingFunction();
                result.IsInitialStepSingleFrame = true;
                return result;
            }

            /// <summary>
            /// Root() must run after _c is set, because every factory method creates its objects
            /// through _c. The tree is complete once the constructor returns.
            /// </summary>
            internal Reticle_hint_animation_box_AnimatedVisual_UAPv7(global::Microsoft.UI.Composition.Compositor compositor)
            {
                _c = compositor;
                _reusableExpressionAnimation = compositor.CreateExpressionAnimation();
                Root();
            }

            // IAnimatedVisual
            public global::Microsoft.UI.Composition.Visual RootVisual => _root;
            /// <summary>
            /// 2.002 s, matching the source's Duration.
            /// </summary>
            public TimeSpan Duration => global::System.TimeSpan.FromTicks(c_durationTicks);
            /// <summary>
            /// Matches the ShapeVisual's 525x525 size.
            /// </summary>
            public global::System.Numerics.Vector2 Size => new global::System.Numerics.Vector2 { X = 525, Y = 525 };

            /// <summary>
            /// Explicit implementation, so callers reach it through IDisposable. It disposes the
            /// root visual if one exists.
            /// </summary>
            void global::System.IDisposable.Dispose() { _root?.Dispose(); }
            /// <summary>
            /// True when UniversalApiContract version 7 is present. TryCreateAnimatedVisual checks
            /// this before constructing the visual.
            /// </summary>
            internal static bool IsRuntimeCompatible()
            { return global::Windows.Foundation.Metadata.ApiInformation.IsApiContractPresent("Windows.Foundation.UniversalApiContract", 7); }
        }
    }
}
