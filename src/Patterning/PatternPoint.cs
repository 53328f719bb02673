/*
 * Mutable value type for one pattern point: X, Y, dwell and a blank flag.
 */
namespace Rendario.Applications.SAL.Patterning
{
    public struct PatternPoint
    {
        public bool Blank;
        public double Dwell;
        public double X;
        public double Y;
    }
}
