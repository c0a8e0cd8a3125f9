/*
 * Gives a panel a rounded shape that is reapplied on every paint, and a background that follows
 * shared appearance settings unless it is marked customizable. The background color is set once,
 * when the window handle is created. Changing BorderRadius invalidates the control, so the next
 * paint uses the new radius.
 */
using ElroRa.Settings;
using ElroRa.Utils;
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;

namespace ElroRa.RJControls
{
    public class RJPanel : Panel
    {
        private bool customizable;
        private int borderRadius;

        [Category("BRIRITOR Code Advance")]
        [Description("Gets or sets whether the control's appearance colors are customizable")]
        public bool Customizable
        {
            get { return customizable; }
            set { customizable = value; }
        }

    
        [Category("BRIRITOR Code Advance")]
        [Description("Gets or sets the border radius")]
        public int BorderRadius
        {
            get { return borderRadius; }
            set 
            {
                borderRadius = value;
                Invalidate();
            }
        }

        private void ApplyAppearanceSettings()
        {
            
            // With Customizable false, any BackColor set earlier is overwritten by the shared item
            // background color. A custom BackColor only survives when Customizable is true.
            if (!customizable)
            {
                this.BackColor = UIAppearance.ItemBackgroundColor;
                
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplyAppearanceSettings();
           
        }

        
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Runs after the base paint, with the current radius and this paint's Graphics.
            RoundedControl.RegionAndSmoothed(this, borderRadius, e.Graphics);



        }


    }
}
