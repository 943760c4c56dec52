/*
 * Draws each parent-child link as three segments meeting halfway down the vertical gap;
 * zoom_node_size rescales the sizes used.
 */
using System;
using System.Drawing;
namespace DEVS_DD {
    class C_LINE {
         public int Node_x_size = 80;
         public int Node_y_size=30; 
         public int Distance_Between_y=40;
   
        ///*
        ///* TWO NODES parent->child Draw Line
        ///*
        public void drawline_(Pen pen, Graphics g, NODES i, NODES j) {
            g.DrawLine(pen, i.x_location + Node_x_size / 2, i.y_location + Node_y_size, i.x_location + Node_x_size / 2, i.y_location + Node_y_size + Distance_Between_y / 2);
            g.DrawLine(pen, j.x_location + Node_x_size / 2, j.y_location, j.x_location + Node_x_size / 2, j.y_location - Distance_Between_y / 2);
            // The joining segment is horizontal when the child sits one node height plus one gap
            // below.
            g.DrawLine(pen, j.x_location + Node_x_size / 2, j.y_location - Distance_Between_y / 2, i.x_location + Node_x_size / 2, i.y_location + Node_y_size + Distance_Between_y / 2);
        }
        public void zoom_node_size(float factor) {
            // Scales from fixed base sizes, so zooms don't compound; factor 1.5 gives 120, 45 and
            // 60.
            Node_x_size = (int)(Math.Round(80 * factor));
            Node_y_size = (int)(Math.Round(30 * factor));
            Distance_Between_y = (int)Math.Round(40 * factor);
        }
    }

}
