/*
 * Paints tool strips in one flat color with no border. The color table returns the same color for
 * all three gradient stops, so the gradient becomes solid, and the renderer leaves the border
 * override empty. Without a color argument the table uses SystemColors.Control, while the
 * renderer's parameterless constructor keeps the base class's default color table.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ProjectTaskTree
{    
    class CustomProfessionalColorTable : ProfessionalColorTable
    {
        private Color _mainColor = SystemColors.Control;
        public CustomProfessionalColorTable(Color mainColor)
        {
            this._mainColor = mainColor;
        }
        public CustomProfessionalColorTable()
        {
        }

        public override Color ToolStripGradientBegin
        {
            get { return this._mainColor; }
        }

        public override Color ToolStripGradientMiddle
        {
            get { return this._mainColor; }
        }

        public override Color ToolStripGradientEnd
        {
            get { return this._mainColor; }
        }
    }    

    class CustomToolStripProfessionalRenderer : ToolStripProfessionalRenderer
    {
        public CustomToolStripProfessionalRenderer(Color mainColor)
            : base(new CustomProfessionalColorTable(mainColor))
        {
        }
        /// <summary>
        /// Uses the base default colors, not CustomProfessionalColorTable, so only the border
        /// suppression applies.
        /// </summary>
        public CustomToolStripProfessionalRenderer()        
        {
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            //prevents border drawing
        }
    }    
}
