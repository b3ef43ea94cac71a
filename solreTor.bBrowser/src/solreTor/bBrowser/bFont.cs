/*
 * Exposes LOGFONT fields of the VO font as __Usual properties. Each setter writes its field and
 * sets bFontChanged, marking the font as changed. PitchAndFamily and Weight can only be set, not
 * read.
 */
using XSharp;
using VO;

#pragma warning disable 1591 // Disable missing XML comment warning

namespace solreTor.bBrowser
{
	///<summary>
	///The bFont class.
	///</summary>
	public class bFont : VO.Font
	{
		public virtual __Usual _Height
		{
			get
			{
				return lfHeight;
			}
			set
			{
				lfHeight = (int)value;
				bFontChanged = true;
			}
		}

		///<inheritdoc/>
		public override __Usual Escapement
		{
			get
			{
				return lfEscapement;
			}
			set
			{
				// The value is cast to int, so a negative escapement keeps its sign.
				lfEscapement = (int)value;
				bFontChanged = true;
			}
		}

		///<inheritdoc/>
		public override __Usual Orientation
		{
			get
			{
				return lfOrientation;
			}
			set
			{
				lfOrientation = (int)value;
				bFontChanged = true;
			}
		}

		public virtual __Usual PitchAndFamily
		{
			set
			{
				lfPitchAndFamily = (byte)value;
				bFontChanged = true;
			}
		}

		/// <summary>
		/// Setting stores the same value in both orientation and escapement, so setting 450 puts
		/// 450 in each field; reading returns only the orientation.
		/// </summary>
		public virtual __Usual Rotation
		{
			get
			{
				return lfOrientation;
			}
			set
			{
				lfOrientation = (int)value;
				lfEscapement = (int)value;
				bFontChanged = true;
			}
		}

		public virtual __Usual Weight
		{
			set
			{
				lfWeight = (ushort)value;
				bFontChanged = true;
			}
		}
	}
}
