/// <summary>
/// A value on the evaluation stack: the operand and the result of every arithmetic instruction.
/// The conversions read the value as C#'s unchecked casts do.
/// </summary>
public abstract class Operand {
    /// <summary>
    /// The stack type: Int32, Int64, Single or Double; a pointer reports UInt32 in a 32-bit
    /// process and UInt64 in a 64-bit one.
    /// </summary>
    public abstract System.TypeCode __n3edbcaf9d616aa1c360cf8b0();

    /// <summary>
    /// The value as int.
    /// </summary>
    public abstract int __ne8f1c7bc247feea7436d4071();

    public abstract uint ToUInt32();

    /// <summary>
    /// The value as long.
    /// </summary>
    public abstract long ToInt642();

    public abstract ulong ToUInt64();

    public abstract float ToSingle();

    public abstract double ToDouble();

    /// <summary>
    /// The same bits read as unsigned; floats and pointers give themselves.
    /// </summary>
    public virtual Operand ReinterpretValue() {
        return this;
    }
}
