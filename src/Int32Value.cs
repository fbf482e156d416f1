/// <summary>
/// A 32-bit integer on the stack.
/// </summary>
public class Int32Value : Operand {
    private readonly int value;

    public Int32Value(int value) {
        this.value = value;
    }

    public override System.TypeCode __n3edbcaf9d616aa1c360cf8b0() { return System.TypeCode.Int32; }
    public override int __ne8f1c7bc247feea7436d4071() { return value; }
    public override uint ToUInt32() { return (uint)value; }
    public override long ToInt642() { return value; }
    public override ulong ToUInt64() { return (ulong)value; }
    public override float ToSingle() { return value; }
    public override double ToDouble() { return value; }

    /// <summary>
    /// The bits read as uint, widened to an Int64Value.
    /// </summary>
    public override Operand ReinterpretValue() {
        return new Int64Value((uint)value);
    }
}
