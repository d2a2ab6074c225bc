/*
 * Paints a combo box onto a Graphics from the state in a shared ComboBoxModel. Draw picks colors
 * from the model flags and the control's Enabled state. It then splits the client area into a
 * value area and a 20-pixel button strip and stores those rectangles back into the model. It
 * outlines both as rounded shapes, draws a down-pointing triangle in the strip and last has the
 * HelperLineEditor paint its text inside the value area. Code that reads those rectangles from the
 * model sees the values from the most recent Draw.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
 
namespace WelrevexStyle
{
    class ComboBoxView
    {
        ComboBoxModel model;
        Control control;
        HelperLineEditor lineEditor;
        /// <summary>
        /// Keeps references only; the model is shared state that Draw both reads and writes.
        /// </summary>
        public ComboBoxView(ComboBoxModel model, Control control, HelperLineEditor lineEditor)
        {
            this.model = model;
            this.control = control;
            this.lineEditor = lineEditor;
        }

        public void Draw(Graphics graphics)
        {
            var colorNormal_1 = Color.FromArgb(253, 253, 253);
            var colorNormal_2 = Color.FromArgb(218, 218, 218);

            var colorDarkGrayStart = Color.FromArgb(240, 240, 240);
            var colorDarkGrayEnd   = Color.FromArgb(246, 246, 246);

            var colorHover       = Color.FromArgb(216, 243, 241);
            var colorPressedMain = Color.FromArgb(152, 243, 236);

            var colorOutlineNormal = Color.FromArgb(206, 206, 206);

            var colorTextDisabled = Color.Gray;

            var colorStart         = colorNormal_1;
            var colorEnd           = colorNormal_2;
            var colorFill          = control.ForeColor;
            var colorOutline       = colorOutlineNormal;
            var checkColor         = Color.FromArgb(240, 240, 240);

            // A pressed arrow or an open list takes precedence over hover, so hovering an open box
            // keeps the pressed color.
            if (model.downArrowPressed || model.IsDroppedDown)
                checkColor = colorPressedMain;
            else if (model.minusHover)
                checkColor = colorHover;

            // Disabled state overrides the text color and flattens the gradient, but it leaves the
            // button strip color chosen above.
            if (!control.Enabled)
            {
                colorFill = colorTextDisabled;
                colorStart = colorDarkGrayStart;
                colorEnd = colorDarkGrayEnd;
            }



            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            Color c = Color.White;
            if (control.Parent != null)
                c = Color.FromArgb(255, c.R, c.G, c.B);
            graphics.Clear(c);

            var arc = 5;

            // Two pixels are left off the bottom. For a 120x24 client area, r is 120x22, valueRect
            // spans x 0 to 100 and minusRect spans x 100 to 120, both 22 high.
            Rectangle r = new Rectangle(0, 0, control.ClientRectangle.Width, control.ClientRectangle.Height - 2);

            model.valueRect = new Rectangle(0, 0, control.ClientRectangle.Width - 20, control.ClientRectangle.Height - 2);
            model.minusRect = System.Drawing.Rectangle.FromLTRB(r.Right - 20, r.Top, r.Right, r.Bottom);

            // The editor is given the value area before its OnPaint call at the end, so its text
            // is laid out left of the button strip.
            lineEditor.ClientRectangle = model.valueRect;

            GraphicsPath valuePath = new GraphicsPath();
            valuePath.StartFigure();
            valuePath.AddArc(r.Left, r.Top, arc, arc, 180, 90);
            valuePath.AddLine(model.valueRect.Right, model.valueRect.Top, model.valueRect.Right, model.valueRect.Bottom);
            // When closed, the bottom-left corner is rounded and the figure closed; when open, the
            // left edge is a straight line, so the bottom corners stay square.
            if (!model.IsDroppedDown)
            {
                valuePath.AddArc(model.valueRect.Left, model.valueRect.Bottom - arc, arc, arc, 90, 90);
                valuePath.CloseFigure();

            }
            else
            {
                valuePath.AddLine(model.valueRect.Left, model.valueRect.Bottom, model.valueRect.Left, model.valueRect.Top - arc);
            }

            GraphicsPath minusPath = new GraphicsPath();
            minusPath.StartFigure();
            minusPath.AddLine(model.minusRect.Left, model.minusRect.Bottom, model.minusRect.Left, model.valueRect.Top);
            minusPath.AddArc(model.minusRect.Right - (arc + 1), model.minusRect.Top, arc, arc, 270, 90);
            if (!model.IsDroppedDown)
            {
                minusPath.AddArc(model.minusRect.Right - (arc + 1), model.minusRect.Bottom - (arc), arc, arc, 0, 90);
            }
            else
            {
                minusPath.AddLine(model.minusRect.Right - 1, model.minusRect.Top + arc, model.minusRect.Right - 1, model.minusRect.Bottom);
            }
            minusPath.CloseFigure();


            // The gradient runs top to bottom over the whole client rectangle, so the value
            // shape's shading follows the full control height.
            using (LinearGradientBrush brush = new LinearGradientBrush(control.ClientRectangle, colorStart, colorEnd, 90.0f))
            {
                graphics.FillPath(brush, valuePath);
            }
            using (SolidBrush brush = new SolidBrush(checkColor))
            {
                graphics.FillPath(brush, minusPath);
            }

            using (Pen pen = new Pen(colorOutline, 1))
            {
                graphics.DrawPath(pen, valuePath);
                graphics.DrawPath(pen, minusPath);
            }


            model.valueStringRect = System.Drawing.Rectangle.FromLTRB(r.Left, r.Top, model.minusRect.Left, model.minusRect.Bottom);

            Rectangle rect = model.minusRect;

            // Moves the origin to the strip's center so the triangle can be defined around (0,0):
            // a 6-pixel-wide base at y -1.5 and a tip at y 3.
            graphics.TranslateTransform(rect.Left + rect.Width / 2f, rect.Top + rect.Height / 2f);
            GraphicsPath trianglePath = new GraphicsPath();
            PointF[] triangle = new PointF[3];
            triangle[0] = new PointF(-3, -1.5f);
            triangle[1] = new PointF(3, -1.5f);
            triangle[2] = new PointF(0, 3);
            trianglePath.AddLine(triangle[0], triangle[1]);
            trianglePath.AddLine(triangle[1], triangle[2]);
            trianglePath.CloseFigure();
            graphics.RotateTransform(0);
            SolidBrush trianglebrush = new SolidBrush(control.Enabled ? Color.Gray : Color.Gainsboro);
            graphics.FillPath(trianglebrush, trianglePath);
            // The transform must be reset before the editor paints, or its text would be shifted
            // to the strip's center.
            graphics.ResetTransform();
            trianglebrush.Dispose();
            trianglePath.Dispose();

            // The text color is set just before painting so that the disabled gray takes effect.
            lineEditor.textColor = colorFill;
            lineEditor.OnPaint(graphics, control.Font);
        }
    }
}
