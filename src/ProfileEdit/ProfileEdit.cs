/*
 * Registers the AVEVAOP AutoCAD command. Only while the local clock is before a fixed cutoff date,
 * the command opens a floating, snappable, semi-transparent palette set that hosts one
 * PalettesetTools control. From that moment on, it shows an alert dialog instead.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;
using System;
using System.Drawing;

namespace ObvoZa
{
    public class ProfileEdit
    {
        PalettesetTools palettesetTools;
        [CommandMethod("AVEVAOP")]
        public void command()
        {
            DateTime nowTime = DateTime.Now;
            DateTime authorizedTime = new DateTime(2012, 6, 1);
            int result = nowTime.CompareTo(authorizedTime);
            if (result < 0)
            {
                PaletteSet myPalette = new PaletteSet("MELNOVO Profile Editor");
                // Each run overwrites this field and builds a new palette set rather than reusing
                // the earlier one.
                palettesetTools = new PalettesetTools();
                myPalette.Add("Profile Edit", palettesetTools);
                myPalette.Visible = true;
                myPalette.Dock = DockSides.None;
                myPalette.KeepFocus = true;
                myPalette.Style = PaletteSetStyles.Snappable;
                myPalette.Opacity = 60;
                myPalette.Size = new Size(240, 460);
            }
            else
            {
                Application.ShowAlertDialog("您使用的软件已过期");
            }
        }
    }
}
