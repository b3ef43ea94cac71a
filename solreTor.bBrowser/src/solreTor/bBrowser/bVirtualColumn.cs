/*
 * Provides columns whose values are kept per record in the column itself rather than read directly
 * from the data server. bVirtualColumn takes its field symbol from the hyperlabel of the field
 * spec it is given. bVirtualFieldColumn keeps a list of record-number and value pairs sorted by
 * record number. Its Value property reads and writes that list for the server's current RecNo,
 * falling back to the inherited value when a record has no entry. DataGet, DataPut and DataDelete
 * share a one-entry cache of the last position found.
 */
using XSharp;
using XSharp.RT;

namespace solreTor.bBrowser
{
	public class bVirtualColumn : bDataColumn
	{
		public override VO.FieldSpec FieldSpec
		{
			set
			{
				base.FieldSpec = value;
				if ((object)oFieldSpec != null)
				{
					// After the base setter stores the spec, symField is taken from the spec's
					// hyperlabel, so it follows whichever spec was set.
					oHyperLabel = (VO.HyperLabel)__Usual.ToObject(oFieldSpec.HyperLabel);
					symField = (__Symbol)oHyperLabel.NameSym;
				}
			}
		}
	}

	public class bVirtualFieldColumn : bVirtualColumn
	{
		/// <summary>
		/// Each entry is a {recNo, value} pair, and the entries stay sorted ascending by record
		/// number, with iDataCount as their count. uDataLastRecNo and iDataLastPos remember the
		/// last record found and its position.
		/// </summary>
		protected __Array auData;
		protected int iDataCount;
		protected __Usual uDataLastRecNo;
		protected int iDataLastPos;
		protected bool lDataTrim;

		#region methods
		[XSharp.Internal.ClipperCallingConvention(new string[] { "uRecNo" })]
		public virtual __Usual DataDelete(params __Usual[] args)
		{
			int iArgCount = args == null ? 0 : args.Length;
			__Usual uRecNo = iArgCount >= 1 ? args[0] : __Usual._NIL;
			bool lRetVal = false;
			int nPos = 0;
			// A cache hit skips the scan. Otherwise the sorted order lets the scan stop at the
			// first larger record number.
			if (uDataLastRecNo == uRecNo)
			{
				nPos = iDataLastPos;
			}
			else
			{
				for (int i = 1; i <= iDataCount; i++)
				{
					if (auData[i - 1, 0] == uRecNo)
					{
						nPos = i;
						break;
					}
					else if (auData[i - 1, 0] > uRecNo)
					{
						break;
					}
				}
			}
			if (nPos > 0)
			{
				// Deleting an entry shifts later positions, so the cache is reset.
				uDataLastRecNo = 0;
				iDataLastPos = 0;
				iDataCount -= 1;
				Functions.ADel(auData, (uint)nPos);
				Functions.ASize(auData, (uint)iDataCount);
				lRetVal = true;
			}
			return lRetVal;
		}

		public virtual bool DataGet(__Usual uRecNo, ref __Usual uValue)
		{
			bool lRetVal = false;
			if (uDataLastRecNo == uRecNo)
			{
				uValue = auData[iDataLastPos - 1, 1];
				lRetVal = true;
			}
			else
			{
				// On a miss, uValue is NIL and the result is false. A hit also refreshes the
				// cache.
				uValue = __Usual._NIL;
				for (int i = 1; i <= iDataCount; i++)
				{
					if (auData[i - 1, 0] == uRecNo)
					{
						uDataLastRecNo = uRecNo;
						iDataLastPos = i;
						uValue = auData[iDataLastPos - 1, 1];
						lRetVal = true;
						break;
					}
					else if (auData[i - 1, 0] > uRecNo)
					{
						break;
					}
				}
			}
			return lRetVal;
		}

		public virtual int DataCount
		{
			get
			{
				return iDataCount;
			}
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual bool DataListClear(params __Usual[] args)
		{
			auData = new __Array(new __Usual[0]);
			iDataCount = 0;
			uDataLastRecNo = 0;
			iDataLastPos = 0;
			return true;
		}

		public virtual __Usual DataList
		{
			get
			{
				return auData;
			}
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { "uRecNo", "uValue" })]
		public virtual __Usual DataPut(params __Usual[] args)
		{
			int iArgCount = args == null ? 0 : args.Length;
			__Usual uRecNo = iArgCount >= 1 ? args[0] : __Usual._NIL;
			__Usual uValue = iArgCount >= 2 ? args[1] : __Usual._NIL;
			bool lDataPut = false;

			// In trim mode an empty value removes the record's entry instead of storing it, so
			// only non-empty values stay in the list.
			if (lDataTrim && IsValueEmpty(uValue))
			{
				DataDelete(uRecNo);
			}
			else
			{
				if (uDataLastRecNo == uRecNo)
				{
					auData[iDataLastPos - 1, 1] = uValue;
				}
				else
				{
					// The scan either finds the existing entry or the first larger record number
					// to insert before. Example: with records 3 and 7 stored, putting 5 stops at i
					// = 2, the array grows, 7 moves to slot 3 and {5, value} takes slot 2. With no
					// larger record, the pair is appended at position iDataCount + 1.
					int i = 1;
					for (; i <= iDataCount; i++)
					{
						if (auData[i - 1, 0] == uRecNo)
						{
							uDataLastRecNo = uRecNo;
							iDataLastPos = i;
							auData[iDataLastPos - 1, 1] = uValue;
							lDataPut = true;
							break;
						}
						else if (auData[i - 1, 0] > uRecNo)
						{
							uDataLastRecNo = uRecNo;
							iDataLastPos = i;
							iDataCount += 1;
							Functions.ASize(auData, (uint)iDataCount);
							Functions.AIns(auData, (uint)iDataLastPos);
							auData[iDataLastPos - 1] = new __Array(new __Usual[] { uRecNo, uValue });
							lDataPut = true;
							break;
						}
					}
					if (!lDataPut)
					{
						uDataLastRecNo = uRecNo;
						iDataLastPos = i;
						iDataCount += 1;
						Functions.AAdd(auData, new __Array(new __Usual[] { uRecNo, uValue }));
					}
				}
			}
			return true;
		}

		public virtual bool DataTrim
		{
			get
			{
				return lDataTrim;
			}
			set
			{
				lDataTrim = value;
			}
		}

		public override __Usual Value
		{
			get
			{
				__Usual uRetVal = __Usual._NIL;
				// Looks up the server's current record, and uses the inherited Value when no entry
				// is stored for it.
				if (!DataGet(Functions.IVarGet(oServer, "RecNo"), ref uRetVal))
				{
					uRetVal = base.Value;
				}
				return uRetVal;
			}
			set
			{
				__Usual uValue = value;
				// DataPut always returns true, so each write notifies the owner, when there is
				// one, with -1 and the field symbol.
				if ((bool)DataPut(Functions.IVarGet(oServer, "RecNo"), uValue))
				{
					if (oOwner != null)
					{
						Functions.__InternalSend(new __Usual(oOwner), "Notify", new __Usual[] { -1, FieldSym });
					}
				}
			}
		}
		#endregion
	}
}
