/// <summary>
/// A pointer on the stack: the box that System.Reflection.Pointer.Box makes, and the pointer type.
/// </summary>
public unsafe class PointerValue : Operand {
    private readonly object value;
    private readonly System.Type type;

    public PointerValue(object value, System.Type type) {
        this.value = value;
        this.type = type;
    }

    /// <summary>
    /// The pointer type, such as int*.
    /// </summary>
    public System.Type GetValueType() {
        return type;
    }

    private ulong Address() {
        return (ulong)System.Reflection.Pointer.Unbox(value);
    }

    public override System.TypeCode __n3edbcaf9d616aa1c360cf8b0() {
        return System.IntPtr.Size == 4 ? System.TypeCode.UInt32 : System.TypeCode.UInt64;
    }

    public override int __ne8f1c7bc247feea7436d4071() { return (int)Address(); }
    public override uint ToUInt32() { return (uint)Address(); }
    public override long ToInt642() { return (long)Address(); }
    public override ulong ToUInt64() { return Address(); }
    public override float ToSingle() { return Address(); }
    public override double ToDouble() { return Address(); }
}
