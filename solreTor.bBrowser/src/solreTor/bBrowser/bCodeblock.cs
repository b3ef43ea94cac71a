/*
 * Wraps a text expression as a codeblock that is compiled at run time, and evaluates it against an
 * attached object. Compile builds "{|args| expr}" through CreateCodeblock and the runtime
 * Evaluate, and Eval runs the result through __Eval. While either runs, an error block that turns
 * runtime errors into a break is swapped in, so the surrounding catch can record a code in iError:
 * -1 for an empty expression, -2 for a compile failure, -3 for an evaluation failure. When the
 * attached object is a DBSERVER, its work area is selected around the call and the former one is
 * reselected afterwards. Setting the expression, argument list or argument values clears the
 * compiled flag and the error code, so Compile must run again before IsValid can report true.
 */
using System;
using XSharp;
using VO;
using XSharp.RDD;

namespace solreTor.bBrowser
{
	public class bCodeblock  
	{
		/// <summary>
		/// Only the body of the block, without the braces and the parameter list.
		/// </summary>
		protected string cExpression;
		/// <summary>
		/// Stays null until Compile succeeds, and is set back to null when compiling fails.
		/// </summary>
		protected _Codeblock ocbExpression;

		/// <summary>
		/// Comma-separated parameter names placed between the pipes of the block source.
		/// </summary>
		protected String cArgumentList;
		/// <summary>
		/// When null, __Eval passes only the server; otherwise the elements of this array are the
		/// arguments of the call.
		/// </summary>
		protected __Array auArgumentValue;

		/// <summary>
		/// Set by Compile even when compiling fails, so it means "a compile was attempted", not
		/// "the compile succeeded".
		/// </summary>
		protected bool lCompiled;
		protected int iError;

    	protected Object oServer;
    	/// <summary>
    	/// True only when the object given to the constructor or to Use is an instance of DBSERVER;
    	/// it controls all switching of the work area.
    	/// </summary>
    	protected Boolean lDBServer;

		/// <summary>
		/// Error block installed by Compile and Eval, so that a runtime error is raised as a break
		/// and reaches the catch of the calling method.
		/// </summary>
		private sealed class BreakErrorBlock : XSharp.Codeblock
		{
			public BreakErrorBlock() : base(1)
			{
			}

			public override __Usual Eval(params __Usual[] args)
			{
				// Passes on the error object given as the first argument, or NIL when called
				// without arguments.
				return XSharp.RT.Functions._Break(args != null && args.Length > 0 ? args[0] : XSharp.__Usual._NIL);
			}
		}

		public virtual XSharp.__Usual ArgumentList
		{
			get
			{
                return cArgumentList ;
			}
			// A string is taken as it is and a null array gives an empty list. Any other non-empty
			// value is treated as an array and joined with commas, so {"a","b","c"} gives "a,b,c".
			// Other empty values leave the list as it was.
			set
			{
                __Usual vv = value;
                if (XSharp.RT.Functions.IsString(vv))
                {
                    this.cArgumentList = (string) vv;
                } else if (vv == (__Usual) (__Array) null)
                {
                    this.cArgumentList = "";
                }
                else  if (!XSharp.RT.Functions.Empty( vv)) 
                {					
                    this.cArgumentList = "";
                    UInt32 i;
                    UInt32 iCount = XSharp.RT.Functions.ALen((__Array) vv);
                    
                    // All arguments without the last one
                    if (iCount > 1)
                    {
                        for(i=1; i<=iCount-1; i++)
                        {
                            this.cArgumentList = (string) ((__Usual) this.cArgumentList + (((__Array) vv)[(Int32)(i) - 1] + (__Usual) ","));
                        }
                    }
                    
                    // The last element is appended without a trailing comma; with one element the
                    // loop above is skipped and the list is just that element.
                    this.cArgumentList = (string) ((__Usual) this.cArgumentList + ((__Array) vv)[(int) iCount - 1]);
				}
				
				// Any change to the parameters makes the earlier compile stale.
				this.lCompiled = false;
				this.iError    = 0;
			}
		}

		public virtual XSharp.__Array ArgumentValues
		{
			get
			{
                return this.auArgumentValue ; 
			}
			set
			{
                __Array vv = value;
                this.auArgumentValue = vv;
				this.lCompiled = false;
				this.iError    = 0;
			}
		}

		public virtual _Codeblock Block
		{
			get
			{
                return  this.ocbExpression ; 
			}
		}

		public virtual int ErrorNo
		{
			get
			{
                return  this.iError ;
			}
		}

		public virtual string Expression
		{
			get
			{
                return this.cExpression ; 
			}
			set
			{
                string vv = value;
                this.cExpression = vv;
                
				this.lCompiled = false;
				this.iError    = 0;
			}
		}

		public virtual Object Server
		{
			get
			{
                return  this.oServer ;
			}
		}
	
		/// <summary>
		/// Both arguments are optional. A non-string expression leaves the expression empty, and a
		/// non-object server leaves no server attached.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] {"cExpression","oServer"})]
        public bCodeblock([System.Runtime.CompilerServices.CompilerGenerated] params __Usual [] args)
        {
            this.cExpression = this.cExpression ?? "";
            this.cArgumentList = this.cArgumentList ?? "";

            Int32 nArgCount = args != null ? args.Length : 0;
            __Usual cExpression = nArgCount >= 1 ? args[0] : XSharp.__Usual._NIL;
            __Usual oServer = nArgCount >= 2 ? args[1] : XSharp.__Usual._NIL;

            // At construction the list has just been set to "", so it becomes "Server" and the
            // compiled block takes the server as its single parameter.
            if (XSharp.RT.Functions.Empty(this.cArgumentList))
            {
                this.cArgumentList = "Server";
            }

            if (XSharp.RT.Functions.IsString(cExpression))
            {
                this.cExpression = (string) cExpression;
            }

            if (XSharp.RT.Functions.IsObject(oServer))
            {
                this.oServer = __Usual.ToObject(oServer);
                this.lDBServer = XSharp.RT.Functions.IsInstanceOf(this.oServer, "DBSERVER");
            }
            
         }

		/// <summary>
		/// Calls the compiled block directly, with no error handling and no work area switch; Eval
		/// adds both. Arguments passed to this method are ignored.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
public virtual XSharp.__Usual __Eval([System.Runtime.CompilerServices.CompilerGenerated] params __Usual [] args)
         {
            __Usual __retval = default(__Usual);

            if (this.auArgumentValue == null)
            {
            __retval = ((XSharp.Codeblock) this.ocbExpression).Eval(XSharp.__Usual.FromObject(this.oServer));}
            else
            {
                // Sends EVAL to the codeblock with the elements of the stored array as separate
                // arguments.
                __retval = XSharp.RT.Functions._SendClassParams((object) this.ocbExpression, "EVAL", this.auArgumentValue);
            }
            
            return __retval;

         }


		/// <summary>
		/// Returns true only when iError is still 0 after compiling.
		/// </summary>
		public virtual bool Compile()
		{
            bool __retval = default(bool);

			__Usual uOldErrorBlock;
			UInt32 iWorkarea = 0;

			iError = 0;
			uOldErrorBlock = XSharp.RT.Functions.ErrorBlock( new BreakErrorBlock() );

			this.lCompiled = true;

			if ( XSharp.RT.Functions.Empty( this.cExpression) )
			   this.iError    = -1;    // No Expression String

			else
			{
				if ( this.lDBServer == true )
				{
					// iWorkarea keeps the previous work area only when a switch happened; 0 marks
					// that nothing has to be restored.
					iWorkarea = XSharp.RT.Functions.VoDbGetSelect();
					if ( XSharp.RT.Functions.IVarGet( this.oServer, "WorkArea") != iWorkarea )
					{
						XSharp.RT.Functions.VoDbSetSelect((Int32) XSharp.RT.Functions.IVarGet( this.oServer, "WorkArea"));
					}
					else
					{
						iWorkarea = 0;
					}
				}

				try
				{
					try
					{
						XSharp.Internal.CompilerServices.EnterBeginSequence();
						if ( this.iError == 0 )
						{
							this.ocbExpression = CreateCodeblock( this.cExpression);
						}
					}
					finally
					{
						XSharp.Internal.CompilerServices.ExitBeginSequence();
					}
				}
				catch (Exception oException)
				{

					// A failed compile also drops any block compiled earlier.
					iError    = -2;    // Compile Error
					ocbExpression = null;
				}

				if ( this.lDBServer == true && iWorkarea != 0 )
				{
					XSharp.RT.Functions.VoDbSetSelect((Int32)  iWorkarea);
				}
			}
						// The previous error block is put back whether compiling succeeded or
						// failed.
						XSharp.RT.Functions.ErrorBlock( (XSharp.Codeblock)  uOldErrorBlock);

			__retval = (Boolean) (this.iError == 0);
            return __retval;

		}

		/// <summary>
		/// With argument list "Server" and expression "Server:FIELDGET(1)", this evaluates the
		/// source "{|Server| Server:FIELDGET(1)}" and returns the block it yields.
		/// </summary>
		public virtual _Codeblock CreateCodeblock(String cExpression)
		{
            _Codeblock __retval = default(_Codeblock);
            __retval = (_Codeblock) __Usual.ToObject(XSharp.RT.Functions.Evaluate( "{|" +  this.cArgumentList + "| " + cExpression + "}"));
            return __retval;

		}

		/// <summary>
		/// The arguments given to this method are ignored; the values come from the fields. On an
		/// error it records -3 and returns NIL, because uResult keeps its default.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
public virtual XSharp.__Usual Eval([System.Runtime.CompilerServices.CompilerGenerated] params __Usual [] args)
         {
            __Usual __retval = default(__Usual);

			__Usual uResult = default(__Usual);
			__Usual uOldErrorBlock;
			UInt32 iWorkarea;

			uOldErrorBlock = XSharp.RT.Functions.ErrorBlock( new BreakErrorBlock());

			try
			{
				try
				{
					XSharp.Internal.CompilerServices.EnterBeginSequence();
					if ( this.lDBServer == true )
					{
						iWorkarea = XSharp.RT.Functions.VoDbGetSelect();
						// If the server's work area is already selected, the block is evaluated at
						// once; otherwise that area is selected, the block evaluated, and the
						// previous area selected again.
						if ( XSharp.RT.Functions.IVarGet( this.oServer, "WorkArea") == iWorkarea )
						{
							uResult = this.__Eval();
						}
						else
						{
							XSharp.RT.Functions.VoDbSetSelect((Int32) XSharp.RT.Functions.IVarGet( this.oServer, "WorkArea"));
							uResult = this.__Eval();
							XSharp.RT.Functions.VoDbSetSelect((Int32) iWorkarea);
						}
					}
					else
					{
						uResult = this.__Eval();
					}
				}
				finally
				{
					XSharp.Internal.CompilerServices.ExitBeginSequence();
				}
			}
			catch (Exception oException)
			{
				iError    = -3;  // Evaluation Error
			}
			
						XSharp.RT.Functions.ErrorBlock( (XSharp.Codeblock) uOldErrorBlock);
						
			
			__retval = (__Usual) uResult;
            return __retval;


         }

		/// <summary>
		/// Returns the 1-based position of a name in the argument list, compared without regard to
		/// case, or 0 when it is absent. For "Server,nRow,nCol" and "ncol", the pieces "SERVER"
		/// (s=1, e=7) and "NROW" (s=8, e=12) don't match, then s=13 with no comma left gives "NCOL"
		/// and returns 3. Spaces after commas stay part of a name.
		/// </summary>
		public virtual UInt32 GetArgumentPos(String cArgument)
        {
            UInt32 __retval = default(UInt32);

			String cTmp = "";
			cArgument = XSharp.Core.Functions.Upper( cArgument);
			
			UInt32 i = 0;
			UInt32 iBuf = XSharp.Core.Functions.SLen( this.cArgumentList);
			UInt32 s = 1;
			UInt32 e = XSharp.Core.Functions.At2( ",", this.cArgumentList);

			// With an empty list iBuf is 0, so the loop never runs and the result is 0.
			while ( s > 0 && s <= iBuf )
			{  
				i++;
				if ( e == 0 )
				{
					cTmp = XSharp.Core.Functions.Upper( XSharp.Core.Functions.SubStr2( this.cArgumentList, s));
				}
				else
				{
					cTmp = XSharp.Core.Functions.Upper( XSharp.Core.Functions.SubStr3( this.cArgumentList, s, e - s));
				}
				
				if ( cTmp == cArgument ) 
				{ 
					__retval = (UInt32) i;
					break;
				}
				
				// When no comma is left, e is 0 and the last entry has been checked, so the loop
				// ends here.
				if ( e == 0 )
				{
					break;
				}
				s = e + 1;
				e = XSharp.Core.Functions.At3( ",", this.cArgumentList, s);
			}
			
			
			return __retval;
        }

		public virtual bool IsCompiled()
        {
            bool __retval = default(bool);

			__retval = (Boolean) this.lCompiled;
			      
			
			return __retval;
        }

		/// <summary>
		/// False unless a compile ran without error. With lNilCheck true the block is also
		/// evaluated, and a NIL result counts as invalid.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] {"lNilCheck"})]
public virtual XSharp.__Usual IsValid([System.Runtime.CompilerServices.CompilerGenerated] params __Usual [] args)
         {
            __Usual __retval = default(__Usual);

            Int32 nArgCount = args != null ? args.Length : 0;
            __Usual lNilCheck = nArgCount >= 1 ? args[0] : XSharp.__Usual._NIL;

			try
			{
				Boolean lOk;
			
                XSharp.RT.Functions.Default(ref lNilCheck, false);
				if ( !this.lCompiled  || this.iError !=0 )
					lOk = false;
				else if ( (Boolean) lNilCheck && this.Eval() == XSharp.__Usual._NIL )
					lOk = false;
				else
					lOk = true;
					
				
				__retval = (__Usual) lOk;
                return __retval;
            }
           finally
           {
               // Writes the defaulted value back into the caller's argument slot.
               if (nArgCount >= 1)
               {
                   args[0] = lNilCheck;
               }

           }
         }

		/// <summary>
		/// Attaches a new server. A non-object argument keeps the current one. The compiled state
		/// is not reset, and the result is always true.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] {"oServer"})]
public virtual XSharp.__Usual Use([System.Runtime.CompilerServices.CompilerGenerated] params __Usual [] args)
         {
            Int32 nArgCount = args != null ? args.Length : 0;
            __Usual oServer = nArgCount >= 1 ? args[0] : XSharp.__Usual._NIL;

            if (XSharp.RT.Functions.IsObject(oServer))
            {
                this.oServer = __Usual.ToObject(oServer);
                this.lDBServer = XSharp.RT.Functions.IsInstanceOf(this.oServer, "DBSERVER");
            }

            return true;

         }
	}
}
