/// <summary>
/// Runs a few IL arithmetic instructions through ValueWrappers.Arithmetic and prints each result.
/// </summary>
public static class Program {
    public static unsafe void Main() {
        ValueWrappers wrappers = new ValueWrappers();
        // Boxing lets PointerValue unbox the address 0x1008 whenever one of its conversions reads
        // it.
        PointerValue pointer = new PointerValue(System.Reflection.Pointer.Box((void*)0x1008, typeof(int*)), typeof(int*));
        Print("sub 7 - 12", wrappers.Arithmetic(System.Reflection.Emit.OpCodes.Sub, new Int32Value(7), new Int32Value(12)));
        // As the tests show for long*, the 8 is taken as bytes, not elements, so the result is a
        // PointerValue at 0x1000.
        Print("sub 0x1008 - 8", wrappers.Arithmetic(System.Reflection.Emit.OpCodes.Sub, pointer, new Int32Value(8)));
        Print("mul.ovf 1000 * 3000", wrappers.Arithmetic(System.Reflection.Emit.OpCodes.Mul_Ovf, new Int32Value(1000), new Int32Value(3000)));
        // div.un reads -2 as 0xFFFFFFFE, so this prints 2147483647 rather than -1.
        Print("div.un -2 / 2", wrappers.Arithmetic(System.Reflection.Emit.OpCodes.Div_Un, new Int32Value(-2), new Int32Value(2)));
        Print("rem -7 % 3", wrappers.Arithmetic(System.Reflection.Emit.OpCodes.Rem, new Int32Value(-7), new Int32Value(3)));
    }

    private static void Print(string label, Operand result) {
        // ToInt642 prints every result as a long, whatever its kind, including a pointer's
        // address.
        System.Console.WriteLine(label + " = " + result.GetType().Name + " " + result.ToInt642());
    }
}
