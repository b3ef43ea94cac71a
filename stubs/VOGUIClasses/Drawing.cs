// Stand-in for VOGUIClasses: Font, Brush, Color, Point, Dimension, BoundingBox, Selection, Range.
using System;
using XSharp;
using XSharp.Internal;

namespace VO
{
    public partial class Point
    {
        public int X { get; set; }
        public int Y { get; set; }
        public Point() { }
        public Point(int x, int y) { X = x; Y = y; }
    }

    public partial class Dimension
    {
        public int Width { get; set; }
        public int Height { get; set; }
        public Dimension() { }
        public Dimension(int width, int height) { Width = width; Height = height; }
    }

    public partial class BoundingBox { }
    public partial class Font
    {
        public virtual __Usual Escapement { get; set; }
        public virtual __Usual Orientation { get; set; }
    }
    public partial class Brush
    {
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Destroy(params __Usual[] args) => __Usual._NIL;
    }
    public partial class Color { }
    public partial class Selection { }
    public partial class Range { }
    public partial class HotKey { }
}
