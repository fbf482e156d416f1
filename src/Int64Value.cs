/// <summary>
/// A 64-bit integer on the stack.
/// </summary>
public class Int64Value : Operand {
    private readonly long value;

    public Int64Value(long value) {
        this.value = value;
    }

    public override System.TypeCode __n3edbcaf9d616aa1c360cf8b0() { return System.TypeCode.Int64; }
    public override int __ne8f1c7bc247feea7436d4071() { return (int)value; }
    public override uint ToUInt32() { return (uint)value; }
    public override long ToInt642() { return value; }
    public override ulong ToUInt64() { return (ulong)value; }
    public override float ToSingle() { return value; }
    public override double ToDouble() { return value; }

    /// <summary>
    /// The bits read as ulong, as a DoubleValue.
    /// </summary>
    public override Operand ReinterpretValue() {
        return new DoubleValue((ulong)value);
    }
}
