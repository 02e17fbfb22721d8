/*
 * Abstract pair of properties for a quantity held as a base value and read or written in the
 * selected display unit.
 */
namespace BelriNorPortableLib
{
    public abstract class MultiUnitValue
    {
        public abstract double ValueInDisplayUnit { get; set; }
        public abstract double Value { get; set; }
    }
}
