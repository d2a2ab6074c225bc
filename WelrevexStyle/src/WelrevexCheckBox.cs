/*
 * Replaces the stock CheckBox drawing with a user-painted one: a 15-pixel rounded box with a
 * gradient, a two-stroke check mark and word-wrapped text. Mouse and key handlers keep hover and
 * pressed flags. OnPaint lays out the box and text areas from CheckAlign and TextAlign and draws
 * the text. It then picks colors from Checked, Focused, hover and Enabled into fields and draws
 * the box on top. DrawCheckBox and the point and matrix helpers build the box shape another way
 * and rely on the color fields OnPaint last set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WelrevexStyle
{
    /// <summary>
    /// Shown in the designer toolbox with the standard CheckBox icon; the base class supplies
    /// checking, events and focus.
    /// </summary>
    [ToolboxBitmap(typeof(CheckBox))]
    public class WelrevexCheckBox : CheckBox
    {
        /// <summary>
        /// These start at 200x25 and are recomputed from the measured text on every paint.
        /// </summary>
        private int controlWidth = 200;
        private int controlHeight = 25;

        private Color colorDarkGrayStart = Color.FromArgb(243, 243, 243);
        private Color colorDarkGrayEnd = Color.FromArgb(230, 230, 230);
        private Color colorDarkGrayDisabledStart = Color.FromArgb(240, 240, 240);
        private Color colorDarkGrayDisabledEnd = Color.FromArgb(246, 246, 246);

        private Color colorPressedStart = Color.FromArgb(152, 243, 236);
        private Color colorPressedEnd = Color.FromArgb(29, 211, 210);

        private Color colorHoverStart = Color.FromArgb(216, 243, 241);
        private Color colorHoverEnd = Color.FromArgb(160, 224, 220);

        private Color colorOutlineNormal = Color.FromArgb(206, 206, 206);
        private Color colorOutlineFocus = Color.FromArgb(29, 211, 210);

        private Color colorTextEnabled = Color.Black;
        private Color colorTextDisabled = Color.Gray;


        private Color colorStart;
        private Color colorEnd;
        private Color colorText;
        private Color colorOutline;
        private Color colorFocusedDash;
        private Color colorChecked;
        private Color colorNotChecked;
        private Color checkColor;

        private bool hover = false;
        private bool pressed = false;

        /// <summary>
        /// Size captured in the constructor.
        /// </summary>
        private int last_width;
        private int last_height;

        public WelrevexCheckBox() : base()
        {
            // UserPaint sends all drawing through OnPaint below instead of the system renderer.
            this.SetStyle(ControlStyles.UserPaint, true);
            last_width = this.Width;
            last_height = this.Height;
        }

        /// <summary>
        /// pressed is cleared on release and set on press; neither handler calls Invalidate itself.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            pressed = false;
            base.OnMouseUp(mevent);
        }
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            pressed = true;
            base.OnMouseDown(mevent);
        }

        /// <summary>
        /// hover only changes the outline color at the next paint.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            {
                hover = true;
                base.OnMouseEnter(e);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            {
                hover = false;
                base.OnMouseLeave(e);
            }
        }

        #region Drawing

        /// <summary>
        /// Rotates pt about mid by degrees, with pi/180 converting to radians. Each product is
        /// truncated to int on its own before summing: rotating (10,0) about (0,0) by 90 gives X =
        /// 0 - 0 = 0 and Y = 0 + 10 = 10, so the result is (0,10).
        /// </summary>
        private Point RotatePoint(Point pt, Point mid, double degrees)
        {
            Point result = Point.Empty;
            result.X = (int)((pt.X - mid.X) * Math.Cos(0.017453292519943295 * degrees)) - (int)((pt.Y - mid.Y) * Math.Sin(0.017453292519943295 * degrees));
            result.Y = (int)((pt.Y - mid.Y) * Math.Cos(0.017453292519943295 * degrees)) + (int)((pt.X - mid.X) * Math.Sin(0.017453292519943295 * degrees));
            result.X += mid.X;
            result.Y += mid.Y;
            return result;
        }
        /// <summary>
        /// Performs the same rotation about mid as RotatePoint, adding mid back at the end.
        /// </summary>
        private Point TranslatePoint(Point pt, Point mid, double degrees)
        {
            Point result = Point.Empty;
            result.X = (int)((pt.X - mid.X) * Math.Cos(0.017453292519943295 * degrees)) - (int)((pt.Y - mid.Y) * Math.Sin(0.017453292519943295 * degrees));
            result.Y = (int)((pt.Y - mid.Y) * Math.Cos(0.017453292519943295 * degrees)) + (int)((pt.X - mid.X) * Math.Sin(0.017453292519943295 * degrees));
            result.X += mid.X;
            result.Y += mid.Y;
            return result;
        }
        /// <summary>
        /// Because Multiply prepends by default, a point is translated by (x, y) first and then
        /// rotated about the origin by degrees. The caller owns the returned Matrix.
        /// </summary>
        private System.Drawing.Drawing2D.Matrix BuildMatrix(float degrees, float x, float y)
        {
            Matrix rotateMatrix = new Matrix();
            Matrix translateMatrix = new Matrix();
            translateMatrix.Translate(x, y);
            rotateMatrix.Rotate(degrees);
            rotateMatrix.Multiply(translateMatrix);
            return rotateMatrix;
        }

        /// <summary>
        /// Outlines rect with a 3-pixel pen in the given color.
        /// </summary>
        protected void debugRect(Graphics graphics, Color color, Rectangle rect)
        {
            using(var pen = new Pen(color, 3))
              graphics.DrawRectangle(pen, rect);
        }

        /// <summary>
        /// The order is layout, clear, text, size measurement, color choice, and finally the box
        /// and check mark, so the box is drawn over anything beneath it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            
            g.Clear(Color.White);

            // The box is a fixed 15x15 square. The content area starts as the whole client area,
            // and each CheckAlign case moves the box and trims the content so they do not overlap,
            // except MiddleCenter, which leaves the text over the full area.
            Point boxOrigin = new Point(0, 0);
            Size boxSize    = new Size (15,15);

            Point contentOrigin = new Point(0, 0);
            Size contentSize    = new Size (this.ClientRectangle.Width,this.ClientRectangle.Height);

            switch (this.CheckAlign)
            {
                case System.Drawing.ContentAlignment.TopLeft:
                    boxOrigin.X    = 0;
                    boxOrigin.Y    = 0;
                    contentOrigin.X    = boxSize.Width;
                    contentSize.Width  = this.ClientRectangle.Width - boxSize.Width;
                    break;
                case System.Drawing.ContentAlignment.TopCenter:
                    boxOrigin.X        = (this.ClientRectangle.Width / 2)  - (boxSize.Width / 2);
                    contentOrigin.Y    = boxSize.Height;
                    contentSize.Height = this.ClientRectangle.Height - boxSize.Height;
                    break;
                // Right alignments keep the text at x 0 and only narrow it, so it ends where the
                // box begins.
                case System.Drawing.ContentAlignment.TopRight:
                    boxOrigin.X = this.ClientRectangle.Width - boxSize.Width;
                    contentSize.Width = this.ClientRectangle.Width - boxSize.Width;
                    break;
                // For a 100x25 client area the box lands at (0, 12 - 7 = 5), and the text area
                // starts at x 15 and is 85 wide and 25 high.
                case System.Drawing.ContentAlignment.MiddleLeft:
                    boxOrigin.X = 0;
                    boxOrigin.Y = (this.ClientRectangle.Height / 2) - (boxSize.Height / 2);

                    contentOrigin.X = boxSize.Width;
                    contentSize.Width = this.ClientRectangle.Width - boxSize.Width;
                    break;
                case System.Drawing.ContentAlignment.MiddleCenter:
                    boxOrigin.X = (this.ClientRectangle.Width / 2) - (boxSize.Width  / 2);
                    boxOrigin.Y = (this.ClientRectangle.Height / 2) - (boxSize.Height / 2);
                    break;
                case System.Drawing.ContentAlignment.MiddleRight:
                    boxOrigin.X = this.ClientRectangle.Width - boxSize.Width;
                    boxOrigin.Y = (this.ClientRectangle.Height / 2) - (boxSize.Height / 2);
                    contentSize.Width = this.ClientRectangle.Width - boxSize.Width;
                    break;
                case System.Drawing.ContentAlignment.BottomLeft:
                    boxOrigin.X = 0;
                    boxOrigin.Y = this.ClientRectangle.Height - boxSize.Height;

                    contentOrigin.X = boxSize.Width;
                    contentSize.Width = this.ClientRectangle.Width - boxSize.Width;
                    break;
                // BottomCenter keeps the text origin at y 0 and cuts its height, so the text sits
                // above the box.
                case System.Drawing.ContentAlignment.BottomCenter:
                    boxOrigin.X = (this.ClientRectangle.Width / 2) - (boxSize.Width / 2);
                    boxOrigin.Y = this.ClientRectangle.Height - boxSize.Height;

                    contentSize.Height = this.ClientRectangle.Height - boxSize.Height;
                    break;
                case System.Drawing.ContentAlignment.BottomRight:
                    boxOrigin.X = this.ClientRectangle.Width  - boxSize.Width;
                    boxOrigin.Y = this.ClientRectangle.Height - boxSize.Height;
                    contentSize.Width = this.ClientRectangle.Width - boxSize.Width;
                    break;
            }

            Rectangle boxRect     = new Rectangle(boxOrigin, boxSize);
            Rectangle contentRect = new Rectangle(contentOrigin, contentSize);

            // These outlines are painted over by the Clear that follows.
            debugRect(g, Color.Red, boxRect);
            debugRect(g, Color.Blue, contentRect);

            // A transparent BackColor falls back to white, so the background is always cleared to
            // an opaque color.
            if (this.BackColor != Color.Transparent)
                g.Clear(this.BackColor);
            else
                g.Clear(Color.White);

            using (var brush = new SolidBrush(this.ForeColor))
            {
                

                // Every ContentAlignment case below replaces this starting value; TopLeft maps to
                // Default, which TextRenderer places at the top left.
                TextFormatFlags tff = TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak;
                switch (this.TextAlign)
                {
                    case System.Drawing.ContentAlignment.TopLeft:
                        tff = TextFormatFlags.Default;
                        break;
                    case System.Drawing.ContentAlignment.TopCenter:
                        tff = TextFormatFlags.HorizontalCenter;
                        break;
                    case System.Drawing.ContentAlignment.TopRight:
                        tff = TextFormatFlags.Right;
                        break;
                    case System.Drawing.ContentAlignment.MiddleLeft:
                        tff = TextFormatFlags.VerticalCenter;
                        break;
                    case System.Drawing.ContentAlignment.MiddleCenter:
                        tff = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
                        break;
                    case System.Drawing.ContentAlignment.MiddleRight:
                        tff = TextFormatFlags.Right | TextFormatFlags.VerticalCenter;
                        break;
                    case System.Drawing.ContentAlignment.BottomLeft:
                        tff = TextFormatFlags.Bottom;
                        break;
                    case System.Drawing.ContentAlignment.BottomCenter:
                        tff = TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
                        break;
                    case System.Drawing.ContentAlignment.BottomRight:
                        tff = TextFormatFlags.Bottom | TextFormatFlags.Right;
                        break;
                }
                // WordBreak is added for every alignment, so long text wraps within contentRect.
                tff = tff | TextFormatFlags.WordBreak;
                TextRenderer.DrawText(g, this.Text, this.Font, contentRect, this.ForeColor, tff);
                g.ResetTransform();
            }

            // Measured with Graphics.MeasureString. For text measured as 60x13, width is 60 + 15 +
            // 2 = 77 and, since 13 is under 15, height becomes 17.
            SizeF size = g.MeasureString(this.Text, this.Font);
            controlWidth = (int)size.Width + boxSize.Width + 2;
            controlHeight = (int)size.Height;
            if (controlHeight < boxSize.Height)
                controlHeight = boxSize.Height + 2;


            // Colors are rebuilt from defaults on each paint and kept in fields that DrawCheckBox
            // also reads.
            colorStart = colorDarkGrayStart;
            colorEnd = colorDarkGrayEnd;
            colorText = this.ForeColor;
            colorOutline = colorOutlineNormal;
            colorFocusedDash = Color.Black;
            colorChecked = Color.FromArgb(0, 176, 176);
            colorNotChecked = Color.FromArgb(182, 182, 182);

            checkColor = colorNotChecked;
            // Checking swaps the gradient ends, so the box shades from darker at the top to
            // lighter at the bottom.
            if (Checked) 
            {
                checkColor = colorChecked;
                colorStart = colorDarkGrayEnd;
                colorEnd = colorDarkGrayStart;
            }

            // Focus and hover each switch the outline to the accent color; either one is enough.
            if (this.Focused)
                colorOutline = colorOutlineFocus;
            if (hover)
                colorOutline = colorOutlineFocus;

            // This is checked last, so the disabled colors override the checked gradient; the
            // outline and check color stay as chosen above.
            if (!this.Enabled)
            {
                colorText = colorTextDisabled;
                colorStart = colorDarkGrayDisabledStart;
                colorEnd = colorDarkGrayDisabledEnd;
            }


            GraphicsPath path = new GraphicsPath();
            path.StartFigure();

            // arc is the diameter of each corner ellipse. The right and bottom arcs start arc + 1
            // = 6 pixels in, so they end one pixel inside the box: for a box at x 0, the right arc
            // spans x 9 to 14.
            int arc = 5;
            Rectangle rect = boxRect;
                path.AddArc(rect.Left, rect.Top, arc, arc, 180, 90);
                path.AddArc(rect.Right - (arc + 1), rect.Top, arc, arc, 270, 90);
                path.AddArc(rect.Right - (arc + 1), rect.Bottom - (arc + 1), arc, arc, 0, 90);
                path.AddArc(rect.Left, rect.Bottom - (arc + 1), arc, arc, 90, 90);
            
            path.CloseFigure();

            int x1 = 0;
            float y1 = 0;
            // Top alignments push the box down by a fifth of the font height using integer
            // division, so a 15-pixel font gives 3 pixels; the same offset is applied to the fill
            // and the outline.
            if (CheckAlign == ContentAlignment.TopLeft || CheckAlign == ContentAlignment.TopRight)
            {
                y1 = (this.Font.Height / 5);
            }

            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (LinearGradientBrush brush = new LinearGradientBrush(boxRect, colorStart, colorEnd, 90.0f))
            {
                g.TranslateTransform(0, y1);
                g.FillPath(brush, path);
                g.ResetTransform();
            }
            using (Pen pen = new Pen(colorOutline, 1))
            {
                g.TranslateTransform(x1, y1);
                g.DrawPath(pen, path);

                g.ResetTransform();
            }

            // The check mark is drawn in box-local coordinates after moving the origin to
            // boxOrigin: a short stroke from (2,7) to (6,11) and a long one up to (11,3), with a
            // 2-pixel pen.
            if (Checked)
                using (Pen pen = new Pen(checkColor, 2))
                {
                    g.TranslateTransform(boxOrigin.X, boxOrigin.Y);
                    g.DrawLine(pen, 2, 7, 6, 11);
                    g.DrawLine(pen, 6, 11, 11, 3);
                    g.ResetTransform();
                }
        }

        /// <summary>
        /// Builds the box shape on boxRect and fills and outlines it with the colorStart, colorEnd
        /// and colorOutline fields. It must therefore run after OnPaint has set them, because
        /// before the first paint they still hold default colors.
        /// </summary>
        protected void DrawCheckBox(Graphics graphics, Rectangle boxRect)
        {

            GraphicsPath path = new GraphicsPath();
            path.StartFigure();

            // Rotation of 15 degrees about the origin with no translation.
            var rotationMatrix = BuildMatrix(15, 0, 0);

            var p2 = new Point(-5, 0);

            PointF[] p2In = new PointF[6];
            PointF[] p2Out = { p2 };

            // p2Out is rotated in place on each pass, so the six stored points are (-5,0) turned
            // by 15, 30, 45, 60, 75 and 90 degrees, all on a radius of 5.
            for (int i = 0; i < p2In.Length; i++)
            {
                rotationMatrix.TransformPoints(p2Out);
                p2In[i] = new PointF(p2Out[0].X, p2Out[0].Y);
            }

            var matrix = BuildMatrix(0, boxRect.Left, boxRect.Top);
            // The query copies p2In, so transforming each border array leaves p2In unchanged for
            // the next corner.
            PointF[] _topBorder = (from x in p2In
                                   select x).ToArray();
            matrix.TransformPoints(_topBorder);

            matrix = BuildMatrix(90, boxRect.Right, boxRect.Top);
            PointF[] _rightBorder = (from x in p2In
                                     select x).ToArray();
            matrix.TransformPoints(_rightBorder);

            matrix = BuildMatrix(180, boxRect.Right, boxRect.Bottom);
            PointF[] _bottomBorder = (from x in p2In
                                      select x).ToArray();
            matrix.TransformPoints(_bottomBorder);

            matrix = BuildMatrix(270, boxRect.Left, boxRect.Bottom);
            PointF[] _leftBorder = (from x in p2In
                                    select x).ToArray();
            matrix.TransformPoints(_leftBorder);

            List<PointF> _points = new List<PointF>();
            _points.AddRange(_topBorder);
            _points.AddRange(_rightBorder);
            _points.AddRange(_bottomBorder);
            _points.AddRange(_leftBorder);
            var _borderPoints = _points.ToArray();

            int arc = 5;
            Rectangle rect = boxRect;
            path.AddArc(rect.Left, rect.Top, arc, arc, 180, 90);
            path.AddArc(rect.Right - (arc + 1), rect.Top, arc, arc, 270, 90);
            path.AddArc(rect.Right - (arc + 1), rect.Bottom - (arc + 1), arc, arc, 0, 90);
            path.AddArc(rect.Left, rect.Bottom - (arc + 1), arc, arc, 90, 90);

            // r is the area right of the 15-pixel box, ending one pixel before the client width.
            Rectangle r = new Rectangle(15, 0, this.ClientRectangle.Width - 16, this.ClientRectangle.Height);
            if (this.Focused == true)
            {
                var path2 = new GraphicsPath();
                var rect3 = new Rectangle(r.Location, r.Size);
                // Insets by 2 pixels on every side before building a rounded outline with the same
                // corner size.
                rect3.Inflate(-2, -2);
                path2.AddArc(rect3.Left, rect3.Top, arc, arc, 180, 90);
                path2.AddArc(rect3.Right - (arc + 1), rect3.Top, arc, arc, 270, 90);
                path2.AddArc(rect3.Right - (arc + 1), rect3.Bottom - (arc + 1), arc, arc, 0, 90);
                path2.AddArc(rect3.Left, rect3.Bottom - (arc + 1), arc, arc, 90, 90);
                path2.CloseFigure();
            }

            path.CloseFigure();

            // Only MiddleRight moves the box, to the last 15 pixels of the client width; other
            // alignments draw it at the left edge.
            var x1 = 0;
            if(CheckAlign == ContentAlignment.MiddleRight)
                x1 = this.ClientRectangle.Width-15;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // The gradient spans the whole client rectangle, so the box shows only the band of
            // shading at its own height.
            using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(this.ClientRectangle, colorStart, colorEnd, 90.0f))
            {
                graphics.TranslateTransform(x1, 0);
                graphics.FillPath(brush, path);
                graphics.ResetTransform();
            }
            using (Pen pen = new Pen(colorOutline, 1))
            {
                graphics.TranslateTransform(x1, 0);
                graphics.DrawPath(pen, path);
                graphics.ResetTransform();
            }
        }

        #endregion


        protected override void OnKeyDown(KeyEventArgs kevent)
        {
            // Space marks the control pressed and requests a repaint, and the base handler still
            // runs for every key.
            if (kevent.KeyCode == Keys.Space)
            {
                pressed = true;
                this.Invalidate();
            }
            base.OnKeyDown(kevent);
        }

        protected override void OnKeyUp(KeyEventArgs kevent)
        {
            // Any key release clears a pending press, not only Space.
            if (pressed)
            {
                pressed = false;
                this.Invalidate();
            }
            base.OnKeyUp(kevent);
        }
    }
}
