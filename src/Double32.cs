/*
 * Holds a value at single (float) precision behind a double-facing surface: doubles convert in
 * implicitly by narrowing to float and convert out by widening. Equality and ordering take boxed
 * doubles and narrow them before comparing, so two doubles that round to the same float count as
 * equal; the sheet-metal converter relies on this when matching circle data against cylinder data.
 * Formatting and GetTypeCode report the stored float.
 */
namespace MultiConvert
{
    using System;

    [Serializable, System.Runtime.InteropServices.ComVisible(true)]
    public struct Double32 : IFormattable, IComparable
    {
        [System.Runtime.InteropServices.ComVisible( false )]
        private float m_value;
        public const float MinValue = -3.402823E+38f;
        public const float Epsilon = float.Epsilon;
        public const float MaxValue = 3.402823E+38f;
        public const double NegativeInfinity = double.NegativeInfinity;
        public const double PositiveInfinity = double.PositiveInfinity;
        public const double NaN = double.NaN;

        public static implicit operator double( Double32 parameter )
        {
            return parameter.m_value;
        }

        public static implicit operator Double32( double parameter )
        {
            Double32 result;
            // Narrowing rounds to the nearest float, and doubles beyond the float range become
            // infinities, e.g. 1e39 becomes positive infinity.
            result.m_value = ( float ) parameter;
            return result;
        }


        public System.TypeCode GetTypeCode()
        {
            return TypeCode.Single;
        }

        public override string ToString()
        {
            return this.m_value.ToString();
        }

        public string ToString( string format )
        {
            return this.m_value.ToString( format );
        }

        public string ToString( string format, IFormatProvider formatProvider )
        {
            return this.m_value.ToString( format, formatProvider );
        }

        public override bool Equals( object obj )
        {
            if ( obj is double )
            {
                // Only a boxed double matches, and it is narrowed first, so 0.1 and 0.1000000001
                // are equal here; a boxed float or boxed Double32 gives false.
                return this.m_value.Equals( Convert.ToSingle( obj ) );
            }
            return false;
        }

        public int CompareTo( object obj )
        {
            // Null sorts before any value; anything other than a boxed double throws below.
            if ( obj == null )
            {
                return 1;
            }
            if ( !( obj is double ) )
            {
                throw new ArgumentException( "Argument has to be Double!" );
            }
            float other = ( float ) ( double ) obj;
            if ( this.m_value < other )
            {
                return -1;
            }
            if ( this.m_value > other )
            {
                return 1;
            }
            // Reached when neither value is less or greater, which means equal values or at least
            // one NaN; the != check separates those. NaN sorts below every number and two NaNs are
            // equal, so NaN against 5 gives -1 and 5 against NaN gives 1.
            if ( this != other )
            {
                if ( !IsNaN( this ) )
                {
                    return 1;
                }
                if ( !IsNaN( other ) )
                {
                    return -1;
                }
            }
            return 0;
        }

        [System.Runtime.ConstrainedExecution.ReliabilityContract( System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success )]
        public static bool IsNaN( double param )
        {
            return ( param != param );
        }

        public unsafe override int GetHashCode()
        {
            float f = this.m_value;
            // Positive and negative zero compare equal, so both hash to 0; every other value
            // hashes to its raw float bits.
            if ( f == 0f )
            {
                return 0;
            }
            return * ( ( int* ) &f );
        }

        public static int Compare( Double32 left, Double32 right )
        {
            // Boxing a struct never yields null or a shared reference, so both checks are false
            // and the result comes from CompareTo with right widened to double.
            if ( object.ReferenceEquals( left, right ) )
            {
                return 0;
            }
            if ( object.ReferenceEquals( left, null ) )
            {
                return -1;
            }
            return left.CompareTo( ( double ) right );
        }

        public static bool operator ==( Double32 left, Double32 right )
        {
            // The null check is false for a boxed struct, so equality is Equals at float
            // precision.
            if ( object.ReferenceEquals( left, null ) )
            {
                return object.ReferenceEquals( right, null );
            }
            return left.Equals( ( double ) right );
        }

        public static bool operator !=( Double32 left, Double32 right )
        {
            return !( left == right );
        }

        public static bool operator <( Double32 left, Double32 right )
        {
            return ( Compare( left, right ) < 0 );
        }

        public static bool operator >( Double32 left, Double32 right )
        {
            return ( Compare( left, right ) > 0 );
        }
    }
}
