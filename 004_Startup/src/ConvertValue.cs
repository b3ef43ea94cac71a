// The delegate the part's code blocks are built from: one value in, one value out
// (e.g. new CodeBlock(new ConvertValue<__Usual, __Usual>(x => ...), "{|x| ...}")).
public delegate TOut ConvertValue<TIn, TOut>(TIn value);
