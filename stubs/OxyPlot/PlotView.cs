// Stand-in for OxyPlot.WindowsForms.PlotView (the Windows Forms view of OxyPlot, which no registry here serves for
// .NET Framework), written for the chart of the log viewer (src/Oscilloscope/Windows/FormScope.cs). OxyPlot.Core lays
// out and renders the PlotModel; this control hands it a plain GDI+ render context (lines, polygons, text, clipping).
// Mouse: the wheel zooms (the view takes the focus when the pointer enters it) the horizontal axes at the pointer, dragging with the left button pans them. No tracker,
// no zoom rectangle, no context menu.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using OxyPlot.Axes;

namespace OxyPlot.WindowsForms
{
    public class PlotView : Control
    {
        PlotModel model;
        bool updateData = true;
        ScreenPoint? drag;

        public PlotView()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        public PlotModel Model
        {
            get => model;
            set { model = value; InvalidatePlot(true); }
        }

        public void InvalidatePlot(bool updateData)
        {
            this.updateData |= updateData;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (model == null || Width < 2 || Height < 2)
                return;
            ((IPlotModel)model).Update(updateData);
            updateData = false;
            ((IPlotModel)model).Render(new GdiRenderContext(e.Graphics), new OxyRect(0, 0, Width, Height));
        }

        IEnumerable<Axis> XAxes => model?.Axes.Where(a => a.IsHorizontal()) ?? Enumerable.Empty<Axis>();

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            Focus(); // the wheel turns for the focused control
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            foreach (Axis axis in XAxes)
                axis.ZoomAt(e.Delta > 0 ? 1.25 : 0.8, axis.InverseTransform(e.X));
            InvalidatePlot(false);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            // Dragging with the left button pans here, whereas OxyPlot's own controller pans with
            // the right button and uses the left one for the tracker.
            drag = e.Button == MouseButtons.Left ? new ScreenPoint(e.X, e.Y) : (ScreenPoint?)null;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (drag == null)
                return;
            var now = new ScreenPoint(e.X, e.Y);
            foreach (Axis axis in XAxes)
                axis.Pan(drag.Value, now);
            drag = now;
            InvalidatePlot(false);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            drag = null;
        }

        class GdiRenderContext : RenderContextBase
        {
            readonly Graphics g;
            readonly Stack<GraphicsState> clips = new Stack<GraphicsState>();

            public GdiRenderContext(Graphics g)
            {
                this.g = g;
                g.SmoothingMode = SmoothingMode.AntiAlias;
            }

            public override int ClipCount => clips.Count;

            static Color C(OxyColor c) => Color.FromArgb(c.A, c.R, c.G, c.B);

            static PointF[] P(IList<ScreenPoint> points) => points.Select(p => new PointF((float)p.X, (float)p.Y)).ToArray();

            static Font F(string family, double size, double weight) =>
                new Font(family ?? "Segoe UI", (float)Math.Max(size, 1), weight >= FontWeights.Bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);

            /// <summary>
            /// The dash array, line join and edge rendering mode are ignored, so dashed series are
            /// drawn solid. OxyPlot's own Windows Forms render context applies the dash pattern and
            /// the line join.
            /// </summary>
            public override void DrawLine(IList<ScreenPoint> points, OxyColor stroke, double thickness, EdgeRenderingMode edgeRenderingMode, double[] dashArray, LineJoin lineJoin)
            {
                if (points.Count < 2 || !stroke.IsVisible() || thickness <= 0)
                    return;
                using (var pen = new Pen(C(stroke), (float)thickness))
                    g.DrawLines(pen, P(points));
            }

            public override void DrawPolygon(IList<ScreenPoint> points, OxyColor fill, OxyColor stroke, double thickness, EdgeRenderingMode edgeRenderingMode, double[] dashArray, LineJoin lineJoin)
            {
                if (points.Count < 2)
                    return;
                PointF[] p = P(points);
                if (fill.IsVisible())
                    using (var brush = new SolidBrush(C(fill)))
                        g.FillPolygon(brush, p);
                if (stroke.IsVisible() && thickness > 0)
                    using (var pen = new Pen(C(stroke), (float)thickness))
                        g.DrawPolygon(pen, p);
            }

            public override void DrawText(ScreenPoint p, string text, OxyColor fill, string fontFamily, double fontSize, double fontWeight, double rotation, HorizontalAlignment halign, VerticalAlignment valign, OxySize? maxSize)
            {
                if (string.IsNullOrEmpty(text) || !fill.IsVisible())
                    return;
                using (Font font = F(fontFamily, fontSize, fontWeight))
                using (var brush = new SolidBrush(C(fill)))
                {
                    SizeF size = g.MeasureString(text, font);
                    GraphicsState state = g.Save();
                    g.TranslateTransform((float)p.X, (float)p.Y);
                    g.RotateTransform((float)rotation);
                    float dx = halign == HorizontalAlignment.Center ? -size.Width / 2 : halign == HorizontalAlignment.Right ? -size.Width : 0;
                    float dy = valign == VerticalAlignment.Middle ? -size.Height / 2 : valign == VerticalAlignment.Bottom ? -size.Height : 0;
                    g.DrawString(text, font, brush, dx, dy);
                    g.Restore(state);
                }
            }

            public override OxySize MeasureText(string text, string fontFamily, double fontSize, double fontWeight)
            {
                if (string.IsNullOrEmpty(text))
                    return OxySize.Empty;
                using (Font font = F(fontFamily, fontSize, fontWeight))
                {
                    SizeF size = g.MeasureString(text, font);
                    return new OxySize(size.Width, size.Height);
                }
            }

            public override void PushClip(OxyRect rect)
            {
                clips.Push(g.Save());
                g.SetClip(new RectangleF((float)rect.Left, (float)rect.Top, (float)rect.Width, (float)rect.Height), CombineMode.Intersect);
            }

            public override void PopClip()
            {
                g.Restore(clips.Pop());
            }
        }
    }
}
