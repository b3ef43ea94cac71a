// The delegate types this part's compiled codeblocks (CodeBlock, CodeBlock2, CodeBlock3 of the
// runtime stand-in) are built from, declared nowhere: ValueMapper for one-argument blocks
// ({|x| ...}, AScan), ValueCombiner for two-argument blocks ({|x,y| ...}, ASort) and
// ResultFactory for blocks of no argument ({|| ...}, order keys and filters), which the code
// writes both as "() => ..." and as "args => ...".
using System;
using XSharp;

internal delegate TResult ValueMapper<TArg, TResult>(TArg x);

internal delegate TResult ValueCombiner<TArg1, TArg2, TResult>(TArg1 x, TArg2 y);

internal sealed class ResultFactory<TResult>
{
	private readonly Delegate _body;

	public ResultFactory(Func<TResult> body)
	{
		_body = body;
	}

	public ResultFactory(Func<__Usual[], TResult> body)
	{
		_body = body;
	}

	public static implicit operator Delegate(ResultFactory<TResult> oFactory) => oFactory._body;
}
