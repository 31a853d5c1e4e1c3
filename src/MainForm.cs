/*
 * Turns box dimensions typed into the form into the outlines of six flat plates (bottom, top,
 * back, slanted front and two sides) and saves them as one SVG or PNG page. Each notched edge
 * steps in and out by the material thickness. generateButton_Click reads the boxes into
 * prjSettings through fetchFormContent, checks them, sizes the page and places each plate through
 * BoxPlate, which draws the plate's edges with DrawSide in millimetres. MoveTo, DeltaTo and DrawTo
 * turn millimetres into pixels on the pen position shared in cx and cy, so dpiX and dpiY must be
 * set before any drawing call. Project settings are saved and loaded as JSON.
 */
namespace StorageBox
{
    using VectSharp;                    // for VectSharp
    using VectSharp.SVG;                // for VectSharp.SVG
    using VectSharp.Raster;             // for VectSharp.Raster
    using System.Text.Json;             // for JSON Serialization
    using System.Windows.Forms;         // for MainForm
    using System.Diagnostics;           // for Process.Start

    public partial class MainForm : Form
    {
        /// <summary>
        /// Holds every value read from the form, and it is what the project files serialize to and
        /// from JSON. fetchFormContent fills it, pushFormContent copies it back into the boxes, and
        /// the drawing routines read their millimetre dimensions from it. Loading a project
        /// replaces the whole object.
        /// </summary>
        private AppSettings prjSettings = new ();

        /// <summary>
        /// Set by the constructor to the form built last, giving static access to it.
        /// </summary>
        public static MainForm instanceMainForm;
        /// <summary>
        /// Pen position in pixels, kept by MoveTo, DeltaTo and DrawTo so that each call moves
        /// relative to where the last one ended; generateButton_Click resets both to zero before
        /// drawing.
        /// </summary>
        private double cx, cy;
        /// <summary>
        /// Single saved pen position written by StorePos and read back by RestorePos.
        /// </summary>
        private double cxSaved, cySaved;
        /// <summary>
        /// dpiX and dpiY scale millimetres to pixels and are copied from prjSettings just before
        /// drawing. dpiXStored and dpiYStored hold the PNG resolution that is put back when PNG is
        /// chosen, because choosing SVG overwrites the dpi boxes with the SVG dpi.
        /// </summary>
        private int dpiX, dpiY, dpiXStored, dpiYStored;

        /// <summary>
        /// Edge direction passed to DrawSide: RIGHT draws along x, DOWN along y, and ANGLE along
        /// the slanted front edge of the side plates.
        /// </summary>
        private const int LINEDIRECTIONRIGHT = 1;   // Directions
        private const int LINEDIRECTIONDOWN = 2;
        private const int LINEDIRECTIONANGLE = 3;

        /// <summary>
        /// Which edge of a plate is being drawn; DrawSide uses it to choose whether the first notch
        /// steps left, right, up or down and which notch segments are widened by the cut margin.
        /// </summary>
        private const int LINELEFTSIDE = 1;         // Sides    
        private const int LINERIGHTSIDE = 2;
        private const int LINEBOTTOMSIDE = 3;
        private const int LINETOPSIDE = 4;

        /// <summary>
        /// Plate identifiers; DrawSide derives each plate's outer lengths from them and BoxPlate
        /// uses them to pick the edge order.
        /// </summary>
        private const int BOXBOTTOM = 1;            // Plates
        private const int BOXTOP = 2;
        private const int BOXFRONT = 3;
        private const int BOXBACK = 4;
        private const int BOXLEFT = 5;
        private const int BOXRIGHT = 6;

        /// <summary>
        /// Return values of checkInputValues.
        /// </summary>
        private const int OK = 1;                      // Status 
        private const int FAIL = 0;

        /// <summary>
        /// Output formats, kept in prjSettings.saveFileType and so written into saved project files
        /// as these integers.
        /// </summary>
        private const int FILETYPEPNG = 0;          // File types    
        private const int FILETYPESVG = 1;
    

        public MainForm()
        {
            // Must run first, because it creates every control that the other methods and the
            // event handlers touch.
            this.InitializeComponent();
            instanceMainForm = this;
        }

        // Box template drawing routines

        private void MoveTo (GraphicsPath path, double x, double y)
        {
            // Converts millimetres to pixels by dividing by 25.4 mm per inch and multiplying by
            // dots per inch: 100 mm at 96 dpi gives 100 / 25.4 * 96 ≈ 377.95 pixels. This gives
            // wrong positions unless dpiX and dpiY were set first.
            this.cx = x / 25.4 * this.dpiX;
            this.cy = y / 25.4 * this.dpiY;
            path.MoveTo (this.cx, this.cy);
        }

        private void DeltaTo (GraphicsPath path, double dx, double dy)
        {

            // Moves the pen relative to its position without drawing, by starting a new subpath at
            // the new point; DrawSide uses it to skip the corner that a neighbouring plate fills
            // before a notched edge begins.
            this.cx += dx / 25.4 * this.dpiX;
            this.cy += dy / 25.4 * this.dpiY;
            path.MoveTo (this.cx, this.cy);
        }

        private void DrawTo (GraphicsPath path, double dx, double dy)
        {
            // A zero move would only add a line to the same point, so it is dropped; this happens
            // when, for example, notch offset, spacing and cut margin add up to zero.
            if (dx == 0 && dy == 0)
            {
                return;
            }

            // Relative line in millimetres; positive dx moves right, and positive dy moves the
            // same way as the DOWN edges.
            this.cx += dx / 25.4 * this.dpiX;
            this.cy += dy / 25.4 * this.dpiY;
            path.LineTo (this.cx, this.cy);
        }

        private void StorePos ()
        {
            // Only one position is kept, so a second StorePos overwrites the first.
            cxSaved = this.cx;
            cySaved = this.cy;
        }

        private void RestorePos (GraphicsPath path)
        {
            this.cx = cxSaved;
            this.cy = cySaved;
            // Uses MoveTo on the path so that the next line starts at the restored point and is
            // not joined from the current one.
            path.MoveTo (this.cx, this.cy);
        }


        /// <summary>
        /// Draws one edge of one plate as relative moves from the current pen position. It first
        /// sets the plate's outer width (len) and height (lenDown) in millimetres, then branches on
        /// plate, direction and side. A notched edge fits an odd number of notches into the length
        /// left after both corners and notch offsets, centres them with equal spacing, and moves
        /// the pen out and back by one thickness per notch. Each branch returns once its edge is
        /// drawn; a combination with no branch draws nothing.
        /// </summary>
        private void DrawSide (GraphicsPath path, AppSettings prjSettings, int plate, int lineDirection, int lineSide)
        {
            int direction;
            int nNotches;
            // Converts degrees to radians for the Math trigonometric calls, which take radians.
            const double A2R = Math.PI / 180.0;
            double len = 0.0;
            double lenDown = 0.0;
            double notchSpacing, lenCut;
            double angle = 0.0, dx, dy;

            // Stays zero until a branch sets it to +1 or -1, the sign of the first step away from
            // the edge line.
            direction = 0;

            if (plate == BOXBOTTOM)
            {
                // The bottom's width includes both side walls. Its length is the depth plus the
                // horizontal reach of the slanted front, height / tan(angle), less thickness /
                // sin(angle). Example: width 100, depth 50, height 60, thickness 3 and 45 degrees
                // give len 106 and lenDown 50 + 60 - 4.243 = 105.757 mm.
                len = prjSettings.boxWidth + (2.0 * prjSettings.materialThickness);
                lenDown = prjSettings.boxDepth + (prjSettings.boxHeight / Math.Tan (prjSettings.boxFrontAngle * A2R)
                			- (prjSettings.materialThickness / Math.Sin (prjSettings.boxFrontAngle * A2R)));
            }

            if (plate == BOXTOP)
            {
                len = prjSettings.boxWidth + (2.0 * prjSettings.materialThickness);
                lenDown = prjSettings.boxDepth;
            }


            if (plate == BOXBACK)
            {
                // The back spans the full width and the height plus two thicknesses: with 100, 60
                // and 3 mm that is 106 by 66 mm.
                len = prjSettings.boxWidth + (2.0 * prjSettings.materialThickness);
                lenDown = prjSettings.boxHeight + 2.0 * prjSettings.materialThickness;
            }

            if (plate == BOXFRONT)
            {
                // The front's length is the slanted length (height + thickness) / sin(angle) less
                // thickness / tan(angle); with height 60, thickness 3 and 45 degrees that is 63 /
                // 0.7071 - 3 = 86.095 mm.
                len = prjSettings.boxWidth + (2.0 * prjSettings.materialThickness);
                lenDown = (prjSettings.boxHeight + prjSettings.materialThickness) / Math.Sin (prjSettings.boxFrontAngle * A2R)
                    - (prjSettings.materialThickness / Math.Tan (prjSettings.boxFrontAngle * A2R));
            }

            if ((plate == BOXLEFT) || (plate == BOXRIGHT))
            {
                // The side plates are as wide as the depth and as tall as the back; their lower
                // edge and their slanted edge get their own lengths in the RIGHT and ANGLE
                // branches further down.
                len = prjSettings.boxDepth;
                lenDown = prjSettings.boxHeight + 2.0 * prjSettings.materialThickness;
            }

            if (plate == BOXBOTTOM)         // bottom and its notches towards the walls
            {
                if ((lineDirection == LINEDIRECTIONRIGHT) && (lineSide == LINETOPSIDE))
                {
                    // Usable length between the corner thickness and the notch offset at each end.
                    // With len 106, thickness 3 and offset 5, lenCut = 106 - 16 = 90 mm; 90 / 10
                    // mm notches gives 9, which is odd and is kept, so notchSpacing = (90 - 90) /
                    // 2 = 0.
                    lenCut = len - (2.0 * (prjSettings.materialThickness + prjSettings.notchOffset));
                    nNotches = (int) (lenCut / prjSettings.notchSize);
                    // An odd count makes the run start and end with a notch in the same direction,
                    // so the edge is symmetric; when the count is even, one notch is dropped and
                    // its length goes into the spacing.
                    if (nNotches % 2 == 0)
                    {
                        nNotches -= 1;
                    }

                    // Half of the length the notches do not fill, added at each end so the notch
                    // run sits in the middle of the edge.
                    notchSpacing = (lenCut - nNotches * prjSettings.notchSize) / 2.0;

                    direction = 1;
                    // Skips the corner that the side wall fills; the first notch then steps down,
                    // into the plate.
                    this.DeltaTo (path, prjSettings.materialThickness, 0.0);
                    // The cut margin added to the lead-in and lead-out balances the notch
                    // segments. With 9 notches, 5 are shortened and 4 lengthened by twice the
                    // margin, so the edge totals 5 + 90 + 5 = 100 mm = len - 2 × thickness for any
                    // margin.
                    this.DrawTo (path, prjSettings.notchOffset + notchSpacing + prjSettings.cutMargin, 0.0);
                    // Each pass steps one thickness across the edge in the current direction,
                    // draws the notch length along it and flips the direction, which gives the
                    // square-wave outline.
                    for (int i = 0; i < nNotches; i++)
                    {
                        this.DrawTo (path, 0.0, direction * prjSettings.materialThickness);
                        if (direction == -1) this.DrawTo (path, prjSettings.notchSize + (2.0 * prjSettings.cutMargin), 0.0);
                        if (direction == 1) this.DrawTo (path, prjSettings.notchSize - (2.0 * prjSettings.cutMargin), 0.0);
                        direction = -direction;
                    }
                    // After an odd number of flips from +1 the pen ends one thickness off the edge
                    // line; this step brings it back before the lead-out.
                    if (direction == -1)
                    {
                        this.DrawTo (path, 0.0, -prjSettings.materialThickness);
                    }
                    this.DrawTo (path, prjSettings.notchOffset + notchSpacing + prjSettings.cutMargin, 0.0);

                    return; // bottom are ready
                }

                if ((lineDirection == LINEDIRECTIONRIGHT) && (lineSide == LINEBOTTOMSIDE))
                {
                    // Plain edge between the two notched sides, as wide as the plate without its
                    // two corners: 100 mm in the running example.
                    this.DrawTo (path, len - (2.0 * prjSettings.materialThickness), 0.0);
                    return;
                }
                if (lineDirection == LINEDIRECTIONDOWN)
                {
                    // The long sides of the bottom use the same notch fit. With lenDown 105.757
                    // mm, lenCut = 89.757 mm and 8 notches drop to 7, so notchSpacing = (89.757 -
                    // 70) / 2 ≈ 9.879 mm.
                    lenCut = lenDown - (2.0 * (prjSettings.materialThickness + prjSettings.notchOffset));
                    nNotches = (int) (lenCut / prjSettings.notchSize);
                    if (nNotches % 2 == 0)
                    {
                        nNotches -= 1;
                    }

                    notchSpacing = (lenCut - nNotches * prjSettings.notchSize) / 2.0;
                    // The left edge first steps left and the right edge first steps right, so on
                    // both sides the first notch reaches out to the plate's outer boundary.
                    if (lineSide == LINELEFTSIDE)
                    {
                        direction = -1;
                    }

                    if (lineSide == LINERIGHTSIDE)
                    {
                        direction = 1;
                    }

                    // Only the left edge needs this shift; the right edge continues from the end
                    // of the top edge, which is already one thickness in from the corner.
                    if (lineSide == LINELEFTSIDE) this.DeltaTo (path, prjSettings.materialThickness, 0.0);       // Move to first notch

                    // On these edges the outward notches are the widened ones, so the lead-in and
                    // lead-out each give back one cut margin. With 7 notches the run is 70 + 2 ×
                    // margin, and the edge is 2 × (3 + 5 + 9.879) + 70 = 105.757 mm, equal to
                    // lenDown.
                    this.DrawTo (path, 0.0, prjSettings.materialThickness + prjSettings.notchOffset + notchSpacing - prjSettings.cutMargin);
                    for (int i = 0; i < nNotches; i++)
                    {
                        this.DrawTo (path, direction * prjSettings.materialThickness, 0.0);       // Move notch out or in

                        if (lineSide == LINELEFTSIDE)
                        {
                            if (direction == 1) this.DrawTo (path, 0.0, prjSettings.notchSize - (2.0 * prjSettings.cutMargin));
                            if (direction == -1) this.DrawTo (path, 0.0, prjSettings.notchSize + (2.0 * prjSettings.cutMargin));
                        }
                        if (lineSide == LINERIGHTSIDE)
                        {
                            if (direction == 1) this.DrawTo (path, 0.0, prjSettings.notchSize + (2.0 * prjSettings.cutMargin));
                            if (direction == -1) this.DrawTo (path, 0.0, prjSettings.notchSize - (2.0 * prjSettings.cutMargin));
                        }


                        direction = -direction;
                    }
                    // Brings the pen back to the edge line on whichever side the last notch left
                    // it.
                    if ((direction == 1) && (lineSide == LINELEFTSIDE)) this.DrawTo (path, prjSettings.materialThickness, 0.0);
                    if ((direction == -1) && (lineSide == LINERIGHTSIDE)) this.DrawTo (path, -prjSettings.materialThickness, 0.0);

                    this.DrawTo (path, 0.0, prjSettings.materialThickness + prjSettings.notchOffset + notchSpacing - prjSettings.cutMargin);

                    return;
                }
            }

            // The top uses the same notch layout as the bottom, but its length is the plain depth.
            // With depth 50 that gives lenCut 34 mm, 3 notches and 2 mm spacing on each end.
            if (plate == BOXTOP)         // Top and its notches towards the walls
            {
                if ((lineDirection == LINEDIRECTIONRIGHT) && (lineSide == LINETOPSIDE))
                {
                    lenCut = len - (2.0 * (prjSettings.materialThickness + prjSettings.notchOffset));
                    nNotches = (int) (lenCut / prjSettings.notchSize);
                    if (nNotches % 2 == 0)
                    {
                        nNotches -= 1;
                    }

                    notchSpacing = (lenCut - nNotches * prjSettings.notchSize) / 2.0;

                    direction = 1;
                    this.DeltaTo (path, prjSettings.materialThickness, 0.0);
                    this.DrawTo (path, prjSettings.notchOffset + notchSpacing + prjSettings.cutMargin, 0.0);
                    for (int i = 0; i < nNotches; i++)
                    {
                        this.DrawTo (path, 0.0, direction * prjSettings.materialThickness);
                        if (direction == -1) this.DrawTo (path, prjSettings.notchSize + (2.0 * prjSettings.cutMargin), 0.0);
                        if (direction == 1) this.DrawTo (path, prjSettings.notchSize - (2.0 * prjSettings.cutMargin), 0.0);
                        direction = -direction;
                    }
                    if (direction == -1)
                    {
                        this.DrawTo (path, 0.0, -prjSettings.materialThickness);
                    }
                    this.DrawTo (path, prjSettings.notchOffset + notchSpacing + prjSettings.cutMargin, 0.0);

                    return; // Top are ready
                }

                if ((lineDirection == LINEDIRECTIONRIGHT) && (lineSide == LINEBOTTOMSIDE))
                {
                    // Plain edge, as on the bottom plate.
                    this.DrawTo (path, len - (2.0 * prjSettings.materialThickness), 0.0);
                    return;
                }
                if (lineDirection == LINEDIRECTIONDOWN)
                {
                    lenCut = lenDown - (2.0 * (prjSettings.materialThickness + prjSettings.notchOffset));
                    nNotches = (int)(lenCut / prjSettings.notchSize);
                    if (nNotches % 2 == 0)
                    {
                        nNotches -= 1;
                    }

                    notchSpacing = (lenCut - nNotches * prjSettings.notchSize) / 2.0;
                    if (lineSide == LINELEFTSIDE)
                    {
                        direction = -1;
                    }
                    if (lineSide == LINERIGHTSIDE)
                    {
                        direction = 1;
                    }

                    if (lineSide == LINELEFTSIDE) this.DeltaTo (path, prjSettings.materialThickness, 0.0);       // Move to first notch

                    this.DrawTo (path, 0.0, prjSettings.materialThickness + prjSettings.notchOffset + notchSpacing - prjSettings.cutMargin);
                    for (int i = 0; i < nNotches; i++)
                    {
                        this.DrawTo (path, direction * prjSettings.materialThickness, 0.0);       // Move notch out or in

                        if (lineSide == LINELEFTSIDE)
                        {
                            if (direction == 1) this.DrawTo (path, 0.0, prjSettings.notchSize - (2.0 * prjSettings.cutMargin));
                            if (direction == -1) this.DrawTo (path, 0.0, prjSettings.notchSize + (2.0 * prjSettings.cutMargin));
                        }
                        if (lineSide == LINERIGHTSIDE)
                        {
                            if (direction == 1) this.DrawTo (path, 0.0, prjSettings.notchSize + (2.0 * prjSettings.cutMargin));
                            if (direction == -1) this.DrawTo (path, 0.0, prjSettings.notchSize - (2.0 * prjSettings.cutMargin));
                        }


                        direction = -direction;
                    }
                    if ((direction == 1) && (lineSide == LINELEFTSIDE)) this.DrawTo (path, prjSettings.materialThickness, 0.0);
                    if ((direction == -1) && (lineSide == LINERIGHTSIDE)) this.DrawTo (path, -prjSettings.materialThickness, 0.0);

                    this.DrawTo (path, 0.0, prjSettings.materialThickness + prjSettings.notchOffset + notchSpacing - prjSettings.cutMargin);

                    return;
                }
            }

            if (plate == BOXFRONT) // For the front of the box
            {
                // The front's top and bottom edges are plain lines; only its two long sides carry
                // notches. The top edge first skips the corner thickness.
                if ((lineDirection == LINEDIRECTIONRIGHT) && (lineSide == LINETOPSIDE))
                {
                    this.DeltaTo (path, prjSettings.materialThickness, 0.0);
                    this.DrawTo (path, len - (2.0 * prjSettings.materialThickness), 0.0);
                    return;
                }

                if ((lineDirection == LINEDIRECTIONRIGHT) && (lineSide == LINEBOTTOMSIDE))
                {
                    this.DrawTo (path, len - (2.0 * prjSettings.materialThickness), 0.0);
                    return;
                }
                if (lineDirection == LINEDIRECTIONDOWN)
                {
                    // Down towards the walls
                    lenCut = lenDown - (4.0 * prjSettings.materialThickness) - (2.0 * prjSettings.notchOffset);
                    // Four thicknesses come off the front's edge length, not two. With lenDown
                    // 86.095 and offset 5, lenCut = 86.095 - 12 - 10 = 64.095 mm; 6 notches drop
                    // to 5, giving a spacing of (64.095 - 50) / 2 ≈ 7.048 mm.
                    nNotches = (int)(lenCut / prjSettings.notchSize);
                    if (nNotches % 2 == 0)
                    {
                        nNotches -= 1;
                    }
                    // When the notches would fill lenCut exactly, two more are dropped, which
                    // keeps the count odd and leaves spacing at each end. Example: lenCut 50 with
                    // 10 mm notches gives 5, then 3, and a spacing of (50 - 30) / 2 = 10 mm.
                    if (nNotches * prjSettings.notchSize == lenCut)
                    {
                        nNotches -= 2;
                    }

                    notchSpacing = (lenCut - nNotches * prjSettings.notchSize) / 2.0;
                    if (lineSide == LINELEFTSIDE)
                    {
                        direction = -1;
                    }

                    if (lineSide == LINERIGHTSIDE)
                    {
                        direction = 1;
                    }

                    if (lineSide == LINELEFTSIDE) this.DeltaTo (path, prjSettings.materialThickness, 0.0);       // Move to first notch

                    // The lead-in carries two thicknesses, matching the four taken off lenCut, so
                    // the whole edge adds up to lenDown.
                    this.DrawTo (path, 0.0, 2.0 * prjSettings.materialThickness + notchSpacing + prjSettings.notchOffset - prjSettings.cutMargin);

                    for (int i = 0; i < nNotches; i++)
                    {
                        this.DrawTo (path, direction * prjSettings.materialThickness, 0.0);       // Move notch out or in

                        if (lineSide == LINELEFTSIDE)
                        {
                            if (direction == 1) this.DrawTo (path, 0.0, prjSettings.notchSize - (2.0 * prjSettings.cutMargin));
                            if (direction == -1) this.DrawTo (path, 0.0, prjSettings.notchSize + (2.0 * prjSettings.cutMargin));
                        }
                        if (lineSide == LINERIGHTSIDE)
                        {
                            if (direction == 1) this.DrawTo (path, 0.0, prjSettings.notchSize + (2.0 * prjSettings.cutMargin));
                            if (direction == -1) this.DrawTo (path, 0.0, prjSettings.notchSize - (2.0 * prjSettings.cutMargin));
                        }

                        direction = -direction;
                    }
                    if ((direction == 1) && (lineSide == LINELEFTSIDE)) this.DrawTo (path, prjSettings.materialThickness, 0.0);
                    if ((direction == -1) && (lineSide == LINERIGHTSIDE)) this.DrawTo (path, -prjSettings.materialThickness, 0.0);

                    this.DrawTo (path, 0.0, 2.0 * prjSettings.materialThickness + notchSpacing + prjSettings.notchOffset - prjSettings.cutMargin);

                    return;
                }
            }

            if (plate == BOXBACK) // For the back of the box
            {

                // On the back both horizontal edges carry notches: the bottom edge first steps
                // down and the top edge first steps up, so each first notch reaches the plate's
                // outer boundary.
                if (lineDirection == LINEDIRECTIONRIGHT)
                {
                    lenCut = len - (2.0 * (prjSettings.materialThickness + prjSettings.notchOffset));
                    nNotches = (int)(lenCut / prjSettings.notchSize);
                    if (nNotches % 2 == 0)
                    {
                        nNotches -= 1;
                    }

                    notchSpacing = (lenCut - nNotches * prjSettings.notchSize) / 2.0;
                    if (lineSide == LINEBOTTOMSIDE)
                    {
                        direction = 1;
                    }
                    if (lineSide == LINETOPSIDE)
                    {
                        direction = -1;
                    }

                    // The top edge starts one thickness in from the left and from the top of the
                    // plate, so its upward notches reach the top boundary.
                    if (lineSide == LINETOPSIDE) this.DeltaTo (path, prjSettings.materialThickness, prjSettings.materialThickness);       // Move to first notch


                    // The lead-in has no corner thickness here, because the pen already starts one
                    // thickness in from the corner.
                    this.DrawTo (path, notchSpacing + prjSettings.notchOffset - prjSettings.cutMargin, 0.0);


                    for (int i = 0; i < nNotches; i++)
                    {
                        this.DrawTo (path, 0.0, direction * prjSettings.materialThickness);       // Move notch out or in

                        if (lineSide == LINETOPSIDE)
                        {
                            if (direction == -1) this.DrawTo (path, prjSettings.notchSize + (2.0 * prjSettings.cutMargin), 0.0);
                            if (direction == 1) this.DrawTo (path, prjSettings.notchSize - (2.0 * prjSettings.cutMargin), 0.0);
                        }
                        if (lineSide == LINEBOTTOMSIDE)
                        {
                            if (direction == -1) this.DrawTo (path, prjSettings.notchSize - (2.0 * prjSettings.cutMargin), 0.0);
                            if (direction == 1) this.DrawTo (path, prjSettings.notchSize + (2.0 * prjSettings.cutMargin), 0.0);
                        }

                        direction = -direction;
                    }

                    // Brings the pen back to the edge line; after an odd count it is one thickness
                    // out on the side toward which the first notch went.
                    if (direction == -1) this.DrawTo (path, 0.0, -prjSettings.materialThickness);
                    if (direction == 1) this.DrawTo (path, 0.0, prjSettings.materialThickness);

                    this.DrawTo (path, notchSpacing + prjSettings.notchOffset - prjSettings.cutMargin, 0.0);

                    return;
                }

                if (lineDirection == LINEDIRECTIONDOWN)
                {
                    // With the back's lenDown of 66 mm, lenCut is 50, 5 notches fill it exactly
                    // and drop to 3, and the spacing is 10 mm.
                    lenCut = lenDown - (2.0 * (prjSettings.materialThickness + prjSettings.notchOffset));
                    nNotches = (int)(lenCut / prjSettings.notchSize);
                    if (nNotches % 2 == 0)
                    {
                        nNotches -= 1;
                    }
                    if (nNotches * prjSettings.notchSize == lenCut)
                    {
                        nNotches -= 2;
                    }

                    notchSpacing = (lenCut - nNotches * prjSettings.notchSize) / 2.0;
                    if (lineSide == LINELEFTSIDE)
                    {
                        direction = -1;
                    }
                    if (lineSide == LINERIGHTSIDE)
                    {
                        direction = 1;
                    }

                    // The left edge starts one thickness in from both the left and the top of the
                    // plate; the right edge continues from the end of the top edge.
                    if (lineSide == LINELEFTSIDE) this.DeltaTo (path, prjSettings.materialThickness, prjSettings.materialThickness);       // Move to first notch

                    this.DrawTo (path, 0.0, notchSpacing + prjSettings.notchOffset - prjSettings.cutMargin);

                    for (int i = 0; i < nNotches; i++)
                    {
                        this.DrawTo (path, direction * prjSettings.materialThickness, 0.0);       // Move notch out or in

                        if (lineSide == LINELEFTSIDE)
                        {
                            if (direction == 1) this.DrawTo (path, 0.0, prjSettings.notchSize - (2.0 * prjSettings.cutMargin));
                            if (direction == -1) this.DrawTo (path, 0.0, prjSettings.notchSize + (2.0 * prjSettings.cutMargin));
                        }
                        if (lineSide == LINERIGHTSIDE)
                        {
                            if (direction == 1) this.DrawTo (path, 0.0, prjSettings.notchSize + (2.0 * prjSettings.cutMargin));
                            if (direction == -1) this.DrawTo (path, 0.0, prjSettings.notchSize - (2.0 * prjSettings.cutMargin));
                        }

                        direction = -direction;
                    }
                    if ((direction == -1) && (lineSide == LINERIGHTSIDE)) this.DrawTo (path, -prjSettings.materialThickness, 0.0);
                    if ((direction == 1) && (lineSide == LINELEFTSIDE)) this.DrawTo (path, prjSettings.materialThickness, 0.0);

                    this.DrawTo (path, 0.0, notchSpacing + prjSettings.notchOffset - prjSettings.cutMargin);

                    return;
                }
            }

            if ((plate == BOXLEFT) || (plate == BOXRIGHT))                      // for left and right sides
            {
                // The vertical edge of a side plate starts on the plate boundary and first steps
                // inward (+1), the opposite of the back's left edge, which starts one thickness in
                // and steps outward. Both use lenDown = height + 2 × thickness with the same notch
                // fit.
                if (lineDirection == LINEDIRECTIONDOWN)                 // Long sides down   
                {
                    lenCut = lenDown - (2.0 * (prjSettings.materialThickness + prjSettings.notchOffset));
                	nNotches = (int)(lenCut / prjSettings.notchSize);
                	if (nNotches % 2 == 0)
                	{
                		nNotches -= 1;
                	}
                    if (nNotches * prjSettings.notchSize == lenCut)
                    {
                        nNotches -= 2;
                    }
                	notchSpacing = (lenCut - nNotches * prjSettings.notchSize) / 2.0;

                    direction = 1;
                    // The lead-in includes the corner thickness because this edge starts on the
                    // boundary; the inward notches are shortened by twice the margin, and the
                    // lead-in and lead-out each add one margin back.
                    this.DrawTo (path, 0.0, prjSettings.materialThickness + prjSettings.notchOffset + notchSpacing + prjSettings.cutMargin);
                    for (int i = 0; i < nNotches; i++)
                    {
                        this.DrawTo (path, direction * prjSettings.materialThickness, 0.0);
                        if (direction == 1) this.DrawTo (path, 0.0, prjSettings.notchSize - (2.0 * prjSettings.cutMargin));
                        if (direction == -1) this.DrawTo (path, 0.0, prjSettings.notchSize + (2.0 * prjSettings.cutMargin));
                        direction = -direction;
                    }
                    if (direction == -1)
                    {
                        this.DrawTo (path, -prjSettings.materialThickness, 0.0);
                    }
                    this.DrawTo (path, 0.0, prjSettings.materialThickness + prjSettings.notchOffset + notchSpacing + prjSettings.cutMargin);

                    return; 
                }

                if (lineDirection == LINEDIRECTIONRIGHT)                    // Top and bottom sides   
                {
                    // The side's bottom edge is as long as the bottom plate's lenDown, 105.757 mm
                    // in the example; its top edge is the plain depth.
                    if (lineSide == LINEBOTTOMSIDE) { len = prjSettings.boxDepth + prjSettings.boxHeight / Math.Tan (prjSettings.boxFrontAngle * A2R) - prjSettings.materialThickness / Math.Sin (prjSettings.boxFrontAngle * A2R); }
                    if (lineSide == LINETOPSIDE) { len = prjSettings.boxDepth; }

                    lenCut = len - (2.0 * (prjSettings.materialThickness + prjSettings.notchOffset));
                	nNotches = (int)(lenCut / prjSettings.notchSize);
                	if (nNotches % 2 == 0)
                	{
                		nNotches -= 1;
                	}
                	notchSpacing = (lenCut - nNotches * prjSettings.notchSize) / 2.0;

                    // Both edges first step into the plate: the bottom edge up from the lower
                    // boundary and the top edge down from the upper boundary.
                    if (lineSide == LINEBOTTOMSIDE)
                    {
                        direction = -1;
                    }
                	if (lineSide == LINETOPSIDE)
                	{
                		direction = 1;
                	}

                    // The lead-in includes the corner thickness because these edges start on the
                    // plate boundary.
                    this.DrawTo (path, notchSpacing + prjSettings.materialThickness + prjSettings.notchOffset + prjSettings.cutMargin, 0.0);


                    for (int i = 0; i < nNotches; i++)
                    {
                        this.DrawTo (path, 0.0, direction * prjSettings.materialThickness);       // Move notch out or in

                        if (lineSide == LINETOPSIDE)
                    	{
                    		if (direction == -1) this.DrawTo (path, prjSettings.notchSize + (2.0 * prjSettings.cutMargin), 0.0);
                    		if (direction == 1) this.DrawTo (path, prjSettings.notchSize - (2.0 * prjSettings.cutMargin), 0.0);
                    	}
                    	if (lineSide == LINEBOTTOMSIDE)
                    	{
                    		if (direction == -1) this.DrawTo (path, prjSettings.notchSize - (2.0 * prjSettings.cutMargin), 0.0);
                    		if (direction == 1) this.DrawTo (path, prjSettings.notchSize + (2.0 * prjSettings.cutMargin), 0.0);
                    	}

                        direction = -direction;
                    }

                    if (direction == -1) this.DrawTo (path, 0.0, -prjSettings.materialThickness);
                    if (direction == 1) this.DrawTo (path, 0.0, prjSettings.materialThickness);


                    if (lineSide == LINEBOTTOMSIDE)
                    {
                        // Past the notch run, the bottom edge goes on by thickness / tan(angle) +
                        // thickness / sin(angle), 3 + 4.243 = 7.243 mm at 45 degrees. In the
                        // example it totals 17.879 + 70 + 17.879 + 7.243 = 113 mm, the x at which
                        // the slanted edge ends.
                        this.DrawTo (path, notchSpacing + prjSettings.materialThickness + prjSettings.notchOffset + prjSettings.cutMargin, 0.0);
                        this.DrawTo (path, 			// angle at ending
                             (prjSettings.materialThickness / Math.Tan(prjSettings.boxFrontAngle * A2R)) +
                             (prjSettings.materialThickness / Math.Sin(prjSettings.boxFrontAngle * A2R)), 0.0);
                    }

                    if (lineSide == LINETOPSIDE)
                    {
                        // The top edge stops thickness / tan(angle) short, 3 mm at 45 degrees, at
                        // 10 + 30 + 7 = 47 mm in the example; the slanted edge starts there.
                        this.DrawTo (path, notchSpacing + prjSettings.materialThickness + prjSettings.notchOffset + prjSettings.cutMargin - (prjSettings.materialThickness / Math.Tan (prjSettings.boxFrontAngle * A2R)), 0.0);
                    }

                    return;
                }


                if (lineDirection == LINEDIRECTIONANGLE)      // The front side with (a few) angles
                {
                    // Uses the same length as the front plate's lenDown, so the slanted edge gets
                    // the same notch count and spacing as the front's sides.
                    lenDown = (prjSettings.boxHeight + prjSettings.materialThickness) / Math.Sin (prjSettings.boxFrontAngle * A2R)
                        - (prjSettings.materialThickness / Math.Tan (prjSettings.boxFrontAngle * A2R));

                    lenCut = lenDown - (4.0 * prjSettings.materialThickness) - (2.0 * prjSettings.notchOffset);
                	nNotches = (int)(lenCut / prjSettings.notchSize);
                	if (nNotches % 2 == 0)
                	{
                		nNotches -= 1;
                	}
                    if (nNotches * prjSettings.notchSize == lenCut)
                    {
                        nNotches -= 2;
                    }
                	notchSpacing = (lenCut - nNotches * prjSettings.notchSize) / 2.0;

                    // Starts at -1, which the perpendicular step below turns into a move down and
                    // to the left, into the plate.
                    direction = -1;

                    // first angle at start 
                    angle = prjSettings.materialThickness / Math.Sin (prjSettings.boxFrontAngle * A2R);
                    // First stretch of thickness / sin(angle) along the slant, 4.243 mm at 45
                    // degrees, split into x and y by cos and sin of the angle.
                    dx = angle * Math.Cos (prjSettings.boxFrontAngle * A2R);
                    dy = angle * Math.Sin (prjSettings.boxFrontAngle * A2R);
                    this.DrawTo (path, dx, dy);

                    // move to first notch
                    angle = 2.0 * prjSettings.materialThickness + notchSpacing + prjSettings.notchOffset + prjSettings.cutMargin;
                    // The lead-in along the slant matches the front plate's: two thicknesses,
                    // offset and spacing, 6 + 5 + 7.048 = 18.048 mm with no cut margin.
                    dx = angle * Math.Cos (prjSettings.boxFrontAngle * A2R);
                    dy = angle * Math.Sin (prjSettings.boxFrontAngle * A2R);
                    this.DrawTo (path, dx, dy);

                    for (int i = 0; i < nNotches; i++)
                    {
                        // move towards/from the front
                        angle = direction * prjSettings.materialThickness;
                        // Step of one thickness at right angles to the slant. Since cos(90 - a) =
                        // sin a and sin(90 - a) = cos a, the step is ±thickness × (sin a, -cos a);
                        // at 45 degrees and 3 mm that is ±(2.121, -2.121).
                        dx = angle * Math.Cos ((90.0 - prjSettings.boxFrontAngle) * A2R);
                        dy = -angle * Math.Sin ((90.0 - prjSettings.boxFrontAngle) * A2R);
                        this.DrawTo (path, dx, dy);

                        // Segments after an outward step are lengthened and those after an inward
                        // step shortened by twice the cut margin. With 5 notches starting inward
                        // the net is -2 × margin, which the lead-in and lead-out margins cancel.
                        if (direction == 1)
                        {
                            angle = prjSettings.notchSize + (2.0 * prjSettings.cutMargin);
                            dx = angle * Math.Cos (prjSettings.boxFrontAngle * A2R);
                            dy = angle * Math.Sin (prjSettings.boxFrontAngle * A2R);
                            this.DrawTo (path, dx, dy);
                        }

                        if (direction == -1)
                        {
                            angle = prjSettings.notchSize - (2.0 * prjSettings.cutMargin);
                            dx = angle * Math.Cos (prjSettings.boxFrontAngle * A2R);
                            dy = angle * Math.Sin (prjSettings.boxFrontAngle * A2R);
                            this.DrawTo (path, dx, dy);
                        }

                        direction = -direction;
                    }

                    // After an odd number of flips from -1 the pen is one thickness inside the
                    // slant line; this step brings it back onto the line.
                    if (direction == 1)
                    {
                        // move towards/from the front
                        angle = direction * prjSettings.materialThickness;
                        dx = angle * Math.Cos ((90.0 - prjSettings.boxFrontAngle) * A2R);
                        dy = -angle * Math.Sin ((90.0 - prjSettings.boxFrontAngle) * A2R);
                        this.DrawTo (path, dx, dy);
                    }

                    // move out to the edge
                    angle = 2.0 * prjSettings.materialThickness + notchSpacing + prjSettings.notchOffset + prjSettings.cutMargin;
                    dx = angle * Math.Cos (prjSettings.boxFrontAngle * A2R);
                    dy = angle * Math.Sin (prjSettings.boxFrontAngle * A2R);
                    this.DrawTo (path, dx, dy);


                    // back to home
                    angle = prjSettings.materialThickness / Math.Tan (prjSettings.boxFrontAngle * A2R);
                    // Last stretch of thickness / tan(angle) along the slant. In the example the
                    // total along the slant is 4.243 + 18.048 + 50 + 18.048 + 3 = 93.339 mm, which
                    // is 66 mm across and 66 mm down at 45 degrees: the pen ends at the plate's
                    // height and at x = 47 + 66 = 113 mm.
                    dx = angle * Math.Cos (prjSettings.boxFrontAngle * A2R);
                    dy = angle * Math.Sin (prjSettings.boxFrontAngle * A2R);
                    this.DrawTo (path, dx, dy);

                    return;
                }
            }

            return;
        }

        /// <summary>
        /// Collects every failed rule into one message, shows it once and returns FAIL; it returns
        /// OK only when no rule fails. The rules need each dimension to be at least three
        /// thicknesses, the thickness to be nonzero, and notches of at least 0.5 mm after twice the
        /// cut margin is taken off. A 10 mm notch with a 4.8 mm margin leaves 0.4 and fails.
        /// </summary>
        private int checkInputValues ()
        {
            String errorMessageText = "";

            if (prjSettings.boxWidth < (prjSettings.materialThickness * 3.0))
            {
                errorMessageText = "Width is too small related to material thickness.\n";
            }

            if (prjSettings.boxDepth < (prjSettings.materialThickness * 3.0))
            {
                errorMessageText += "Depth is too small related to material thickness.\n";
            }

            if (prjSettings.boxHeight < (prjSettings.materialThickness * 3.0))
            {
                errorMessageText += "Height is too small related to material thickness.\n";
            }

            if (prjSettings.materialThickness == 0.0)
            {
                errorMessageText += "Material thickness is zero.\n";
            }

            if (prjSettings.notchSize - (2.0 * prjSettings.cutMargin) < 0.5)
            {
                errorMessageText += "Notches too small related to the cut margin.\n";
            }

            // The front angle divides through its sine and tangent in DrawSide and in the page
            // size, so 0 and 180 degrees are refused.
            if (prjSettings.boxFrontAngle == 0.0 || prjSettings.boxFrontAngle == 180.0)
            {
                errorMessageText += "Front angle should not be 0 or 180 degrees.\n";
            }

            if (errorMessageText != "")
            {
                MessageBox.Show(errorMessageText);
                return FAIL;
            }

            return OK;
        }

        /// <summary>
        /// Parses every box into prjSettings in form order, following the current culture. A box
        /// that holds no number throws FormatException, which every caller catches, and the fields
        /// read before it are already overwritten. The notch size goes through int.Parse, so a
        /// fractional value such as 10.5 is rejected.
        /// </summary>
        private void fetchFormContent ()
        {
            this.progressBar.Value = 0;
            this.prjSettings.boxWidth = double.Parse (widthText.Text);
            this.prjSettings.boxDepth = double.Parse (depthText.Text);
            this.prjSettings.boxHeight = double.Parse (heightText.Text);
            this.prjSettings.boxFrontAngle = double.Parse (frontAngleText.Text);
            this.prjSettings.notchSize = int.Parse (notchSizeText.Text);
            this.prjSettings.notchOffset = double.Parse (notchOffsetText.Text);
            this.prjSettings.materialThickness = double.Parse (thicknessText.Text);
            this.prjSettings.dpiX = int.Parse (dpiXText.Text);
            this.prjSettings.dpiY = int.Parse (dpiYText.Text);
            this.prjSettings.dpiSVG = int.Parse (dpiSVGText.Text);
            this.prjSettings.cutMargin = double.Parse (cutMarginText.Text);
            this.prjSettings.objectOffset = double.Parse (objectOffsetText.Text);
            this.prjSettings.drawingFilename = drawingFilename.Text;
            // The two radio buttons share the format group box, so one of them is checked and one
            // of these branches sets saveFileType.
            if (outputTypeSelectSVG.Checked)
            {
                this.prjSettings.saveFileType = FILETYPESVG;
            }
            if (outputTypeSelectPNG.Checked)
            {
                this.prjSettings.saveFileType = FILETYPEPNG;
            }
        }

        /// <summary>
        /// Setting each Text raises its TextChanged handler. In SVG mode the dpiSVGText handler
        /// re-reads every box through fetchFormContent, so the SVG dpi is set only once every
        /// other box and the PNG radio button hold the loaded values. A radio button's
        /// CheckedChanged is raised only when Checked actually changes, and those handlers rewrite
        /// the dpi fields: the PNG one with the stored PNG dpi, so that is taken from the project
        /// before the PNG radio button is set.
        /// </summary>
        private void pushFormContent ()
        {
            // The loaded values have not been drawn yet, so the bar is cleared.
            this.progressBar.Value = 0;
            // ToString follows the current culture, as the parsing in fetchFormContent does, so
            // the values read back the same way.
            this.widthText.Text = this.prjSettings.boxWidth.ToString ();
            this.depthText.Text = this.prjSettings.boxDepth.ToString ();
            this.heightText.Text = this.prjSettings.boxHeight.ToString ();
            this.frontAngleText.Text = this.prjSettings.boxFrontAngle.ToString ();
            this.notchSizeText.Text = this.prjSettings.notchSize.ToString ();
            this.notchOffsetText.Text = this.prjSettings.notchOffset.ToString ();
            this.thicknessText.Text = this.prjSettings.materialThickness.ToString ();
            this.dpiXText.Text = this.prjSettings.dpiX.ToString ();
            this.dpiYText.Text = this.prjSettings.dpiY.ToString ();
            this.cutMarginText.Text = this.prjSettings.cutMargin.ToString ();
            this.objectOffsetText.Text = this.prjSettings.objectOffset.ToString ();
            this.drawingFilename.Text = this.prjSettings.drawingFilename;
            // If the form is already in PNG mode, setting Checked raises nothing, and the dpi
            // boxes keep the values written above.
            if (this.prjSettings.saveFileType == FILETYPEPNG)
            {
                this.dpiXStored = this.prjSettings.dpiX;
                this.dpiYStored = this.prjSettings.dpiY;
                outputTypeSelectPNG.Checked = true;
            }
            this.dpiSVGText.Text = this.prjSettings.dpiSVG.ToString ();
            // If the form is already in SVG mode, nothing is raised here; the dpiSVGText handler
            // has already copied the SVG dpi into the dpi boxes.
            if (this.prjSettings.saveFileType == FILETYPESVG)
            {
                outputTypeSelectSVG.Checked = true;
            }
        }

        /// <summary>
        /// Writes prjSettings as JSON to the project path it already holds; without a path it asks
        /// for one, as Save As does. The form is read first, so a box that holds no number stops
        /// the save before anything is written. An IOException from the write is shown and ends the
        /// save.
        /// </summary>
        private void saveToolStripMenuItem_Click (object sender, EventArgs e)
        {
            // Both empty and null mean no project path yet, as on a fresh form.
            if (this.prjSettings.prjFilename != "" && this.prjSettings.prjFilename != null)
            {
                try
                {
                    this.fetchFormContent ();
                }
                catch (FormatException ex)
                {
                    MessageBox.Show (ex.Message);
                    return;
                }

                // Convert the steering values to JSON
                string jsonContent = JsonSerializer.Serialize (this.prjSettings);

                try
                {
                    System.IO.File.WriteAllText (this.prjSettings.prjFilename, jsonContent);
                }
                catch (IOException ex)
                {
                    MessageBox.Show (ex.Message);
                    return;
                }
                // The status bar and the success message are updated only after the write has
                // succeeded.
                toolStripStatusProjectFilename.Text = "File: " + this.prjSettings.prjFilename;
                MessageBox.Show ("Successfully saved at " + this.prjSettings.prjFilename);
            }
            else
            {
                SaveFileDialog saveFileDialogI = new()
                {
                    Filter = "Text files (*.txt)|*.txt|All Files (*.*)|*.*"
                };
                if (saveFileDialogI.ShowDialog () == DialogResult.OK)
                {
                    try
                    {
                        this.fetchFormContent ();
                    }
                    catch (FormatException ex)
                    {
                        MessageBox.Show (ex.Message);
                        return;
                    }
                    // The path is set before serializing, so the saved JSON also records where it
                    // was written.
                    this.prjSettings.prjFilename = saveFileDialogI.FileName;

                    // Convert the steering values to JSON
                    string jsonContent = JsonSerializer.Serialize (this.prjSettings);

                    try
                    {
                        System.IO.File.WriteAllText (this.prjSettings.prjFilename, jsonContent);
                    }
                    catch (IOException ex)
                    {
                        MessageBox.Show (ex.Message);
                        return;
                    }
                    toolStripStatusProjectFilename.Text = "File: " + this.prjSettings.prjFilename;
                    MessageBox.Show ("Successfully saved at " + this.prjSettings.prjFilename);
                }
            }
        }

        /// <summary>
        /// Always asks for a path, then saves as Save does; the chosen path becomes the project
        /// path that later Save calls write to.
        /// </summary>
        private void saveAsToolStripMenuItem_Click (object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialogI = new ()
            {
                Filter = "Text files (*.txt)|*.txt|All Files (*.*)|*.*"
            };
            if (saveFileDialogI.ShowDialog () == DialogResult.OK)
            {
                try
                {
                    this.fetchFormContent ();
                }
                catch (FormatException ex)
                {
                    MessageBox.Show (ex.Message);
                    return;
                }
                this.prjSettings.prjFilename = saveFileDialogI.FileName;

                // Convert the steering values to JSON
                string jsonContent = JsonSerializer.Serialize (this.prjSettings);

                try
                {
                    System.IO.File.WriteAllText (this.prjSettings.prjFilename, jsonContent);
                }
                catch (IOException ex)
                {
                    MessageBox.Show (ex.Message);
                    return;
                }
                toolStripStatusProjectFilename.Text = "File: " + this.prjSettings.prjFilename;
                MessageBox.Show ("Successfully saved at " + this.prjSettings.prjFilename);
            }
        }

        /// <summary>
        /// Replaces prjSettings with the file's JSON, pushes the values into the form and shows the
        /// page size in the status bar. A JsonException is shown, and the current settings and form
        /// stay as they were.
        /// </summary>
        private void loadToolStripMenuItem_Click (object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog
            {
                Filter = "Text files (*.txt)|*.txt|All Files (*.*)|*.*"
            };
            if (openFileDialog.ShowDialog () == DialogResult.OK)
            {
                string jsonContent = File.ReadAllText (openFileDialog.FileName);
                try
                {
                    this.prjSettings = JsonSerializer.Deserialize<AppSettings> (jsonContent);
                }
                catch (JsonException ex)
                {
                    MessageBox.Show (ex.Message);
                    return;
                }
                this.pushFormContent ();
                // Shows the project path stored inside the file, which can differ from the path
                // the file was opened from.
                toolStripStatusProjectFilename.Text = "File: " + prjSettings.prjFilename;
                // calculatePageSize reads prjSettings directly, so it runs after the settings have
                // been replaced.
                this.calculatePageSize ();
            }
        }

        /// <summary>
        /// Writes the one page of doc to the drawing path, as SVG or PNG according to saveFileType,
        /// and fills the progress bar. Without a path it asks for one and copies it into both the
        /// settings and the filename box. Cancelling the dialog writes nothing and leaves the bar
        /// where the drawing left it.
        /// </summary>
        private void saveDrawing (Document doc , AppSettings prjSettings)
        {
            if (prjSettings.drawingFilename != "" && prjSettings.drawingFilename != null)
            {
                if (prjSettings.saveFileType == FILETYPESVG)
                {
                    // SaveAsSVG comes from VectSharp.SVG and SaveAsPNG from VectSharp.Raster.
                    doc.Pages.Last ().SaveAsSVG (prjSettings.drawingFilename);
                }

                if (prjSettings.saveFileType == FILETYPEPNG)
                {
                    doc.Pages.Last ().SaveAsPNG (prjSettings.drawingFilename);
                }
                this.progressBar.Value = 100;
            }
            else
            {
                SaveFileDialog saveFileDialogI = new ();
                if (prjSettings.saveFileType == FILETYPEPNG)
                {
                    saveFileDialogI.Filter = "Image files (*.png)|*.png|All Files (*.*)|*.*";
                }
                if (prjSettings.saveFileType == FILETYPESVG)
                {
                    saveFileDialogI.Filter = "Image files (*.svg)|*.svg|All Files (*.*)|*.*";
                }

                if (saveFileDialogI.ShowDialog () == DialogResult.OK)
                {
                    prjSettings.drawingFilename = saveFileDialogI.FileName;
                    this.drawingFilename.Text = prjSettings.drawingFilename;
                    if (prjSettings.saveFileType == FILETYPEPNG)
                    {
                        doc.Pages.Last ().SaveAsPNG (prjSettings.drawingFilename);
                    }
                    if (prjSettings.saveFileType == FILETYPESVG)
                    {
                        doc.Pages.Last ().SaveAsSVG (prjSettings.drawingFilename);
                    }
                    this.progressBar.Value = 100;
                }
            }
        }

        /// <summary>
        /// Starts the form in SVG mode with the dpi boxes locked and showing 96, the designer's
        /// starting SVG dpi. dpiXStored and dpiYStored take the designer's starting PNG values, 157
        /// and 161, for when PNG is chosen.
        /// </summary>
        private void MainForm_Load (object sender, EventArgs e)
        {
            // The 0 to 100 range matches the six steps of 8 made by BoxPlate (48 in all) and the
            // 100 set by saveDrawing.
            this.progressBar.Minimum = 0;
            this.progressBar.Maximum = 100;
            this.progressBar.Step = 1;
            this.progressBar.Style = ProgressBarStyle.Blocks;
            this.progressBar.Value = 0;
            drawingFilename.Text = "";
            this.prjSettings.drawingFilename = "";
            this.prjSettings.saveFileType = FILETYPESVG;
            this.dpiXStored = 157;
            this.dpiYStored = 161;
            this.prjSettings.dpiX = 96;
            this.prjSettings.dpiY = 96;
            this.dpiXText.Text = prjSettings.dpiX.ToString();
            this.dpiYText.Text = prjSettings.dpiY.ToString();
            this.dpiXText.Enabled = false;
            this.dpiYText.Enabled = false;
        }

        /// <summary>
        /// Computes the sheet size in millimetres for the status bar, using the layout of
        /// generateButton_Click. Across are two plate widths and three offsets; down are the bottom
        /// plate's length, the front plate's length, two side heights and five offsets. Width 100,
        /// depth 50, height 60, thickness 3, 45 degrees and offset 2 give 6 + 212 = 218 across and
        /// 10 + 105.757 + 86.095 + 132 = 333.85 down, shown truncated as 218 x 333 mm.
        /// </summary>
        private void calculatePageSize ()
        {
            int cxPage, cyPage;
            const double A2R = Math.PI / 180.0;

            cxPage = (int)(3.0 * prjSettings.objectOffset +
                2.0 * (prjSettings.boxWidth + 2.0 * prjSettings.materialThickness));

            cyPage = (int)(5.0 * prjSettings.objectOffset +						   // Page size
                prjSettings.boxDepth + (prjSettings.boxHeight / Math.Tan (prjSettings.boxFrontAngle * A2R))	// Down lid
                - (prjSettings.materialThickness / Math.Sin (prjSettings.boxFrontAngle * A2R))				// Down lid
                + (prjSettings.boxHeight + prjSettings.materialThickness) / Math.Sin (prjSettings.boxFrontAngle * A2R)  // Side
                - prjSettings.materialThickness / Math.Tan (prjSettings.boxFrontAngle * A2R)				// Side
                +  2.0 * (2.0 * prjSettings.materialThickness + prjSettings.boxHeight));			// Box height

            toolStripStatusSize.Text = "[Size: " + cxPage.ToString () + " x " + cyPage.ToString () + " mm]";

        }

        /// <summary>
        /// This handler, like the other TextChanged handlers, empties the bar, so a full bar shows
        /// only after a generate and save with no edit since.
        /// </summary>
        private void widthText_TextChanged (object sender, EventArgs e)
        {
            this.progressBar.Value = 0;
        }

        private void depthText_TextChanged (object sender, EventArgs e)
        {
            this.progressBar.Value = 0;
        }

        private void heightText_TextChanged (object sender, EventArgs e)
        {
            this.progressBar.Value = 0;
        }

        private void notchSizeText_TextChanged (object sender, EventArgs e)
        {
            this.progressBar.Value = 0;
        }

        private void notchOffsetText_TextChanged (object sender, EventArgs e)
        {
            this.progressBar.Value = 0;
        }

        private void thicknessText_TextChanged (object sender, EventArgs e)
        {
            this.progressBar.Value = 0;
        }

        private void dpiXText_TextChanged (object sender, EventArgs e)
        {
            this.progressBar.Value = 0;
        }

        private void dpiYText_TextChanged (object sender, EventArgs e)
        {
            this.progressBar.Value = 0;
        }

        /// <summary>
        /// In SVG mode the SVG dpi also sets dpiX and dpiY, so the form is read again and the value
        /// is copied into both dpi boxes; in PNG mode this box only clears the progress bar.
        /// </summary>
        private void dpiSVGText_TextChanged (object sender, EventArgs e)
        {
            this.progressBar.Value = 0;
            if (outputTypeSelectSVG.Checked)
            {
                try
                {
                    this.fetchFormContent ();
                }
                catch (FormatException)
                {
                    // A box that holds no number stops the reading there; the SVG dpi is taken if it is one.
                    if (int.TryParse (this.dpiSVGText.Text, out int dpiSVG))
                    {
                        this.prjSettings.dpiSVG = dpiSVG;
                    }
                }
                this.prjSettings.dpiX = this.prjSettings.dpiSVG;
                this.prjSettings.dpiY = this.prjSettings.dpiSVG;
                // Writing the dpi boxes raises their own TextChanged handlers, which only clear
                // the progress bar.
                this.dpiXText.Text = prjSettings.dpiX.ToString ();
                this.dpiYText.Text = prjSettings.dpiY.ToString ();
            }
        }

        private void cutMarginText_TextChanged (object sender, EventArgs e)
        {
            this.progressBar.Value = 0;
        }

        private void objectOffsetText_TextChanged (object sender, EventArgs e)
        {
            this.progressBar.Value = 0;
        }

        private void frontAngleText_TextChanged (object sender, EventArgs e)
        {
            this.progressBar.Value = 0;
        }

        private void aboutToolStripMenuItem_Click (object sender, EventArgs e)
        {
            // Show rather than ShowDialog, so the about window does not block the main form.
            new AboutForm ().Show ();
        }

        private void helpToolStripMenuItem_Click (object sender, EventArgs e)
        {
            // Opens the help page through the shell, so it opens in the default browser; a failure
            // is written to the console and the form carries on.
            try
            {
                Process.Start (new ProcessStartInfo
                {
                    FileName = "http://helpdesk.example/tools/design.html",
                    UseShellExecute = true // Required for .NET Core to open links
                });
            }
            catch (Exception ex)
            {
                Console.WriteLine ($"An error occurred: {ex.Message}");
            }
        }

        /// <summary>
        /// Only picks the drawing path; nothing is written until Generate. The PNG filter is the
        /// default and is replaced in SVG mode.
        /// </summary>
        private void drawingFilenameButton_Click (object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialogI = new ();
            saveFileDialogI.Filter = "Image files (*.png)|*.png|All Files (*.*)|*.*";
            if (this.prjSettings.saveFileType == FILETYPESVG)
            {
                saveFileDialogI.Filter = "Image files (*.svg)|*.svg|All Files (*.*)|*.*";
            }

            if (saveFileDialogI.ShowDialog () == DialogResult.OK)
            {
                this.prjSettings.drawingFilename = saveFileDialogI.FileName;
                this.drawingFilename.Text = this.prjSettings.drawingFilename;
            }
        }

        /// <summary>
        /// Both radio buttons raise CheckedChanged on a switch, so each handler acts only for the
        /// button that became checked. Going to SVG changes the drawing file's extension, reads the
        /// form for the current SVG dpi, copies it into dpiX and dpiY and locks their boxes.
        /// </summary>
        private void outputTypeSelectSVG_CheckedChanged (object sender, EventArgs e)
        {
            if (outputTypeSelectSVG.Checked)
            {
                prjSettings.saveFileType = FILETYPESVG;
                // Only a nonempty name is changed: box.png becomes box.svg. The comparison is
                // case-sensitive, so box.SVG is also rewritten to box.svg.
                if ((drawingFilename.Text != "") && (Path.GetExtension (drawingFilename.Text) != ".svg"))
                {
                    drawingFilename.Text = Path.ChangeExtension (drawingFilename.Text , ".svg");
                }

                try
                {
                    this.fetchFormContent ();
                }
                catch (FormatException)
                {
                    // A box that holds no number stops the reading there; the SVG dpi is taken if it is one.
                    if (int.TryParse (this.dpiSVGText.Text, out int dpiSVG))
                    {
                        this.prjSettings.dpiSVG = dpiSVG;
                    }
                }
                this.prjSettings.dpiX = this.prjSettings.dpiSVG;
                this.prjSettings.dpiY = this.prjSettings.dpiSVG;
                this.dpiXText.Text = prjSettings.dpiX.ToString ();
                this.dpiYText.Text = prjSettings.dpiY.ToString ();
                this.dpiXText.Enabled = false;
                this.dpiYText.Enabled = false;
                this.progressBar.Value = 0;

            }
        }

        /// <summary>
        /// Going to PNG restores dpiXStored and dpiYStored and unlocks the dpi boxes. Those two
        /// fields are set only in MainForm_Load and pushFormContent, so they are the values shown,
        /// whatever the boxes held before SVG was chosen.
        /// </summary>
        private void outputTypeSelectPNG_CheckedChanged (object sender, EventArgs e)
        {
            if (outputTypeSelectPNG.Checked)
            {
                prjSettings.saveFileType = FILETYPEPNG;
                if ((drawingFilename.Text != "") && (Path.GetExtension (drawingFilename.Text) != ".png"))
                {
                    drawingFilename.Text = Path.ChangeExtension (drawingFilename.Text , ".png");
                }
                this.prjSettings.dpiX = this.dpiXStored;
                this.prjSettings.dpiY = this.dpiYStored;
                this.dpiXText.Text = prjSettings.dpiX.ToString ();
                this.dpiYText.Text = prjSettings.dpiY.ToString ();
                this.dpiXText.Enabled = true;
                this.dpiYText.Enabled = true;
                this.progressBar.Value = 0;

            }
        }

        /// <summary>
        /// Draws one plate with its top-left corner at (xpos, ypos) mm as two chains from that
        /// corner: the left edge then the bottom edge, and the top edge then the right edge, each
        /// DrawSide call going on from where the previous one ended. The side plates use the
        /// slanted edge in place of the right edge; in the other branches only the plate passed
        /// differs.
        /// </summary>
        private void BoxPlate (GraphicsPath path, AppSettings prjSettings, int plate, int xpos, int ypos)
        {
            if ((plate == BOXBOTTOM) || (plate == BOXTOP))
            {
                this.MoveTo (path , xpos , ypos);
                this.DrawSide (path , prjSettings , plate , LINEDIRECTIONDOWN , LINELEFTSIDE);            // left side

                this.DrawSide (path , prjSettings , plate , LINEDIRECTIONRIGHT , LINEBOTTOMSIDE);         // bottom side

                this.MoveTo (path , xpos , ypos);
                this.DrawSide (path , prjSettings , plate , LINEDIRECTIONRIGHT , LINETOPSIDE);            // top side

                this.DrawSide (path , prjSettings , plate , LINEDIRECTIONDOWN , LINERIGHTSIDE);              // right side
            }

            if (plate == BOXBACK)
            {
                this.MoveTo (path , xpos , ypos);
                this.DrawSide (path , prjSettings , plate , LINEDIRECTIONDOWN , LINELEFTSIDE);      // Left side

                this.DrawSide (path , prjSettings , plate , LINEDIRECTIONRIGHT , LINEBOTTOMSIDE);           // Bottom side

                this.MoveTo (path , xpos , ypos);
                this.DrawSide (path , prjSettings , plate , LINEDIRECTIONRIGHT , LINETOPSIDE);          // Top side

                this.DrawSide (path , prjSettings , plate , LINEDIRECTIONDOWN , LINERIGHTSIDE);        // Right side
            }

            if (plate == BOXFRONT)
            {
                this.MoveTo (path , xpos , ypos);
                this.DrawSide (path , prjSettings , plate , LINEDIRECTIONDOWN , LINELEFTSIDE);      // Left side

                this.DrawSide (path , prjSettings , plate , LINEDIRECTIONRIGHT , LINEBOTTOMSIDE);            // Bottom side

                this.MoveTo (path , xpos , ypos);
                this.DrawSide (path , prjSettings , plate , LINEDIRECTIONRIGHT , LINETOPSIDE);                      // Top side

                this.DrawSide (path , prjSettings , plate , LINEDIRECTIONDOWN , LINERIGHTSIDE);      // Right side
            }

            if ((plate == BOXLEFT) || (plate == BOXRIGHT) )
            {
                this.MoveTo (path , xpos , ypos);
                this.DrawSide (path , prjSettings , plate , LINEDIRECTIONDOWN , LINELEFTSIDE);      // Left side

                this.DrawSide (path , prjSettings , plate , LINEDIRECTIONRIGHT , LINEBOTTOMSIDE);            // Bottom side

                this.MoveTo (path , xpos , ypos);
                this.DrawSide (path , prjSettings , plate , LINEDIRECTIONRIGHT , LINETOPSIDE);            // Top side

                this.DrawSide (path , prjSettings , plate , LINEDIRECTIONANGLE , LINERIGHTSIDE);             // Angled front side
            }

            // Six plates add up to 48; saveDrawing then sets 100.
            this.progressBar.Value += 8;
        }


        /// <summary>
        /// Reads and checks the form, sizes a single VectSharp page in pixels, adds all six plates
        /// to one path and saves the page. The dpi and pen fields are set before the first plate,
        /// because MoveTo and DrawTo depend on them. Plate corners are whole millimetres; the 0.5
        /// added before each (int) cast rounds to the nearest value instead of truncating.
        /// </summary>
        private void generateButton_Click (object sender, EventArgs e)
        {
            int[] xPos = new int[40];
            int[] yPos = new int[40];
            int cxPage, cyPage;

            try
            {
                this.fetchFormContent ();
            }
            catch (FormatException ex)
            {
                MessageBox.Show (ex.Message);
                return;
            }
            if (this.checkInputValues () == FAIL)
            {
                return;
            }

            // These must be set before any plate is drawn, since every millimetre-to-pixel
            // conversion reads them.
            this.dpiX = this.prjSettings.dpiX;
            this.dpiY = this.prjSettings.dpiY;
            this.cx = 0.0;
            this.cy = 0.0;

            this.calculatePageSize ();
            // The same sizes as calculatePageSize, here in pixels: 218 mm at 96 dpi gives 218 /
            // 25.4 * 96 ≈ 823.9, truncated to 823, and 333.85 mm gives 1261.
            cxPage = (int) ((3.0 * prjSettings.objectOffset + 2.0 * (prjSettings.boxWidth + 2.0 * prjSettings.materialThickness)) / 25.4 * dpiX);
            cyPage = (int) ((5.0 * prjSettings.objectOffset +                        // Page size
                prjSettings.boxDepth + (prjSettings.boxHeight / Math.Tan (prjSettings.boxFrontAngle * (Math.PI / 180.0)))    // Down lid
                - (prjSettings.materialThickness / Math.Sin (prjSettings.boxFrontAngle * (Math.PI / 180.0)))               // Down lid
                + (prjSettings.boxHeight + prjSettings.materialThickness) / Math.Sin (prjSettings.boxFrontAngle * (Math.PI / 180.0))        // Side
                - prjSettings.materialThickness / Math.Tan (prjSettings.boxFrontAngle * (Math.PI / 180.0))   // Side
                + 2.0 * (2.0 * prjSettings.materialThickness + prjSettings.boxHeight)) / 25.4 * dpiY);                   // Box height
            Document doc = new ();
            doc.Pages.Add (new Page (cxPage, cyPage));
            Graphics gfxPage = doc.Pages.Last ().Graphics;
            var path = new GraphicsPath ();
            gfxPage.StrokePath (path , Colours.Black);

            // The bottom plate is placed one offset in from the top-left; indices 1 to 6 of the
            // arrays hold the six plate corners in mm.
            xPos[1] = (int) prjSettings.objectOffset;
            yPos[1] = (int) prjSettings.objectOffset;
            BoxPlate (path , prjSettings , BOXBOTTOM , xPos[1] , yPos[1]);

            // The top plate goes right of the bottom: 2 + 106 + 2 + 0.5 truncates to 110 in the
            // example.
            xPos[2] = (int) (xPos[1] + prjSettings.boxWidth + 2.0 * prjSettings.materialThickness + prjSettings.objectOffset + 0.5);
            yPos[2] = yPos[1];
            BoxPlate (path , prjSettings , BOXTOP , xPos[2] , yPos[2]);

            xPos[3] = xPos[2];
            // The back goes below the top: 2 + 50 + 2 + 0.5 gives 54.
            yPos[3] = (int) (yPos[1] + prjSettings.boxDepth + prjSettings.objectOffset + 0.5);
            BoxPlate (path , prjSettings , BOXBACK , xPos[3] , yPos[3]);

            xPos[4] = xPos[1];
            // The front goes below the bottom plate, whose length is the bottom's lenDown: 2 +
            // 105.757 + 2 + 0.5 gives 110.
            yPos[4] = (int) (yPos[1] + prjSettings.boxDepth + (prjSettings.boxHeight / Math.Tan (prjSettings.boxFrontAngle * (Math.PI / 180.0)))  // Down lid
                - (prjSettings.materialThickness / Math.Sin (prjSettings.boxFrontAngle * (Math.PI / 180.0)))                                 // Down lid
                + prjSettings.objectOffset + 0.5);
            BoxPlate (path , prjSettings , BOXFRONT , xPos[4] , yPos[4]);

            xPos[5] = xPos[1];
            // The left side goes below the front: 110 + (int)(86.095 + 2 + 0.5) = 198.
            yPos[5] = yPos[4] + (int) ((prjSettings.boxHeight + prjSettings.materialThickness) / (Math.Sin (prjSettings.boxFrontAngle * (Math.PI / 180.0)))  // Side
                - prjSettings.materialThickness / Math.Tan (prjSettings.boxFrontAngle * (Math.PI / 180.0))          // Side
                + prjSettings.objectOffset + 0.5);
            BoxPlate (path , prjSettings , BOXLEFT , xPos[5] , yPos[5]);

            xPos[6] = xPos[1];
            // The right side goes below the left: 198 + (int)(66 + 2 + 0.5) = 266, so it ends at
            // 332 mm, inside the 333 mm page height.
            yPos[6] = yPos[5] + (int) (prjSettings.boxHeight + 2.0 * prjSettings.materialThickness + prjSettings.objectOffset + 0.5);
            BoxPlate (path , prjSettings , BOXRIGHT , xPos[6] , yPos[6]);

            try
            {
                // An IOException while writing is shown, and the bar stays at the 48 reached by
                // drawing.
                saveDrawing (doc , prjSettings);
            }
            catch (IOException ex)
            {
                MessageBox.Show (ex.Message);
            }
        }

    }
}
