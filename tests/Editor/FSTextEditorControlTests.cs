/*
 * Drives the formula text editor the way a user would, inside a real shown Form. Characters and
 * keys arrive as raw window messages, and mouse events go straight to protected handlers through
 * reflection. xUnit builds a new instance for each test, so each test gets its own form and
 * editor, and Dispose closes the form. The tests check the text, the clipboard, the context menu's
 * commands and enabled state, the function tooltip, the completion list and highlighting.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ToolCenter.IdxManageCenter;
using ToolCenter.IdxManageCenter.TextEditor;
using Xunit;

namespace Tests.Editor
{
    public class FSTextEditorControlTests : IDisposable
    {
        const string MaDescription = "求X的N日简单移动平均。例如MA(CLOSE,5)表示收盘价的5日均线。";

        readonly Form form = new Form();
        readonly FSTextEditorControl editor = new FSTextEditorControl();
        readonly TextArea area;

        /// <summary>
        /// Showing the form creates the window handles that Type and Press send to, and the text
        /// area is fetched only after that; DoEvents drains the messages queued by showing and
        /// focusing before any test step runs.
        /// </summary>
        public FSTextEditorControlTests()
        {
            editor.Dock = DockStyle.Fill;
            editor.OwnerForm = form;
            form.Controls.Add(editor);
            form.Show();
            area = editor.ActiveTextAreaControl.TextArea;
            area.Focus();
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Takes the first public or non-public instance method with this name and argument count,
        /// so overloads with the same count are not told apart; First throws when nothing matches.
        /// </summary>
        static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(target, args);
        }

        /// <summary>Types the characters as the window system delivers them (WM_CHAR).</summary>
        void Type(string text)
        {
            foreach (char ch in text)
            {
                // The character itself is the wParam of WM_CHAR; pumping messages after each one
                // lets the editor react, for example by opening the completion window, before the
                // next character arrives.
                Call(area, "WndProc", Message.Create(area.Handle, 0x0102, (IntPtr)ch, IntPtr.Zero));
                Application.DoEvents();
            }
        }

        /// <summary>Presses a key (WM_KEYDOWN), dialog keys first through PreProcessMessage.</summary>
        void Press(Keys key)
        {
            Message m = Message.Create(area.Handle, 0x0100, (IntPtr)key, IntPtr.Zero);
            // When PreProcessMessage reports the key as handled, WndProc is skipped so the key is
            // not acted on twice.
            if (!area.PreProcessMessage(ref m)) Call(area, "WndProc", m);
            Application.DoEvents();
        }

        ToolStripItem MenuItem(string text)
        {
            return Ui.Item(Ui.Private<ContextMenuStrip>(editor, "contextMenu"), text);
        }

        void RightClick()
        {
            Call(area, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 10, 10, 0));
            Application.DoEvents();
            // The menu opened by the right click is hidden again through its owner strip, reached
            // from any of its items, so it does not stay open over later steps.
            MenuItem("全选").Owner.Hide();
        }

        static FSCodeCompletionWindow CompletionWindow()
        {
            // Returns null when no completion window is open; two open at once make
            // SingleOrDefault throw.
            return Application.OpenForms.OfType<FSCodeCompletionWindow>().SingleOrDefault();
        }

        static string[] Names(FSCodeCompletionWindow window)
        {
            ListBox list = window.Controls.OfType<ListBox>().Single();
            return list.Items.Cast<CodeCompletionData>().Select(d => d.Text).ToArray();
        }

        [Fact]
        public void TypingAndTheMenuCommandsEditTheTextAndUndoStepsBack()
        {
            Type("MA1:MA(CLOSE,5);");
            Assert.Equal("MA1:MA(CLOSE,5);", editor.Text);
            Assert.Equal(editor.Text, area.Text);

            // Offsets 7 to 11 hold CLOSE; pasting it at offset 4 leaves the caret right after it,
            // at 4 + 5 = 9.
            area.Select(7, 5);
            MenuItem("复制").PerformClick();
            Assert.Equal("CLOSE", Clipboard.GetText());
            MenuItem("剪切").PerformClick();
            Assert.Equal("MA1:MA(,5);", editor.Text);
            area.Select(4, 0);
            MenuItem("粘贴").PerformClick();
            Assert.Equal("MA1:CLOSEMA(,5);", editor.Text);
            Assert.Equal(9, area.Caret.Offset);

            MenuItem("全选").PerformClick();
            Assert.Equal(editor.Text.Length, area.SelectionLength);
            MenuItem("删除").PerformClick();
            Assert.Equal("", editor.Text);
            Assert.Equal("", area.Text);

            // Each menu edit is undone on its own: the first 撤销 reverses the delete, and the next
            // two reverse the paste and the cut, giving back the typed text.
            MenuItem("撤销").PerformClick();
            Assert.Equal("MA1:CLOSEMA(,5);", editor.Text);
            MenuItem("撤销").PerformClick();
            MenuItem("撤销").PerformClick();
            Assert.Equal("MA1:MA(CLOSE,5);", editor.Text);
            Assert.Equal(editor.Text, area.Text);
        }

        [Fact]
        public void CopyDeleteAndCutTakeASelectionAcrossLineBreaks()
        {
            editor.LoadString("A:1;\nB:2;\nC:3;");
            area.Select(0, 7);
            MenuItem("复制").PerformClick();
            Assert.Equal("A:1;\nB:", Clipboard.GetText());
            MenuItem("删除").PerformClick();
            Assert.Equal("2;\nC:3;", editor.Text);

            MenuItem("全选").PerformClick();
            MenuItem("剪切").PerformClick();
            Assert.Equal("2;\nC:3;", Clipboard.GetText());
            Assert.Equal("", editor.Text);
        }

        [Fact]
        public void TheContextMenuEnablesItemsBySelectionAndUndoHistory()
        {
            RightClick();
            Assert.False(MenuItem("剪切").Enabled);
            Assert.False(MenuItem("复制").Enabled);
            Assert.False(MenuItem("删除").Enabled);
            Assert.False(MenuItem("撤销").Enabled);

            // Typing builds undo history but selects nothing, so only 撤销 turns on; a one-character
            // selection then enables the three selection commands.
            Type("1+2");
            RightClick();
            Assert.False(MenuItem("复制").Enabled);
            Assert.True(MenuItem("撤销").Enabled);

            area.Select(0, 1);
            RightClick();
            Assert.True(MenuItem("剪切").Enabled);
            Assert.True(MenuItem("复制").Enabled);
            Assert.True(MenuItem("删除").Enabled);
        }

        [Fact]
        public void TheMouseOverAFunctionNameShowsItsDescription()
        {
            editor.LoadString("MA1:MA(CLOSE,5);\r\nX:FOO(EXPMA(C,2));");
            ToolTipRequestEventArgs request = null;
            area.ToolTipRequest += (s, e) => request = e;
            // Moves the mouse just inside the character at the offset and returns the text of the
            // last ToolTipRequest raised.
            Func<int, string> tipAt = offset =>
            {
                Point p = area.GetPositionFromCharIndex(offset);
                Call(area, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, p.X + 2, p.Y + 2, 0));
                return request.ToolTipText;
            };

            // Offset 5 is the second letter of MA and offset 6 its bracket. The second line starts
            // at 18, so 20 is the F of FOO, which gets no description, and 28 falls inside EXPMA.
            // Its LogicalPosition X is 28 - 18 = 10 and Y is 1, the second line counted from zero.
            Assert.Equal(MaDescription, tipAt(5));
            Assert.Null(tipAt(6));
            Assert.Null(tipAt(20));
            Assert.StartsWith("求X的N日指数移动平均", tipAt(28));
            Assert.Equal(new Point(10, 1), request.LogicalPosition);
        }

        [Fact]
        public void ALetterOpensTheFunctionListThatFiltersAndInsertsTheChosenName()
        {
            Type("X:M");
            FSCodeCompletionWindow window = CompletionWindow();
            Assert.Equal(new[] { "MA", "MAX", "MIN" }, Names(window));

            Type("A");
            Assert.Equal(new[] { "MA", "MAX" }, Names(window));
            // Down moves to MAX and Tab puts it in place of the typed MA, closing the list; after
            // Escape, further letters of the same word do not reopen it.
            Press(Keys.Down);
            Press(Keys.Tab);
            Assert.Equal("X:MAX", editor.Text);
            Assert.Null(CompletionWindow());

            Type("(C");
            Assert.Equal(new[] { "COUNT", "CROSS" }, Names(CompletionWindow()));
            Press(Keys.Escape);
            Assert.Null(CompletionWindow());
            Type("L");
            Assert.Null(CompletionWindow());
            Assert.Equal("X:MAX(CL", editor.Text);
        }

        [Fact]
        public void LoadStringReplacesTheTextHighlightedAndClearsUndo()
        {
            Type("1+2");
            editor.LoadString("MA1:MA(CLOSE,5);");
            Assert.Equal("MA1:MA(CLOSE,5);", editor.Text);
            Assert.Equal(editor.Text, area.Text);
            // After LoadString there are no undo items, so the earlier typing cannot be undone
            // into the loaded text.
            Assert.Equal(0, editor.Document.UndoStack.UndoItemCount);

            area.Select(4, 2);
            // Offsets 4 and 5 hold the function name MA and are coloured blue; offsets 0 and 1
            // begin MA1, before the colon, and are not.
            Assert.Equal(Color.Blue.ToArgb(), area.SelectionColor.ToArgb());
            area.Select(0, 2);
            Assert.NotEqual(Color.Blue.ToArgb(), area.SelectionColor.ToArgb());
        }
    }
}
