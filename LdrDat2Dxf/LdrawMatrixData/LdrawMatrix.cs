/*
 * Holds one placement transform: a colour number, a 3x3 matrix stored row by row in a to i, and a
 * translation x, y, z. transformPoint maps a Point3D to the matrix times the point plus the
 * translation, overwriting the caller's point object instead of returning a new one.
 */
using Point3DData;

// Holds ldraw data of the matrices used in ldr files

namespace LdrawMatrixData
{
    public class LdrawMatrix
    {
        /// <summary>
        /// Colour number carried with the transform; transformPoint does not use it.
        /// </summary>
        int m_color;
        double m_x;
        double m_y;
        double m_z;
        double m_a;
        double m_b;
        double m_c;
        double m_d;
        double m_e;
        double m_f;
        double m_g;
        double m_h;
        double m_i;

        public int color
        {
            get { return m_color; }
            set { m_color = value; }
        }

        public double x
        {
            get { return m_x; }
            set { m_x = value; }
        }
        public double y
        {
            get { return m_y; }
            set { m_y = value; }
        }
        public double z
        {
            get { return m_z; }
            set { m_z = value; }
        }
        public double a
        {
            get { return m_a; }
            set { m_a = value; }
        }
        public double b
        {
            get { return m_b; }
            set { m_b = value; }
        }
        public double c
        {
            get { return m_c; }
            set { m_c = value; }
        }
        public double d
        {
            get { return m_d; }
            set { m_d = value; }
        }
        public double e
        {
            get { return m_e; }
            set { m_e = value; }
        }

        public double f
        {
            get { return m_f; }
            set { m_f = value; }
        }
        public double g
        {
            get { return m_g; }
            set { m_g = value; }
        }
        public double h
        {
            get { return m_h; }
            set { m_h = value; }
        }
        public double i
        {
            get { return m_i; }
            set { m_i = value; }
        }

        /// <summary>
        /// Default arguments give the identity: a, e and i are 1, and every other entry and the
        /// colour are 0, so a matrix built with no arguments leaves points unchanged. Arguments run
        /// colour, then translation, then the matrix rows.
        /// </summary>
        public LdrawMatrix(int color=0, double x = 0.0, double y = 0.0,
            double z = 0.0, double a = 1.0, double b = 0.0, double c = 0.0,
            double d = 0.0, double e = 1.0, double f = 0.0, double g = 0.0,
            double h = 0.0, double i = 1.0)
        {
            this.color = color;
            this.x = x;
            this.y = y;
            this.z = z;
            this.a = a;
            this.b = b;
            this.c = c;
            this.d = d;
            this.e = e;
            this.f = f;
            this.g = g;
            this.h = h;
            this.i = i;
        }
        
        
        public void transformPoint(Point3D p)
        {
            // Results go into a temporary first because each output coordinate reads all three
            // original coordinates; writing p.x directly would feed the new x into the y and z
            // rows. Example: b = -1, d = 1, i = 1, x = 10 and the rest 0 map (1, 2, 3) to (8, 1,
            // 3).
            Point3D temp = new Point3D(0, 0, 0);
            temp.x = a * (p.x) + b * (p.y) + c * (p.z) + x;
            temp.y = d * (p.x) + e * (p.y) + f * (p.z) + y;
            temp.z = g * (p.x) + h * (p.y) + i * (p.z) + z;
            
            p.x = temp.x;
            p.y = temp.y;
            p.z = temp.z;
        }
    }
}
