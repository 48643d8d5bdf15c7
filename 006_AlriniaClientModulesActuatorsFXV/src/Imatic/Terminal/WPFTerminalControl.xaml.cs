/*
 * Emulates a small text terminal inside a WPF RichTextBox. DataReceived queues incoming bytes, and
 * a background task drains them every 5 ms. It turns control characters and a subset of ANSI CSI
 * sequences into a scrollback array of lines, which SetTerminalText then renders on the UI thread.
 * Index 0 of arrayLines is the newest, bottom line, the cursor row _iActY counts up from the
 * bottom, and the column _iActX is 1-based. Keystrokes never edit the box directly: they become
 * bytes raised through UserInputEvent and are gathered into lines for LineReceivedEvent. Locking
 * the control instance guards the pending bytes, the lines and the cursor between the background
 * task, DataReceived callers and the UI thread.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.Terminal
{
    /// <summary>
    /// Interaction logic for WPFTerminalControl.xaml
    /// </summary>
    public partial class WPFTerminalControl : UserControl
    {
        public delegate void UserInputEventHandler(byte[] abData);

        public delegate void LineReceivedEventHandler(string sLine);

        public delegate void DiagnosticEventHandler(string sLine);

        private enum EscapeState
        {
            None = 0,
            Escape,
            CSIentry
        }

        /// <summary>
        /// Parser state survives from one batch to the next, so an escape sequence split across two
        /// DataReceived calls is still decoded.
        /// </summary>
        private EscapeState escapeState;
        private int _iActX;
        private int _iActY;
        /// <summary>
        /// Bytes waiting for the background task; DataReceived appends to it, and
        /// ProcessReceivedData consumes it and sets it back to null.
        /// </summary>
        private byte[] receiveData;
        private string szEscapeString = "";
        /// <summary>
        /// Scrollback buffer with the newest line at index 0; null entries are lines never written,
        /// and SetTerminalText stops at the first null.
        /// </summary>
        private string[] arrayLines;
        private string _sInputLine = "";
        private int _iCaretPosition = -1;
        private Task _processingTask;
        private readonly CancellationTokenSource _processingCancellationTokenSource;
        private readonly AutoResetEvent _processingAutoResetEvent;

        private int scrollBackLines = 1000;
        /// <summary>
        /// Screen size used for cursor addressing and wrapping; the scrollback buffer always holds
        /// more rows than the 24 addressed here.
        /// </summary>
        private const int _iTerminalColums = 80;
        private const int _iTerminalRows = 24;

        /// <summary>
        ///     Anzahl der Zeilen, im Scrollback-Buffer. Wert muss 100 und 1000 liegen
        /// </summary>
        public int ScrollBackLines
        {
            get => scrollBackLines;

            // Clamps to 100..1000, so 50 becomes 100 and 5000 becomes 1000, then replaces the
            // buffer with an empty one, discarding any shown text.
            set
            {
                if (value < 1000)
                {
                    scrollBackLines = value;
                }
                else
                {
                    scrollBackLines = 1000;
                }

                if (scrollBackLines < 100)
                {
                    scrollBackLines = 100;
                }

                arrayLines = new string[scrollBackLines];
            }
        }

        /// <summary>
        ///     Bei TreatCrAsCrLf ist wird CR als CRLF statt nur wie normalerweise als CR interpretiert.
        /// </summary>
        public bool TreatCrAsCrLf { get; set; }


        public event UserInputEventHandler UserInputEvent;

        /// <summary>
        /// Sends each typed byte out at once, then mirrors it into a local line: CR or LF ends the
        /// line and raises LineReceivedEvent only if it is not empty, backspace drops the last
        /// character, anything else is appended.
        /// </summary>
        private void HandleUserInput(byte bInput)
        {
            if (UserInputEvent != null)
            {
                UserInputEvent(new[] { bInput });
            }

            if ((bInput == 0x0a) || (bInput == 0x0d))
            {
                if ((_sInputLine.Length > 0) && (LineReceivedEvent != null))
                {
                    LineReceivedEvent(_sInputLine);
                }

                _sInputLine = "";
            }
            else if (bInput == 0x08)
            {
                if (_sInputLine.Length > 0) _sInputLine = _sInputLine.Substring(0, _sInputLine.Length - 1);
            }
            else
            {
                // A single byte of 0x80 or above is not valid UTF-8 on its own, so it is not
                // appended as the character that was typed.
                _sInputLine += Encoding.UTF8.GetString(new[] { bInput });
            }
        }

        public event LineReceivedEventHandler LineReceivedEvent;

        public event DiagnosticEventHandler DiagnosticEvent;


        private void RaiseDiagnosticEvent(string sText)
        {
            if (DiagnosticEvent != null)
            {
                DiagnosticEvent(sText);
            }
        }

        public WPFTerminalControl()
        {
            InitializeComponent();

            // In the designer only the XAML is built, with no buffer, focus handling or background
            // task.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                arrayLines = new string[ScrollBackLines];

                Loaded += (s, e) => { Keyboard.Focus(rtbTerminal); };
                MouseDown += (s, e) => { Keyboard.Focus(rtbTerminal); };

                _processingCancellationTokenSource = new CancellationTokenSource();
                _processingAutoResetEvent = new AutoResetEvent(false);
                // The loop runs until Shutdown cancels the token; passing the token here only
                // keeps the task from starting if it is already cancelled.
                _processingTask = Task.Factory.StartNew(ProcessingTask, _processingCancellationTokenSource.Token);

                Loaded += (s, e) =>
                {
                    // Closing the host window stops the processing loop; this handler is attached
                    // on each Loaded event.
                    Window.GetWindow(this).Closing += (s1, e1) => { Shutdown(); };
                };
            }
        }

        public void FocusControl()
        {
            Keyboard.Focus(rtbTerminal);
        }

        /// <summary>
        /// A MemoryStream is read through ToArray, which returns its whole content regardless of
        /// position; other streams are copied from their current position to the end.
        /// </summary>
        public void DataReceived(Stream dataStream)
        {
            if (dataStream is MemoryStream stream)
            {
                DataReceived(stream.ToArray());
            }
            else
            {
                using (var ms = new MemoryStream())
                {
                    dataStream.CopyTo(ms);
                    DataReceived(ms.ToArray());
                }
            }
        }

        /// <summary>
        /// Appends to any bytes still pending so nothing is lost when data arrives faster than the
        /// polling loop drains it; no parsing happens here.
        /// </summary>
        public void DataReceived(byte[] abData)
        {
            lock (this)
            {
                var ms = new MemoryStream();

                if (receiveData != null)
                {
                    ms.Write(receiveData, 0, receiveData.Length);
                }

                ms.Write(abData, 0, abData.Length);
                receiveData = ms.ToArray();
            }
        }

        /// <summary>
        /// Runs synchronously on the UI thread; resets the cursor to row 0, column 0 (the next
        /// printed character raises the column to 1) and shows an empty buffer.
        /// </summary>
        public void ClearTerminal()
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                lock (this)
                {
                    _iActX = _iActY = 0;

                    arrayLines = new string[ScrollBackLines];

                    SetTerminalText(arrayLines);

                    rtbTerminal.ScrollToEnd();
                }
            });
        }

        /// <summary>
        /// Cancelling ends the polling loop after its current pass; the task itself is not awaited.
        /// </summary>
        private void Shutdown()
        {
            _processingCancellationTokenSource.Cancel();
            _processingTask = null;
        }

        /// <summary>
        /// Polls about every 5 ms until cancellation; each pass handles whatever has accumulated
        /// since the last one.
        /// </summary>
        private void ProcessingTask()
        {
            while (!_processingCancellationTokenSource.IsCancellationRequested)
            {
                Thread.Sleep(5);
                ProcessReceivedData();
            }
        }

        /// <summary>
        /// Parses all pending bytes under the lock, then leaves it before rendering on the UI
        /// thread, which takes the lock again, so DataReceived waits only while parsing or drawing
        /// runs.
        /// </summary>
        private void ProcessReceivedData()
        {
            var refresh = false;

            lock (this)
            {
                if (receiveData != null)
                {
                    foreach (var b in receiveData)
                    {
                        if (escapeState != EscapeState.None)
                        {
                            TerminalProcessEscape(b);
                            continue;
                        }

                        switch (b)
                        {
                            // Bell is ignored, and NUL is treated like a line feed.
                            case 0x07:
                                break;
                            case 0x00:
                                TerminalLineFeed(1);
                                break;
                            // Backspace moves the column left, but not below 1, and removes the
                            // last character of the cursor row wherever the column is.
                            case 0x08:
                                if (_iActX > 1) _iActX--;

                                if (!string.IsNullOrEmpty(arrayLines[_iActY]))
                                    arrayLines[_iActY] = arrayLines[_iActY]
                                        .Substring(0, arrayLines[_iActY].Length - 1);
                                break;
                            // Tab is stored as a literal tab character at the cursor column, not
                            // expanded to spaces.
                            case 0x09:
                                TerminalFeedCharacter(b);
                                break;
                            case 0x1b:
                                escapeState = EscapeState.Escape;
                                szEscapeString = "";
                                break;
                            case 0x0a:
                            case 0x0b:
                            case 0x0c:
                                TerminalLineFeed(1);
                                break;
                            // Without TreatCrAsCrLf, CR returns to column 0, which
                            // TerminalFeedCharacter raises to 1; with it, CR does a full line
                            // feed.
                            case 0x0d:
                                if (TreatCrAsCrLf)
                                {
                                    TerminalLineFeed(1);
                                }
                                else
                                {
                                    _iActX = 0;
                                }

                                break;
                            default:
                                // Other control codes and bytes above 127 are dropped.
                                if (b >= 32 && b <= 127) TerminalFeedCharacter(b);
                                break;
                        }
                    }

                    // A zero-length pending array is left in place and causes no redraw.
                    if (receiveData.Length != 0)
                    {
                        receiveData = null;
                        refresh = true;
                    }
                }
            }

            if (refresh)
            {
                // Invoke blocks this background thread until the UI has redrawn, so parsing and
                // drawing never overlap.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    lock (this)
                    {
                        SetTerminalText(arrayLines);
                        rtbTerminal.ScrollToEnd();
                    }
                });
            }
        }

        /// <summary>
        /// Moves the cursor iLines rows down toward index 0, and only the part past the bottom row
        /// scrolls the buffer. For example, _iActY 2 with iLines 5 gives -3, so the cursor lands on
        /// row 0 and 3 lines scroll. The column always resets to 1.
        /// </summary>
        private void TerminalLineFeed(int iLines)
        {
            var i = 0;

            _iActX = 1;

            if (_iActY > 0)
            {
                _iActY -= iLines;
                if (_iActY >= 0) return;

                iLines = -_iActY;
                _iActY = 0;
            }

            // Caps the scroll at the buffer size once the bottom row has content.
            if ((arrayLines[0] != null) && (iLines > arrayLines.Length))
                iLines = arrayLines.Length;

            // Shifting to higher indices pushes the oldest lines off the end, and the freed bottom
            // rows become empty strings rather than null, so they are rendered.
            Array.Copy(arrayLines, 0, arrayLines, iLines, arrayLines.Length - iLines);

            for (i = 0; i < iLines; i++)
                arrayLines[i] = "";
        }

        /// <summary>
        /// After ESC, the next byte ends the sequence unless it is '[', which enters CSI. In CSI,
        /// digits and ';' collect as parameters until a final byte: 'H' positions the cursor, 'J'
        /// erases, 'K' is consumed without changing lines, and anything else is reported through
        /// DiagnosticEvent.
        /// </summary>
        private void TerminalProcessEscape(byte b)
        {
            string[] array = null;

            int iValue;

            switch (escapeState)
            {
                case EscapeState.Escape:
                    szEscapeString = "";

                    if (((b >= 0x30) && (b <= 0x4f)) || ((b >= 0x51) && (b <= 0x57)) || ((b >= 0x60) && (b <= 0x7e)) ||
                        (b == 0x59) || (b == 0x5a) || (b == 0x5c))
                        escapeState = EscapeState.None;
                    else if (b == 0x5b)
                        escapeState = EscapeState.CSIentry;
                    else if (b == 0x5d)
                        escapeState = EscapeState.None;
                    else if (b == 0x50)
                        escapeState = EscapeState.None;
                    else
                        escapeState = EscapeState.None;

                    break;
                case EscapeState.CSIentry:
                    if ((b >= 0x30 && b <= 0x39) || b == 0x3b)
                    {
                        szEscapeString += Encoding.ASCII.GetString(new[] { b });
                    }
                    else if (b == 0x48)
                    {
                        // Only the two-parameter ROW;COL form moves the cursor; ESC[H with no
                        // parameters splits into one empty entry and leaves the cursor where it
                        // is.
                        array = szEscapeString.Split(';');

                        if (array.Length == 2)
                        {
                            int _iActYOld = _iActY;

                            // Rows count from the top of a 24-row screen, while _iActY counts from
                            // the bottom, so ESC[5;10H gives _iActY 19 and _iActX 10, and ESC[1;1H
                            // gives row 23.
                            if (int.TryParse(array[0], out iValue)) _iActY = _iTerminalRows - iValue;
                            if (int.TryParse(array[1], out iValue)) _iActX = iValue;

                            // When the cursor moves up, the skipped rows go from null to empty
                            // strings, so SetTerminalText, which stops at the first null, still
                            // shows every row up to the cursor.
                            if (_iActYOld <= _iActY)
                            {
                                for (var i = _iActYOld; i <= _iActY; i++)
                                {
                                    if (string.IsNullOrEmpty(arrayLines[i])) arrayLines[i] = "";
                                }
                            }

                            TerminalValidateActX();
                            TerminalValidateActY();
                        }

                        escapeState = EscapeState.None;
                    }
                    else if (b == 0x4a)
                    {
                        iValue = 0;

                        if (szEscapeString.Length > 0)
                        {
                            array = szEscapeString.Split(';');

                            if (array.Length == 1) int.TryParse(array[0], out iValue);
                        }

                        // 0 empties the cursor row and every row below it (lower indices), 1
                        // empties from the cursor row up to index 24, and 2 scrolls in 48 blank
                        // lines, pushing the visible screen into scrollback; other values do
                        // nothing.
                        switch (iValue)
                        {
                            case 0:
                                {
                                    iValue = _iActY;

                                    while (iValue >= 0)
                                    {
                                        arrayLines[iValue] = "";
                                        iValue--;
                                    }
                                }
                                break;
                            case 1:
                                {
                                    iValue = _iActY;

                                    while (iValue <= _iTerminalRows)
                                    {
                                        arrayLines[iValue] = "";
                                        iValue++;
                                    }
                                }
                                break;
                            case 2:
                                TerminalLineFeed(_iTerminalRows * 2);
                                break;
                        }

                        escapeState = EscapeState.None;
                    }
                    else if (b == 0x4b)
                    {
                        iValue = 0;

                        if (szEscapeString.Length > 0)
                        {
                            array = szEscapeString.Split(';');

                            if (array.Length == 1) int.TryParse(array[0], out iValue);
                        }

                        switch (iValue)
                        {
                            case 0:
                                break;
                            case 1:
                                break;
                            case 2:
                                break;
                        }

                        escapeState = EscapeState.None;
                    }
                    else
                    {
                        RaiseDiagnosticEvent("Unsupported Escape Sequence: '" + szEscapeString + "' Cmd= " +
                                             Encoding.ASCII.GetString(new[] { b }));
                        escapeState = EscapeState.None;
                    }

                    break;
            }
        }
        /// <summary>
        /// Keeps the 1-based column within 1..80.
        /// </summary>
        private void TerminalValidateActX()
        {
            if (_iActX < 1)
                _iActX = 1;
            else if (_iActX >= _iTerminalColums)
                _iActX = _iTerminalColums;
        }

        /// <summary>
        /// Keeps the row within the buffer, from 0 to its length minus 1.
        /// </summary>
        private void TerminalValidateActY()
        {
            if (_iActY < 0)
                _iActY = 0;
            else if (_iActY >= arrayLines.Length)
                _iActY = arrayLines.Length - 1;
        }

        /// <summary>
        /// Writes one byte at the cursor column and advances it, wrapping with a line feed first
        /// when past column 80. A short line is padded, so "ab" at column 5 becomes "ab  Z"; a
        /// longer line is cut at the column, so "abcdef" at column 3 becomes "abZ", dropping the
        /// text right of the cursor.
        /// </summary>
        private void TerminalFeedCharacter(byte b)
        {
            if (_iActX < 1) _iActX = 1;

            if (_iActX > _iTerminalColums) TerminalLineFeed(1);

            if (arrayLines[_iActY] == null) arrayLines[_iActY] = "";

            if (arrayLines[_iActY].Length < _iActX - 1)
            {
                arrayLines[_iActY] += new string(' ', _iActX - arrayLines[_iActY].Length - 1);
                arrayLines[_iActY] += Encoding.ASCII.GetString(new[] { b });
            }
            else
            {
                arrayLines[_iActY] = arrayLines[_iActY].Substring(0, _iActX - 1);
                arrayLines[_iActY] += Encoding.ASCII.GetString(new[] { b });
            }

            _iActX++;
        }

        /// <summary>
        /// Rebuilds the whole document as one paragraph on every call, with index 0 last so the
        /// newest line sits at the bottom; DisableProcessing holds off dispatcher work while the
        /// document is half built.
        /// </summary>
        private void SetTerminalText(string[] lines)
        {
            using (Dispatcher.DisableProcessing())
            {
                var s = "";
                var offset = 0;
                var lineno = 0;
                var lineOffset = 0;

                rtbTerminal.Document.Blocks.Clear();

                foreach (var line in lines)
                {
                    if (line == null) break;

                    // lineOffset ends as the length, newlines included, of the rows below the
                    // cursor row; for example, rows "ab" and "cde" with _iActY 1 give lineOffset
                    // 3.
                    if (++lineno == _iActY + 1) lineOffset = offset;

                    offset += (line.Length + 1);
                    s = line + '\n' + s;
                }

                rtbTerminal.Document.Blocks.Add(new Paragraph(new Run(s)));

                var start = rtbTerminal.Document.ContentStart;
                var end = rtbTerminal.Document.ContentEnd;
                var documentRange = new TextRange(start, end);

                var length = documentRange.Text.Length;

                // The caret is counted back from the end of the document text by the length of the
                // rows below the cursor, so it sits near the cursor row.
                _iCaretPosition = length - lineOffset;

                rtbTerminal.CaretPosition = rtbTerminal.Document.ContentStart.GetPositionAtOffset(_iCaretPosition);
            }
        }

        /// <summary>
        /// Backspace and space are sent to the host here, on key release; every other key is left
        /// unhandled for normal routing.
        /// </summary>
        private void rtbTerminal_KeyUp(object sender, KeyEventArgs e)
        {
            e.Handled = true;

            switch (e.Key)
            {
                case Key.Back:
                    HandleUserInput(0x08);
                    break;
                case Key.Space:
                    HandleUserInput(0x20);
                    break;
                default:
                    e.Handled = false;
                    break;
            }
        }

        /// <summary>
        /// Each char is cast to a byte, so characters above 0xFF keep only their low 8 bits;
        /// marking the event handled keeps typed text out of the RichTextBox, whose content changes
        /// only through SetTerminalText.
        /// </summary>
        private void rtbTerminal_TextInput(object sender, TextCompositionEventArgs e)
        {
            var sTextTyped = e.Text;

            for (var i = 0; i < sTextTyped.Length; i++)
            {
                var c = sTextTyped[i];
                HandleUserInput((byte)c);
            }

            e.Handled = true;
        }
    }
}
