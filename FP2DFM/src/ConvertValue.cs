// The delegates the part's code blocks are built from (e.g. new CodeBlock(new
// ConvertValue<__Usual, __Usual>(x => ...), "{|x| ...}")): no argument, one, or two, and a value out.
public delegate TOut ProduceValue<TOut>();

public delegate TOut ConvertValue<TIn, TOut>(TIn value);

public delegate TOut CombineValues<TIn1, TIn2, TOut>(TIn1 first, TIn2 second);
