/*
 * Checks how the main window lays out and draws the model tree, and how mouse input on it drives
 * the boxes and model tabs. Nodes sit one row per depth, 70 pixels apart, with siblings 100 pixels
 * apart, and each node is drawn 80 by 30, as the connector points in the first test show. Mouse
 * events are raised at points inside a node's rectangle: GENR spans (40,250) to (120,280) and EF
 * spans (140,180) to (220,210).
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DEVS_DD.Tests
{
    public class TreeTests : UiTest
    {
        /// <summary>
        /// The five tabs listed when the whole tree is shown; the root R:EF_A has no tab.
        /// </summary>
        private static readonly string[] Models = { "EF_A", "P", "EF", "GENR", "TRANSD" };

        private Point[] Locations()
        {
            return main.NODE.Select(x => new Point(x.x_location, x.y_location)).ToArray();
        }

        [Fact]
        public void A_row_a_depth_joined_by_elbow_connectors()
        {
            main.message_receive(Structure);

            Assert.Equal(new[] { "R:EF_A", "EF_A", "P", "EF", "GENR", "TRANSD" }, main.NODE.Select(x => x.name));
            // Depths 0 to 3 give y values of 40, 110, 180 and 250, and EF and TRANSD sit 100
            // pixels right of their first sibling.
            Assert.Equal(new[] { new Point(40, 40), new Point(40, 110), new Point(40, 180), new Point(140, 180), new Point(40, 250), new Point(140, 250) }, Locations());

            using (Bitmap bitmap = new Bitmap(300, 300))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                Raise(main, "OnPaint", new PaintEventArgs(graphics, new Rectangle(0, 0, 300, 300)));
                // EF_A's bottom centre (80,140) down to y 160, EF's top centre (180,180) up to y 160, joined there.
                foreach (Point line in new[] { new Point(80, 150), new Point(130, 160), new Point(180, 170) })
                {
                    Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(line.X, line.Y).ToArgb());
                }
                // A white pixel at (130,170) shows that the horizontal run sits at y 160 and that
                // nothing else crosses below it between the two nodes.
                Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(130, 170).ToArgb());
            }
        }

        [Fact]
        public void The_wheel_zooms_the_layout_within_bounds()
        {
            main.message_receive(Structure);

            // One notch up (delta 120) scales the layout, moving EF from (140,180) to (150,194).
            Mouse("OnMouseWheel", MouseButtons.None, 0, 0, 120);
            Assert.Equal(new Point(150, 194), Locations()[3]);

            // After twenty notches down, EF is expected to rest at (90,110).
            for (int i = 0; i < 20; i++) Mouse("OnMouseWheel", MouseButtons.None, 0, 0, -120);
            Assert.Equal(new Point(90, 110), Locations()[3]);
        }

        [Fact]
        public void Mouse_actions_on_a_node_reach_its_box_and_tab()
        {
            main.message_receive(Structure);
            Control.ControlCollection boxes = ((Control)Box(4)).Parent.Controls;

            // A left click on GENR selects its tab and brings its box to the front, at child index
            // 0.
            Mouse("OnMouseClick", MouseButtons.Left, 80, 265);
            Assert.Equal("GENR", main.MODEL_FORM.tabControl1.SelectedTab.Text);
            Assert.Equal(0, boxes.GetChildIndex(Box(4)));

            // A double click on EF narrows the tabs to its subtree; a later model message for
            // TRANSD selects that tab, and prev is expected to be 1.
            Mouse("OnMouseDoubleClick", MouseButtons.Left, 180, 195);
            Assert.Equal(new List<string> { "GENR", "TRANSD" }, TabNames());
            main.message_receive("mname=TRANSD,sigma=1,");
            Assert.Equal("TRANSD", main.MODEL_FORM.tabControl1.SelectedTab.Text);
            Assert.Equal(1, main.MODEL_FORM.prev);
            // A double click on empty space restores all five tabs.
            Mouse("OnMouseDoubleClick", MouseButtons.Left, 600, 300);
            Assert.Equal(Models, TabNames());

            // A right click toggles GENR: the first click hides its box and removes its tab, and
            // the second click restores both.
            Mouse("OnMouseClick", MouseButtons.Right, 80, 265);
            Assert.False(Box(4).Visible);
            Assert.DoesNotContain("GENR", TabNames());
            Mouse("OnMouseClick", MouseButtons.Right, 80, 265);
            Assert.True(Box(4).Visible);
            Assert.Contains("GENR", TabNames());
        }
    }
}
