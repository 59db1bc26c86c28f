/*
 * Paints the panel's client area as a vertical gradient from TopColor at the top edge to
 * BottomColor at the bottom, on top of the base background. Setting either color or scrolling
 * invalidates the control, and ResizeRedraw makes a resize repaint the whole area, so the gradient
 * is redrawn to span the current client rectangle. Exceptions raised while painting are swallowed,
 * so a failed draw leaves only the base background.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ProjectTaskTree
{
    public class GradientPanel : Panel
    {
        private Color _topColor = Color.White;
        private Color _bottomColor = Color.WhiteSmoke;

        public GradientPanel()
        {
            // Without this, growing the panel repaints only the newly exposed region, and the old
            // gradient bands would no longer match the new height.
            ResizeRedraw = true;
        }

        protected override void OnPaintBackground( PaintEventArgs e )
        {
            base.OnPaintBackground( e );
            try
             {
                // LinearGradientBrush throws on a rectangle with zero width or height, which
                // happens for example when the panel is collapsed, so painting is skipped.
                if ( ClientRectangle.Width == 0 || ClientRectangle.Height == 0 )
                    return;

                // Vertical mode blends from TopColor at the top edge to BottomColor at the bottom
                // edge, and the brush is disposed after the single fill.
                using ( LinearGradientBrush brush = new LinearGradientBrush( this.ClientRectangle, this.TopColor, this.BottomColor, LinearGradientMode.Vertical ) )
                {
                    try
                    {
                        e.Graphics.FillRectangle( brush, ClientRectangle );
                    }
                    catch ( Exception )
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
        }


        protected override void OnPaint( PaintEventArgs e )
        {
            try
            {
                base.OnPaint( e );
            }
            catch ( Exception )
            {
            }
        }

        public Color TopColor 
        { 
            get { return _topColor; } 
            set 
            { 
                _topColor = value;
                Invalidate();
            } 
        }


        public Color BottomColor 
        { 
            set
            {
                _bottomColor = value;
                Invalidate();
            }
            get { return _bottomColor; } 
        }

        
        /// <summary>
        /// Scrolling moves already painted pixels, so invalidating first makes the gradient repaint
        /// against the client rectangle instead of shifting with the content.
        /// </summary>
        protected override void OnScroll( ScrollEventArgs se )
       {
          Invalidate();
          base.OnScroll( se );
       }
    }
}
