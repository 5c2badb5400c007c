/*
 * Stand-in for Microsoft.VisualBasic.PowerPacks (Visual Basic Power Packs), which no package
 * registry serves and Mono does not provide. Only what ISDPForm and its designer use:
 * ShapeContainer, LineShape and RectangleShape, drawing their lines and rectangle for real.
 */
namespace Microsoft.VisualBasic.PowerPacks
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 図形の基本クラス
    /// </summary>
    public abstract class Shape : Component
    {
        public string Name { get; set; }
        public Color BorderColor { get; set; } = SystemColors.WindowText;
        public int BorderWidth { get; set; } = 1;

        internal abstract void Draw(Graphics g);
    }

    /// <summary>
    /// 線
    /// </summary>
    public class LineShape : Shape
    {
        public int X1 { get; set; }
        public int Y1 { get; set; }
        public int X2 { get; set; }
        public int Y2 { get; set; }

        internal override void Draw(Graphics g)
        {
            using (Pen p = new Pen(BorderColor, BorderWidth))
            {
                g.DrawLine(p, X1, Y1, X2, Y2);
            }
        }
    }

    /// <summary>
    /// 四角形
    /// </summary>
    public class RectangleShape : Shape
    {
        public Point Location { get; set; }
        public Size Size { get; set; }

        internal override void Draw(Graphics g)
        {
            using (Pen p = new Pen(BorderColor, BorderWidth))
            {
                g.DrawRectangle(p, new Rectangle(Location, Size));
            }
        }
    }

    /// <summary>
    /// 図形を描画するコンテナ
    /// </summary>
    public class ShapeContainer : UserControl
    {
        public List<Shape> Shapes { get; } = new List<Shape>();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Shape s in Shapes)
            {
                s.Draw(e.Graphics);
            }
        }
    }
}
