/*
 * Script text editor control that adds a Chinese-labelled context menu, hover tooltips with
 * function descriptions, and a code completion popup to the base editor. Each keystroke in a text
 * area reaches HandleKeyPress, which offers it first to an open completion popup and then to a
 * completion binding shared by all instances; that binding may call back into the Show methods to
 * open a popup. The codeCompletionWindow field is shared by key handling, mouse wheel routing and
 * disposal, and CloseCodeCompletionWindow is the one place that unhooks, disposes and clears it.
 * LoadString replaces the whole text, dropping undo history and bookmarks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ToolCenter.IdxManageCenter.TextEditor;
using ToolCenter.IdxManageCenter.TextEditor.Actions;
using ToolCenter.IdxManageCenter.TextEditor.Gui.CompletionWindow;
using ToolCenter.IdxManageCenter.TextEditor.Gui.InsightWindow;
using ToolCenter.IdxManageCenter.TextEditor.Document;

namespace ToolCenter.IdxManageCenter
{
    public class FSTextEditorControl : ToolCenter.IdxManageCenter.TextEditor.TextEditorControl
    {
        /// <summary>
        /// The open completion popup or null; assigned by the two Show methods and cleared only by
        /// CloseCodeCompletionWindow.
        /// </summary>
        FSCodeCompletionWindow codeCompletionWindow;
        InsightWindow insightWindow;

        ContextMenuStrip contextMenu;
        ToolStripItem copyItem;
        ToolStripItem pasteItem;
        ToolStripItem cutItem;
        ToolStripItem deleteItem;
        ToolStripItem undoItem;
        ToolStripItem selectAllItem;

        /// <summary>
        /// Read only by ShowAndSelectCompletionWindow, so turning it off does not stop
        /// ShowCompletionWindow; the constructor sets it to true.
        /// </summary>
        private bool completionWindow;

        /// <summary>
        /// Passed as the owner form whenever a completion popup is created.
        /// </summary>
        private Form _ownerForm;
        public virtual Form OwnerForm
        {
            get { return _ownerForm; }
            set { _ownerForm = value; }
        }


        public bool CompletionWindow
        {
            get { return completionWindow; }
            set { completionWindow = value; }

        }

        public FSTextEditorControl()
        {
            // The binding is static, so it is created once and reused by every editor; creating it
            // here lets HandleKeyPress use the field directly instead of the lazy getter.
            if (codeCompletionBinding == null)
            {
                codeCompletionBinding = new FSCodeCompletionBinding();
            }
            InitContextMenu();

            Document.HighlightingStrategy = ToolCenter.IdxManageCenter.TextEditor.Document.HighlightingStrategyFactory.CreateHighlightingStrategy("BRITEZAScript");

            this.ActiveTextAreaControl.TextArea.ToolTipRequest += new ToolCenter.IdxManageCenter.TextEditor.ToolTipRequestEventHandler(TextArea_ToolTipRequest);

            // BeforeShowContextMenu runs first so the item states match the selection and undo
            // stack at the moment of the click.
            this.ActiveTextAreaControl.ShowContextMenu += delegate(object sender, MouseEventArgs e)
            {
                BeforeShowContextMenu();
                contextMenu.Show(this, e.X, e.Y);
            };
            this.CompletionWindow = true;
        }

        /// <summary>
        /// Builds the menu once, ordered cut, copy, paste, delete, separator, select all, undo;
        /// paste and select all stay enabled because BeforeShowContextMenu never changes them.
        /// </summary>
        private void InitContextMenu()
        {
            copyItem = new ToolStripMenuItem("复制", ResourceService.GetBitmap("Icons.16x16.CopyIcon"));
            copyItem.Click += new EventHandler(copyItem_Click);


            cutItem = new ToolStripMenuItem("剪切", ResourceService.GetBitmap("Icons.16x16.CutIcon"));
            cutItem.Click += new EventHandler(cutItem_Click);


            pasteItem = new ToolStripMenuItem("粘贴", ResourceService.GetBitmap("Icons.16x16.PasteIcon"));
            pasteItem.Click += new EventHandler(pasteItem_Click);

            deleteItem = new ToolStripMenuItem("删除", ResourceService.GetBitmap("Icons.16x16.DeleteIcon"));
            deleteItem.Click += new EventHandler(deleteItem_Click);

            undoItem = new ToolStripMenuItem("撤销", ResourceService.GetBitmap("Icons.16x16.UndoIcon"));
            undoItem.Click += new EventHandler(undoItem_Click);

            selectAllItem = new ToolStripMenuItem("全选");
            selectAllItem.Click += new EventHandler(selectAllItem_Click);

            ToolStripSeparator seperator = new ToolStripSeparator();

            contextMenu = new ContextMenuStrip();
            contextMenu.Items.AddRange(new ToolStripItem[]{
							cutItem,
							copyItem, 
							pasteItem,
							deleteItem,
							seperator,
							selectAllItem,
							undoItem});
        }

        /// <summary>
        /// Each click handler forwards to the text area's clipboard handler with null sender and
        /// arguments.
        /// </summary>
        void selectAllItem_Click(object sender, EventArgs e)
        {
            ActiveTextAreaControl.TextArea.ClipboardHandler.SelectAll(null, null);
        }

        void undoItem_Click(object sender, EventArgs e)
        {
            // Refresh after undo so the area repaints the reverted text right away.
            Document.UndoStack.Undo();
            ActiveTextAreaControl.TextArea.Refresh();
        }

        void deleteItem_Click(object sender, EventArgs e)
        {
            ActiveTextAreaControl.TextArea.ClipboardHandler.Delete(null, null);
        }

        void pasteItem_Click(object sender, EventArgs e)
        {
            ActiveTextAreaControl.TextArea.ClipboardHandler.Paste(null, null);
        }

        void cutItem_Click(object sender, EventArgs e)
        {
            ActiveTextAreaControl.TextArea.ClipboardHandler.Cut(null, null);
        }

        void copyItem_Click(object sender, EventArgs e)
        {
            ActiveTextAreaControl.TextArea.ClipboardHandler.Copy(null, null);
        }

        private void BeforeShowContextMenu()
        {
            // Copy, cut and delete act on the selection, so all three are disabled together when
            // nothing is selected.
            bool has = this.ActiveTextAreaControl.TextArea.SelectionManager.HasSomethingSelected;

            copyItem.Enabled = has;
            cutItem.Enabled = has;
            deleteItem.Enabled = has;

            // Undo is enabled while at least one undo step remains.
            undoItem.Enabled = Document.UndoStack.UndoItemCount != 0;
        }

        void TextArea_ToolTipRequest(object sender, TextEditor.ToolTipRequestEventArgs e)
        {
            if (!e.InDocument) return;
            // The word under the mouse is the run of non-separator characters around its column.
            // Hovering any letter of "ma" between two separators gives "MA", because lookup is
            // upper-cased.
            int column = e.LogicalPosition.X;

            // X of the logical position is the column and Y the line; the word is searched only in
            // that one line.
            LineSegment ls = Document.GetLineSegment(e.LogicalPosition.Y);
            string lineStr = Document.GetText(ls);

            //如果越界，返回
            if (column >= lineStr.Length) return;

            if (IsSeperator(lineStr[column])) return;   //如果是分隔符,返回

            //向左右方向查找确定词
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // The word grows from the hovered character: the left scan prepends, the right scan
            // appends, each stopping at the first separator or line edge; hovering the "a" of
            // "max" prepends "m" and appends "x".
            sb.Append(lineStr[column]);

            for (int i = column - 1; i >= 0; i--)
            {
                char c = lineStr[i];
                if (IsSeperator(c)) break;        //如果是分隔符退出查找
                sb.Insert(0, c);
            }
            for (int i = column + 1; i < lineStr.Length; i++)
            {
                char c = lineStr[i];
                if (IsSeperator(c)) break;       //如果是分隔符退出查找
                sb.Append(c);
            }

            //显示
            try
            {
                // Trimmed and upper-cased so the lookup key matches regardless of how the word was
                // typed.
                string word = sb.ToString().Trim().ToUpper();
                string des = FunctionDescription.GetDetail(word);

                // An empty detail string means the word has no description, so no tooltip appears.
                if (des == "") return;

                // The description is semicolon-delimited and the tooltip is fields 3 onward joined
                // without separators: "a;b;c;x;y" shows "xy", while fewer than four fields show
                // nothing.
                string[] items = des.Split(';');
                if (items.Length >= 4)
                {
                    System.Text.StringBuilder text = new System.Text.StringBuilder();
                    for (int i = 3; i < items.Length; i++)
                    {
                        text.Append(items[i]);
                    }

                    e.ShowToolTip(text.ToString());
                }
            }
            catch { }
        }


        /// <summary>
        /// Linear scan of the shared separator list; returns true at the first match.
        /// </summary>
        bool IsSeperator(char c)
        {
            for (int i = 0, j = BRITEZA.IndexCenterCore.Util.Seperators.Length; i < j; i++)
            {
                if (c == BRITEZA.IndexCenterCore.Util.Seperators[i])
                {
                    return true;
                }
            }
            return false;
        }

        static ICodeCompletionBinding codeCompletionBinding;

        /// <summary>
        /// Static access point that creates the shared binding on first use if no editor has been
        /// constructed yet.
        /// </summary>
        public static ICodeCompletionBinding CodeCompletionBinding
        {
            get
            {
                if (codeCompletionBinding == null)
                {
                    codeCompletionBinding = new FSCodeCompletionBinding();
                }
                return codeCompletionBinding;
            }
        }

        /// <summary>
        /// 显示编辑器的自动完成菜单
        /// </summary>
        public void ShowCompletionWindow(ICompletionDataProvider completionDataProvider, char ch)
        {
            // The factory may return null, in which case no handler is attached and the field
            // stays null.
            codeCompletionWindow = FSCodeCompletionWindow.ShowCompletionWindow(this.OwnerForm, this, completionDataProvider, ch);
            if (codeCompletionWindow != null)
            {
                // Hooking Closed makes the field clear itself when the popup closes on its own.
                codeCompletionWindow.Closed += new EventHandler(CloseCodeCompletionWindow);
            }
        }

        /// <summary>
        /// 显示编辑器的自动完成菜单,默认选中第一个
        /// </summary>
        public void ShowAndSelectCompletionWindow(ICompletionDataProvider completionDataProvider, char ch)
        {
            // When completion is switched off nothing opens and the field keeps its earlier value.
            if (!CompletionWindow)
                return;
            codeCompletionWindow = FSCodeCompletionWindow.ShowAndSelectCompletionWindow(this.OwnerForm, this, completionDataProvider, ch);
            if (codeCompletionWindow != null)
            {
                codeCompletionWindow.Closed += new EventHandler(CloseCodeCompletionWindow);
            }
        }

        void CloseCodeCompletionWindow(object sender, EventArgs e)
        {
            // The null check makes repeated calls harmless, e.g. Dispose after the popup has
            // already closed; clearing the field sends keys and wheel input back to the editor.
            if (codeCompletionWindow != null)
            {
                codeCompletionWindow.Closed -= new EventHandler(CloseCodeCompletionWindow);
                codeCompletionWindow.Dispose();
                codeCompletionWindow = null;
            }
        }

        protected override void InitializeTextAreaControl(ToolCenter.IdxManageCenter.TextEditor.TextAreaControl newControl)
        {
            base.InitializeTextAreaControl(newControl);
            // Runs for each text area control created; key handling and wheel routing are attached
            // per area.
            newControl.TextArea.KeyEventHandler += new ToolCenter.IdxManageCenter.TextEditor.KeyEventHandler(this.HandleKeyPress);
            newControl.MouseWheel += new MouseEventHandler(TextAreaMouseWheel);
            // The area no longer scrolls on its own, so TextAreaMouseWheel decides whether the
            // popup or the area gets the wheel.
            newControl.DoHandleMousewheel = false;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                // Closes any open completion popup once base disposal is done.
                CloseCodeCompletionWindow(this, EventArgs.Empty);
            }
        }

        void TextAreaMouseWheel(object sender, MouseEventArgs e)
        {
            ToolCenter.IdxManageCenter.TextEditor.TextAreaControl area = (ToolCenter.IdxManageCenter.TextEditor.TextAreaControl)sender;
            // Only a live, visible popup gets the wheel; otherwise the area scrolls itself.
            if (codeCompletionWindow != null && !codeCompletionWindow.IsDisposed && codeCompletionWindow.Visible)
            {
                codeCompletionWindow.HandleMouseWheel(e);
            }
            else
            {
                area.HandleMouseWheel(e);
            }
        }

        //获取光标所在位置的前一个单词

        public string GetWordBeforeCaret()
        {
            // Returns the text from the offset FindPrevWordStart gives up to the caret, which is
            // empty when the two offsets match.
            int start = TextUtilities.FindPrevWordStart(Document, ActiveTextAreaControl.TextArea.Caret.Offset);
            return Document.GetText(start, ActiveTextAreaControl.TextArea.Caret.Offset - start);
        }


        /// <summary>
        /// Returning true means the key was consumed and must not reach the document.
        /// </summary>
        bool HandleKeyPress(char ch)
        {
            // 给上一个编辑器处理
            if (codeCompletionWindow != null && !codeCompletionWindow.IsDisposed)
            {
                // Keys the popup consumes stop here.
                if (codeCompletionWindow.ProcessKeyEvent(ch))
                {
                    return true;
                }
                // If the popup is still open after refusing the key, the binding is skipped; if
                // processing closed it, the key falls through to the binding.
                if (codeCompletionWindow != null && !codeCompletionWindow.IsDisposed)
                {
                    return false;
                }
            }

            try
            {
                // Whatever the binding returns, and even if it throws, the method returns false,
                // so the character is still inserted.
                if (codeCompletionBinding.HandleKeyPress(this, ch))
                {
                    return false;
                }
            }
            catch
            {
            }
            return false;
        }

        public void ShowInsightWindow(ToolCenter.IdxManageCenter.TextEditor.Gui.InsightWindow.IInsightDataProvider insightDataProvider)
        {
        }

        void CloseInsightWindow(object sender, EventArgs e)
        {
            if (insightWindow != null)
            {
                insightWindow.Closed -= new EventHandler(CloseInsightWindow);
                insightWindow.Dispose();
                insightWindow = null;
            }
        }

        public void LoadString(string content)
        {
            // BeginUpdate and EndUpdate group the changes so the control repaints once at the end.
            this.BeginUpdate();

            // Emptying the text before clearing the undo stack and bookmarks means neither the old
            // content nor the reset leaves an undo step or bookmark behind.
            Document.TextContent = string.Empty;
            Document.UndoStack.ClearAll();
            Document.BookmarkManager.Clear();

            Document.TextContent = content;
            // Reapplies the editor options to the freshly loaded text, then drops pending update
            // requests since Refresh repaints everything.
            OptionsChanged();
            Document.UpdateQueue.Clear();

            this.EndUpdate();

            this.Refresh();
        }
    }
}
