/*
 * STAND-IN, compile-only: the few members of Microsoft.Graphics.Win2D that PaneMorphAnimator calls,
 * so that the Linux test build and uicheck can compile it. Win2D is a native Windows library that
 * these machines cannot get; the Windows app references the real Microsoft.Graphics.Win2D package
 * and never compiles this file. Nothing here draws: every member throws if it is ever called.
 */
using System.Numerics;

namespace Microsoft.Graphics.Canvas
{
    public interface ICanvasResourceCreator
    {
    }
}

namespace Microsoft.Graphics.Canvas.Geometry
{
    public enum CanvasGeometryCombine
    {
        Union,
        Intersect,
        Xor,
        Exclude
    }

    public sealed class CanvasGeometry : IDisposable, global::Windows.Graphics.IGeometrySource2D
    {
        private CanvasGeometry()
        {
        }

        public static CanvasGeometry CreateRectangle(ICanvasResourceCreator? resourceCreator, float x, float y, float w, float h)
            => throw NotOnThisMachine();

        public static CanvasGeometry CreateRoundedRectangle(ICanvasResourceCreator? resourceCreator, float x, float y, float w, float h, float radiusX, float radiusY)
            => throw NotOnThisMachine();

        public CanvasGeometry CombineWith(CanvasGeometry otherGeometry, Matrix3x2 otherGeometryTransform, CanvasGeometryCombine combine)
            => throw NotOnThisMachine();

        public void Dispose()
        {
        }

        private static PlatformNotSupportedException NotOnThisMachine()
            => new("Win2D stand-in: geometry needs the real Microsoft.Graphics.Win2D package on Windows.");
    }
}
