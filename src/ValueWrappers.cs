public partial class ValueWrappers {
    /// <summary>
    /// Does Arithmetic with another value type
    /// 
    /// Throws InvalidOperationException in case of type mismatch
    /// </summary>
    private unsafe Operand Subtract(Operand value, Operand other, bool checkOverflow, bool isUnsigned) {
        // The switch dispatches on the type code GetBinaryNumericType returns for the pair. UInt32
        // and UInt64 are handled as pointer results, since both of those cases build a
        // PointerValue. Any code without a case falls through to the InvalidOperationException at
        // the end.
        System.TypeCode typeCode = GetBinaryNumericType(value, other);
        switch (typeCode) {
            case System.TypeCode.Int32: {
                int result;
                // isUnsigned decides how the same 32 bits are read. Unchecked, both views give the
                // same bit pattern. Under checkOverflow they differ: 1 - 2 is fine signed (-1) but
                // throws OverflowException as uint.
                if (isUnsigned) {
                    uint left, right;
                    left = value.ToUInt32();
                    right = other.ToUInt32();
                    if (checkOverflow) {
                        // Only the uint subtraction sits inside checked, and the cast to int
                        // outside it just reinterprets the bits. So 3000000000u - 0u passes the
                        // check and, in an unchecked context, becomes -1294967296.
                        result = (int)checked(left - right);
                    } else {
                        // Unchecked uint subtraction wraps modulo 2^32: 1u - 2u gives 4294967295,
                        // which the cast turns into -1.
                        result = (int)(left - right);
                    }
                } else {
                    int left, right;
                    // Both operands are read through the same int-returning method, so the signed
                    // branch never mixes conversions.
                    left = value.__ne8f1c7bc247feea7436d4071();
                    right = other.__ne8f1c7bc247feea7436d4071();
                    if (checkOverflow) {
                        // The signed check throws OverflowException for any difference outside the
                        // int range, such as int.MinValue - 1.
                        result = checked(left - right);
                    } else {
                        result = left - right;
                    }
                }
                return new Int32Value(result);
            }
            case System.TypeCode.UInt32: {
                int offset;
                if (isUnsigned) {
                    uint left, right;
                    left = value.ToUInt32();
                    right = other.ToUInt32();
                    if (checkOverflow) {
                        // The difference of the two operand values becomes the address of the
                        // result. The result is an offset between them, not a location added onto
                        // either pointer.
                        offset = (int)checked(left - right);
                    } else {
                        offset = (int)(left - right);
                    }
                } else {
                    int left, right;
                    left = value.__ne8f1c7bc247feea7436d4071();
                    right = other.__ne8f1c7bc247feea7436d4071();
                    if (checkOverflow) {
                        offset = checked(left - right);
                    } else {
                        offset = left - right;
                    }
                }
                // The operand whose __n3edbcaf9d616aa1c360cf8b0() result equals typeCode supplies
                // the element type. If value's result does not match, other is cast to
                // PointerValue instead.
                PointerValue pointer = value.__n3edbcaf9d616aa1c360cf8b0() != typeCode ? (PointerValue)other : (PointerValue)value;
                // IntPtr turns the offset into the void* that Pointer.Box needs. Box pairs that
                // address with the pointer's value type, so the result keeps the same type as the
                // source pointer.
                void* voidPtr = new System.IntPtr(offset).ToPointer();
                return new PointerValue(System.Reflection.Pointer.Box(voidPtr, pointer.GetValueType()), pointer.GetValueType());
            }
            case System.TypeCode.Int64: {
                long result;
                if (isUnsigned) {
                    ulong left, right;
                    left = value.ToUInt64();
                    right = other.ToUInt64();
                    if (checkOverflow) {
                        // As in the 32-bit branch, only the ulong subtraction is checked; the cast
                        // to long only reinterprets the 64 bits.
                        result = (long)checked(left - right);
                    } else {
                        result = (long)(left - right);
                    }
                } else {
                    long left, right;
                    // ToInt642 supplies the long value used by every signed 64-bit branch in this
                    // class.
                    left = value.ToInt642();
                    right = other.ToInt642();
                    if (checkOverflow) {
                        result = checked(left - right);
                    } else {
                        result = left - right;
                    }
                }
                return new Int64Value(result);
            }
            case System.TypeCode.UInt64: {
                long offset;
                if (isUnsigned) {
                    ulong left, right;
                    left = value.ToUInt64();
                    right = other.ToUInt64();
                    if (checkOverflow) {
                        offset = (long)checked(left - right);
                    } else {
                        offset = (long)(left - right);
                    }
                } else {
                    long left, right;
                    left = value.ToInt642();
                    right = other.ToInt642();
                    if (checkOverflow) {
                        offset = checked(left - right);
                    } else {
                        offset = left - right;
                    }
                }
                // The operand is picked the same way as in the 32-bit pointer case.
                PointerValue pointer = value.__n3edbcaf9d616aa1c360cf8b0() != typeCode ? (PointerValue)other : (PointerValue)value;
                // new IntPtr(long) throws OverflowException in a 32-bit process when the offset
                // does not fit in 32 bits.
                void* voidPtr = new System.IntPtr(offset).ToPointer();
                return new PointerValue(System.Reflection.Pointer.Box(voidPtr, pointer.GetValueType()), pointer.GetValueType());
            }
            case System.TypeCode.Single: {
                float left, right;
                // For floating types, isUnsigned does not change the arithmetic. It only passes
                // each operand through ReinterpretValue before the conversion to float. No
                // overflow check applies: an out-of-range result becomes infinity instead of
                // throwing.
                left = (isUnsigned ? value.ReinterpretValue() : value).ToSingle();
                right = (isUnsigned ? other.ReinterpretValue() : other).ToSingle();
                return new SingleValue(left - right);
            }
            case System.TypeCode.Double: {
                double left, right;
                left = (isUnsigned ? value.ReinterpretValue() : value).ToDouble();
                right = (isUnsigned ? other.ReinterpretValue() : other).ToDouble();
                return new DoubleValue(left - right);
            }
        }
        throw new System.InvalidOperationException();
    }

    /// <summary>
    /// Multiply mirrors Subtract's integer and floating branches but has no pointer cases, so
    /// UInt32 and UInt64 type codes reach the throw.
    /// </summary>
    private Operand Multiply(Operand value, Operand other, bool checkOverflow, bool isUnsigned) {
        switch (GetBinaryNumericType(value, other)) {
            case System.TypeCode.Int32: {
                int result;
                if (isUnsigned) {
                    uint left, right;
                    left = value.ToUInt32();
                    right = other.ToUInt32();
                    if (checkOverflow) {
                        // For example, 65536u * 65536u is 2^32. Here that throws
                        // OverflowException; the unchecked branch below wraps it to 0.
                        result = (int)checked(left * right);
                    } else {
                        result = (int)(left * right);
                    }
                } else {
                    int left, right;
                    left = value.__ne8f1c7bc247feea7436d4071();
                    right = other.__ne8f1c7bc247feea7436d4071();
                    if (checkOverflow) {
                        // int.MinValue * -1 throws here, while the unchecked branch wraps it back
                        // to int.MinValue.
                        result = checked(left * right);
                    } else {
                        result = left * right;
                    }
                }
                return new Int32Value(result);
            }
            case System.TypeCode.Int64: {
                long result;
                if (isUnsigned) {
                    ulong left, right;
                    left = value.ToUInt64();
                    right = other.ToUInt64();
                    if (checkOverflow) {
                        result = (long)checked(left * right);
                    } else {
                        result = (long)(left * right);
                    }
                } else {
                    long left, right;
                    left = value.ToInt642();
                    right = other.ToInt642();
                    if (checkOverflow) {
                        result = checked(left * right);
                    } else {
                        result = left * right;
                    }
                }
                return new Int64Value(result);
            }
            case System.TypeCode.Single: {
                float left, right;
                left = (isUnsigned ? value.ReinterpretValue() : value).ToSingle();
                right = (isUnsigned ? other.ReinterpretValue() : other).ToSingle();
                return new SingleValue(left * right);
            }
            case System.TypeCode.Double: {
                double left, right;
                left = (isUnsigned ? value.ReinterpretValue() : value).ToDouble();
                right = (isUnsigned ? other.ReinterpretValue() : other).ToDouble();
                return new DoubleValue(left * right);
            }
        }
        throw new System.InvalidOperationException();
    }

    /// <summary>
    /// Divide takes no checkOverflow flag. Integer division by zero still throws
    /// DivideByZeroException in each integer branch.
    /// </summary>
    private Operand Divide(Operand value, Operand other, bool isUnsigned) {
        switch (GetBinaryNumericType(value, other)) {
            case System.TypeCode.Int32: {
                int result;
                if (isUnsigned) {
                    uint left, right;
                    left = value.ToUInt32();
                    right = other.ToUInt32();
                    // Unsigned division gives a different answer on the same bits. 0xFFFFFFFE read
                    // as uint and divided by 2 gives 2147483647, while read as int it is -2, and
                    // -2 / 2 gives -1.
                    result = (int)(left / right);
                } else {
                    int left, right;
                    left = value.__ne8f1c7bc247feea7436d4071();
                    right = other.__ne8f1c7bc247feea7436d4071();
                    // C# integer division truncates toward zero, so -7 / 2 is -3, not -4.
                    result = left / right;
                }
                return new Int32Value(result);
            }
            case System.TypeCode.Int64: {
                long result;
                if (isUnsigned) {
                    ulong left, right;
                    left = value.ToUInt64();
                    right = other.ToUInt64();
                    result = (long)(left / right);
                } else {
                    long left, right;
                    left = value.ToInt642();
                    right = other.ToInt642();
                    result = left / right;
                }
                return new Int64Value(result);
            }
            case System.TypeCode.Single: {
                float left, right;
                left = (isUnsigned ? value.ReinterpretValue() : value).ToSingle();
                right = (isUnsigned ? other.ReinterpretValue() : other).ToSingle();
                // Floating division by zero does not throw: 1 / 0 gives infinity and 0 / 0 gives
                // NaN.
                return new SingleValue(left / right);
            }
            case System.TypeCode.Double: {
                double left, right;
                left = (isUnsigned ? value.ReinterpretValue() : value).ToDouble();
                right = (isUnsigned ? other.ReinterpretValue() : other).ToDouble();
                return new DoubleValue(left / right);
            }
        }
        throw new System.InvalidOperationException();
    }

    private Operand Modulo(Operand value, Operand other, bool isUnsigned) {
        // Only integer types are accepted; floating or pointer operands throw
        // InvalidOperationException.
        switch (GetBinaryNumericType(value, other)) {
            case System.TypeCode.Int32: {
                if (isUnsigned) {
                    uint left, right;
                    left = value.ToUInt32();
                    right = other.ToUInt32();
                    // The same bits give different remainders. -7 stored as uint is 4294967289,
                    // which is exactly 3 * 1431655763, so this branch returns 0 where the signed
                    // branch returns -1.
                    return new Int32Value((int)(left % right));
                } else {
                    int left, right;
                    left = value.__ne8f1c7bc247feea7436d4071();
                    right = other.__ne8f1c7bc247feea7436d4071();
                    // The remainder takes the sign of the left operand: -7 % 3 is -1 and 7 % -3 is
                    // 1. A zero divisor throws DivideByZeroException.
                    return new Int32Value(left % right);
                }
            }
            case System.TypeCode.Int64: {
                if (isUnsigned) {
                    ulong left, right;
                    left = value.ToUInt64();
                    right = other.ToUInt64();
                    // The 64-bit unsigned remainder is computed on ulong values and its bits are
                    // reinterpreted as long, the same way as in the 32-bit case.
                    return new Int64Value((long)(left % right));
                } else {
                    long left, right;
                    left = value.ToInt642();
                    right = other.ToInt642();
                    return new Int64Value(left % right);
                }
            }
        }
        // Single, Double, pointer and any other type codes end here, because Modulo handles only
        // the two integer cases.
        throw new System.InvalidOperationException();
    }
}
