/*
 * Simulates two craft that start at the same point with the same velocity, each pulled only by its
 * own set of 17 bodies. The bodies' positions and masses are read from two text files. Each step
 * sums the Newtonian pulls on each craft, integrates velocity and position, and periodically draws
 * speeds, separation and position markers in a GraphABC window. Main must run library setup and
 * array allocation before RunSimulation, and the loop ends only when the first craft leaves a
 * fixed region. A mouse click on the QUIT box halts the program.
 */
using System;
using System.Drawing;
using GraphABC;
using PABCSystem;

namespace ЕДЕМ_В_КАЗАХСТАН_00_
{
    public class Program
    {
        /// <summary>
        /// Unsuffixed names belong to the first craft and its bodies, and names ending in 2 belong
        /// to the second. The ...o fields hold old values from the previous step, and the ...n
        /// fields hold new ones.
        /// </summary>
        public static double v, Hs, xs, ys, xso, yso, Vxso, Vyso, ax, ay, fx, fy, Vxsn, Vysn, fs, dx, dy, dvx, dvy, t0, dt, xL, yL, v2, Hs2, xs2, ys2, xso2, yso2, Vxso2, Vyso2, ax2, ay2, fx2, fy2, Vxsn2, Vysn2, fs2, dx2, dy2, dvx2, dvy2, S, O, xs0, ys0, nvx, nvy, kvx, kvy, rasst, rasstk, mdo, alfa, alfag, n;
        public const double G = 6.67e-11;
        public static int xx;
        public static int yy;
        public static int xxo;
        public static int xxn;
        public static int yyo;
        public static int yyn;
        public static int xto;
        public static int yto;
        public static int xx2;
        public static int yy2;
        public static int xxo2;
        public static int xxn2;
        public static int yyo2;
        public static int yyn2;
        public static int xto2;
        public static int yto2;
        public static int i;
        public static int J;
        public static int R;
        public static int Gc;
        public static int B;
        /// <summary>
        /// World coordinates are divided by this to get pixels. For example, Xshift = 50,000,000
        /// maps to x = 500.
        /// </summary>
        public const int SCALE = 100000;
        public static int jj;
        public static double Xshift;
        public static double YShift;
        public static PABCSystem.Text bodyFile;
        public static bool _lib1_inited;
        /// <summary>
        /// Each array has 17 slots, one per body. Index i−1 holds body i. The e arrays belong to
        /// the first craft's bodies, the e2 arrays to the second's.
        /// </summary>
        public static double[] xe, ye, xe2, ye2, me, me2, le, le2, fe, fxe, fye, fe2, fxe2, fye2;
        /// <summary>
        /// Craft mass: fe holds the force on the craft, and the acceleration is the summed force
        /// divided by m.
        /// </summary>
        public const int m = 1;
        /// <summary>
        /// Library setup comes first, then array allocation, then the simulation. The finalizers
        /// run only after RunSimulation returns, which happens when its loop breaks.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // Библиотечные инициализации
            __InitLib_1();
            __InitLib_2();
            RunSimulation();
            GraphABC_implementation______.GraphABC_implementation______.__Finalizing();
            PABCSystem_implementation______.PABCSystem_implementation______.__Finalizing();
        }
        
        public static void QUIT(int x, int y, int mb)
        {
            // Only a press with button code 1 inside x 745–880 and y 625–735 counts. That region
            // covers the rounded box labelled QUIT.
            if (x>745 && x<880 && y>625 && y<735 && mb == 1) {PABCSystem.PABCSystem.Halt();};
        }
        
        public static void __InitLib_1()
        {
            // The flag makes repeat calls do nothing. The configuration entries and the
            // non-console flag are set before the library inits that follow.
            if (_lib1_inited == true) return;
            _lib1_inited = true;
            PABCSystem.PABCSystem.IsConsoleApplication = false;
            PABCSystem.PABCSystem.__CONFIG__.Add("locale","ru");
            PABCSystem.PABCSystem.__CONFIG__.Add("full_locale","ru-RU");
            PABCSystem_implementation______.PABCSystem_implementation______.__InitLib();
            __RedirectIOMode_implementation______.__RedirectIOMode_implementation______.__InitLib();
            GraphABCHelper_implementation______.GraphABCHelper_implementation______.__InitLib();
            GraphABC_implementation______.GraphABC_implementation______.__InitLib();
        }
        
        public static void __InitLib_2()
        {
            // Each array is allocated only if it is still null, with 17 slots matching the 1..17
            // loops in RunSimulation.
            if (xe == null) xe = new double[(17)-(1)+1];
            if (ye == null) ye = new double[(17)-(1)+1];
            if (xe2 == null) xe2 = new double[(17)-(1)+1];
            if (ye2 == null) ye2 = new double[(17)-(1)+1];
            if (me == null) me = new double[(17)-(1)+1];
            if (me2 == null) me2 = new double[(17)-(1)+1];
            if (le == null) le = new double[(17)-(1)+1];
            if (le2 == null) le2 = new double[(17)-(1)+1];
            if (fe == null) fe = new double[(17)-(1)+1];
            if (fxe == null) fxe = new double[(17)-(1)+1];
            if (fye == null) fye = new double[(17)-(1)+1];
            if (fe2 == null) fe2 = new double[(17)-(1)+1];
            if (fxe2 == null) fxe2 = new double[(17)-(1)+1];
            if (fye2 == null) fye2 = new double[(17)-(1)+1];
            // The file variable has to be initialised here before RunSimulation can Assign and
            // Reset it.
            PABCSystem.PABCSystem.TextFileInit(ref bodyFile);
        }
        
        public static void RunSimulation()
        {
            // From here on, every mouse press is routed to QUIT while the loop runs.
            GraphABC.GraphABC.OnMouseDown = QUIT;
            jj = 0;
            PABCSystem.PABCSystem.Assign(bodyFile, "ODHOPOD.txt");
            PABCSystem.PABCSystem.Reset(bodyFile);
            for (i = 1; i <= 17; i++) {
            // Each line supplies x, y and mass for one body. Readln skips whatever remains on the
            // line, so every file needs at least 17 such lines.
            PABCSystem.PABCSystem.Read(bodyFile,ref xe[(i)-(1)]);PABCSystem.PABCSystem.Read(bodyFile,ref ye[(i)-(1)]);PABCSystem.PABCSystem.Read(bodyFile,ref me[(i)-(1)]);
            PABCSystem.PABCSystem.Readln(bodyFile);
            }
            PABCSystem.PABCSystem.Close(bodyFile);
            PABCSystem.PABCSystem.Assign(bodyFile, "nODHOPOD.txt");
            PABCSystem.PABCSystem.Reset(bodyFile);
            for (i = 1; i <= 17; i++) {
            PABCSystem.PABCSystem.Read(bodyFile,ref xe2[(i)-(1)]);PABCSystem.PABCSystem.Read(bodyFile,ref ye2[(i)-(1)]);PABCSystem.PABCSystem.Read(bodyFile,ref me2[(i)-(1)]);
            PABCSystem.PABCSystem.Readln(bodyFile);
            }
            PABCSystem.PABCSystem.Close(bodyFile);
            // Both craft get identical initial velocity and position. Their paths differ only
            // because each is pulled by a different body set.
            Vxso = 8600;
            Vyso = 0;
            Vxso2 = Vxso;
            Vyso2 = Vyso;
            t0 = 0;
            dt = 0.002;
            Xshift = 50000000;
            YShift = 40000000;
            xL = 130000000;
            yL = 110000000;
            Hs = 6700000;
            // The craft starts at (0, Hs) in file coordinates, shifted like the bodies. In pixels
            // that is (500, 467), since 46,700,000 / 100,000 = 467.
            xs = Xshift;
            ys = Hs+YShift;
            xs2 = xs;
            ys2 = ys;
            for (i = 1; i <= 17; i++) {
            // Bodies get the same shift as the craft so that their file coordinates and the
            // craft's start stay in one frame.
            xe[(i)-(1)] = xe[(i)-(1)]+Xshift;
            ye[(i)-(1)] = ye[(i)-(1)]+YShift;
            }
            for (i = 1; i <= 17; i++) {
            xe2[(i)-(1)] = xe2[(i)-(1)]+Xshift;
            ye2[(i)-(1)] = ye2[(i)-(1)]+YShift;
            }
            //рисование интерфейса
            GraphABC.GraphABC.SetWindowSize(1000, 780);
            // The boxes frame the two speed readouts, the distance readout, QUIT and RESET. The
            // text positions below fall inside them.
            GraphABC.GraphABC.DrawRoundRect(190, 50, 350, 150, 30, 30);
            GraphABC.GraphABC.DrawRoundRect(640, 50, 800, 150, 30, 30);
            GraphABC.GraphABC.DrawRoundRect(420, 180, 580, 280, 30, 30);
            GraphABC.GraphABC.DrawRoundRect(740, 630, 900, 730, 30, 30);
            GraphABC.GraphABC.DrawRoundRect(140, 630, 300, 730, 30, 30);
            GraphABC.GraphABC.TextOut(240, 65, "velosity1");
            GraphABC.GraphABC.TextOut(690, 65, "velosity2");
            GraphABC.GraphABC.TextOut(460, 195, "расстояние");
            GraphABC.GraphABC.TextOut(795, 670, " QUIT ");
            GraphABC.GraphABC.TextOut(188, 670, " RESET ");
            GraphABC.GraphABC.SetPenColor(Color.Brown);
            GraphABC.GraphABC.SetPenWidth(4);
            // Only the first body set is drawn. Body 17 gets a radius-53 circle, and bodies 1–16
            // get radius-2 circles.
            xx = PABCSystem.PABCSystem.Round(xe[16])/SCALE;
            yy = PABCSystem.PABCSystem.Round(ye[16])/SCALE;
            GraphABC.GraphABC.Circle(xx, yy, 53);
            xx = PABCSystem.PABCSystem.Round(xL)/SCALE;
            yy = PABCSystem.PABCSystem.Round(yL)/SCALE;
            GraphABC.GraphABC.Circle(xx, yy, 3);
            GraphABC.GraphABC.SetPenWidth(2);
            for (i = 1; i <= 16; i++) {
            xx = PABCSystem.PABCSystem.Round(xe[(i)-(1)])/SCALE;
            yy = PABCSystem.PABCSystem.Round(ye[(i)-(1)])/SCALE;
            GraphABC.GraphABC.Circle(xx, yy, 2);
            // Body 1 is redrawn in black and the pen is set back to brown for the remaining
            // bodies.
            if (i==1) {
            R = 0;
            Gc = 0;
            B = 0;
            GraphABC.GraphABC.SetPenColor(GraphABC.GraphABC.RGB((byte)(R), (byte)(Gc), (byte)(B)));
            xx = PABCSystem.PABCSystem.Round(xe[(i)-(1)])/SCALE;
            yy = PABCSystem.PABCSystem.Round(ye[(i)-(1)])/SCALE;
            GraphABC.GraphABC.Circle(xx, yy, 2);
            GraphABC.GraphABC.Circle(xx, yy, 1);
            GraphABC.GraphABC.SetPenColor(Color.Brown);
            };
            }
            GraphABC.GraphABC.SetPenWidth(3);
            R = 0;
            Gc = 200;
            B = 0;
            GraphABC.GraphABC.SetPenColor(GraphABC.GraphABC.RGB((byte)(R), (byte)(Gc), (byte)(B)));
            J = 0;
// Each pass advances both craft by dt. There is no delay, so drawing is throttled by the J and jj
// step counters.
while (true) {
            J++;jj++;
            xso = xs;
            yso = ys;
            xso2 = xs2;
            yso2 = ys2;
            // Distance from the craft to each body, used both as r² in the force and as the
            // divisor that turns offsets into unit vectors.
            for (i = 1; i <= 17; i++) {
            le[(i)-(1)] = PABCSystem.PABCSystem.Sqrt(PABCSystem.PABCSystem.Sqr(xe[(i)-(1)]-xs)+PABCSystem.PABCSystem.Sqr(ye[(i)-(1)]-ys));
            }
            for (i = 1; i <= 17; i++) {
            le2[(i)-(1)] = PABCSystem.PABCSystem.Sqrt(PABCSystem.PABCSystem.Sqr(xe2[(i)-(1)]-xs2)+PABCSystem.PABCSystem.Sqr(ye2[(i)-(1)]-ys2));
            }
            for (i = 1; i <= 17; i++) {
            // Force magnitude G·M·m / r² from each body on the craft.
            fe[(i)-(1)] = (G*me[(i)-(1)]*m)/(le[(i)-(1)]*le[(i)-(1)]);
            }
            for (i = 1; i <= 17; i++) {
            fe2[(i)-(1)] = (G*me2[(i)-(1)]*m)/(le2[(i)-(1)]*le2[(i)-(1)]);
            }
            for (i = 1; i <= 17; i++) {
            // The magnitude is split along the unit vector from the craft toward the body, so each
            // pull points at its body.
            fxe[(i)-(1)] = fe[(i)-(1)]*((xe[(i)-(1)]-xs)/le[(i)-(1)]);
            fye[(i)-(1)] = fe[(i)-(1)]*((ye[(i)-(1)]-ys)/le[(i)-(1)]);
            }
            for (i = 1; i <= 17; i++) {
            fxe2[(i)-(1)] = fe2[(i)-(1)]*((xe2[(i)-(1)]-xs2)/le2[(i)-(1)]);
            fye2[(i)-(1)] = fe2[(i)-(1)]*((ye2[(i)-(1)]-ys2)/le2[(i)-(1)]);
            }
            fx = 0;
            fy = 0;
            fx2 = 0;
            fy2 = 0;
            for (i = 1; i <= 17; i++) {
            fx = fx+fxe[(i)-(1)];
            fy = fy+fye[(i)-(1)];
            }
            for (i = 1; i <= 17; i++) {
            fx2 = fx2+fxe2[(i)-(1)];
            fy2 = fy2+fye2[(i)-(1)];
            }
            // With m = 1 these divisions leave the summed force unchanged.
            ax = fx/m;
            ay = fy/m;
            ax2 = fx2/m;
            ay2 = fy2/m;
            dvx = ax*dt;
            dvy = ay*dt;
            dvx2 = ax2*dt;
            dvy2 = ay2*dt;
            // Velocity gets an explicit Euler update. The position then advances by the average of
            // old and new velocity times dt. Example: Vx going from 8600 to 8602 gives dx = 8601 ×
            // 0.002 = 17.202.
            Vxsn = Vxso+dvx;
            Vysn = Vyso+dvy;
            Vxsn2 = Vxso2+dvx2;
            Vysn2 = Vyso2+dvy2;
            dx = 0.5*(Vxsn+Vxso)*dt;
            dy = 0.5*(Vysn+Vyso)*dt;
            dx2 = 0.5*(Vxsn2+Vxso2)*dt;
            dy2 = 0.5*(Vysn2+Vyso2)*dt;
            xs = xs+dx;
            ys = ys+dy;
            xs2 = xs2+dx2;
            ys2 = ys2+dy2;
            Vxso = Vxsn;
            Vyso = Vysn;
            Vxso2 = Vxsn2;
            Vyso2 = Vysn2;
            v = PABCSystem.PABCSystem.Sqrt(Vxsn*Vxsn+Vysn*Vysn);
            v2 = PABCSystem.PABCSystem.Sqrt(Vxsn2*Vxsn2+Vysn2*Vysn2);
            // The craft separation is divided by 1000 before display.
            S = PABCSystem.PABCSystem.Sqrt(PABCSystem.PABCSystem.Sqr(xs-xs2)+PABCSystem.PABCSystem.Sqr(ys-ys2))/1000;
            // Readouts refresh every 220,000 steps, which is 440 time units at dt = 0.002. Each
            // new value is written over the old one in place.
            if (jj==220000) {
            GraphABC.GraphABC.TextOut(255, 110, PABCSystem.PABCSystem.Trunc(v));
            GraphABC.GraphABC.TextOut(705, 110, PABCSystem.PABCSystem.Trunc(v2));
            GraphABC.GraphABC.TextOut(490, 235, PABCSystem.PABCSystem.Trunc(S));
            jj = 0;
            };
            t0 = t0+dt;
            // O counts steps where the first craft's x lies within 10 of its starting x of
            // 50,000,000.
            if (xs>49999990 && xs<50000010) {
            O = O+1;
            };
            // Pixel positions are computed every step, but they are drawn only at the next
            // 30,000-step mark.
            xxn = PABCSystem.PABCSystem.Round(xs)/SCALE;
            yyn = PABCSystem.PABCSystem.Round(ys)/SCALE;
            xxo = PABCSystem.PABCSystem.Round(xso)/SCALE;
            yyo = PABCSystem.PABCSystem.Round(yso)/SCALE;
            xxn2 = PABCSystem.PABCSystem.Round(xs2)/SCALE;
            yyn2 = PABCSystem.PABCSystem.Round(ys2)/SCALE;
            xxo2 = PABCSystem.PABCSystem.Round(xso2)/SCALE;
            yyo2 = PABCSystem.PABCSystem.Round(yso2)/SCALE;
            // Every 30,000 steps, each craft's previous dot is painted over in white and a new dot
            // is drawn in its colour. The stored position then becomes the next one to erase, so
            // each craft shows a single moving dot.
            if (J==30000) {
            GraphABC.GraphABC.SetPenWidth(4);
            R = 255;
            Gc = 255;
            B = 255;
            GraphABC.GraphABC.SetPenColor(GraphABC.GraphABC.RGB((byte)(R), (byte)(Gc), (byte)(B)));
            // On the first pass xto and yto are still 0, so the white erase circle lands at (0,0).
            GraphABC.GraphABC.Circle(xto, yto, 2);
            GraphABC.GraphABC.SetPenWidth(3);
            R = 0;
            Gc = 150;
            B = 0;
            GraphABC.GraphABC.SetPenColor(GraphABC.GraphABC.RGB((byte)(R), (byte)(Gc), (byte)(B)));
            GraphABC.GraphABC.Circle(xxn, yyn, 2);
            xto = xxn;
            yto = yyn;
            GraphABC.GraphABC.SetPenWidth(4);
            R = 255;
            Gc = 255;
            B = 255;
            GraphABC.GraphABC.SetPenColor(GraphABC.GraphABC.RGB((byte)(R), (byte)(Gc), (byte)(B)));
            GraphABC.GraphABC.Circle(xto2, yto2, 2);
            GraphABC.GraphABC.SetPenWidth(3);
            R = 255;
            Gc = 0;
            B = 0;
            GraphABC.GraphABC.SetPenColor(GraphABC.GraphABC.RGB((byte)(R), (byte)(Gc), (byte)(B)));
            GraphABC.GraphABC.Circle(xxn2, yyn2, 2);
            xto2 = xxn2;
            yto2 = yyn2;
            J = 0;
            };
            // Only the first craft's position ends the loop. In pixels the limits are 10 on the
            // low side, and 2000 for y and 3000 for x on the high side.
            if (ys<=1000000 || xs<=1000000 || ys>=200000000 || xs>=300000000) {break;}
}
        }
    }
}
