/// <summary>
/// A 64-bit float on the stack.
/// </summary>
public class DoubleValue : Operand {
    private readonly double value;

    public DoubleValue(double value) {
        this.value = value;
    }

    /// <summary>
    /// Double wins in GetBinaryNumericType, so Double with Single or an integer runs in Double, as
    /// 7 div 2f gives 3.5.
    /// </summary>
    public override System.TypeCode __n3edbcaf9d616aa1c360cf8b0() { return System.TypeCode.Double; }
    /// <summary>
    /// The cast truncates toward zero, so 3.9 gives 3.
    /// </summary>
    public override int __ne8f1c7bc247feea7436d4071() { return (int)value; }
    public override uint ToUInt32() { return (uint)value; }
    public override long ToInt642() { return (long)value; }
    public override ulong ToUInt64() { return (ulong)value; }
    public override float ToSingle() { return (float)value; }
    public override double ToDouble() { return value; }
}
