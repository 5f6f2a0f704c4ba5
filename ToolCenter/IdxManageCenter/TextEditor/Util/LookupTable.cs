/*
 * Maps keywords to colour objects with a 256-way character tree, so a span of a document line can
 * be looked up by walking the tree one character at a time. The setter builds the tree, placing a
 * keyword at the first free node on its path and pushing an earlier keyword further along its own
 * path when a new keyword shares it. The indexer getter reads the tree back.
 */
using System;

using ToolCenter.IdxManageCenter.TextEditor.Document;

namespace ToolCenter.IdxManageCenter.TextEditor.Util
{
	public class LookupTable
	{
		class Node 
		{
			// current-character
			public string word;
			public object color;
			
			// next-character
			public Node[] leaf = new Node[256];
			
			public Node(object color,string word)
			{
				this.word  = word;
				this.color = color;
			}
		}
		int length = 0;
		Node root = new Node(null,null);
		bool casesensitive;
		
		public int Count {
			get {
				return length;
			}
		}
		public LookupTable(bool casesensitive)
		{
			this.casesensitive = casesensitive;
		}
		/// <summary>
		/// Returns the value of the first node on the path whose stored word matches the whole
		/// span, so a keyword held high in the tree is still found. An empty span or a dead end
		/// gives null.
		/// </summary>
		public object this[IDocument document,LineSegment line,int offset,int length] {
			get {
				if (length == 0) {
					return null;
				}
				Node pn = root;
				int lineOffset = line.Offset + offset;
				if (casesensitive) {
					for(int i = 0; i < length; ++i) {
						int ch = document.GetCharAt(lineOffset + i) % 256;
						
						pn = pn.leaf[ch];
						if (pn == null) {
							return null;
						}
						
						if (pn.color != null) {
							if (TextUtility.RegionMatches(document, lineOffset, length , pn.word)) {
								return pn.color;
							}
						}
					}
					return null;
				}
				
				for (int i = 0; i < length; ++i) {
					// Keys were upper-cased when inserted, so the document's characters are
					// upper-cased here before indexing.
					int ch = Char.ToUpper(document.GetCharAt(lineOffset + i)) % 256;
					pn = pn.leaf[ch];
					
					if (pn == null) {
						return null;
					}
					
					if (pn.color != null) {
						if (TextUtility.RegionMatches(document, casesensitive, lineOffset, length, pn.word)) {
							return pn.color;
						}
					}
				}
				
				return null;
			}
		}
		
		
		public object this[string keyword] {
			set {
				Node pn   = root;
				Node node = root;
				
				if (!casesensitive) {
					keyword = keyword.ToUpper();
				}
				
				++this.length;
				
				for(int i = 0; i < keyword.Length; ++i) {
					// Characters are reduced modulo 256, so different characters can share a
					// child; the full-word comparison on lookup tells them apart.
					int ch = keyword[i] % 256;
					
					node = node.leaf[ch];
					
					// no node -> insert leaf
					if (node == null) {
						pn.leaf[ch] = new Node(value,keyword);
						break;
					} else {
						// A word already parked on this node is cleared and inserted again through
						// this setter, which moves it further along its own path.
						if(node.word != null && node.word.Length != i) {
							string movedWord = node.word;
							
							object movedColor = node.color;
							node.color = node.word = null;
							this[movedWord] = movedColor;
						}
					}

					if (i == keyword.Length - 1) {
						node.word  = keyword;
						node.color = value;
						break;
					}
					pn = node;
				}
			}
		}
	}
}
