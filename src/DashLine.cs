/*
 * Builds a string of a given number of dashes for console separator lines; an int casts to it and
 * it converts implicitly to string, so Main can write (DashLine)55 + text.
 */
namespace MultiConvert
{
    using System;
    using System.Text;

    public struct DashLine
    {
        private string Line;

        public DashLine( int anzahl )
        {
            // The capacity equals the count, so a negative count throws here; zero gives an empty
            // line.
            StringBuilder line = new StringBuilder( anzahl );
            while ( anzahl-- > 0 )
            {
                line.Append( "-" );
            }
            Line = line.ToString();
        }

        public override string ToString()
        {
            return Line;
        }

        public static implicit operator string( DashLine dl )
        {
            return dl.ToString();
        }

        public static explicit operator DashLine( int anzahl )
        {
            return new DashLine( anzahl );
        }

        public static Type ToType( IFormatProvider provider )
        {
            return typeof( String );
        }
    }
}
