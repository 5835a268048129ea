/*
 * Comparison operators for equality, ordering and substring tests, followed by Set and the
 * arithmetic operations Add, Multiply and Divide.
 */
namespace Prirarix.Base
{
    public enum StringComparisonType
    {
        None,
        Equals,
        Less,
        LessEqual,
        Greater,
        GreaterEqual,
        StartsWith,
        EndsWith,
        Contains,
        Set,
        Add,
        Multiply,
        Divide,
    }
}
