/*
 * Prints one entry's block on the report and returns the last line it used, so the caller can
 * continue below it. The method first prints a header row at the current line counter, holding a
 * counter, a name or company, and a key/client tag. It then adds detail lines in a left and a
 * right column, chosen by nFormat and by whether cKey lies within "15", equals "2", or is anything
 * else. The counters leftLines and rightLines record how far each column has grown below the
 * header, and phone/email lines come from PhonePrint. Formats 6 and 8 add date-of-birth, spouse
 * and relation lines through NamePage. The block ends with optional occupation and employer lines,
 * and the phone-line count is written back to the optional argument.
 */
using static global::XSharp.RT.Functions;
using static global::XSharp.Core.Functions;

using XSharp;
using XSharp.Internal;

public partial class SearchPrint : XPrintBase
{
  /// <summary>
  /// The attribute declares nPhoneLines as the only Clipper-style parameter, so it arrives as x[0]
  /// and may be omitted.
  /// </summary>
  [ClipperCallingConvention(new string[] { "nPhoneLines" })]
  public virtual __Usual Name12(params __Usual[] x)
  {
    // A null or empty argument array counts as zero arguments. In that case phoneLines starts as
    // NIL and the finally block writes nothing back.
    int argCount = x != null ? x.Length : 0;
    // phoneLines keeps the caller's value unless the format 6-and-up branch replaces it with
    // PhonePrint's result. The value also takes part in the final lastLine maximum.
    __Usual phoneLines = argCount >= 1 ? x[0] : __Usual._NIL;
    // The finally block copies phoneLines back into x[0] whether the method returns or throws, so
    // a caller that passed nPhoneLines by reference sees the updated count.
    try
    {
      bool occPrinted = false;
      // This is set only when the title/employer block prints F_EMPL, so the trailing "Empl:" line
      // does not repeat it.
      bool emplPrinted = false;
      // This is the start column of the right-hand block. The home/work label for the employer
      // address is placed at rightColumn - 6, which is 31. Formats 6 and 8 with a "15" key later
      // move the column to 53 for the birth, spouse and relation values and the Empl: line.
      int rightColumn = 37;
      // leftLines and rightLines count the lines used below startLine in each column. Each detail
      // line is pre-incremented and printed at startLine + counter, so the first detail line lands
      // on startLine + 1.
      int leftLines = 0;
      int rightLines = 0;
      // This is the combined number of phone and email entries. It becomes one of the candidates
      // for how many lines the block needs below startLine.
      int phoneCount = (int) ALen(this.aPhones1) + (int) ALen(this.aEmail1);
      int infoLine;
      if (phoneCount > 0 && this.nFormat != 6)
      {
        // Outside format 6, one is taken off a positive count, so n phone/email entries reserve n
        // - 1 lines after startLine. For example, 2 phones and 1 email give 2, while format 6
        // keeps 3.
        checked { --phoneCount; }
      }
      // This captures the current line counter before anything is printed. Every row in the block
      // is computed relative to it.
      int startLine = this.nLineNo;
      // Formats below 6 call PhonePrint with no arguments, and only when phones or emails are
      // still flagged as unprinted. Format 6 and higher call it later with startLine and use its
      // result.
      if (this.nFormat < 6 && (!this.lPhonePrinted || !this.lEmailPrinted))
      {
        this.PhonePrint();
      }
      // Formats 3 and 4 print only the header row. No detail lines follow, so leftLines and
      // rightLines stay 0 and lastLine depends on phoneCount and phoneLines.
      if (this.nFormat == 4 || this.nFormat == 3)
      {
        // The counter is right-justified to width 6 and followed by a period. For example,
        // nCounter 12 gives "    12.".
        this.FcSay(new __Usual[8]
        {
          (__Usual) startLine,
          (__Usual) (int) 7,
          (__Usual) (Str2((__Float) this.nCounter, 6U) + "."),
          __Usual._NIL,
          (__Usual) (int) 2,
          (__Usual) false,
          (__Usual) false,
          (__Usual) (int) 34
        });
        // Instr tests whether cKey occurs within "15", so keys such as "1", "5" or "15" print
        // Nameline. All other keys print F_COMPANY in the same slot.
        if (Instr(this.cKey, "15"))
          this.FcSay(new __Usual[8]
          {
            (__Usual) startLine,
            (__Usual) (int) 9,
            (__Usual) this.Nameline,
            __Usual._NIL,
            (__Usual) (int) 1,
            (__Usual) false,
            (__Usual) false,
            (__Usual) (int) 34
          });
        else
          this.FcSay(new __Usual[8]
          {
            (__Usual) startLine,
            (__Usual) (int) 9,
            (__Usual) this.F_COMPANY,
            __Usual._NIL,
            (__Usual) (int) 1,
            (__Usual) false,
            (__Usual) false,
            (__Usual) (int) 34
          });
        // Format 3 prints the key abbreviation at column 55 and the client number separately at
        // column 62 with the seven-digit picture. Format 4 joins them as abbreviation-client at
        // column nMaxUnt. For example, client 4711 gives the abbreviation, a hyphen and "4711",
        // because LTrim strips Str2's leading blanks.
        if (this.nFormat == 3)
        {
          this.FcSay(new __Usual[8]
          {
            (__Usual) startLine,
            (__Usual) (int) 55,
            (__Usual) ZipCodes.Functions.XSayKeyAbbrv(this.cKey),
            __Usual._NIL,
            (__Usual) (int) 1,
            (__Usual) false,
            (__Usual) false,
            (__Usual) (int) 1
          });
          // FnSay receives the numeric client together with the "9999999" picture in the fourth
          // slot. The text calls receive NIL in that slot.
          this.FnSay(new __Usual[8]
          {
            (__Usual) startLine,
            (__Usual) (int) 62,
            (__Usual) this.nClient,
            (__Usual) "9999999",
            (__Usual) (int) 2,
            (__Usual) false,
            (__Usual) false,
            (__Usual) (int) 34
          });
        }
        else
          this.FcSay(new __Usual[8]
          {
            (__Usual) startLine,
            (__Usual) this.nMaxUnt,
            (__Usual) (ZipCodes.Functions.XSayKeyAbbrv(this.cKey) + "-" + LTrim(Str2((__Float) this.nClient, 7U))),
            __Usual._NIL,
            (__Usual) (int) 2,
            (__Usual) false,
            (__Usual) false,
            (__Usual) (int) 34
          });
      }
      else if (this.nFormat == 2 || this.nFormat == 1)
      {
        // Formats 1 and 2 repeat the format 3/4 header layout. The difference is that the
        // name/company call passes true in the sixth slot.
        this.FcSay(new __Usual[8]
        {
          (__Usual) startLine,
          (__Usual) (int) 7,
          (__Usual) (Str2((__Float) this.nCounter, 6U) + "."),
          __Usual._NIL,
          (__Usual) (int) 2,
          (__Usual) false,
          (__Usual) false,
          (__Usual) (int) 34
        });
        // This uses the same "15" test as the other header branches. The chosen text goes on
        // column 9 of startLine.
        if (Instr(this.cKey, "15"))
          this.FcSay(new __Usual[8]
          {
            (__Usual) startLine,
            (__Usual) (int) 9,
            (__Usual) this.Nameline,
            __Usual._NIL,
            (__Usual) (int) 1,
            (__Usual) true,
            (__Usual) false,
            (__Usual) (int) 34
          });
        else
          this.FcSay(new __Usual[8]
          {
            (__Usual) startLine,
            (__Usual) (int) 9,
            (__Usual) this.F_COMPANY,
            __Usual._NIL,
            (__Usual) (int) 1,
            (__Usual) true,
            (__Usual) false,
            (__Usual) (int) 34
          });
        // Format 1 splits the key abbreviation and client number into two columns, and format 2
        // joins them at nMaxUnt, as in formats 3 and 4.
        if (this.nFormat == 1)
        {
          this.FcSay(new __Usual[8]
          {
            (__Usual) startLine,
            (__Usual) (int) 55,
            (__Usual) ZipCodes.Functions.XSayKeyAbbrv(this.cKey),
            __Usual._NIL,
            (__Usual) (int) 1,
            (__Usual) false,
            (__Usual) false,
            (__Usual) (int) 1
          });
          this.FnSay(new __Usual[8]
          {
            (__Usual) startLine,
            (__Usual) (int) 62,
            (__Usual) this.nClient,
            (__Usual) "9999999",
            (__Usual) (int) 2,
            (__Usual) false,
            (__Usual) false,
            (__Usual) (int) 34
          });
        }
        else
          this.FcSay(new __Usual[8]
          {
            (__Usual) startLine,
            (__Usual) this.nMaxUnt,
            (__Usual) (ZipCodes.Functions.XSayKeyAbbrv(this.cKey) + "-" + LTrim(Str2((__Float) this.nClient, 7U))),
            __Usual._NIL,
            (__Usual) (int) 2,
            (__Usual) false,
            (__Usual) false,
            (__Usual) (int) 34
          });
        // BoldOff is called once the header row is complete and before any detail lines are
        // printed.
        this.BoldOff();
        // For keys within "15", the address comes from the ZipCodes C_ globals rather than
        // from this entry's own F_ fields.
        if (Instr(this.cKey, "15"))
        {
          // The relation line prints only when lSayRelated is on and F_HANO is positive. It then
          // becomes the first left-column line, ahead of the company and address.
          if (this.lSayRelated && this.F_HANO > 0)
          {
            ++leftLines;
            this.FcSay(new __Usual[8]
            {
              (__Usual) checked (startLine + leftLines),
              (__Usual) (int) 9,
              (__Usual) ("(Rel: " + LTrim(Str2((__Float) this.F_HANO, 7U)) + "  " + RTrim(this.cRelation) + ")"),
              __Usual._NIL,
              (__Usual) (int) 1,
              (__Usual) false,
              (__Usual) false,
              (__Usual) (int) 1
            });
          }
          // Each C_ line is skipped when empty, so the left column closes up with no blank rows.
          // For example, an empty C_ADDR2 puts the city line directly under C_ADDR1.
          if (!Empty((__Usual) ZipCodes.Functions.C_COMPANY))
          {
            ++leftLines;
            this.BaseCSay(new __Usual[3]
            {
              (__Usual) checked (startLine + leftLines),
              (__Usual) (int) 9,
              ZipCodes.Functions.C_COMPANY
            });
          }
          if (!Empty((__Usual) ZipCodes.Functions.C_ADDR1))
          {
            ++leftLines;
            this.BaseCSay(new __Usual[3]
            {
              (__Usual) checked (startLine + leftLines),
              (__Usual) (int) 9,
              ZipCodes.Functions.C_ADDR1
            });
          }
          if (!Empty((__Usual) ZipCodes.Functions.C_ADDR2))
          {
            ++leftLines;
            this.BaseCSay(new __Usual[3]
            {
              (__Usual) checked (startLine + leftLines),
              (__Usual) (int) 9,
              ZipCodes.Functions.C_ADDR2
            });
          }
          // City, state and zip are tested as one concatenated string. The line prints if any of
          // the three has content, with two spaces between the parts after trimming the city.
          if (!Empty((__Usual) (ZipCodes.Functions.C_CITY + ZipCodes.Functions.C_STATE + ZipCodes.Functions.C_ZIP)))
          {
            ++leftLines;
            this.BaseCSay(new __Usual[3]
            {
              (__Usual) checked (startLine + leftLines),
              (__Usual) (int) 9,
              (__Usual) (RTrim(ZipCodes.Functions.C_CITY) + Space(2U) + ZipCodes.Functions.C_STATE + Space(2U) + ZipCodes.Functions.C_ZIP)
            });
          }
          // The greeting goes in the right column at 38 and advances rightLines rather than
          // leftLines. A greeting and the first address line can therefore share startLine + 1.
          if (this.lSayGreet && !Empty(this.F_GREETING))
          {
            ++rightLines;
            this.BaseCSay(new __Usual[3]
            {
              (__Usual) checked (startLine + rightLines),
              (__Usual) (int) 38,
              (__Usual) ("(" + RTrim(this.F_GREETING) + ")")
            });
          }
        }
        else if (__StringEquals(this.cKey, "2"))
        {
          // For key "2", the entry's own F_ fields win whenever any of them has content. The T_
          // fields print only when all of these F_ fields are empty.
          if (!Empty((__Usual) (this.F_PREF + this.F_ADI + this.F_SOY + this.F_TITLE + this.F_ADDR1 + this.F_ADDR2 + this.F_CTY + this.F_STATE + this.F_ZIP)))
          {
            // The left column is built as name, address 1, address 2, then city line, each printed
            // only if non-empty and each taking the next left row.
            if (!Empty((__Usual) this.Nameline))
            {
              ++leftLines;
              this.BaseCSay(new __Usual[3]
              {
                (__Usual) checked (startLine + leftLines),
                (__Usual) (int) 9,
                (__Usual) this.Nameline
              });
            }
            if (!Empty((__Usual) this.F_ADDR1))
            {
              ++leftLines;
              this.BaseCSay(new __Usual[3]
              {
                (__Usual) checked (startLine + leftLines),
                (__Usual) (int) 9,
                (__Usual) this.F_ADDR1
              });
            }
            if (!Empty((__Usual) this.F_ADDR2))
            {
              ++leftLines;
              this.BaseCSay(new __Usual[3]
              {
                (__Usual) checked (startLine + leftLines),
                (__Usual) (int) 9,
                (__Usual) this.F_ADDR2
              });
            }
            if (!Empty((__Usual) (this.F_CTY + this.F_STATE + this.F_ZIP)))
            {
              ++leftLines;
              this.BaseCSay(new __Usual[3]
              {
                (__Usual) checked (startLine + leftLines),
                (__Usual) (int) 9,
                (__Usual) (RTrim(this.F_CTY) + Space(2U) + this.F_STATE + Space(2U) + this.F_ZIP)
              });
            }
            if (this.lSayGreet && !Empty(this.F_GREETING))
            {
              ++rightLines;
              this.BaseCSay(new __Usual[3]
              {
                (__Usual) checked (startLine + rightLines),
                (__Usual) (int) 38,
                (__Usual) ("(" + RTrim(this.F_GREETING) + ")")
              });
            }
          }
          else if (!Empty((__Usual) (this.T_PREF + this.T_ADI + this.T_SOY + this.T_TITLE + this.T_ADDR1 + this.T_ADDR2 + this.T_CITY + this.T_STATE + this.T_ZIP)))
          {
            // The T_ name is built by XMakeName from prefix, given name, surname and title,
            // passing an empty string and zero in the third and sixth positions and nStyle last.
            if (!Empty((__Usual) (this.T_PREF + this.T_ADI + this.T_SOY + this.T_TITLE)))
            {
              ++leftLines;
              this.BaseCSay(new __Usual[8]
              {
                (__Usual) checked (startLine + leftLines),
                (__Usual) (int) 9,
                (__Usual) ZipCodes.Functions.XMakeName(this.T_PREF, this.T_ADI, "", this.T_SOY, this.T_TITLE, (byte) 0, this.nStyle),
                __Usual._NIL,
                (__Usual) (int) 1,
                (__Usual) false,
                (__Usual) false,
                (__Usual) (int) 34
              });
            }
            if (!Empty((__Usual) this.T_ADDR1))
            {
              ++leftLines;
              this.BaseCSay(new __Usual[3]
              {
                (__Usual) checked (startLine + leftLines),
                (__Usual) (int) 9,
                (__Usual) this.T_ADDR1
              });
            }
            if (!Empty((__Usual) this.T_ADDR2))
            {
              ++leftLines;
              this.BaseCSay(new __Usual[3]
              {
                (__Usual) checked (startLine + leftLines),
                (__Usual) (int) 9,
                (__Usual) this.T_ADDR2
              });
            }
            if (!Empty((__Usual) (this.T_CITY + this.T_STATE + this.T_ZIP)))
            {
              ++leftLines;
              this.BaseCSay(new __Usual[3]
              {
                (__Usual) checked (startLine + leftLines),
                (__Usual) (int) 9,
                (__Usual) (RTrim(this.T_CITY) + Space(2U) + this.T_STATE + Space(2U) + this.T_ZIP)
              });
            }
            if (this.lSayGreet && !Empty(this.T_GREETING))
            {
              ++rightLines;
              this.BaseCSay(new __Usual[3]
              {
                (__Usual) checked (startLine + rightLines),
                (__Usual) (int) 38,
                (__Usual) ("(" + RTrim(this.T_GREETING) + ")")
              });
            }
          }
        }
        else
        {
          // Keys other than "15"-type keys and "2" print contact, first address line and city line
          // only. F_ADDR2 is not printed on this path.
          if (!Empty((__Usual) this.F_CONT))
          {
            ++leftLines;
            this.BaseCSay(new __Usual[3]
            {
              (__Usual) checked (startLine + leftLines),
              (__Usual) (int) 9,
              (__Usual) this.F_CONT
            });
          }
          if (!Empty((__Usual) this.F_ADDR1))
          {
            ++leftLines;
            this.BaseCSay(new __Usual[3]
            {
              (__Usual) checked (startLine + leftLines),
              (__Usual) (int) 9,
              (__Usual) this.F_ADDR1
            });
          }
          // This uses the same combined city/state/zip emptiness test and formatting as the other
          // address blocks.
          if (!Empty((__Usual) (this.F_CTY + this.F_STATE + this.F_ZIP)))
          {
            ++leftLines;
            this.BaseCSay(new __Usual[3]
            {
              (__Usual) checked (startLine + leftLines),
              (__Usual) (int) 9,
              (__Usual) (RTrim(this.F_CTY) + Space(2U) + this.F_STATE + Space(2U) + this.F_ZIP)
            });
          }
        }
      }
      else if (this.nFormat >= 6)
      {
        // Format 8 prints a page header carrying Nameline first. startLine is then re-read from
        // nLineNo so that the entry starts wherever the line counter stands after the header.
        if (this.nFormat == 8)
        {
          this.PageHeader(new __Usual[1]
          {
            (__Usual) this.Nameline
          });
          startLine = this.nLineNo;
        }
        this.FcSay(new __Usual[8]
        {
          (__Usual) startLine,
          (__Usual) (int) 7,
          (__Usual) (Str2((__Float) this.nCounter, 6U) + "."),
          __Usual._NIL,
          (__Usual) (int) 2,
          (__Usual) false,
          (__Usual) false,
          (__Usual) (int) 34
        });
        if (Instr(this.cKey, "15"))
          this.FcSay(new __Usual[8]
          {
            (__Usual) startLine,
            (__Usual) (int) 9,
            (__Usual) this.Nameline,
            __Usual._NIL,
            (__Usual) (int) 1,
            (__Usual) false,
            (__Usual) false,
            (__Usual) (int) 34
          });
        else
          this.FcSay(new __Usual[8]
          {
            (__Usual) startLine,
            (__Usual) (int) 9,
            (__Usual) this.F_COMPANY,
            __Usual._NIL,
            (__Usual) (int) 1,
            (__Usual) false,
            (__Usual) false,
            (__Usual) (int) 34
          });
        // A non-empty operator warning is wrapped in parentheses and followed by four spaces to
        // prefix the key/client tag. Otherwise the prefix is an empty string. For example, a
        // warning "X" gives "(X)    " in front of the tag.
        string warnText = Empty((__Usual) this.F_OPWARN) ? Space(0U) : "(" + this.F_OPWARN + ")    ";
        this.FcSay(new __Usual[8]
        {
          (__Usual) startLine,
          (__Usual) this.nMaxUnt,
          (__Usual) (warnText + ZipCodes.Functions.XSayKeyAbbrv(this.cKey) + "-" + LTrim(Str2((__Float) this.nClient, 7U))),
          __Usual._NIL,
          (__Usual) (int) 2,
          (__Usual) false,
          (__Usual) false,
          (__Usual) (int) 34
        });
        this.BoldOff();
        // In formats 6 and up, PhonePrint receives startLine and its return value replaces
        // phoneLines. That value feeds the format 6/8 equalisation, lastLine, and the write-back
        // to x[0].
        phoneLines = this.PhonePrint((__Usual) startLine);
        if (Instr(this.cKey, "15"))
        {
          // Format 6 always shows the greeting, while other formats show it only when lSayGreet is
          // set. It goes at rightColumn on startLine itself, not on a detail row.
          if (this.lSayGreet || this.nFormat == 6)
          {
            if (!Empty((__Usual) this.F_GREETING))
              this.BaseCSay(new __Usual[8]
              {
                (__Usual) startLine,
                (__Usual) rightColumn,
                (__Usual) ("(" + RTrim(this.F_GREETING) + ")"),
                __Usual._NIL,
                (__Usual) (int) 1,
                (__Usual) false,
                (__Usual) false,
                (__Usual) (int) 34
              });
          }
          // Title and employer go in the left column when the address is marked "W" or the
          // employer address is not marked "W". Only an employer address marked "W" with a non-"W"
          // address sends them to the right column.
          if (__StringEquals(this.F_AHW, "W") || this.F_EHW != "W")
          {
            if (!Empty((__Usual) (this.F_EMPL + this.F_TITLE)))
            {
              // The title prints before the employer, each only when non-empty, and each advances
              // the left counter.
              if (!Empty((__Usual) this.F_TITLE))
              {
                ++leftLines;
                this.FcSay(new __Usual[8]
                {
                  (__Usual) checked (startLine + leftLines),
                  (__Usual) (int) 9,
                  (__Usual) this.F_TITLE,
                  __Usual._NIL,
                  (__Usual) (int) 1,
                  (__Usual) false,
                  (__Usual) false,
                  (__Usual) (int) 34
                });
              }
              if (!Empty((__Usual) this.F_EMPL))
              {
                ++leftLines;
                this.FcSay(new __Usual[8]
                {
                  (__Usual) checked (startLine + leftLines),
                  (__Usual) (int) 9,
                  (__Usual) this.F_EMPL,
                  __Usual._NIL,
                  (__Usual) (int) 1,
                  (__Usual) false,
                  (__Usual) false,
                  (__Usual) (int) 34
                });
                emplPrinted = true;
              }
            }
          }
          else
          {
            // This is the right-column variant of the title/employer pair. It still sets
            // emplPrinted so the employer is not repeated after the block.
            if (!Empty((__Usual) this.F_TITLE))
            {
              ++rightLines;
              this.FcSay(new __Usual[8]
              {
                (__Usual) checked (startLine + rightLines),
                (__Usual) rightColumn,
                (__Usual) this.F_TITLE,
                __Usual._NIL,
                (__Usual) (int) 1,
                (__Usual) false,
                (__Usual) false,
                (__Usual) (int) 34
              });
            }
            if (!Empty((__Usual) this.F_EMPL))
            {
              ++rightLines;
              this.FcSay(new __Usual[8]
              {
                (__Usual) checked (startLine + rightLines),
                (__Usual) rightColumn,
                (__Usual) this.F_EMPL,
                __Usual._NIL,
                (__Usual) (int) 1,
                (__Usual) false,
                (__Usual) false,
                (__Usual) (int) 34
              });
              emplPrinted = true;
            }
          }
          // A home/work label from XSayHomeWork(F_AHW) is placed at column 3 on startLine + 1,
          // beside the first address row. It prints only when some address field is present.
          if (!Empty((__Usual) (this.F_ADDR1 + this.F_ADDR2 + this.F_CTY + this.F_STATE + this.F_ZIP)))
          {
            this.FcSay(new __Usual[8]
            {
              (__Usual) checked (startLine + 1),
              (__Usual) (int) 3,
              (__Usual) ZipCodes.Functions.XSayHomeWork(this.F_AHW),
              __Usual._NIL,
              (__Usual) (int) 1,
              (__Usual) false,
              (__Usual) false,
              (__Usual) (int) 1
            });
            // These address lines continue the left column below any title or employer lines
            // already counted in leftLines.
            if (!Empty((__Usual) this.F_ADDR1))
            {
              ++leftLines;
              this.FcSay(new __Usual[8]
              {
                (__Usual) checked (startLine + leftLines),
                (__Usual) (int) 9,
                (__Usual) this.F_ADDR1,
                __Usual._NIL,
                (__Usual) (int) 1,
                (__Usual) false,
                (__Usual) false,
                (__Usual) (int) 34
              });
            }
            if (!Empty((__Usual) this.F_ADDR2))
            {
              ++leftLines;
              this.FcSay(new __Usual[8]
              {
                (__Usual) checked (startLine + leftLines),
                (__Usual) (int) 9,
                (__Usual) this.F_ADDR2,
                __Usual._NIL,
                (__Usual) (int) 1,
                (__Usual) false,
                (__Usual) false,
                (__Usual) (int) 34
              });
            }
            if (!Empty((__Usual) (this.F_CTY + this.F_STATE + this.F_ZIP)))
            {
              ++leftLines;
              this.BaseCSay(new __Usual[3]
              {
                (__Usual) checked (startLine + leftLines),
                (__Usual) (int) 9,
                (__Usual) (RTrim(this.F_CTY) + Space(2U) + this.F_STATE + Space(2U) + this.F_ZIP)
              });
            }
          }
          // The employer address forms the right-column counterpart. Its label from
          // XSayHomeWork(F_EHW) goes at rightColumn - 6 on startLine + 1, and its lines follow any
          // right-column title or employer lines.
          if (!Empty((__Usual) (this.F_EMPADD + this.F_EMPADD2 + this.F_EMPCTY + this.F_EMPST + this.F_EMPZIP)))
          {
            this.FcSay(new __Usual[8]
            {
              (__Usual) checked (startLine + 1),
              (__Usual) checked (rightColumn - 6),
              (__Usual) ZipCodes.Functions.XSayHomeWork(this.F_EHW),
              __Usual._NIL,
              (__Usual) (int) 1,
              (__Usual) false,
              (__Usual) false,
              (__Usual) (int) 1
            });
            if (!Empty((__Usual) this.F_EMPADD))
            {
              ++rightLines;
              this.FcSay(new __Usual[8]
              {
                (__Usual) checked (startLine + rightLines),
                (__Usual) rightColumn,
                (__Usual) this.F_EMPADD,
                __Usual._NIL,
                (__Usual) (int) 1,
                (__Usual) false,
                (__Usual) false,
                (__Usual) (int) 34
              });
            }
            if (!Empty((__Usual) this.F_EMPADD2))
            {
              ++rightLines;
              this.FcSay(new __Usual[8]
              {
                (__Usual) checked (startLine + rightLines),
                (__Usual) rightColumn,
                (__Usual) this.F_EMPADD2,
                __Usual._NIL,
                (__Usual) (int) 1,
                (__Usual) false,
                (__Usual) false,
                (__Usual) (int) 34
              });
            }
            if (!Empty((__Usual) (this.F_EMPCTY + this.F_EMPST + this.F_EMPZIP)))
            {
              ++rightLines;
              this.BaseCSay(new __Usual[3]
              {
                (__Usual) checked (startLine + rightLines),
                (__Usual) rightColumn,
                (__Usual) (RTrim(this.F_EMPCTY) + Space(2U) + this.F_EMPST + Space(2U) + this.F_EMPZIP)
              });
            }
          }
          // Formats 6 and 8 line up both columns below the tallest part printed so far before
          // adding the birth, spouse and relation lines.
          if (this.nFormat == 6 || this.nFormat == 8)
          {
            // leftLines and rightLines both become the largest of leftLines, rightLines and
            // phoneCount, and phoneCount also takes phoneLines into account. For example, left 3,
            // right 1, phoneCount 2 and phoneLines 4 give left 3, right 3 and phoneCount 4.
            leftLines = (int) Max((__Usual) leftLines, Max((__Usual) rightLines, (__Usual) phoneCount));
            rightLines = (int) Max((__Usual) leftLines, Max((__Usual) rightLines, (__Usual) phoneCount));
            phoneCount = (int) Max(Max((__Usual) leftLines, (__Usual) rightLines), Max((__Usual) phoneCount, phoneLines));
            // Both counters step one further, so the info lines start below the last detail or
            // phone row. In the example above, both counters become 4.
            ++leftLines;
            ++rightLines;
            // From here on the right-hand values are printed at column 53. Their labels use column
            // 45.
            rightColumn = 53;
            // Each of the three info blocks uses the same pattern. rightLines is pre-incremented,
            // and startLine + rightLines is sent to NamePage together with the current counters.
            if (!Empty((__Usual) this.F_DOB))
            {
              // The array is evaluated left to right, so slot 3 already holds the incremented
              // rightLines that slot 0 used.
              __Usual[] pageArgs = new __Usual[5]
              {
                (__Usual) checked (startLine + ++rightLines),
                ((__Usual)((__Usual) startLine)),
                ((__Usual)((__Usual) leftLines)),
                ((__Usual)((__Usual) rightLines)),
                ((__Usual)((__Usual) phoneCount))
              };
              // NamePage receives the counters through the array and returns the row to print on.
              // Reading slots 1 to 4 back keeps the locals in step with any changes it makes to
              // them.
              __Usual pageLine = this.NamePage(pageArgs);
              startLine = (int) pageArgs[1];
              leftLines = (int) pageArgs[2];
              rightLines = (int) pageArgs[3];
              phoneCount = (int) pageArgs[4];
              // infoLine takes the row returned by NamePage. That row is used for both the label
              // and the value.
              infoLine = (int) pageLine;
              // The label reads "Birthdate:" when the first four characters, the year, are
              // non-blank. It reads "Birthday:" when the year is blank.
              this.FcSay(new __Usual[8]
              {
                (__Usual) infoLine,
                (__Usual) (int) 45,
                (__Usual) (!Empty((__Usual) SubStr3(this.F_DOB, 1U, 4U)) ? "Birthdate:" : "Birthday:"),
                __Usual._NIL,
                (__Usual) (int) 1,
                (__Usual) true,
                (__Usual) false,
                (__Usual) (int) 1
              });
              // If the stored YYYYMMDD string converts to a real date, it is printed in the
              // current date format. Otherwise the text is assembled from its parts.
              if (!Empty((__Usual) SToD(this.F_DOB)))
              {
                this.FcSay(new __Usual[8]
                {
                  (__Usual) infoLine,
                  (__Usual) rightColumn,
                  (__Usual) DToC(SToD(this.F_DOB)),
                  __Usual._NIL,
                  (__Usual) (int) 1,
                  (__Usual) false,
                  (__Usual) false,
                  (__Usual) (int) 34
                });
              }
              else
              {
                // The fallback spells out the month from characters 5 and 6 through XNum2Month,
                // then appends the trimmed day from characters 7 and 8 and the year from
                // characters 1 to 4, separated by spaces.
                this.FcSay(new __Usual[8]
                {
                  (__Usual) infoLine,
                  (__Usual) rightColumn,
                  (__Usual) LTrim(ZipCodes.Functions.XNum2Month(SubStr3(this.F_DOB, 5U, 2U), true) + " " + LTrim(Trim(SubStr3(this.F_DOB, 7U, 2U)) + " " + SubStr3(this.F_DOB, 1U, 4U))),
                  __Usual._NIL,
                  (__Usual) (int) 1,
                  (__Usual) false,
                  (__Usual) false,
                  (__Usual) (int) 34
                });
              }
            }
            // The spouse line takes the next right row through NamePage in the same way as the
            // birth line.
            if (!Empty((__Usual) this.F_SPOUSE))
            {
              __Usual[] pageArgs = new __Usual[5]
              {
                (__Usual) checked (startLine + ++rightLines),
                ((__Usual)((__Usual) startLine)),
                ((__Usual)((__Usual) leftLines)),
                ((__Usual)((__Usual) rightLines)),
                ((__Usual)((__Usual) phoneCount))
              };
              __Usual pageLine = this.NamePage(pageArgs);
              startLine = (int) pageArgs[1];
              leftLines = (int) pageArgs[2];
              rightLines = (int) pageArgs[3];
              phoneCount = (int) pageArgs[4];
              infoLine = (int) pageLine;
              this.FcSay(new __Usual[8]
              {
                (__Usual) infoLine,
                (__Usual) (int) 45,
                (__Usual) "Spouse:",
                __Usual._NIL,
                (__Usual) (int) 1,
                (__Usual) true,
                (__Usual) false,
                (__Usual) (int) 1
              });
              this.FcSay(new __Usual[8]
              {
                (__Usual) infoLine,
                (__Usual) rightColumn,
                (__Usual) this.F_SPOUSE,
                __Usual._NIL,
                (__Usual) (int) 1,
                (__Usual) false,
                (__Usual) false,
                (__Usual) (int) 34
              });
            }
            // The relation line follows the spouse line, again one row further through NamePage,
            // and is shown only when cRelation has content.
            if (!Empty((__Usual) this.cRelation))
            {
              __Usual[] pageArgs = new __Usual[5]
              {
                (__Usual) checked (startLine + ++rightLines),
                ((__Usual)((__Usual) startLine)),
                ((__Usual)((__Usual) leftLines)),
                ((__Usual)((__Usual) rightLines)),
                ((__Usual)((__Usual) phoneCount))
              };
              __Usual pageLine = this.NamePage(pageArgs);
              startLine = (int) pageArgs[1];
              leftLines = (int) pageArgs[2];
              rightLines = (int) pageArgs[3];
              phoneCount = (int) pageArgs[4];
              infoLine = (int) pageLine;
              this.FcSay(new __Usual[8]
              {
                (__Usual) infoLine,
                (__Usual) (int) 45,
                (__Usual) "Relation:",
                __Usual._NIL,
                (__Usual) (int) 1,
                (__Usual) true,
                (__Usual) false,
                (__Usual) (int) 1
              });
              this.FcSay(new __Usual[8]
              {
                (__Usual) infoLine,
                (__Usual) rightColumn,
                (__Usual) this.cRelation,
                __Usual._NIL,
                (__Usual) (int) 1,
                (__Usual) false,
                (__Usual) false,
                (__Usual) (int) 34
              });
            }
          }
        }
        else if (__StringEquals(this.cKey, "2"))
        {
          // For key "2" in formats 6 and up, the F_ block goes in the left column with the
          // greeting inside it. The T_ block below it prints independently in the right column,
          // unlike formats 1 and 2, where T_ is only a fallback.
          if (!Empty((__Usual) (this.Nameline + this.F_ADDR1 + this.F_ADDR2 + this.F_CTY + this.F_STATE + this.F_ZIP)))
          {
            if (!Empty((__Usual) this.Nameline))
            {
              ++leftLines;
              this.BaseCSay(new __Usual[3]
              {
                (__Usual) checked (startLine + leftLines),
                (__Usual) (int) 9,
                (__Usual) this.Nameline
              });
            }
            // Here the greeting advances leftLines and sits between the name and the address,
            // rather than going to the right column.
            if (this.lSayGreet && !Empty(this.F_GREETING))
            {
              ++leftLines;
              this.BaseCSay(new __Usual[3]
              {
                (__Usual) checked (startLine + leftLines),
                (__Usual) (int) 9,
                (__Usual) ("(" + RTrim(this.F_GREETING) + ")")
              });
            }
            if (!Empty((__Usual) this.F_ADDR1))
            {
              ++leftLines;
              this.FcSay(new __Usual[8]
              {
                (__Usual) checked (startLine + leftLines),
                (__Usual) (int) 9,
                (__Usual) this.F_ADDR1,
                __Usual._NIL,
                (__Usual) (int) 1,
                (__Usual) false,
                (__Usual) false,
                (__Usual) (int) 34
              });
            }
            if (!Empty((__Usual) this.F_ADDR2))
            {
              ++leftLines;
              this.FcSay(new __Usual[8]
              {
                (__Usual) checked (startLine + leftLines),
                (__Usual) (int) 9,
                (__Usual) this.F_ADDR2,
                __Usual._NIL,
                (__Usual) (int) 1,
                (__Usual) false,
                (__Usual) false,
                (__Usual) (int) 34
              });
            }
            if (!Empty((__Usual) (this.F_CTY + this.F_STATE + this.F_ZIP)))
            {
              ++leftLines;
              this.BaseCSay(new __Usual[3]
              {
                (__Usual) checked (startLine + leftLines),
                (__Usual) (int) 9,
                (__Usual) (RTrim(this.F_CTY) + Space(2U) + this.F_STATE + Space(2U) + this.F_ZIP)
              });
            }
          }
          // The T_ block uses rightColumn and the right counter, so its rows start at startLine +
          // 1 alongside the F_ rows.
          if (!Empty((__Usual) (this.T_PREF + this.T_ADI + this.T_SOY + this.T_TITLE + this.T_ADDR1 + this.T_ADDR2 + this.T_CITY + this.T_STATE + this.T_ZIP)))
          {
            if (!Empty((__Usual) (this.T_PREF + this.T_ADI + this.T_SOY + this.T_TITLE)))
            {
              ++rightLines;
              this.BaseCSay(new __Usual[8]
              {
                (__Usual) checked (startLine + rightLines),
                (__Usual) rightColumn,
                (__Usual) ZipCodes.Functions.XMakeName(this.T_PREF, this.T_ADI, "", this.T_SOY, this.T_TITLE, (byte) 0, this.nStyle),
                __Usual._NIL,
                (__Usual) (int) 1,
                (__Usual) false,
                (__Usual) false,
                (__Usual) (int) 34
              });
            }
            if (this.lSayGreet && !Empty(this.T_GREETING))
            {
              ++rightLines;
              this.BaseCSay(new __Usual[3]
              {
                (__Usual) checked (startLine + rightLines),
                (__Usual) rightColumn,
                (__Usual) ("(" + RTrim(this.T_GREETING) + ")")
              });
            }
            if (!Empty((__Usual) this.T_ADDR1))
            {
              ++rightLines;
              this.BaseCSay(new __Usual[3]
              {
                (__Usual) checked (startLine + rightLines),
                (__Usual) rightColumn,
                (__Usual) this.T_ADDR1
              });
            }
            if (!Empty((__Usual) this.T_ADDR2))
            {
              ++rightLines;
              this.BaseCSay(new __Usual[3]
              {
                (__Usual) checked (startLine + rightLines),
                (__Usual) rightColumn,
                (__Usual) this.T_ADDR2
              });
            }
            if (!Empty((__Usual) (this.T_CITY + this.T_STATE + this.T_ZIP)))
            {
              ++rightLines;
              this.BaseCSay(new __Usual[3]
              {
                (__Usual) checked (startLine + rightLines),
                (__Usual) rightColumn,
                (__Usual) (RTrim(this.T_CITY) + Space(2U) + this.T_STATE + Space(2U) + this.T_ZIP)
              });
            }
          }
        }
        else
        {
          // Other keys print the same three lines as in formats 1 and 2: contact, first address
          // line and city line.
          if (!Empty((__Usual) this.F_CONT))
          {
            ++leftLines;
            this.BaseCSay(new __Usual[3]
            {
              (__Usual) checked (startLine + leftLines),
              (__Usual) (int) 9,
              (__Usual) this.F_CONT
            });
          }
          if (!Empty((__Usual) this.F_ADDR1))
          {
            ++leftLines;
            this.BaseCSay(new __Usual[3]
            {
              (__Usual) checked (startLine + leftLines),
              (__Usual) (int) 9,
              (__Usual) this.F_ADDR1
            });
          }
          if (!Empty((__Usual) (this.F_CTY + this.F_STATE + this.F_ZIP)))
          {
            ++leftLines;
            this.BaseCSay(new __Usual[3]
            {
              (__Usual) checked (startLine + leftLines),
              (__Usual) (int) 9,
              (__Usual) (RTrim(this.F_CTY) + Space(2U) + this.F_STATE + Space(2U) + this.F_ZIP)
            });
          }
        }
      }
      // lastLine is startLine plus the largest of phoneLines, leftLines, rightLines and
      // phoneCount, with NIL treated as 0. For example, startLine 10, left 3, right 1, phoneCount
      // 2 and NIL phoneLines give 13. A format of 5, or one below 1, matches none of the branches
      // above, so only PhonePrint and the lines below can print.
      int lastLine = (int) ((__Usual) startLine + Max(IsNil(phoneLines) ? (__Usual) 0 : phoneLines, Max((__Usual) leftLines, Max((__Usual) rightLines, (__Usual) phoneCount))));
      // infoLine is reset and now only marks whether an occupation or employer line was printed on
      // lastLine + 1.
      infoLine = 0;
      // The occupation goes on the row after the block, with its label at column 9 and its text at
      // column 14.
      if (this.lSayOccu && !Empty((__Usual) this.cOccu) && !occPrinted)
      {
        infoLine = checked (lastLine + 1);
        this.FcSay(new __Usual[8]
        {
          (__Usual) infoLine,
          (__Usual) (int) 9,
          (__Usual) "Occ:",
          __Usual._NIL,
          (__Usual) (int) 1,
          (__Usual) true,
          (__Usual) false,
          (__Usual) (int) 1
        });
        this.FcSay(new __Usual[8]
        {
          (__Usual) infoLine,
          (__Usual) (int) 14,
          (__Usual) this.cOccu,
          __Usual._NIL,
          (__Usual) (int) 1,
          (__Usual) false,
          (__Usual) false,
          (__Usual) (int) 34
        });
      }
      // The employer shares that same row at rightColumn, with its text five columns further in.
      // It is skipped when the title/employer block already printed F_EMPL.
      if (this.lSayOccu && !Empty((__Usual) this.F_EMPL) && !emplPrinted)
      {
        infoLine = checked (lastLine + 1);
        this.FcSay(new __Usual[8]
        {
          (__Usual) infoLine,
          (__Usual) rightColumn,
          (__Usual) "Empl:",
          __Usual._NIL,
          (__Usual) (int) 1,
          (__Usual) true,
          (__Usual) false,
          (__Usual) (int) 1
        });
        this.FcSay(new __Usual[8]
        {
          (__Usual) infoLine,
          (__Usual) checked (rightColumn + 5),
          (__Usual) this.F_EMPL,
          __Usual._NIL,
          (__Usual) (int) 1,
          (__Usual) false,
          (__Usual) false,
          (__Usual) (int) 34
        });
      }
      // When either trailing line printed, lastLine moves down one row so the returned value
      // covers it.
      if (infoLine > 0)
        ++lastLine;
      // The index key is printed at startLine + 1 only for formats 1, 2 and 7, only when cSIndex
      // does not occur within "ANZDSY", and only when the block used more than its header row.
      if (!Instr(this.cSIndex, "ANZDSY") && (this.nFormat == 2 || this.nFormat == 1 || this.nFormat == 7) && lastLine > startLine)
        this.SayIndexKey(new __Usual[1]
        {
          (__Usual) checked (startLine + 1)
        });
      // The caller receives the last row used by this entry, and nPhoneLines is still copied back
      // by the finally block.
      return (__Usual) lastLine;
    }
    finally
    {
      // The write-back happens only when the caller supplied the argument, so x[0] is never
      // created on a shorter array.
      if (argCount >= 1)
        x[0] = phoneLines;
    }
  }
}
