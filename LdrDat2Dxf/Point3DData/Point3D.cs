/*
 * Mutable point with three double coordinates that start at zero unless the constructor is given
 * values. The == operator compares the coordinates exactly, and != is its negation.
 */
namespace Point3DData
{
    public class Point3D
    {
        private double _x;
        private double _y;
        private double _z;
        
        // Properties
        public double x
        {
            get
            {
                return _x;
            }
            set
            {
                _x = value;
            }
        }

        public double y
        {
            get
            {
                return _y;
            }
            set
            {
                _y = value;
            }
        }

        public double z
        {
            get
            {
                return _z;
            }
            set
            {
                _z = value;
            }
        }

        // Constructors
        public Point3D()
        {
            _x = 0.0;
            _y = 0.0;
            _z = 0.0;
        }

        public Point3D(double x, double y, double z)
        {
            _x = x;
            _y = y;
            _z = z;
        }

        
        
        public static bool operator ==(Point3D a, Point3D b)
        {
	        // Casting to object avoids calling this operator again. A null on either side gives
	        // false, so even null == null is false and null != null is true.
	        if (((object)a == null) || ((object)b == null)) return false;
	        // The comparison is exact, so coordinates that differ only by rounding, such as 0.1 +
	        // 0.2 and 0.3, are unequal.
	        if (a.x == b.x && a.y == b.y && a.z == b.z) return true;
	        return false;
        }
        
        public static bool operator !=(Point3D a, Point3D b)
        {
	        return !(a == b);
        }
    }
}
