/*
 * Routes Trace writes to an IOutput, invoking back onto the output's thread when called from
 * another; WriteLine follows each message with a newline, a row of asterisks and another newline.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace BRITEZA.RENRILIN.AddIns.Debug {
    /// <summary>
    ///  Forwards trace output to an output target, on the target's thread
    /// </summary>
    internal class OutputTraceListener : TraceListener {
        public OutputTraceListener(IOutput output) {
            this.output = output;
        }

        /// <summary>
        /// When called off the target thread, Invoke re-enters this same method synchronously on
        /// the target thread, where InvokeRequired is false.
        /// </summary>
        private void SetMessage(string msg) {
            if(output != null) {
                if(output.InvokeRequired) {
                    output.Invoke(new Action<string>(SetMessage), new object[] { msg });
                } else {
                    output.AppendText(msg);
                }
            }
        }

        public override void Write(string message) {
            SetMessage(message);
        }

        public override void WriteLine(string message) {
            SetMessage(message);
            SetMessage(Environment.NewLine);
            SetMessage("**************************************************************");
            SetMessage(Environment.NewLine);
        }

        private IOutput output;
    }
}
