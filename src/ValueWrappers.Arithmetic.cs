public partial class ValueWrappers {
    /// <summary>
    /// Evaluates an IL arithmetic instruction (sub, mul, div, rem and their .ovf and .un forms) on
    /// two stack values, value being the one pushed first.
    ///
    /// Throws InvalidOperationException for any other instruction or a type mismatch.
    /// </summary>
    public Operand Arithmetic(System.Reflection.Emit.OpCode opCode, Operand value, Operand other) {
        switch (opCode.Name) {
            case "sub": return Subtract(value, other, false, false);
            case "sub.ovf": return Subtract(value, other, true, false);
            case "sub.ovf.un": return Subtract(value, other, true, true);
            case "mul": return Multiply(value, other, false, false);
            case "mul.ovf": return Multiply(value, other, true, false);
            case "mul.ovf.un": return Multiply(value, other, true, true);
            case "div": return Divide(value, other, false);
            case "div.un": return Divide(value, other, true);
            case "rem": return Modulo(value, other, false);
            case "rem.un": return Modulo(value, other, true);
        }
        throw new System.InvalidOperationException();
    }

    /// <summary>
    /// The type code a binary operation runs in: a pointer's code with an integer, Int64 for Int32
    /// with Int64, Double or Single for floats with numbers, and Empty for a pointer with a float.
    /// </summary>
    private static System.TypeCode GetBinaryNumericType(Operand value, Operand other) {
        System.TypeCode left = value.__n3edbcaf9d616aa1c360cf8b0();
        System.TypeCode right = other.__n3edbcaf9d616aa1c360cf8b0();
        if (left == right) {
            return left;
        }
        bool leftInteger = left == System.TypeCode.Int32 || left == System.TypeCode.Int64;
        bool rightInteger = right == System.TypeCode.Int32 || right == System.TypeCode.Int64;
        bool leftFloat = left == System.TypeCode.Single || left == System.TypeCode.Double;
        bool rightFloat = right == System.TypeCode.Single || right == System.TypeCode.Double;
        if (leftInteger && rightInteger) {
            return System.TypeCode.Int64;
        }
        if ((leftInteger || leftFloat) && (rightInteger || rightFloat)) {
            return left == System.TypeCode.Double || right == System.TypeCode.Double ? System.TypeCode.Double : System.TypeCode.Single;
        }
        if (!leftFloat && rightInteger) {
            return left;
        }
        if (leftInteger && !rightFloat) {
            return right;
        }
        return System.TypeCode.Empty;
    }
}
