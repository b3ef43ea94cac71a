// The delegate types the decompiled code builds its code blocks from (one argument: AScan
// conditions; two arguments: ASort orders), declared for this assembly as solreTor.bServer does in Runner.cs.
internal delegate TResult ValueConverter<T1, TResult>(T1 arg);

internal delegate TResult BinaryFunc<T1, T2, TResult>(T1 first, T2 second);
