/*
 * Defines a text sink that marshals calls onto its owning thread.
 */
using System.ComponentModel;

namespace BRITEZA.RENRILIN.AddIns.Debug {
    internal interface IOutput : ISynchronizeInvoke {
        void AppendText(string str);
    }
}
