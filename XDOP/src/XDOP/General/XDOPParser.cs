/*
 * Checks the syntax of text protocol messages built from elements, where each element begins with
 * a '*' followed by an uppercase letter other than 'X'; it also converts between that form and one
 * where such asterisks are escaped. parseMessage finds the first element letter and passes the
 * whole string to one recognizer for that letter (E, U, D, A, Q, S or R). Each recognizer rescans
 * the string from its start as a character state machine. Once its header is read, it hands the
 * remaining text to parseFailure for an F element or to parseMessageEnd for the closing Z part,
 * and parseFailure can in turn call parseMessageEnd. The class has no fields, so calls share no
 * state and may come in any order. insertEscape writes '*X' wherever an asterisk would read as an
 * element start, and deleteEscape drops the 'X' again.
 */
using System;

using XDOP.DataTypes;



namespace XDOP.General

{

	/// <summary>

	/// Class to parse an incomming message from an xdop client 
	/// or a message received from a DotNetDrive ( <see cref="XDOP.XDOPAPI"/> )

	/// and to give this messages to the valid decoder class

	/// </summary>

	internal class XDOPParser
	{
		/// <summary>

		/// constructor of the parser class

		/// </summary>

		public XDOPParser()

		{

		}
		/// <summary>

		/// Parses a message on all xdop general rules

		/// </summary>

		/// <param name="message">message to parse</param>

		/// <param name="errorCode">error message if message false</param>

		/// <param name="removeChecksum">is the checksum part of the message to parse</param>

		/// <returns>true if the message is valid</returns>

		public static bool parseMessage(ref String message, out String errorCode, bool removeChecksum)

		{
// A null message throws here, while an empty one is reported through errorCode and a false result.
if(message == null)
throw new InvalidArgumentException("string 'message' must be present");

			if ( message.Length == 0 ) 

			{

				errorCode = "message length was 0!!!";

				return false;

			}

		

			bool result = false;

			int state = 0;

			int position;

			// errorCode gets a value first because CheckChecksum takes it by ref, and C# requires
			// a ref argument to be assigned before the call.
			errorCode = "";

			// message is passed by ref, so the text scanned below, and the one the caller holds
			// afterwards, is whatever CheckChecksum leaves in it; removeChecksum is only
			// forwarded.
			if ( !XDOPMessage.CheckChecksum(ref message, ref errorCode, removeChecksum)) 

			{

				return false;

			}

			

			// Only the first element letter matters here: state 0 skips any leading text up to the
			// first element start and state 1 dispatches on the letter after it. The chosen
			// recognizer gets the whole string, not a tail, and finds the same first marker on its
			// own.
			for (position = 0; position < message.Length; position++) 

			{

				Char character = message[position];

			

				switch(state) 

				{

					case 0:

						// A '*' starts an element when the next character is uppercase and not 'X'
						// ('*X' is the escaped asterisk written by insertEscape), or when it is
						// the last character. In that last case state 1 is set but the loop ends,
						// so the message falls through to the error after the loop.
						if ( character == '*') 
						{
							if (message.Length > (position + 1))
							{
								if (Char.IsUpper(message[position + 1])
										&& message[position + 1] != 'X') 

								{

									state = 1;

								}
							}
							else
							{
								state = 1;
							}
						}

						break;

					case 1:

						// Every branch returns, so the loop never reads past the element letter.
						// For '*E0*Z' the letter at position 1 is 'E', and parseEvent alone
						// decides the result.
						switch(character) 

						{

							case 'E':

								result = parseEvent(message, out errorCode);

								return result;

							case 'U':

								result = parseUpdate(message, out errorCode);

								return result;

							case 'D':

								result = parseDescription(message, out errorCode);

								return result;

							case 'A':

								result = parseAction(message, out errorCode);

								return result;

							case 'Q':

								result = parseQuery(message, out errorCode);

								return result;

							case 'S':

								return parseSubscription(message, out errorCode);

							case 'R':

								return parseGeneral_R_Message(message, out errorCode);

							default:
							
								// Any other letter after the first element start, 'Z' included, is
								// rejected; a message that is only '*Z' fails here.
								errorCode = "Expected '*R', '*E', '*A', '*Q','*S', '*U' or '*D'";

								return false;

						}

				}

			}

			// Reached when there is no element start at all, as in 'abc', or when the only '*' is
			// the last character.
			errorCode = "Expected '*E', '*A', '*Q','*S', '*U' or '*D'";

			return false;

		}

		/// <summary>

		/// Parses a update message on all xdop general rules ( *U-Message )

		/// </summary>

		/// <param name="message">message to parse</param>

		/// <param name="errorMessage">error message if message false</param>

		/// <returns>true if the message is valid</returns>

		private static bool parseUpdate(String message, out String errorMessage) 

		{

			// errorMessage is left empty when the empty-string check below returns false, so the
			// caller gets false with no reason text.
			errorMessage = "";
            if (message.Length == 0)
            {
				return false;
            }

			if (message == null) 

			{ 

				return false; 

			}

			// States: 0 finds the first element start, 1 requires 'U', 2 reads the number and an
			// optional s/d index up to '*' or ':', 6 reads the letter after that '*', and 18 skips
			// a payload up to the next element start.
			int state = 0;

			bool numberRead = false;

			for (int position = 0; position < message.Length; position++) 

			{

				Char character = message[position];

				switch(state) 

				{

					// The marker search is repeated from position 0, so this method reads the same
					// first letter that parseMessage dispatched on.
					case 0:
						if (character == '*')
						{
							if (message.Length > (position + 1))
							{
								if (Char.IsUpper(message[position + 1])
										&& message[position + 1] != 'X')

								{

									state = 1;

								}
							}
							else
							{
								state = 1;
							}
						}

						break;

					case 1:

						if (character != 'U')
						{

							errorMessage = "Expected U but was '" + character + "', Position: " + position;
							return false;

						}

						state = 2;

						break;

					case 2:

						// At least one digit must come before anything else; in '*U12s3*Z' the
						// digits 1 and 2 set numberRead before 's' is seen.
						if (character >= '0' && character <= '9') 

						{

							numberRead = true;

						} 

						else 

						{

							if (!numberRead) 

							{

								errorMessage = "Expected digit befor s, * or : but was '" + character + "', Position: " + position;
								return false;

							}

							// The index digits are consumed by parseServiceAndDeviceIndex, not by
							// this loop.
							if (character == 's' || character == 'd') 

							{

								// This moves position forward by ref and leaves character on the
								// '*' that ends the index, so the '*' check below sees that
								// terminator and not the 's' or 'd'. An index that ends with ':'
								// fails here but leaves character on the ':', which is accepted below.
								if (!parseServiceAndDeviceIndex(message, ref character, ref position, ref errorMessage) && character != ':')
								{
									return false;
								}

							}

							// After an index, position sits on the closing '*', and the loop's
							// increment moves on to the letter read in state 6. For '*U12s3d4*Z'
							// the index call stops at position 8 and state 6 reads 'Z' at position
							// 9.
							if (character == '*') 

							{

								state = 6;

							}

							else if (character == ':') 

							{

								state = 18;

							} else 

							{

								errorMessage = "Expected uppercase letter, * or : but was '" + character + "', Position: " + position;
								return false;

							}

						}

						break;

					case 6:

						// Only Z or F may follow the header. The end part is passed on starting at
						// the '*' before 'Z', so parseMessageEnd's state 0 finds that marker at
						// once, while parseFailure expects its text to start on the 'F'.
						if (character == 'Z') 

						{

							return parseMessageEnd(message.Substring(position - 1), ref errorMessage);

						} 
						else if (character == 'F') 

						{

							return parseFailure(message.Substring(position), ref errorMessage);


						} else 

						{

							errorMessage = "Expected uppercase letter but was '" + character + "', Position: " + position;
							return false;

						}

					// After ':' everything up to the next element start is payload and is skipped,
					// including lowercase text and escaped '*X'. The text handed on begins one
					// character before the '*', which parseMessageEnd's state 0 skips. A '*' at
					// the very end also goes there and fails as too short.
					case 18:
						if (character == '*')
						{
							if (message.Length > (position + 1))
							{
								if (Char.IsUpper(message[position + 1])
										&& message[position + 1] != 'X')
								{
									return parseMessageEnd(message.Substring(position - 1), ref errorMessage);
								}
							}
							else
							{
								return parseMessageEnd(message.Substring(position - 1), ref errorMessage);
							}
						}
						break;
					default:

						return false;

				}

			}

			// Reached when the string ends inside any state; for example, '*U12' ends in state 2.
			errorMessage = "Message was to short";

			return false;

		}

		/// <summary>

		/// Parses an part of the serviceIndex or deviceIndex on all xdop general rules

		/// </summary>

		/// <param name="message">message to parse</param>

		/// <param name="currentChar">current character position in the message</param>

		/// <param name="actualPosition">actual positon within the message</param>

		/// <param name="errorMessage">error message if message false</param>

		/// <returns>true if the message is valid</returns>

		private static bool parseServiceAndDeviceIndex(String message, ref Char currentChar, ref int actualPosition, ref String errorMessage) 

		{

			if (message == null) 

			{

				return false;

			}

			// Reads 's' digits optionally followed by 'd' digits, or 'd' digits alone, and stops
			// on the closing '*'. Each letter needs at least one digit and the service part must
			// come first: 's3d4*' and 'd4*' pass, while 'd4s3*' and 's*' fail.
			int state = 0;

			bool serviceDigitRead = false;

			bool deviceDigitRead = false;

			// Scanning starts at the caller's position, which must be on the 's' or 'd'. Because
			// currentChar and actualPosition are the caller's own variables, on true both end on
			// the closing '*'; on false they end on the character that failed, and some callers
			// inspect that character afterwards.
			while (actualPosition < message.Length) 

			{

				currentChar = message[actualPosition];

				switch(state) 

				{

					case 0:

						switch(currentChar) 

						{

							case 's':

								state = 1;

								break;

							case 'd':

								state = 2;

								break;

							default:

								errorMessage = "Expected s or d but was '" + currentChar + "', Position: " + actualPosition;

								return false;

						}

						break;

					case 1:

						if (currentChar >= '0' && currentChar <= '9') 

						{

							serviceDigitRead = true;

						} else if (!serviceDigitRead) 

						{

							errorMessage = "Expected digit before d or * but was '" + currentChar + "', Position: " + actualPosition;

							return false;

						} else if (currentChar == 'd') 

						{

							state = 2;

						} else if (currentChar == '*') 

						{

							return true;

						} else 

						{

							errorMessage = "Expected d or * but was '" + currentChar + "', Position: " + actualPosition;

							return false;

						}

						break;

					case 2:

						if (currentChar >= '0' && currentChar <= '9') 

						{

							deviceDigitRead = true;

						} 
						else if (!deviceDigitRead) 

						{

							errorMessage = "Expected digit before * but was '" + currentChar + "', Position: " + actualPosition;

							return false;

						} 
						else if (currentChar == '*') 

						{

							return true;

						} else 

						{

							errorMessage = "Expected * but was '" + currentChar + "', Position: " + actualPosition;

							return false;

						}

						break;

					default:

						return false;

				}

				// The position moves on only after a character is accepted, so any return leaves
				// it on the character that decided the result.
				actualPosition = actualPosition + 1;

			}

			// Running off the end before a '*' fails; 's3d4' with nothing after it ends here.
			errorMessage = "Message was to short";

			return false;

		}

		/// <summary>

		/// Parses a subcription message on all xdop general rules ( *S-Message )

		/// </summary>

		/// <param name="message">message to parse</param>

		/// <param name="errorMessage">error message if message false</param>

		/// <returns>true if the message is valid</returns>

		public static bool parseSubscription(String message, out String errorMessage) 

		{

			errorMessage = "";

			if (message.Length == 0)
			{
				return false;
			}

			if (message == null) 

			{

				return false;

			}

			// Same layout as parseUpdate, but the number after 'S' may only use the digits 0 and
			// 1, and the header must end with '*' because ':' is not accepted.
			int state = 0;

			bool digitRead = false;

			for (int position = 0; position < message.Length; position++) 

			{

				Char character = message[position];

				switch(state) 

				{

					case 0:
						if (character == '*')
						{
							if (message.Length > (position + 1))
							{
								if (Char.IsUpper(message[position + 1])
										&& message[position + 1] != 'X')
								{
									state = 1;
								}
							}
							else
							{
								state = 1;
							}
						}

						break;

					case 1:

						if (character != 'S') 

						{

							errorMessage = "Expected S but was '" + character + "', Position: " + position;

							return false;

						}

						state = 2;

						break;

					case 2:

						// Any run of 0 and 1 passes, so '*S1*Z' and '*S01*Z' are both accepted;
						// '*S2' fails at once because no digit has been read yet.
						if (character >= '0' && character <= '1') 

						{

							digitRead = true;

						} 
						else 

						{

							if (!digitRead) 

							{

								errorMessage = "Expected 0 or 1 befor s, * or : but was '" + character + "', Position: " + position;

								return false;

							}

							if (character == 's' || character == 'd') 

							{

								// Unlike parseUpdate, a failed index returns false even when it
								// stopped on ':'.
								if (!parseServiceAndDeviceIndex(message, ref character, ref position, ref errorMessage))
								{
									return false;
								}

							}

							if (character == '*') 

							{

								state = 6;

							} 
							else 

							{

								errorMessage = "Expected s, d or * but was '" + character + "', Position: " + position;

								return false;

							}

						}

						break;

					case 6:

						// Any uppercase letter other than F is passed to parseMessageEnd, which
						// accepts 'Z' and letters that are not defined in KnownUpperChars.
						if (character == 'F') 

						{

							return parseFailure(message.Substring(position), ref errorMessage);

						} 
						else if (Char.IsUpper(character)) 

						{

							return parseMessageEnd(message.Substring(position - 1), ref errorMessage);

						} else 

						{

							errorMessage = "Expected uppercase Letter but was '" + character + "', Position: " + position;

							return false;

						}

					default:

						return false;

				}

			}

			errorMessage = "Message was to short";

			return false;

		}

		/// <summary>

		/// Parses an event message on all xdop general rules ( *E-Message )

		/// </summary>

		/// <param name="message">message to parse</param>

		/// <param name="errorMessage">error message if message false</param>

		/// <returns>true if the message is valid</returns>

		public static bool parseEvent(String message, out String errorMessage) 

		{

			errorMessage = "";
            if (message.Length == 0)
            {
				return false;
            }

			if (message == null) 

			{ 

				return false; 

			}

			// States: 0 finds the element start, 1 requires 'E', 2 takes exactly one digit, and 4
			// takes an optional index and then '*'. State 7 reads an element letter, 9 reads the
			// digits and ':' of a V element, and 11 skips that element's payload up to the next
			// start, then loops back to 7.
			int state = 0;

			bool digitRead = false;

			for (int position = 0; position < message.Length; position++) 

			{

				Char character = message[position];

				switch(state) 

				{

					case 0:

						if (character == '*')
						{
							if (message.Length > (position + 1))
							{
								if (Char.IsUpper(message[position + 1])
										&& message[position + 1] != 'X')
								{
									state = 1;
								}
							}
							else
							{
								state = 1;
							}
						}
						break;

					case 1:

						if (character != 'E') 

						{

							errorMessage = "Expected E but was '" + character + "', Position: " + position;

							return false;

						}

						state = 2;

						break;

					case 2:

						// Only one digit is read here; in '*E12*' the second digit reaches state 4
						// and fails because it is neither s, d nor '*'.
						if (character >= '0' && character <= '9') 

						{

							state = 4;

						} else 

						{

							errorMessage = "Expected 0 but was '" + character + "', Position: " + position;

							return false;

						}

						break;

					case 4:

						if (character == 's' || character == 'd') 

						{

							if (!parseServiceAndDeviceIndex(message, ref character, ref position, ref errorMessage))
							{
								return false;
							}

						}

						if (character == '*') 

						{

							state = 7;

						} else 

						{

							errorMessage = "Expected s, d or * but was '" + character + "', Position: " + position;

							return false;

						}

						break;

					case 7:

						// Any number of V elements may come before the end part: '*E0*V1:a*V2:b*Z'
						// loops through states 7, 9 and 11 twice before 'Z' goes to
						// parseMessageEnd.
						if (character == 'V') 

						{

							state = 9;

						} 
						else if (Char.IsUpper(character)) 

						{

							return parseMessageEnd(message.Substring(position - 1), ref errorMessage);

						} else 

						{

							errorMessage = "Expected uppercase letter but was '" + character + "', Position: " + position;

							return false;

						}

						break;

					case 9:

						if (character >= '0' && character <= '9') 

						{

							digitRead = true;

						} else if (!digitRead) 

						{

							errorMessage = "Expected digit before : but was '" + character + "', Position: " + position;

							return false;

						} else if (character != ':') 

						{

							errorMessage = "Expected : but was '" + character + "', Position: " + position;

							return false;

						} else 

						{

							// digitRead is cleared so that the next V element needs digits of its
							// own.
							digitRead = false;

							state = 11;

						}

						break;

					case 11:
						// A '*' followed by lowercase, a digit or 'X' belongs to the payload and
						// keeps the scan in state 11.
						if (character == '*')
						{
							if (message.Length > (position + 1))
							{
								if (Char.IsUpper(message[position + 1])
										&& message[position + 1] != 'X')
								{
									state = 7;
								}
							}
							else
							{
								state = 7;
							}
						}
						break;

					default:

						return false;

				}

			}

			errorMessage = "Message was to short";

			return false;

		}

		/// <exclude />
		internal bool parseVendorExtension(String message) 

		{

			if (message.Length == 0) 

			{

				return false;

			}

			if (message == null) 

			{ 

				return false; 

			}

			// Accepts one element made of a '*', a letter not defined in KnownUpperChars, digits,
			// ':' and a payload, with no further element start after it; text before the first '*'
			// is skipped. Unlike the other recognizers it reports rejections by throwing
			// XDOPAPIException with code 1027, and it returns false for an empty string.
			int state = 0;

			bool digitRead = false;

			for (int position = 0; position < message.Length; position++) 

			{

				Char character = message[position];

				switch(state) 

				{

					case 0:
						if (character == '*')
						{
							if (message.Length > (position + 1))
							{
								if (Char.IsUpper(message[position + 1])
										&& message[position + 1] != 'X')

								{

									state = 1;

								}
							}
							else
							{
								state = 1;
							}
						}

						break;

					case 1:
						// The int cast makes Enum.IsDefined compare the character code with the
						// enum's values, so a letter that has a defined member is refused.
						if (Enum.IsDefined(typeof(KnownUpperChars), (int)character)) 
						{
							throw new XDOPAPIException(1027, message);

						} 
						else 
						{
							state = 2;

						}

						break;

					case 2:

						if (character >= '0' && character <= '9') 

						{

							digitRead = true;

						} else if (!digitRead) 

						{

							throw new XDOPAPIException(1027, message);

						} else if (character == ':') 

						{

							state = 3;

						} else 

						{

							throw new XDOPAPIException(1027, message);

						}

						break;
					// State 3 is the accepting state. Payload characters are skipped here, and
					// only a second element start, or a '*' at the very end, throws.
					case 3:
						if (character == '*')
						{
							if (message.Length > (position + 1))
							{
								if (Char.IsUpper(message[position + 1])
										&& message[position + 1] != 'X')
								{

									throw new XDOPAPIException(1027, message);
								}
							}
							else
							{
								throw new XDOPAPIException(1027, message);
							}
						}
						break;

					default:

						return false;

				}

			}

			// Ending anywhere but the payload fails; for example, '*L12' has no ':' and throws
			// whatever the letter is.
			if (state == 3) 

			{

				return true;

			} else 

			{

				throw new XDOPAPIException(1027, message);

			}

		}

		/// <summary>

		/// Parses an messageEnd on all xdop general rules ( *Z or *ZE-Message )

		/// <para />

		/// used from <see cref="XDOP.General.XDOPParser.parseEvent(String, out String)"/>,

		/// <see cref="XDOP.General.XDOPParser.parseFailure(String, ref String)"/>,

		/// <see cref="XDOP.General.XDOPParser.parseUpdate(String, out String)"/> , 

		/// <see cref="XDOP.General.XDOPParser.parseSubscription(String, out String)"/> ,

		/// <see cref="XDOP.General.XDOPParser.parseQuery(String, out String)"/> ,

		/// <see cref="XDOP.General.XDOPParser.parseDescription(String, out String)"/> and

		/// <see cref="XDOP.General.XDOPParser.parseAction(String, out String)"/>

		/// </summary>

		/// <param name="message">message to parse</param>

		/// <param name="errorMessage">error message if message false</param>

		/// <returns>true if the message is valid</returns>

		internal static bool parseMessageEnd(String message, ref String errorMessage) 

		{

			if (message.Length == 0) 

			{

				return false;

			}

			if (message == null) 

			{ 

				return false; 

			}

			// The only accepting final state is 3, which is reached after '*Z'. Callers pass text
			// that begins at, or one character before, the '*' of the end part.
			int destinationState = 3;

			int state = 0;

			bool numberRead = false;

			for (int position = 0; position < message.Length; position++) 

			{

				Char character = message[position];

				switch(state) 

				{

					case 0:
						if (character == '*')
						{
							if (message.Length > (position + 1))
							{
								if (Char.IsUpper(message[position + 1])
										&& message[position + 1] != 'X')
								{

									state = 1;

								}
							}
							else
							{
								state = 1;
							}

						}

						break;

					case 1:

						// Before '*Z', zero or more extension elements are allowed, each being a
						// letter not defined in KnownUpperChars followed by digits and ':'. For
						// the plain '*Z', state 0 reads '*', state 1 reads 'Z', and the scan ends
						// in state 3.
						if (character == 'Z') 

						{

							state = 3;

						} 
						else if (Char.IsUpper(character)) 

						{

							// Letters whose code is a defined KnownUpperChars value are refused;
							// only the other letters count as extension elements.
							if (Enum.IsDefined(typeof(KnownUpperChars), (int)character)) 
							{
								errorMessage = "No reserved uppercase character is allowed in messageEnd:";
								return false;
							} 
							else 
							{
								state = 2;

							}

						}
						else 
						{

							errorMessage = "Expected uppercase letter, but was '" + character + "', Position: " + position;

							return false;

						}

						break;

					case 2:

						if (character >= '0' && character <= '9') 

						{

							numberRead = true;

						}
						else if(!numberRead)

						{

							errorMessage = "Expected digit before next element but was '" + character + "', Position: " + position;

							return false;

						}
						else if (character == ':') 

						{

							// After ':' the payload is scanned from state 0 again, and numberRead
							// is cleared so that the next extension needs its own digits.
							numberRead = false;

							state = 0;

						} 
						else 

						{

							errorMessage = "Expected ':' but was '" + character + "', Position: " + position;

							return false;

						}

						break;

					case 3:
						// After '*Z', plain trailing text is accepted: '*ZE' passes because that
						// 'E' has no '*' before it. A further element start, or a '*' at the very
						// end, fails.
						if (character == '*')
						{
							if (message.Length > (position + 1))
							{
								if (Char.IsUpper(message[position + 1])
										&& message[position + 1] != 'X')
								{

									errorMessage = "after messageEnd ('*Z') no * followed by an uppercase letter is allowed";

									return false;
								}
							}
							else
							{
								errorMessage = "after messageEnd ('*Z') no * followed by an uppercase letter is allowed";
								return false;
							}
						}

						break;

					default:

						return false;

				}

			}

			// Any other final state means the text ended before '*Z'; for example, a lone '*'
			// leaves the scan in state 1.
			if (destinationState == state) 

			{

				return true;

			} 
			else 

			{

				errorMessage = "Message was to short";

				return false;

			}

		}

		/// <summary>

		/// Parses a query message on all xdop general rules ( *Q-Message )

		/// </summary>

		/// <param name="message">message to parse</param>

		/// <param name="errorMessage">error message if message false</param>

		/// <returns>true if the message is valid</returns>

		public static bool parseQuery(String message, out String errorMessage) 

		{

			errorMessage = "";

			if (message.Length == 0)
			{
				return false;
			}

			if (message == null) 

			{

				return false;

			}

			// Mirrors parseUpdate character for character, except that the letter must be 'Q'; the
			// index, the ':' payload and the end handling use the same states 2, 6 and 18.
			int state = 0;

			bool digitRead = false;

			for (int position = 0; position < message.Length; position++) 

			{

				Char character = message[position];

				switch(state) 

				{

					case 0:

						if (character == '*')
						{
							if (message.Length > (position + 1))
							{
								if (Char.IsUpper(message[position + 1])
										&& message[position + 1] != 'X')
								{

									state = 1;

								}
							}
							else
							{
								state = 1;
							}
						}

						break;

					case 1:

						if (character != 'Q') 

						{

							errorMessage = "Expected Q but was '" + character + "', Position: " + position;

							return false;

						}

						state = 2;

						break;

					case 2:

						if (character >= '0' && character <= '9') 

						{

							digitRead = true;

						} 
						else 

						{

							if (!digitRead) 

							{

								errorMessage = "Expected digit befor s, * or : but was '" + character + "', Position: " + position;

								return false;

							}

							if (character == 's' || character == 'd') 

							{

								if (!parseServiceAndDeviceIndex(message, ref character, ref position, ref errorMessage) && character != ':')
								{
									return false;
								}

							}

							if (character == '*') 

							{

								state = 6;

							} 
							else if (character == ':') 

							{

								state = 18;

							} else 

							{

								errorMessage = "Expected uppercase letter, * or : but was '" + character + "', Position: " + position;

								return false;

							}

						}

						break;

					case 6:

						if (character == 'Z') 

						{

							return parseMessageEnd(message.Substring(position - 1), ref errorMessage);

						} 
						else if (character == 'F') 

						{

							return parseFailure(message.Substring(position), ref errorMessage);

						} else 

						{

							errorMessage = "Expected uppercase letter but was '" + character + "', Position: " + position;

							return false;

						}

					// The payload after ':' runs to the next element start; a trailing '*' on its
					// own still reaches parseMessageEnd and fails there as too short.
					case 18:
						if (character == '*')
						{
							if (message.Length > (position + 1))
							{
								if (Char.IsUpper(message[position + 1])
										&& message[position + 1] != 'X')
								{
									return parseMessageEnd(message.Substring(position - 1), ref errorMessage);
								}
							}
							else
							{
								return parseMessageEnd(message.Substring(position - 1), ref errorMessage);
							}
						}
						break;

					default:

						return false;

				}

			}

			errorMessage = "Message was to short";

			return false;

		}

		/// <summary>

		/// Parses a failure messageEnd on all xdop general rules ( *F-Message )

		/// </summary>

		/// <param name="message">message to parse</param>

		/// <param name="errorMessage">error message if message false</param>

		/// <returns>true if the message is valid</returns>

		internal static bool parseFailure(String message, ref String errorMessage) 

		{

			if (message.Length == 0) 

			{

				return false;

			}

			if (message == null) 

			{ 

				return false; 

			}

			// The text must begin on 'F', as every caller cuts it. Next come '0:' and a three
			// digit error code, then an optional 'F1:' text element, and then the end part that
			// parseMessageEnd checks.
			int state = 0;

			int digitCount = 0;

			for (int position = 0; position < message.Length; position++) 

			{

				Char character = message[position];

				switch(state) 

				{

					case 0:

						// Text that does not start on 'F' fails at position 0.
						if (character != 'F') 

						{

							errorMessage = "Expected Z or F but was '" + character + "', Position: " + position;

							return false;

						} else 

						{

							state = 1;

						}

						break;

					case 1:

						if (character != '0') 

						{

							errorMessage = "Expected 0 but was '" + character + "', Position: " + position;

							return false;

						}
						state = 2;

						break;

					case 2:
						if (character != ':') 

						{

							errorMessage = "Expected : but was '" + character + "', Position: " + position;

							return false;

						}

						state = 3;

						break;

					case 3:
						// The code ends at the next element start, and only there is the digit
						// count checked, so 'F0:404*Z' passes while 'F0:40*Z' fails with
						// digitCount 2.
						if (character == '*')
						{
							// This is the usual element-start test with its terms reversed: end of
							// string, or an uppercase next character other than 'X'. A '*' that is
							// not an element start falls through and fails as a non-digit.
							if (message.Length <= (position + 1)
									|| (message[position + 1] != 'X'
									&& Char.IsUpper(message[position + 1])))
							{
								if (digitCount != 3)
								{
									errorMessage = "Expected three digit errorcode " + message;
									return false;
								}
								else
								{
									state = 4;
								}
								break;
							}
						}

						if (!(character >= '0' && character <= '9'))
						{
							errorMessage = "Only digits are allowed in errorcode";
							return false;
						}

						// Together with the limit on the count, this keeps the code between 100
						// and 999; 'F0:042' fails on its first '0'.
						if (digitCount == 0 && character == '0')
						{
							errorMessage = "first error digit mustn't be 0";
							return false;
						}
						digitCount = digitCount + 1;

						// A fourth digit fails at once, before any '*' is seen, as in 'F0:4041'.
						if (digitCount > 3)
						{
							errorMessage = "errorcode must have 3 digits";
							return false;
						}

						break;

					case 4:

						// A second F here starts the 'F1:' text element; any other uppercase
						// letter goes to parseMessageEnd, starting at its '*'. For 'F0:404*F1:not
						// found*Z' the states run 3, 4, 5, 6, 7 and 8, and 'Z' ends the scan.
						if (character == 'F') 

						{

							state = 5;

						} else if (Char.IsUpper(character)) 

						{

							return parseMessageEnd(message.Substring(position - 1), ref errorMessage);

						} else 

						{

							errorMessage = "Expected uppercase letter but was '" + character + "', Position: " + position;

							return false;

						}

						break;

					case 5:

						if (character != '1') 

						{

							errorMessage = "Expected 1 but was '" + character + "', Position: " + position;

							return false;

						}

						state = 6;

						break;

					case 6:

						if (character != ':') 

						{

							errorMessage = "Expected : but was '" + character + "', Position: " + position;

							return false;

						} 

						state = 7;

						break;

					case 7:
						// Text after 'F1:' is skipped up to the next element start, so an escaped
						// '*X' stays inside it.
						if (character == '*')
						{
							if (message.Length > (position + 1))
							{
								if (message[position + 1] != 'X'
										&& Char.IsUpper(message[position + 1]))
								{
									state = 8;
								}
							}
							else
							{
								state = 8;
							}
						}
						break;

					case 8:

						// parseMessageEnd judges whatever letter follows, so 'Z' and undefined
						// extension letters can pass.
						if (Char.IsUpper(character)) 

						{

							return parseMessageEnd(message.Substring(position - 1), ref errorMessage);

						}

						errorMessage = "Expected Z but was '" + character + "', Position: " + position;

						return false;

					default:

						return false;

				}

			}

			// Reached when the text stops early, as in 'F0:404' with no '*' after the code.
			errorMessage = "Message was to short";

			return false;

		}

		/// <summary>

		/// Parses a general R-Message on all xdop general rules ( *R-Message )

		/// </summary>

		/// <param name="message">message to parse</param>

		/// <param name="errorMessage">error message if message false</param>

		/// <returns>true if the message is valid</returns>

		public static bool parseGeneral_R_Message(String message, out String errorMessage) 

		{

			errorMessage = "";

			if (message.Length == 0)
			{
				return false;
			}

			if (message == null) 

			{

				return false;

			}

			// Accepts two forms: 'R0' followed directly by '*' and the end part, or 'R1' followed
			// by '*' and a failure element. For example, '*R0*Z' and '*R1*F0:500*Z' both pass.
			int state = 0;

			for (int position = 0; position < message.Length; position++) 

			{

				Char character = message[position];

				switch(state) 

				{

					case 0:
						if (character == '*')
						{
							if (message.Length > (position + 1))
							{
								if (Char.IsUpper(message[position + 1])
										&& message[position + 1] != 'X')
								{
									state = 1;
								}
							}
							else
							{
								state = 1;
							}
						}

						break;

					case 1:

						if (character != 'R') 

						{

							errorMessage = "Expected R, but was '" + character + "', Position: " + position;

							return false;

						}

						state = 2;

						break;

					case 2:

						if (character == '0') 

						{

							state = 6;

						} else if (character == '1') 

						{

							state = 3;

						} else 

						{

							errorMessage = "Expected 0, 1 or 2 but was '" + character + "', Position: " + position;

							return false;

						}

						break;

					case 3:

						if (character != '*') 

						{

							errorMessage = "Expected * or : but was '" + character + "', Position: " + position;

							return false;

						} 

						// The failure text starts just after the '*', on the character that
						// parseFailure expects to be 'F'.
						return parseFailure(message.Substring(position + 1), ref errorMessage);

					case 6:

						if (character != '*') 

						{

							errorMessage = "Expected * or : but was '" + character + "', Position: " + position;

							return false;

						} 

						// Here the text starts on the '*' itself, so parseMessageEnd's state 0
						// sees it as the first character.
						return parseMessageEnd(message.Substring(position), ref errorMessage);

					default:

						return false;

				}

			}

			errorMessage = "Message was to short";

			return false;

		}

		/// <summary>

		/// Parses an action message on all xdop general rules ( *A-Message )

		/// </summary>

		/// <param name="message">message to parse</param>

		/// <param name="errorMessage">error message if message false</param>

		/// <returns>true if the message is valid</returns>

		public static bool parseAction(String message, out String errorMessage) 

		{

			errorMessage = "";

			if (message.Length == 0)
			{
				return false;
			}

			if (message == null) 

			{

				return false;

			}

			int state = 0;

			bool digitRead = false;

			bool valueDigitRead = false;

			bool unitDigitRead = false;

			for (int position = 0; position < message.Length; position++) 

			{

				Char character = message[position];

				switch(state) 

				{

					case 0:

						if (character == '*') 
						{
							if (message.Length > (position + 1))
							{
								if (Char.IsUpper(message[position + 1])
										&& message[position + 1] != 'X')
								{
									state = 1;
								}
							}
							else
							{
								state = 1;
							}
						}

						break;

					case 1:

						if (character != 'A') 

						{

							errorMessage = "Expected A but was '" + character + "', Position: " + position;

							return false;

						}

						state = 2;

						break;

					case 2:

						if (character >= '0' && character <= '9') 

						{

							digitRead = true;

						} else 

						{

							if (!digitRead) 

							{

								errorMessage = "Expected a digit before s" + character + ", Position: " + position;

								return false;

							}
							if (character == 's' || character == 'd') 

							{

								if (!parseServiceAndDeviceIndex(message, ref character, ref position, ref errorMessage))
								{
									return false;
								}

							}

							if (character == '*') 

							{

								state = 6;

							} 

							else 

							{

								errorMessage = "Expected a digit, s or * but was " + character + ", Position: " + position;

								return false;

							}

						}

						break;

					case 6:

						// The first element decides the run: 'I' and 'O' start their loops, 'F'
						// starts failure text from the 'F', and any other uppercase letter starts
						// the end part from the '*'.
						if (character == 'I') 

						{

							state = 7;

						} 
						else if (character == 'O') 

						{

							state = 12;

						} 
						else if (character == 'F') 

						{

							return parseFailure(message.Substring(position), ref errorMessage);

						} 
						else if (Char.IsUpper(character)) 

						{

							return parseMessageEnd(message.Substring(position - 1), ref errorMessage);

						} else 

						{

							errorMessage = "Expected uppercase letter but was '" + character + "', Position: " + position;

							return false;

						}

						break;

					case 7:

						if (character >= '0' && character <= '9') 

						{

							valueDigitRead = true;

						} else if (character == ':') 

						{

							if (!valueDigitRead) 

							{

								errorMessage = "Expected a digit before : but was '" + character + "', Position: " + position;

								return false;

							}

							state = 9;

						} 

						else 

						{

							errorMessage = "Expected a digit or : but was '" + character + "', Position: " + position;

							return false;

						}

						break;
						
					case 9:
						if (character == '*')
						{
							if (message.Length > (position + 1))
							{
								if (Char.IsUpper(message[position + 1])
										&& message[position + 1] != 'X')
								{
									state = 11;
								}
							}
							else
							{
								state = 11;
							}
						}
						break;

					case 11:

						if (character == 'I') 

						{

							valueDigitRead = false;

							state = 7;

						} 
						else if (Char.IsUpper(character)) 

						{

							return parseMessageEnd(message.Substring(position - 1), ref errorMessage);

						} else 

						{

							errorMessage = "Expected uppercase letter but was '" + character + "', Position: " + position;

							return false;

						}

						break;

					case 12:

						if (character >= '0' && character <= '9') 

						{

							unitDigitRead = true;

						} else if (character == ':') 

						{

							if (!unitDigitRead) 

							{

								errorMessage = "Expected a digit before : but was '" + character + "', Position: " + position;

								return false;

							}

							state = 13;

						} 
						else 

						{

							errorMessage = "Expected a digit or : but was '" + character + "', Position: " + position;

							return false;

						}

						break;

					case 13:
						if (character == '*')
						{
							if (message.Length > (position + 1))
							{
								if (Char.IsUpper(message[position + 1])
										&& message[position + 1] != 'X')
								{
									state = 15;
								}
							}
							else
							{
								state = 15;
							}
						}
						break;

					case 15:

						// Same loop for O elements; '*A1*O5:v*Z' passes through states 12, 13 and
						// 15 before 'Z' ends it.
						if (character == 'O') 

						{

							unitDigitRead = false;

							state = 12;

						} 
						else if (Char.IsUpper(character)) 

						{

							return parseMessageEnd(message.Substring(position - 1), ref errorMessage);

						} else 

						{

							errorMessage = "Expected O or Z but was '" + character + "', Position: " + position;

							return false;

						}

						break;

					default:

						return false;

				}

			}

			errorMessage = "Message was to short";

			return false;

		}

		/// <summary>

		/// Parses a description message on all xdop general rules ( *D-Message )

		/// </summary>

		/// <param name="message">message to parse</param>

		/// <param name="errorMessage">error message if message false</param>

		/// <returns>true if the message is valid</returns>

		public static bool parseDescription(String message, out String errorMessage) 

		{

			errorMessage = "";

			if (message.Length == 0)
			{
				return false;
			}

			if (message == null) 

			{

				return false;

			}

			// digitRead tracks service digits in state 24, and errorDigitRead tracks device digits
			// in state 22.
			bool digitRead = false;

			bool errorDigitRead = false;

			int state = 0;

			for (int position = 0; position < message.Length; position++) 

			{

				Char character = message[position];

				switch(state) 

				{

					case 0:

						if (character == '*') 
						{
							if (message.Length > (position + 1))
							{
								if (Char.IsUpper(message[position + 1])
										&& message[position + 1] != 'X')
								{
									state = 1;
								}
							}
							else
							{
								state = 1;
							}
						}

						break;

					case 1:

						if (character != 'D') 

						{

							errorMessage = "Expected D, but was '" + character + "', Position: " + position;

							return false;

						}

						state = 2;

						break;

					case 2:

						// The digit after 'D' sets which index may follow: 0 allows none, 1 only a
						// device index 'd', and 2 a service index 's' optionally followed by 'd',
						// or a device index alone. Each variant then ends its header with '*',
						// after which the end part or a failure follows, or with ':', after which
						// a payload comes first.
						if (character == '0') 
						{

							state = 4;

						}
						else if (character == '1') 
						{

							state = 5;

						} 
						else if (character == '2') 
						{

							state = 6;

						} else 
						{

							errorMessage = "Expected 0, 1 or 2 but was '" + character + "', Position: " + position;

							return false;

						}

						break;

					case 4:

						if (character == '*') 

						{

							state = 7;

						} 
						else if (character == ':') 

						{

							state = 19;

						} 
						else 

						{

							errorMessage = "Expected * or : but was '" + character + "', Position: " + position;

							return false;

						}

						break;

					case 5:

						if (character == 'd') 

						{

							state = 22;

						} 
						else if (character == '*') 

						{

							state = 23;

						} 
						else if (character == ':') 

						{

							state = 19;

						} else 

						{

							errorMessage = "Expected d , : or * but was '" + character + "', Position: " + position;

							return false;

						}

						break;

					case 6:

						if (character == 's') 

						{

							state = 24;

						} else if (character == 'd') 

						{

							state = 22;

						} 
						else if (character == ':') 

						{

							state = 19;

						} 
						else if (character == '*') 

						{

							state = 23;

						} else 

						{

							errorMessage = "Expected s, d, : or * but was '" + character + "', Position: " + position;

							return false;

						}

						break;

					case 7:

						// States 7 and 23 do the same job with different error texts: 'F' goes to
						// parseFailure starting at the 'F', and other uppercase letters go to
						// parseMessageEnd starting at the '*'.
						if (character == 'F') 

						{

							return parseFailure(message.Substring(position), ref errorMessage);

						}
						else if (Char.IsUpper(character)) 
						{
							return parseMessageEnd(message.Substring(position - 1), ref errorMessage);
						} 
						else 
						{

							errorMessage = "Expected uppercase letter but was '" + character + "', Position: " + position;

							return false;

						}

					// Unlike in parseUpdate and parseQuery, the text handed on starts on the '*'
					// itself. For '*D0:text*Z' the '*' at position 8 leaves '*Z' for
					// parseMessageEnd.
					case 19:
						if (character == '*')
						{
							if (message.Length > (position + 1))
							{
								if (Char.IsUpper(message[position + 1])
										&& message[position + 1] != 'X')
								{
									return parseMessageEnd(message.Substring(position), ref errorMessage);
								}
							}
							else
							{
								return parseMessageEnd(message.Substring(position), ref errorMessage);
							}
						}
						break;

					case 22:

						// These are device digits; '*' or ':' is accepted only after at least one
						// of them, so '*D1d*Z' fails at the '*'.
						if (character >= '0' && character <= '9') 

						{

							errorDigitRead = true;

						} else if (character == '*') 

						{

							if (!errorDigitRead) 

							{

								errorMessage = "Expected a digtit but was '" + character + "', Position: " + position;

								return false;

							} 

							state = 23;

						} else if (character == ':') 

						{

							if (!errorDigitRead) 

							{

								errorMessage = "Expected a digtit but was '" + character + "', Position: " + position;

								return false;

							} 

							state = 19;

						} else 

						{

							errorMessage = "Expected a digit, * or : but was '" + character + "', Position: " + position;

							return false;

						}

						break;

					case 23:

						if (character == 'F') 

						{

							return parseFailure(message.Substring(position), ref errorMessage);

						} 
						else if (Char.IsUpper(character)) 
						{

							return parseMessageEnd(message.Substring(position - 1), ref errorMessage);

						} else 

						{

							errorMessage = "Expected F or Z but was '" + character + "', Position: " + position;

							return false;

						}

					case 24:

						// These are service digits, after which 'd' starts the device part; for
						// '*D2s1d2:text*Z' the states run 6, 24, 22 and 19.
						if (character >= '0' && character <= '9') 

						{

							digitRead = true;

						} else if (character == 'd') 

						{

							if (!digitRead) 

							{

								errorMessage = "Expected a digtit but was '" + character + "', Position: " + position;

								return false;

							} 

							state = 22;

						} else if (character == '*') 

						{

							state = 23;

						} else if (character == ':') 

						{

							state = 19;

						} else 

						{

							errorMessage = "Expected digit or d but was '" + character + "', Position: " + position;

							return false;

						}

						break;

					default:

						return false;

				}

			}

			errorMessage = "Message was to short";

			return false;

		}

		/// <summary>

		/// transforms a xdop message into valid third party message

		/// </summary>

		/// <param name="message">message to escape</param>

		/// <returns>the escaped message</returns>

		public static String insertEscape(String message) 

		{

			// A '*' that would read as an element start, because an uppercase letter or the end of
			// the string follows it, gets an 'X' after it; every other character is copied. For
			// 'a*Bc' the result is 'a*XBc', and a trailing '*' becomes '*X'. 'X' itself counts as
			// uppercase here, so '*X' becomes '*XX'.
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

			for (int position = 0; position < message.Length; position++) 
			{

				if (message[position] != '*') 

				{

					stringBuilder.Append(message[position]);

				} else if (message.Length <= (position + 1) || Char.IsUpper(message[position + 1])) 

				{

					stringBuilder.Append("*X");

				} else 

				{

					stringBuilder.Append("*");

				}

			}

			return stringBuilder.ToString();

		}

		/// <summary>

		/// transforms a valid third party message into valid xdop message

		/// </summary>

		/// <param name="message">message to unescape</param>

		/// <returns>the unescaped message</returns>

		public static String deleteEscape(String message) 

		{

			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

			if (message.Length == 0) 

			{

				return "";

			}

			if (message == null) 

			{

				return null;

			}

			// State 1 means the previous character was a kept '*'. In that state one 'X' is
			// dropped, and any 'X' right after an asterisk is removed this way. A further '*'
			// keeps the state, so in 'a**XB' the 'X' after the second asterisk is removed and
			// 'a**B' comes back, which matches what insertEscape writes for 'a**B'.
			int state = 0;

			for (int position = 0; position < message.Length; position++)

			{

				Char character = message[position];

				switch(state) 

				{

					case 0:

						if (character == '*') 

						{

							state = 1;

						}

						stringBuilder.Append(character);

						break;

					case 1:

						if (character != 'X') 

						{

							stringBuilder.Append(character);

						}

						state = (character == '*') ? 1 : 0;

						break;

					default:

						throw new XDOPAPIException(1028);

				}
							

			}

			return stringBuilder.ToString();
						

		}
	}

}
