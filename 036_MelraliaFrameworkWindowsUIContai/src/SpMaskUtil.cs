/*
 * Formats text through an input mask. The constructor turns the format into maskString with
 * ExtractMaskValues. That step drops escape characters, writes separator mask characters as fixed
 * separators, and records case markers in specialMasks. Every other mask character is shifted by
 * maskOffset so that it marks a data slot. ApplyMaskFormatting then calls SetExternalText from
 * position 0. SetExternalText builds a display of literals and prompt characters with
 * ApplyMaskLogic, then writes each input character that IsCharValid accepts into the next data
 * slot found by GetNextDataPos. The static maskList is shared by all instances.
 */
using System;
using System.Collections;
using System.Text;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	/// <summary>
	/// Turns a mask format into an internal mask string in which each placeholder is shifted up by
	/// maskOffset. A shifted mask character is a placeholder, and anything else is a literal.
	/// </summary>
	public class SpMaskUtil
	{
			private static ArrayList maskList;
			/// <summary>
			/// Keys are positions in the converted mask and values are the case marker characters
			/// that apply there.
			/// </summary>
			private Hashtable specialMasks;
		
			private string maskString;
			private string displayString;
			private string maskDisplay;
			private SpMaskedUsageMode usageMode;
			private static int maskOffset;
			
			
			static SpMaskUtil()
			{
				// Example: '#' (0x23) is stored as 0x123. A literal equal to a shifted mask character
				// in a format would therefore count as a placeholder.
				maskOffset = 0x100;

				if (maskList == null)
				{
					maskList = new ArrayList();
				}
				else
				{
					maskList.Clear();
				}

				// Each character's index is its SpMaskCharTypes value, because GetMaskCharValue
				// returns IndexOf and callers cast it. Reordering or inserting entries changes the
				// type every character maps to.
				maskList.Add('#');
				maskList.Add('.');
				maskList.Add(',');
				maskList.Add(':');
				maskList.Add('/');
				maskList.Add('\\');
				maskList.Add('&');
				maskList.Add('>');
				maskList.Add('<');
				maskList.Add('A');
				maskList.Add('a');
				maskList.Add('9');
				maskList.Add('C');
				maskList.Add('?');
				maskList.Add('y');
				maskList.Add('x');
				maskList.Add('X');
			}

			private int promptCharacterInt = 95;
			private int passivePromptCharacterInt = 32;
			private int paddingCharacterInt = 32;

			public SpMaskUtil(string format)
			{
				// These replace the field initializers. Empty data slots therefore show as spaces,
				// and IsCharValid treats a typed space as the prompt character.
				promptCharacterInt = 32;  // blank
				passivePromptCharacterInt = 32;  // blank
				
				// This must be created before ExtractMaskValues runs, since that method clears and
				// fills it.
				specialMasks = new Hashtable();
				maskString = ExtractMaskValues(format);
				displayString = string.Empty;
				maskDisplay = format;
			}
			
			//SpMelraliaTextBoxExtender 마스크 구현을 위해추가
			//extend Masked TextBox 시에 text 값을 설정.
			public static string ApplyMaskFormatting(string format, string text) {
				// Example, taking '#' as a digit slot: the format "##-##" with the text "1234"
				// gives "12-34". The text "12" gives "12-" followed by two spaces. Extra text past
				// the last slot is dropped.
				SpMaskUtil util = new SpMaskUtil(format);

				util.SetExternalText(text, 0, false, true);
				return util.DisplayString;
			}

			private string DisplayString
			{
				get
				{
					return displayString;
				}
				set
				{
					// A null assignment is ignored and the previous text is kept.
					if (value != null)
					{
						displayString = value;
					}
				}
			}
			
            /// <summary>
            /// 마스크 문자 유형에 해당하는 구분자 문자를 반환한다.
            /// </summary>
            /// <param name="type"></param>
            /// <returns></returns>
            private char GetLocalizedValue(SpMaskCharTypes type)
			{
				char ret = ' ';

				// Each of the four separator types maps to a fixed character whatever the format
				// used. Any other type returns its own maskList character.
				switch (type)
				{
					case SpMaskCharTypes.maskCharDecimal:
						ret = '.';
						break;

					case SpMaskCharTypes.maskCharDateSep:
						ret = '-';
						break;

					case SpMaskCharTypes.maskCharThousands:
						ret = ',';
						break;

					case SpMaskCharTypes.maskCharTimeSep:
						ret = ':';
						break;

					default:
						ret = (char)maskList[(int)type];
						break;
				}
				return ret;
			}
            /// <summary>
            /// 엑스트라 마스킹 값들을 추출한다.
            /// </summary>
            /// <param name="maskIn"></param>
            /// <returns></returns>
            internal string ExtractMaskValues(string maskIn)
			{
				string retValue = string.Empty;
				SpMaskCharTypes maskCharVal = SpMaskCharTypes.maskCharDigitRequired;  // '#' as default
				int iMask = 0;
				char currentChar = ' ';
				bool escapeFound = false;
				int addedMask = 0;
				int offset = 0;

				specialMasks.Clear();
				int mask = 0;

				if (maskIn != null)
				{
					int inLength = maskIn.Length;
					for (mask = 0; mask < inLength; mask++)
					{
						currentChar = maskIn[mask];
						iMask = GetMaskCharValue(currentChar);

						if (iMask >= 0)
						{
							// The character after an escape is appended unshifted, so it becomes a
							// literal, and the escape character itself is not written. Offset
							// counts these pairs so that later case markers can find their output
							// position.
							if (escapeFound)
							{
								// if an imbedded mask char is escaped, then just add the value
								retValue += currentChar;
								escapeFound = false;
								offset++;
							}
							else
							{
								maskCharVal = (SpMaskCharTypes)iMask;
								// 0x5C = '\\'
								if (maskCharVal == SpMaskCharTypes.maskCharEscape)
								{
									escapeFound = true;
								}
								else if ((maskCharVal == SpMaskCharTypes.maskCharLowercase) ||  (maskCharVal == SpMaskCharTypes.maskCharUppercase))
								{
									// The output position is the input index minus the case
									// markers seen so far (stored ones plus replaced ones counted
									// by addedMask) and minus offset, clamped at 0. For ">>#", the
									// first marker maps to 0 and the second also maps to 0, so it
									// replaces the first.
									int newPos = System.Math.Max(0, mask - specialMasks.Count - addedMask - offset);
									if (specialMasks.ContainsKey(newPos))
									{
										specialMasks.Remove(newPos);
										addedMask ++;
									}
									specialMasks.Add(newPos, currentChar);
								}
								else if ((maskCharVal == SpMaskCharTypes.maskCharDateSep) ||	(maskCharVal == SpMaskCharTypes.maskCharDecimal) ||	(maskCharVal == SpMaskCharTypes.maskCharThousands) ||	(maskCharVal == SpMaskCharTypes.maskCharTimeSep))
								{
									// localized separators
									char val = GetLocalizedValue(maskCharVal);
									// Separators are appended unshifted, so IsLiteralCharacter
									// treats them as literals.
									retValue = retValue + val;
								}
								else
								{
									// masking characters are "offset" by maskOffset
									retValue = retValue + (char)(currentChar + maskOffset);
								}

							}
						}
						else
						{
							retValue += currentChar;
							escapeFound = false;
						}
					}
				}
				return retValue;
			}

			private char GetPassivePromptCharacter()
			{
				if (passivePromptCharacterInt == 0)
				{
					// no character == blank
					return (char)(' ' + (char) maskOffset);
				}
				else
				{
					return (char)passivePromptCharacterInt;
				}
			}

			private char GetPromptCharacter()
			{
				if (promptCharacterInt == 0)
				{
					// no character == blank
					return (char)(' ' + (char) maskOffset);
				}
				else
				{
					return (char)promptCharacterInt;
				}

			}
            /// <summary>
            /// 마스크 캐릭터에 해당되는 Index를 구한다.
            /// </summary>
            /// <param name="charIn"></param>
            /// <returns></returns>
            internal int GetMaskCharValue(char charIn)
			{
				int iRet = -1;

				if (maskList.Contains(charIn))
				{
					iRet = maskList.IndexOf(charIn);
				}
				return iRet;
			}

			internal bool IsLiteralCharacter(char charIn)
			{
				// A character is a data slot only if it is at least maskOffset and, once
				// unshifted, is found in maskList. For example, 0x123 unshifts to '#', a slot,
				// while 'a' is below 0x100 and so is a literal.
				return (charIn < maskOffset) || (GetMaskCharValue((char)(charIn - maskOffset)) < 0);
			}

			internal char ApplySpecialMasks(int currentPosition, char currentChar)
			{
				return currentChar;
			}

			internal bool SetExternalText(string externalText, int beginPos, bool insertMode, bool ignorePromptCharacters)
			{
				int i = 0;
				int curPos = beginPos;
				int maskLength = maskString.Length;
				int externTextLength = externalText.Length;

				// False means the mask is empty, beginPos is outside it, or no data slot lies at
				// or after beginPos. Otherwise the result is true even if no character was
				// written.
				if (maskLength == 0)
				{
					return false;
				}

				if ((beginPos < 0) || (beginPos >= maskLength))
				{
					return false;
				}

				// Only a start at 0 rebuilds the display. A later beginPos writes into the current
				// DisplayString, which must already be as long as maskString for the indexer
				// below.
				if (beginPos == 0)
				{
					string displayString = string.Empty;
					ApplyMaskLogic(maskString, ref displayString);
					DisplayString = displayString;
				}

				// A start on a literal moves forward to the first data slot.
				if (IsLiteralCharacter(maskString[curPos]))
				{
					curPos = GetNextDataPos(curPos);
				}

				if ((curPos >= maskLength) || (curPos == -1))
				{
					return false;
				}

				// add the passed in text...
				char curChar;
				for (i = 0; i < externTextLength; i++)
				{
					if ((curPos >= maskLength) || (curPos == -1))
					{
						break;
					}

					if (!IsLiteralCharacter(maskString[curPos]))
					{
						curChar = externalText[i];
						if (IsCharValid(curPos, curChar))
						{
							char newChar = ApplySpecialMasks(curPos, curChar);
							// Replaces one character in place, keeping the display the same length
							// as the mask.
							StringBuilder sb = new StringBuilder();
							sb.Append(DisplayString);
							sb[curPos] = newChar;
							DisplayString = sb.ToString();
							curPos = GetNextDataPos(curPos);
						}
						else
						{
							// does the literal exist elsewhere in the string?
							// e.g. entering 10-01-1970 when the mask is 00/00/0000
							//     we want to skip over the first 10- and replace with 10/
							switch (curChar)
							{
								case '-':
								case ':':
								case '.':
									// check the next few...
									int nextLiteral = DisplayString.IndexOf(curChar, Math.Max(curPos-1, 0));
									if (nextLiteral != -1)
									{
										curPos = nextLiteral;
										curPos = GetNextDataPos(curPos);
									}
									continue;

								default:
									// Other rejected characters are skipped. A prompt character
									// consumes a slot, leaving it unchanged, only when prompt
									// characters are not ignored; ApplyMaskFormatting ignores
									// them.
									if ((!ignorePromptCharacters) && (curChar == this.GetPromptCharacter()))
									{
										curPos = GetNextDataPos(curPos);
									}
									continue;
							}
						}
					}
				}

				return true;
			}

			protected void ApplyMaskLogic(string maskStringIn, ref string displayString)
			{
				int i = 0;
				int maskLength = 0;
				char maskChar = '\0';
				char displayChar = '\0';

				// String concatenation onto null yields the appended text, so starting from null
				// builds the string normally.
				displayString = null;
				if (maskStringIn != null)
				{
					maskLength = maskStringIn.Length;
					for (i = 0; i < maskLength; i++)
					{
						maskChar = maskStringIn[i];
						if (IsLiteralCharacter(maskChar))
						{
							displayString += maskChar;
						}
						else
						{
							displayChar = GetPassivePromptCharacter();
							// With the passive prompt code at 32, each data slot adds one space,
							// so the result has exactly maskString's length.
							if (displayChar != 0)
							{
								displayString += displayChar;
							}
						}
					} // for
				} // if
			}

			protected char NormalizeCasing(char currentChar, SpCasingNormalize casingType)
			{
				return currentChar;
			}

			protected int GetNextDataPos(int currentPosition)
			{
				int retInt = currentPosition;
				int maskLength = maskString.Length;
				
				if (maskLength < 1)
				{
					return currentPosition;
				}
				// Returns the index of the first data slot after currentPosition, or -1 if there
				// is none. A position at or past the end comes back unchanged. With "##-##", 1
				// gives 3 and 4 gives -1.
				if (retInt < maskLength)
				{
					retInt++;
					for (; retInt < maskLength; retInt++ )
					{
						if (!IsLiteralCharacter(maskString[retInt]))
						{
							break;
						}
					}

					if (retInt >= maskLength)
					{
						retInt = -1;
					}
				}

				return retInt;
			}

			protected bool IsCharValid(int currentPosition, char currentChar)
			{
				// if the current char is our prompt character,
				// then it's an invalid char
				if (currentChar == this.GetPromptCharacter())
				{
					return false;
				}

				if ((currentPosition >= maskString.Length) || (currentPosition < 0))
				{
					return false;
				}

				bool isValid = true;
				char maskChar;
				currentChar = NormalizeCasing(currentChar, SpCasingNormalize.changeToBoth);
				maskChar = maskString[currentPosition];
				// On a literal position, the character is checked against the type of the next
				// data slot instead. If none follows, it is rejected.
				if (IsLiteralCharacter(maskChar))
				{
					if (currentPosition < maskString.Length)
					{
						currentPosition = GetNextDataPos(currentPosition);
					}
					else
					{
						isValid = false;
					}
					if (currentPosition == -1)
					{
						isValid = false;
					}
					else
					{
						maskChar = maskString[currentPosition];
					}

				}

				if (isValid)
				{
					// The slot character is unshifted to look up its type. Any type not listed
					// below is rejected.
					int iMaskChar = GetMaskCharValue((char)(maskChar - (char)maskOffset));
					SpMaskCharTypes maskCharVal = (SpMaskCharTypes)iMaskChar;

					switch (maskCharVal)
					{
						case SpMaskCharTypes.maskCharDigitRequired:
						case SpMaskCharTypes.maskCharDigitOptional:
							if (Char.IsDigit(currentChar) == false)
							{
								isValid = false;
							}
							else
							{
								isValid = true;
							}
							break;

						case SpMaskCharTypes.maskCharLetterRequired:
						case SpMaskCharTypes.maskCharLetterOptional:
							if (Char.IsLetter(currentChar))
							{
								isValid = true;
							}
							else
							{
								isValid = false;
							}
							break;

						case SpMaskCharTypes.maskCharAplhaNumericRequired:
						case SpMaskCharTypes.maskCharAlphaNumericOptional:
							if (Char.IsLetterOrDigit(currentChar))
							{
								isValid = true;
							}
							else
							{
								isValid = false;
							}
							break;

						case SpMaskCharTypes.maskCharCharacterRequired:
						case SpMaskCharTypes.maskCharCharacterOptional:
							if (Char.IsLetterOrDigit(currentChar) ||
								Char.IsSymbol(currentChar) ||
								Char.IsPunctuation(currentChar) ||
								Char.IsWhiteSpace(currentChar))
							{
								isValid = true;
							}
							else
							{
								isValid = false;
							}
							break;

						case SpMaskCharTypes.maskCharHexaDecimalRequired:
						case SpMaskCharTypes.maskCharHexaDecimalOptional:
							// Hex accepts only ASCII ranges, while the digit and letter cases use
							// Char methods that also accept non-ASCII digits and letters.
							if ((currentChar >= 'a' && currentChar <= 'f') ||
								(currentChar >= 'A' && currentChar <= 'F') ||
								(currentChar >= '0' && currentChar <= '9'))
							{
								isValid = true;
							}
							else
							{
								isValid = false;
							}
							break;

						default:
							isValid = false;
							break;
					}
                }
				return isValid;
			}

	}
}
