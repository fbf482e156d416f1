/// <summary>
/// Runs the IL arithmetic instructions through ValueWrappers.Arithmetic.
/// </summary>
public unsafe class ArithmeticTests {
    /// <summary>
    /// xUnit builds a new test-class instance for each test, so no state carries over between
    /// facts.
    /// </summary>
    private readonly ValueWrappers wrappers = new ValueWrappers();

    private Operand Run(System.Reflection.Emit.OpCode opCode, Operand value, Operand other) {
        return wrappers.Arithmetic(opCode, value, other);
    }

    /// <summary>
    /// Every pointer here is typed long*, which the pointer tests check is kept on the result.
    /// </summary>
    private static PointerValue Pointer(long address) {
        return new PointerValue(System.Reflection.Pointer.Box((void*)address, typeof(long*)), typeof(long*));
    }

    [Xunit.Fact]
    public void SubtractsInt32() {
        Operand result = Run(System.Reflection.Emit.OpCodes.Sub, new Int32Value(7), new Int32Value(12));
        Xunit.Assert.IsType<Int32Value>(result);
        Xunit.Assert.Equal(-5, result.__ne8f1c7bc247feea7436d4071());
    }

    [Xunit.Fact]
    public void MultipliesInt32WithInt64AsInt64() {
        // 3 * 0x100000000 = 0x300000000 does not fit in an int, so Int32 with Int64 must run in
        // Int64.
        Operand result = Run(System.Reflection.Emit.OpCodes.Mul, new Int32Value(3), new Int64Value(0x100000000));
        Xunit.Assert.IsType<Int64Value>(result);
        Xunit.Assert.Equal(0x300000000, result.ToInt642());
    }

    [Xunit.Fact]
    public void MultipliesSinglesAsSingle() {
        Operand result = Run(System.Reflection.Emit.OpCodes.Mul, new SingleValue(2.5f), new SingleValue(4));
        Xunit.Assert.IsType<SingleValue>(result);
        Xunit.Assert.Equal(10f, result.ToSingle());
    }

    [Xunit.Fact]
    public void DividesDoubles() {
        // Double with Single runs in Double, so 7 / 2 gives 3.5 rather than a truncated 3.
        Operand result = Run(System.Reflection.Emit.OpCodes.Div, new DoubleValue(7), new SingleValue(2));
        Xunit.Assert.IsType<DoubleValue>(result);
        Xunit.Assert.Equal(3.5, result.ToDouble());
    }

    [Xunit.Fact]
    public void RemainderTakesTheDividendsSign() {
        // -7 = 3 * -2 + -1, so the remainder is -1, not 2.
        Operand result = Run(System.Reflection.Emit.OpCodes.Rem, new Int32Value(-7), new Int32Value(3));
        Xunit.Assert.IsType<Int32Value>(result);
        Xunit.Assert.Equal(-1, result.__ne8f1c7bc247feea7436d4071());
    }

    [Xunit.Fact]
    public void RemainderRunsInTheWiderOperandsType() {
        // Truncating 0x100000003 to int would give 3 and a remainder of 2; running in Int64 keeps
        // the divisor whole and gives 5.
        Operand result = Run(System.Reflection.Emit.OpCodes.Rem, new Int32Value(5), new Int64Value(0x100000003));
        Xunit.Assert.IsType<Int64Value>(result);
        Xunit.Assert.Equal(5, result.ToInt642());
    }

    [Xunit.Fact]
    public void CheckedFormsThrowOnOverflowWhereUncheckedWrap() {
        // As unsigned, 1 - 2 goes below zero, so sub.ovf.un throws while plain sub wraps to -1.
        Xunit.Assert.Throws<System.OverflowException>(() => Run(System.Reflection.Emit.OpCodes.Sub_Ovf_Un, new Int32Value(1), new Int32Value(2)));
        Xunit.Assert.Equal(-1, Run(System.Reflection.Emit.OpCodes.Sub, new Int32Value(1), new Int32Value(2)).__ne8f1c7bc247feea7436d4071());
        // long.MaxValue * 2 wraps to 0xFFFFFFFFFFFFFFFE, which is -2 as a long.
        Xunit.Assert.Throws<System.OverflowException>(() => Run(System.Reflection.Emit.OpCodes.Mul_Ovf, new Int64Value(long.MaxValue), new Int32Value(2)));
        Xunit.Assert.Equal(-2, Run(System.Reflection.Emit.OpCodes.Mul, new Int64Value(long.MaxValue), new Int32Value(2)).ToInt642());
    }

    [Xunit.Fact]
    public void PointerDifferenceIsAByteDistanceOfTheSameType() {
        // 0x1008 - 8 = 0x1000: the integer is a byte count and the long* type is kept.
        PointerValue moved = Xunit.Assert.IsType<PointerValue>(Run(System.Reflection.Emit.OpCodes.Sub, Pointer(0x1008), new Int32Value(8)));
        Xunit.Assert.Equal(0x1000, moved.ToInt642());
        Xunit.Assert.Equal(typeof(long*), moved.GetValueType());
        // Two pointers eight bytes apart give 8, not an element count of 1, and the result is
        // still a PointerValue.
        PointerValue distance = Xunit.Assert.IsType<PointerValue>(Run(System.Reflection.Emit.OpCodes.Sub, Pointer(0x1008), Pointer(0x1000)));
        Xunit.Assert.Equal(8, distance.ToInt642());
        // An integer minus a pointer takes the pointer's type.
        PointerValue fromInteger = Xunit.Assert.IsType<PointerValue>(Run(System.Reflection.Emit.OpCodes.Sub, new Int64Value(0x1008), Pointer(0x1000)));
        Xunit.Assert.Equal(typeof(long*), fromInteger.GetValueType());
    }

    [Xunit.Fact]
    public void UnsignedFormsReadTheBitsAsUnsigned() {
        // -2 read as uint is 4294967294, and half of it is 0x7FFFFFFF.
        Xunit.Assert.Equal(0x7FFFFFFF, Run(System.Reflection.Emit.OpCodes.Div_Un, new Int32Value(-2), new Int32Value(2)).__ne8f1c7bc247feea7436d4071());
        // -7 read as uint is 4294967289 = 3 * 1431655763, so the remainder is 0.
        Xunit.Assert.Equal(0, Run(System.Reflection.Emit.OpCodes.Rem_Un, new Int32Value(-7), new Int32Value(3)).__ne8f1c7bc247feea7436d4071());
        // -1 read as ulong is all ones, an odd number, so the remainder mod 2 is 1.
        Xunit.Assert.Equal(1, Run(System.Reflection.Emit.OpCodes.Rem_Un, new Int64Value(-1), new Int64Value(2)).ToInt642());
        // The integer is read as unsigned before it turns into a float: 4294967294 / 2 rather than
        // -1.
        Xunit.Assert.Equal(2147483647f, Run(System.Reflection.Emit.OpCodes.Div_Un, new Int32Value(-2), new SingleValue(2)).ToSingle());
        Xunit.Assert.Equal((double)ulong.MaxValue / 2, Run(System.Reflection.Emit.OpCodes.Div_Un, new Int64Value(-1), new DoubleValue(2)).ToDouble());
    }

    [Xunit.Fact]
    public void IntegerDivisionByZeroThrows() {
        Xunit.Assert.Throws<System.DivideByZeroException>(() => Run(System.Reflection.Emit.OpCodes.Div, new Int32Value(1), new Int32Value(0)));
        Xunit.Assert.Throws<System.DivideByZeroException>(() => Run(System.Reflection.Emit.OpCodes.Rem_Un, new Int64Value(1), new Int64Value(0)));
    }

    [Xunit.Fact]
    public void UnsupportedOperandsAndInstructionsThrow() {
        // mul and rem with a pointer on either side throw.
        Xunit.Assert.Throws<System.InvalidOperationException>(() => Run(System.Reflection.Emit.OpCodes.Mul, Pointer(0x1000), new Int32Value(2)));
        // Pointer with float gives Empty from GetBinaryNumericType.
        Xunit.Assert.Throws<System.InvalidOperationException>(() => Run(System.Reflection.Emit.OpCodes.Sub, Pointer(0x1000), new SingleValue(2)));
        Xunit.Assert.Throws<System.InvalidOperationException>(() => Run(System.Reflection.Emit.OpCodes.Rem, new Int32Value(5), Pointer(0x1000)));
        // add is not among Arithmetic's cases, so it falls through to the throw.
        Xunit.Assert.Throws<System.InvalidOperationException>(() => Run(System.Reflection.Emit.OpCodes.Add, new Int32Value(1), new Int32Value(2)));
    }
}
