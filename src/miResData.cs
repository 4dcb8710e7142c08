/*
 * Holds a 32-bit unsigned word in Value and reads or writes its bits, 4-bit nibbles (Q0–Q7), bytes
 * (O0–O3) and 16-bit halves (W0–W1) by masking and shifting it. Every field setter clears only its
 * own bit range and leaves the rest of Value unchanged. A string indexer takes codes such as "B5"
 * or "O2" and routes them to those accessors, and a second indexer formats Value as hex, four
 * characters, a date-like string or a dotted version. IsValide records whether the last Set call
 * succeeded.
 */
using System;
using System.Text.RegularExpressions;
using System.Globalization;

public class miResData
{
	/// <summary>
	/// Array positions used by _4Char, so the most significant byte O3 lands first: Value
	/// 0x41424344 gives "ABCD".
	/// </summary>
	const int _O3_ = 0;
	const int _O2_ = 1;
	const int _O1_ = 2;
	const int _O0_ = 3;
	public uint Value;
	bool SetIsValide;
	public miResData()
	{
		Set(0);
	}
	public miResData(uint _data) { Set(_data); }
	public miResData(string _data) { Set(_data); }
	public miResData(int _data) { Set(_data); }
	public miResData(miResData _anotherOne) { Set(_anotherOne.Value); }
	public void Set(uint _data) { Value = _data; SetIsValide = true; }
	public void Set(int _data) { Set((uint)_data); }
	/// <summary>
	/// Parses hexadecimal digits only, so "1A" gives 26. A "0x" prefix or any non-hex text fails,
	/// which leaves Value at 0 and IsValide false.
	/// </summary>
	public Boolean Set(string _data) { SetIsValide = UInt32.TryParse(_data, NumberStyles.AllowHexSpecifier, null, out Value); ; return SetIsValide; }
	public Boolean IsBit(int Rg) { return this[Rg] != 0; }
	public Boolean IsValide { get { return SetIsValide; } set { SetIsValide=value; } }
	#region Quartets
	/// <summary>
	/// Each setter keeps only the low 4 bits of the input, clears the target nibble, then ORs the
	/// input in; setting Q1 = 0x1F on 0 stores 0xF and gives Value 0xF0.
	/// </summary>
	public int Q0 { get { return (int)Value & 0x0000F; } set { value &= 0x0F; Value &= 0xFFFFFFF0; Value |= (uint)value; } }
	public int Q1 { get { return ((int)(Value >>  4)) & 0x0000F; } set { value &= 0x0F; Value &= 0xFFFFFF0F; Value |= ((uint)value << 4); } } 
	public int Q2 { get { return ((int)(Value >>  8)) & 0x0000F; } set { value &= 0x0F; Value &= 0xFFFFF0FF; Value |= ((uint)value << 8); } } 
	public int Q3 { get { return ((int)(Value >> 12)) & 0x0000F; } set { value &= 0x0F; Value &= 0xFFFF0FFF; Value |= ((uint)value << 12); } } 
	public int Q4 { get { return ((int)(Value >> 16)) & 0x0000F; } set { value &= 0x0F; Value &= 0xFFF0FFFF; Value |= ((uint)value << 16); } } 
	public int Q5 { get { return ((int)(Value >> 20)) & 0x0000F; } set { value &= 0x0F; Value &= 0xFF0FFFFF; Value |= ((uint)value << 20); } } 
	public int Q6 { get { return ((int)(Value >> 24)) & 0x0000F; } set { value &= 0x0F; Value &= 0xF0FFFFFF; Value |= ((uint)value << 24); } } 
	public int Q7 { get { return ((int)(Value >> 28)) & 0x0000F; } set { value &= 0x0F; Value &= 0x0FFFFFFF; Value |= ((uint)value << 28); } } 
	#endregion Quartets
	#region Octets
	public int    O0 { get { return (int)Value & 0x000000FF; } set { value &= 0x000000FF; Value &= 0xFFFFFF00; Value |= (uint)value; } }
	public int    O1 { get { return ((int)(Value >> 8)) & 0x000000FF; } set { value &= 0x000000FF; Value &= 0xFFFF00FF; Value |= ((uint)value << 8); } }
	public int    O2 { get { return ((int)(Value >> 16)) & 0x000000FF; } set { value &= 0x000000FF; Value &= 0xFF00FFFF; Value |= ((uint)value << 16); } } 
	public int    O3 { get { return ((int)(Value >> 24)) & 0x000000FF; } set { value &= 0x000000FF; Value &= 0x00FFFFFF; Value |= ((uint)value << 24); } } 

	public int W0 { get { return (int)Value & 0x00FFFF; } set { value &= 0x00FFFF; Value &= 0xFFFF0000; Value |= (uint)value; } }
	public int W1 { get { return ((int)(Value >> 16)) & 0x00FFFF; } set { value &= 0x00FFFF; Value &= 0x0000FFFF; Value |= ((uint)value << 16); } } 

	/// <summary>
	/// Values above 0x7FFFFFFF read back as negative ints.
	/// </summary>
	public int R0 { get { return (int)Value; } set { Value = (UInt32)value ; } }
	#endregion Octets
	public String ASCII { get { return this.Value.ToString ("X8") ; } }
	/// <summary>
	/// Each byte becomes one character by its code, high byte first.
	/// </summary>
	public String _4Char { get { Char[] S = new Char [4]  ; S[_O0_] = (Char)this.O0 ; S[_O1_] = (Char)this.O1 ; S[_O2_] = (Char)this.O2 ; S[_O3_] = (Char)this.O3 ; return new String (S) ; } }
	/// <summary>
	/// Decimal fields joined as O0/O1/(O2+2000): 0x00180C05 gives "05/12/2024".
	/// </summary>
	public String dYMD { get { return O0.ToString ("D2") + "/" + O1.ToString ("D2") + "/" + (O2+2000).ToString ("D4"); } }
	public String XYZr { get { return "v" + O3.ToString ("D2") + "." + O2.ToString ("D2") + "." + O1.ToString ("D2")+"." + O0.ToString ("D2") ; } }
	/// <summary>
	/// indexer pour le ieme bit .ATTENTION version pas très safe
	/// </summary>
	public int this[int n] { get { if (n >= 0 & n <= 31) return (int)(this.Value&((ulong)1 << n)) == 0 ? 0 : 1; else return 0; } set { if (n < 0 | n > 31) return; if (value == 0) { this.Value &= (uint)(0xFFFFFFFF - (1 << n)&0xFFFFFFFF); } if (value == 1) { this.Value |= (uint)(1 << n); } } }
	public int this[string _traitement]
	{
		get 
		{ 
			String _Type = String.Empty;
			int _Idx=0;
			// The pattern is not anchored, so the first letter-and-digits run anywhere in the text
			// is used: " xQ3" reads Q3. Too many digits make Int32.Parse throw.
			Match _parts = Regex.Match (_traitement.Trim (), @"([BQOWRS])(\d+)");
			if (_parts.Success)
			{
				_Idx = Int32.Parse (_parts.Groups [2].Value);
				_Type = _parts.Groups[1].Value[0].ToString(); 
				if (_Idx >= 0 & _Idx <= 31)
				{
					// Each letter accepts only its own index range: Q 0–7, O 0–3, W 0–1, R or S
					// only 0. For Value 0x1234, "Q3" returns 1.
					switch (_Type[0]) 
					{ 
						case 'B': 
							return this[_Idx];
						case 'Q':
							switch (_Idx)
							{
								case 0: return Q0;
								case 1: return Q1;
								case 2: return Q2;
								case 3: return Q3;
								case 4: return Q4;
								case 5: return Q5;
								case 6: return Q6;
								case 7: return Q7;
	
							}
							break;
						case 'O': 
							switch (_Idx)
							{
								case 0: return O0; 
								case 1: return O1; 
								case 2: return O2; 
								case 3: return O3; 
							}
							break;
						case 'W':
							switch (_Idx)
							{
								case 0: return W0; 
								case 1: return W1; 
							}
							break;
						case 'R':
						case 'S': if (_Idx==0) return (int)(Value) ; break ;
						case 'P': break;
						case 'T': break;
						case 'U': break;
						case 'V': break;
					}
	
				}
			}
			// Every code that does not map to a field ends here and is refused as an argument
			// error. "Q9", "W2", "R1" and unmatched text all fail this way instead of returning a
			// number.
			throw new ArgumentException("no field for the code " + _traitement, "_traitement");
		}
		set 
		{
			// Unlike the getter, codes with no matching field are silently ignored here and Value
			// stays as it was.
			String _Type = String.Empty;
			int _Idx=0;
			Match _parts = Regex.Match (_traitement.Trim (), @"([BQOWRS])(\d+)");
			if (_parts.Success)
			{
				_Idx = Int32.Parse (_parts.Groups [2].Value);
				// For R or S, the whole word is replaced through R0.
				_Type = _parts.Groups[1].Value; 
				if (_Idx >= 0 & _Idx <= 31)
				{
					switch (_Type[0]) 
					{ 
						case 'B':
							this[_Idx] = value;
							break;
						case 'Q':
							switch (_Idx)
							{
								case 0: Q0 = value; break;
								case 1: Q1 = value; break;
								case 2: Q2 = value; break;
								case 3: Q3 = value; break;
								case 4: Q4 = value; break;
								case 5: Q5 = value; break;
								case 6: Q6 = value; break;
								case 7: Q7 = value; break;
							}
							break;
						case 'O': 
							switch (_Idx)
							{
								case 0: O0 = value; break;
								case 1: O1 = value; break;
								case 2: O2 = value; break;
								case 3: O3 = value; break;
							}
							break;
						case 'W': 
							switch (_Idx)
							{
								case 0: W0 = value; break;
								case 1: W1 = value; break;
							}
							break;
						case 'R':
						case 'S': if (_Idx==0) R0 = value; break;
						case 'P': break;
						case 'T': break;
						case 'U': break;
						case 'V': break;
					}

				}
			}
		}
	}
	/// <summary>
	/// The option argument is not read. Names are matched exactly, and any other name falls back to
	/// the same 8-digit hex as "ASCII".
	/// </summary>
	public String this[string _traitement, Boolean option] 
	{
		get
		{
			if (_traitement.CompareTo ("ASCII") == 0) return this.ASCII;
			else
				if (_traitement.CompareTo ("_4CHARS") == 0) return this._4Char;
			else
				if (_traitement.CompareTo ("dYMD") == 0) return this.dYMD;
			else
				if (_traitement.CompareTo ("XYZr") == 0) return this.XYZr;
			else
				return this.Value.ToString ("X8");
		}
	}
}
