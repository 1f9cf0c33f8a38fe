/*
 * Builds a lookup table that decodes canonical Huffman codes of up to 15 bits from per-symbol code
 * lengths, and reads symbols from a StreamManipulator. The first 512 entries are indexed by the
 * next 9 input bits in reversed bit order. A non-negative entry packs symbol<<4 | code length. A
 * negative entry points to a subtable placed after the first 512 entries, for codes longer than 9
 * bits. The static constructor builds the fixed literal/length and distance trees of deflate.
 */
using System;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

namespace ICSharpCode.SharpZipLib.Zip.Compression
{
	
	public class InflaterHuffmanTree
	{
	    private const int MaxBitLen = 15;
	    private short[] table;
		public static InflaterHuffmanTree defLitLenTree;
		public static InflaterHuffmanTree defDistTree;
		
		static InflaterHuffmanTree()
		{
			// generate default literal/length and distance trees
			try {
				// Fixed deflate lengths: symbols 0-143 get 8 bits, 144-255 get 9, 256-279 get 7
				// and 280-287 get 8.
				byte[] codeLength = new byte[288];
				int i=0;
				while (i < 144) { codeLength[i++] = 8; }
				while (i < 256) { codeLength[i++] = 9; }
				while (i < 280) { codeLength[i++] = 7; }
				while (i < 288) { codeLength[i++] = 8; }
				defLitLenTree = new InflaterHuffmanTree(codeLength);
				
				codeLength = new byte[32];
				i = 0;
				while (i < 32) { codeLength[i++] = 5; }
				defDistTree = new InflaterHuffmanTree(codeLength);
			} 
		    catch (Exception) {
				throw new SharpZipBaseException("InflaterHuffmanTree: static tree length illegal");
			}
		}

		public InflaterHuffmanTree(byte[] codeLengths) 
		{
			BuildTree(codeLengths);
		}
		
		private void BuildTree(byte[] codeLengths)
		{
		    // tree[len] holds the next canonical code of that length, left-justified in 16 bits;
		    // blcount[len] counts the symbols of that length, and length 0 is skipped.
		    int[] tree = new int[16];
		    int[] blcount = new int[16];
		    int i=0,j=0;

		    i=0;
		    for(j=0;j<codeLengths.Length;j++)
		    {
				i=codeLengths[j];
				if(i>0) blcount[i]++;
		    }
		    j=0;
		    int maxTreeSize=512;
		    
		    for(i=1;i<=MaxBitLen;i++)
		    {
				tree[i]=j;
				// The mask 130944 keeps bits 7-16, so for lengths of 10 or more,
				// (end-start)>>(16-i) counts 9-bit prefixes times 2^(i-9) subtable slots. For one
				// 10-bit prefix: 128>>6 = 2 slots.
				j+=blcount[i]<<(16-i);
				if(i>=10)
				{
					int start=tree[i]&130944;
					int end=j&130944;
					maxTreeSize+=(end-start)>>(16-i);
				}
		    }
		    
		    
		    table=new short[maxTreeSize];
		    
		    
		    int treeRound=512;
		    
		    // Walks from the longest length down. Each 9-bit prefix of long codes gets a pointer
		    // entry holding -offset<<4 | subtable bit length, and treeRound advances by 2^(i-9).
		    for(i=MaxBitLen;i>=10;i--)
		    {
				int end=j&130944;
				j-=blcount[i]<<(16-i);
				int start=j&130944;
				for(int ii=start;ii<end;ii+=1<<7)
				{
					table[DeflaterHuffman.BitReverse(ii)]=(short)((-treeRound<<4)|i);
		    		treeRound+=1<<(i-9);
				}
		    }
		    
		    
		    /* symbols are placed at a bitreverse position */
		    for(i=0;i<codeLengths.Length;i++)
		    {
				int bits=codeLengths[i];
				if(bits==0) continue;
		    	j=tree[bits]; 
				// Codes are reversed because deflate sends Huffman codes with the most significant
				// bit first.
				int code=DeflaterHuffman.BitReverse(j);
				if(bits>9)
				{
					int curTree=table[code&511];
					int		length=1<<(curTree&15);
					curTree=-(curTree>>4);
					do
					{
			    		table[curTree|(code>>9)]=(short)((i<<4)|bits);
						code += 1<<bits;
					}while(code<length);
				}
				else
				{
		    		// A short code fills every one of the 512 slots whose low bits equal it. For a
		    		// 7-bit code that is 4 slots, stepping by 128.
		    		do
					{
			    		table[code]=(short)((i<<4)|bits);
						code += 1<<bits;
					}
					while(code<512);
				}
				tree[bits]=j+(1<<(16-bits));
	    	}
		}
		
	    
		/// <summary>
		/// Reads the next symbol from input.  The symbol is encoded using the
		/// huffman tree.
		/// </summary>
		public int GetSymbol(StreamManipulator input)
		{
		    int lookahead, symbol;
		    // Fast path: 9 bits decide short codes at once, and negative entries fetch more bits
		    // for the subtable. Near the end of input it uses whatever bits remain, and returns -1
		    // when they do not form a full code.
		    if ((lookahead = input.PeekBits(9)) >= 0) 
			{
				symbol = table[lookahead];
				if(symbol>=0)
				{
					input.DropBits(symbol&15);
					return symbol>>4;
				}
				else
				{
					int subtree =-(symbol>>4);
					int bitlen = symbol&15;
					
					if ((lookahead = input.PeekBits(bitlen)) >= 0)
					{
						symbol = table[subtree|(lookahead>>9)];
						input.DropBits(symbol&15);
						return symbol>>4;
					}
					else
					{
						int available = input.AvailableBits;
						lookahead = input.PeekBits(available);
						symbol = table[subtree|(lookahead>>9)];
						if ((symbol&15) <= available)
						{
							input.DropBits(symbol&15);
							return symbol>>4;
						}
						else
							return -1;
					}
				}
			}
			else
			{
				int bits = input.AvailableBits;
				lookahead = input.PeekBits(bits);
				symbol = table[lookahead];
				if (symbol>=0 && (symbol&15) <= bits)
				{
					input.DropBits(symbol&15);
					return symbol>>4;
				}
				else
					return -1;
			}
		}
	}
}
