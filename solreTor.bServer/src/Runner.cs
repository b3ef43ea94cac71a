/*
 * Defines internal generic delegates for functions taking zero, one or two arguments.
 */
#pragma warning disable 1591

internal delegate TResult Producer<TResult>();

internal delegate TResult Mapper<T1, TResult>(T1 arg);

internal delegate TResult Combiner<T1, T2, TResult>(T1 first, T2 second);
