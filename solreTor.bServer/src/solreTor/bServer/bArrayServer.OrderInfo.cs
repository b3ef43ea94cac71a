/*
 * Answers order queries for an array-backed data server by dispatching on a numeric info code to
 * read or change per-order data in the two-dimensional auOrder array, which holds one row per
 * order. The order number defaults to the current order. Most codes first check that it lies
 * between 1 and iOrderCount and give a fallback value when it does not. Some codes call OrderInfo
 * recursively, and the scope and count codes move the record pointer, so the pointer is saved and
 * restored or a notification is re-sent around them. Errors raised inside the dispatch become a
 * break, which is caught, recorded through __CreateErrorInfo and passed to Error, and the resolved
 * order number is written back into the argument array.
 */
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
#pragma warning disable RS0016 // Add public types and members to the declared API
using System;
using XSharp;
using XSharp.RT;
namespace solreTor.bServer
{
public partial class bArrayServer : VO.DataServer 
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { "iInfoType", "uReserved", "iOrderNo", "uValueNew" })]
	public virtual __Usual OrderInfo(params __Usual[] o) {
		// A null argument array counts as no arguments, so every parameter below becomes NIL.
		int argCount = o == null ? 0 : o.Length;
		__Usual iInfoType = argCount < 1 ? __Usual._NIL : o[0];
		__Usual uReserved = argCount < 2 ? __Usual._NIL : o[1];
		__Usual iOrderNo = argCount < 3 ? __Usual._NIL : o[2];
		__Usual uValueNew = argCount < 4 ? __Usual._NIL : o[3];
		__Usual retval = default(__Usual);
		__Usual oldError;
		try {
		if (Functions.Empty(iOrderNo)) {
			// An empty or missing order number means the current order, and the finally block
			// hands this resolved value back to the caller.
			iOrderNo = (long)this.iOrderNo;
		}
		this.lErrorFlag = false;
		// Installs an error block that breaks with the error object, so runtime errors inside the
		// sequence reach the catch below as exceptions; the previous block is kept so it can be
		// restored on both paths.
		oldError = Functions.ErrorBlock(new CodeBlock(new Mapper<__Usual, __Usual>(Callbacks.Instance.BreakErrorNine), "{|oError| _Break(oError)}"));
		try {
		try {
			XSharp.Internal.CompilerServices.EnterBeginSequence();
			// Each code is tested in turn, and a code that matches none leaves retval as NIL.
			if (iInfoType == 44) {
				retval = this.iOrderCount;
			} else {
				if (iInfoType == 6) {
					retval = this.iOrderNo;
				} else {
					if (iInfoType == 26) {
						// An out-of-range order number reports the total record count from
						// iLastRec instead of a key count.
						if (!Functions.Between(iOrderNo, 1, checked((long)this.iOrderCount))) {
							retval = this.iLastRec;
						} else {
							if (this.oSelection == null) {
								// When columns 10 and 11 of the current order are both NIL, the
								// stored count in column 7 is returned; otherwise the keys between
								// top and bottom are counted by moving the pointer.
								if (auOrder[checked((int)this.iOrderNo) - 1, 10 - 1] == __Usual._NIL && auOrder[checked((int)this.iOrderNo) - 1, 11 - 1] == __Usual._NIL) {
									retval = auOrder[(int)iOrderNo - 1, 7 - 1];
								} else {
									retval = 0;
									__Usual natural_recno = this.RecordSave();
									this.__GoTop();
									if (!EoF) {
										// Recursing with code 3 and order 0 reads the key position
										// of the current record in the current order; e.g. top at
										// position 3 and bottom at 7 gives 7 - 3 + 1 = 5 keys.
										int ntop = (int)this.OrderInfo(3, __Usual._NIL, 0);
										this.__GoBottom();
										int nbottom = (int)this.OrderInfo(3, __Usual._NIL, 0);
										if (ntop <= nbottom) {
											retval = Functions.Max(0, checked(nbottom - ntop + 1));
										}
									}
									// Restores the saved record so that counting leaves the
									// caller's position unchanged.
									this.RecordRestore(natural_recno);
								}
							} else {
								// Order Scope and Join
								retval = 0;
								__Usual natural_recno2 = this.RecordSave();
								// With a selection, the count covers only keys matching
								// SelectionValue: the first seek finds the start, the second seek
								// with the extra flag sets the end, and no match leaves the count
								// at 0.
								if (this.__Seek(oSelection.SelectionValue, true)) {
									int ntop = (int)this.OrderInfo(3, __Usual._NIL, 0);
									this.__Seek(oSelection.SelectionValue, false, true);
									int nbottom = (int)this.OrderInfo(3, __Usual._NIL, 0);
									if (ntop <= nbottom) {
										retval = Functions.Max(0, checked(nbottom - ntop + 1));
									}
								}
								this.RecordRestore(natural_recno2);
							}
						}
					} else {
						if (iInfoType == 48) {
							if (!Functions.Between(iOrderNo, 1, checked((long)this.iOrderCount))) {
								retval = this.iLastRec;
							} else {
								retval = auOrder[(int)iOrderNo - 1, 7 - 1];
							}
						} else {
							if (iInfoType == 3) {
								if (!Functions.Between(iOrderNo, 1, checked((long)this.iOrderCount))) {
									retval = this.iRecNo;
								} else {
									// For the current order the cached position in column 6 is
									// returned; for any other order the position is computed from
									// the current record.
									if (iOrderNo == this.iOrderNo) {
										retval = auOrder[(int)iOrderNo - 1, 6 - 1];
									} else {
										retval = this.OrderKeyNoToRecord(iOrderNo, this.iRecNo);
									}
									// A numeric new value moves the pointer only on the current
									// order, and the position from before the move is still
									// returned.
									if (Functions.IsNumeric(uValueNew) && iOrderNo == this.iOrderNo) {
										this.OrderKeyGoTo(uValueNew);
									}
								}
							} else {
								if (iInfoType == 4) {
									retval = this.iRecNo;
								} else {
									if (iInfoType == 2) {
										if (!Functions.Between(iOrderNo, 1, checked((long)this.iOrderCount))) {
											retval = "";
										} else {
											retval = auOrder[(int)iOrderNo - 1, 1 - 1];
										}
									} else {
										if (iInfoType == 23) {
											if (!Functions.Between(iOrderNo, 1, checked((long)this.iOrderCount))) {
												retval = false;
											} else {
												// True when column 4 of the order row is empty.
												retval = Functions.Empty(auOrder[(int)iOrderNo - 1, 4 - 1]);
											}
										} else {
											if (iInfoType == 1) {
												if (!Functions.Between(iOrderNo, 1, checked((long)this.iOrderCount))) {
													retval = "";
												} else {
													retval = auOrder[(int)iOrderNo - 1, 3 - 1];
												}
											} else {
												if (iInfoType == 22) {
													if (!Functions.Between(iOrderNo, 1, checked((long)this.iOrderCount))) {
														retval = false;
													} else {
														retval = auOrder[(int)iOrderNo - 1, 5 - 1];
													}
												} else {
													if (iInfoType == 24) {
														retval = "U";
														if (Functions.Between(iOrderNo, 1, checked((long)this.iOrderCount))) {
															__Usual oValue;
															// Column 2 is evaluated against this server and the
															// type letter of the result is returned; an
															// out-of-range order gives "U".
															oValue = Functions.Eval(auOrder[(int)iOrderNo - 1, 2 - 1], this);
															// Dirty hack, but nonetheless usefull
															retval = Functions.ValType(oValue);
														}
													} else {
														if (iInfoType == 25) {
															retval = 0;
															if (Functions.Between(iOrderNo, 1, checked((long)this.iOrderCount))) {
																__Usual oValue;
																oValue = Functions.Eval(auOrder[(int)iOrderNo - 1, 2 - 1], this);
																if (Functions.IsString(oValue)) {
																	// The length follows the evaluated key: the string
																	// length, 8 for a date, 1 for a logic, the width of
																	// Str for a number, and otherwise 0.
																	retval = XSharp.Core.Functions.SLen((string)oValue);
																} else {
																	if (Functions.IsDate(oValue)) {
																		retval = 8;
																	} else {
																		if (Functions.IsLogic(oValue)) {
																			retval = 1;
																		} else {
																			if (Functions.IsNumeric(oValue)) {
																				retval = XSharp.Core.Functions.SLen(Functions.Str(oValue));
																			}
																		}
																	}
																}
															}
														} else {
															if (iInfoType == 28) {
																retval = 0;
																if (Functions.Between(iOrderNo, 1, checked((long)this.iOrderCount))) {
																	__Usual oValue;
																	oValue = Functions.Eval(auOrder[(int)iOrderNo - 1, 2 - 1], this);
																	if (Functions.IsNumeric(oValue)) {
																		oValue = Functions.Str(oValue);
																		// Decimals are counted after the last decimal
																		// separator in Str's text; e.g. "123.45" has length
																		// 6 with the separator at position 4, giving 2, and
																		// text with no separator leaves 0.
																		uint cDecimalSep = XSharp.Core.Functions.RAt(XSharp.Core.Functions.Chr(XSharp.Core.Functions.SetDecimalSep()), (string)oValue);
																		if (cDecimalSep != 0) {
																			retval = checked(XSharp.Core.Functions.SLen((string)oValue) - cDecimalSep);
																		}
																	}
																}
															} else {
																if (iInfoType == 38) {
																	if (Functions.Between(iOrderNo, 1, checked((long)this.iOrderCount))) {
																		retval = Functions.Eval(auOrder[(int)iOrderNo - 1, 2 - 1], this);
																	}
																} else {
																	if (iInfoType == 5) {
																		retval = "";
																		if (Functions.Between(iOrderNo, 1, checked((long)this.iOrderCount))) {
																			// Returns the old column 9 value and replaces it
																			// only when a string is supplied.
																			retval = auOrder[(int)iOrderNo - 1, 9 - 1];
																			if (Functions.IsString(uValueNew)) {
																				auOrder[(int)iOrderNo - 1, 9 - 1] = uValueNew;
																			}
																		}
																	} else {
																		if (iInfoType == 39) {
																			if (Functions.Between(iOrderNo, 1, checked((long)this.iOrderCount))) {
																				retval = auOrder[(int)iOrderNo - 1, 10 - 1];
																				// Any fourth argument, even NIL, counts as a new
																				// value. The change goes ahead only when Notify(2)
																				// returns true: pending edits are committed first,
																				// and the pointer is moved to the top with
																				// notifications suspended before Notify(10) is sent.
																				if (argCount >= 4) {
																					if (this.Notify(2)) {
																						this.Commit();
																						auOrder[(int)iOrderNo - 1, 10 - 1] = uValueNew;
																						this.SuspendNotification();
																						this.__GoTop();
																						this.ResetNotification();
																						this.Notify(10);
																					}
																				}
																			}
																		} else {
																			if (iInfoType == 41) {
																				// Delegates to code 39 for the current order;
																				// because four arguments are passed, the column 10
																				// value is also set to NIL whenever Notify(2) allows
																				// it.
																				retval = this.OrderInfo(39, __Usual._NIL, __Usual._NIL, __Usual._NIL);
																			} else {
																				if (iInfoType == 40) {
																					if (Functions.Between(iOrderNo, 1, checked((long)this.iOrderCount))) {
																						retval = auOrder[(int)iOrderNo - 1, 11 - 1];
																						if (argCount >= 4) {
																							if (this.Notify(2)) {
																								this.Commit();
																								auOrder[(int)iOrderNo - 1, 11 - 1] = uValueNew;
																								this.SuspendNotification();
																								this.__GoTop();
																								this.ResetNotification();
																								this.Notify(10);
																							}
																						}
																					}
																				} else {
																					if (iInfoType == 42) {
																						// Delegates to code 40 for the current order; with
																						// four arguments passed, column 11 is likewise set
																						// to NIL when Notify(2) allows it.
																						retval = this.OrderInfo(40, __Usual._NIL, __Usual._NIL, __Usual._NIL);
																					} else {
																						if (iInfoType == 45) {
																							// This and the codes after it return fixed values
																							// and touch no order data, apart from code 27.
																							retval = false;
																						} else {
																							if (iInfoType == 21) {
																								retval = System.IntPtr.Zero;
																							} else {
																								if (iInfoType == 20) {
																									retval = "";
																								} else {
																									if (iInfoType == 29) {
																										retval = false;
																									} else {
																										if (iInfoType == 8) {
																											retval = "";
																										} else {
																											if (iInfoType == 7) {
																												retval = "";
																											} else {
																												if (iInfoType == 35) {
																													retval = 0;
																												} else {
																													if (iInfoType == 27) {
																														if (!Functions.Between(iOrderNo, 1, checked((long)this.iOrderCount))) {
																															// An out-of-range order gives a NIL object rather
																															// than the column 2 value.
																															retval = new __Usual((object)null);
																														} else {
																															retval = auOrder[(int)iOrderNo - 1, 2 - 1];
																														}
																													} else {
																														if (iInfoType == 43) {
																															retval = false;
																														}
																													}
																												}
																											}
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			// Restores the caller's error block on the normal path; the catch restores it when an
			// error breaks out.
			Functions.ErrorBlock((Codeblock)oldError);
		} finally {
			// Pairs with EnterBeginSequence whether the body ends normally or by an exception.
			XSharp.Internal.CompilerServices.ExitBeginSequence();
		}
		}
		catch (Exception oException)
		{
			__Usual oError;
			// Unwraps a broken value, keeps an XSharp.Error as it is, and wraps any other
			// exception, so every path yields an error value for reporting.
			if (oException is XSharp.Internal.WrappedException) {
				oError = ((XSharp.Internal.WrappedException)oException).Value;
			} else {
				if (oException is XSharp.Error) {
					oError = oException;
				} else {
					oError = XSharp.Error.WrapRawException(oException);
				}
			}
			Functions.ErrorBlock((Codeblock)oldError);
			this.__CreateErrorInfo(oError);
			// After reporting, retval keeps whatever it held when the error was raised.
			this.Error(oError, SymbolTable._orderinfo);
		}
		}
		finally {
			// Writes the resolved order number back into the argument array, so a caller passing
			// at least three arguments sees the defaulted value.
			if (argCount >= 3) {
				o[2] = iOrderNo;
			}
		}
		return retval;
	}
}
}
