/*
 * Supplies the text editor's completion window with the names of the known functions. Each call to
 * GenerateCompletionData rebuilds one reused list from FunctionDescription.FunctionDescriptions.
 * It adds every entry's key, then each comma-separated name found before the first ';' in its
 * value. All items use image index 0, the method icon in a static ImageList that every instance
 * shares. Two private helpers run a VB.NET lexer over the document text before the caret to pick
 * out a word.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.IO;

using ToolCenter.IdxManageCenter.TextEditor;
using ToolCenter.IdxManageCenter.TextEditor.Document;
using ToolCenter.IdxManageCenter.TextEditor.Gui.CompletionWindow;

using BRITEZA.IndexCenterCore;	

namespace ToolCenter.IdxManageCenter
{
	class CodeCompletionDataProvider : ICompletionDataProvider
	{
		bool insertSpace = false;
		
		/// <summary>
		/// Nothing here assigns this after initialization, so DefaultIndex reports -1.
		/// </summary>
		int defaultIndex = -1;

		protected string preSelection = null;

		protected List<ICompletionData> completionData = null;

		static ImageList imglist = null;
		
		/// <summary>
		/// Runs once per type, so every instance shares one image list whose only image sits at
		/// index 0, the index all completion items use.
		/// </summary>
		static CodeCompletionDataProvider()
		{
			if (imglist == null) {
				imglist = new ImageList();
                imglist.ColorDepth = ColorDepth.Depth32Bit ;
                imglist.Images.Add(ResourceService.GetBitmap("Icons.16x16.Method"));
			}
		}

		public CodeCompletionDataProvider()
		{
			if (completionData == null) {
				completionData = new List<ICompletionData>();
			}
		}
		
		int ICompletionDataProvider.DefaultIndex {
			get {
				return defaultIndex;
			}
		}
		
		List<ICompletionData> ICompletionDataProvider.GenerateCompletionData(Form parent, TextEditorControl control, char firstChar)
		{
			// The same list object is cleared and refilled on each call, so a list returned
			// earlier changes as well.
			completionData.Clear();
            //添加公式名称
            foreach (KeyValuePair<string, string> func in FunctionDescription.FunctionDescriptions)
            {
                completionData.Add(new CodeCompletionData(func.Key, 0));

               // With a value of "a,b;text", parts[0] is "a,b" and names are a and b. If the value
               // has no ';', the whole value is split on commas. Duplicate names are not filtered.
               string[] parts= func.Value.Split(new char[]{';'});

                string[] names = parts[0].Split(new char[] { ',' },StringSplitOptions.RemoveEmptyEntries);

                foreach(string name in names)
                {
                    completionData.Add(new CodeCompletionData(name, 0));
                }
            }

            return completionData;
		}

        /// <summary>
        /// Scans backward from the caret. A space or newline before any '.' gives null. Otherwise
        /// the text is lexed, and at the first identifier whose second peeked token is EOF, the
        /// lexer's LastToken value is returned.
        /// </summary>
        private string getWordBeforeOffset(IDocument document, int caret)
        {
            string text = document.GetText(0, caret);

            int i;
            for (i = text.Length; i > 0; i--)
            {
                if (text[i - 1] == '.')
                {
                    break;
                }

                if (text[i - 1] == ' ' || text[i - 1] == '\n')
                {
                    return null;
                }
            }

            StringReader sr = new StringReader(text);
            ILexer lexer = ParserFactory.CreateLexer(SupportedLanguage.VBNet, sr);

            lexer.NextToken();

            while (lexer.CurrentToken.kind != TokenType.EOF)
            {
                if (lexer.CurrentToken.kind == TokenType.Identifier)
                {
                    lexer.StartPeek();
                    lexer.Peek();
                    Token peekToken = lexer.Peek();

                    if (peekToken.kind == TokenType.EOF)
                    {
                        return (lexer.LastToken.val);
                    }
                }
                lexer.NextToken();
            }

            return null;
        }

        /// <summary>
        /// Lexes the text up to the caret to its end and returns the value of the lexer's
        /// LastToken, or null if there is none.
        /// </summary>
        private string getWordBeforeDot(IDocument document, int caret)
        {
            string text = document.GetText(0, caret);

            StringReader sr = new StringReader(text);
            ILexer lexer = ParserFactory.CreateLexer(SupportedLanguage.VBNet, sr);

            lexer.NextToken();

            while (lexer.CurrentToken.kind != TokenType.EOF)
            {
                lexer.NextToken();
            }

            if (lexer.LastToken != null)
            {
                return (lexer.LastToken.val);
            }

            return null;
        }

        
		ImageList ICompletionDataProvider.ImageList {
			get {
				return imglist;
			}
		}
		
		bool ICompletionDataProvider.InsertSpace {
			get {
				return insertSpace;
			}
			set {
				insertSpace = value;
			}
		}
		
		bool ICompletionDataProvider.IsInsertionKey(char key)
		{
			// Letters, digits and '_' keep the word open; any other key, such as '(' or a space,
			// inserts the selection.
			return !Char.IsLetterOrDigit(key) && key != '_';
		}
		
		string ICompletionDataProvider.PreSelection {
			get {
				return preSelection;
			}
		}
	}
}
