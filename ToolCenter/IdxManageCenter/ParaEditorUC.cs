using System;
using System.Collections.Generic;
using BRITEZA.CoreManagement;

namespace ToolCenter.IdxManageCenter
{
    /// <summary>
    /// The indicator editor's four parameter rows (name, default, minimum, maximum), numbered 1 to 4.
    /// </summary>
    public class ParaEditorUC : ParaInputEditUC
    {
        public event EventHandler ParasChanged;

        public ParaEditorUC()
        {
            for (int i = 1; i <= 4; i++)
            {
                SetNum(i, i);
            }
            ParasInputChanged += ParaInput_Changed;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        }

        private void ParaInput_Changed(object sender, EventArgs e)
        {
            if (ParasChanged != null)
            {
                ParasChanged(this, e);
            }
        }

        /// <summary>
        /// Shows the first four parameters; the rows left over are emptied.
        /// </summary>
        public void SetParasDefition(List<Paras_Def> paras)
        {
            Clear();
            for (int i = 0; paras != null && i < paras.Count && i < 4; i++)
            {
                SetSinglePara(paras[i], i);
            }
        }
    }
}
