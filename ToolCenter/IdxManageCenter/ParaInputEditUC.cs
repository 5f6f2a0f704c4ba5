/*
 * Turns four rows of text boxes (name, default, minimum, maximum) into a list of Paras_Def and
 * fills them back from existing definitions. Every text box edit is forwarded as one
 * ParasInputChanged event, so listeners can re-read the rows. GetParasDefition builds a definition
 * for each usable row through GetSinglePara and records the first failure in errmsg. That message
 * stays until ClearError is called. Rows are addressed 1–4 by SetNum but 0–3 by SetSinglePara.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BRITEZA.CoreManagement;

namespace ToolCenter.IdxManageCenter
{
    public partial class ParaInputEditUC : UserControl
    {
        /// <summary>
        /// Holds only the first failure message since the last ClearError; later failures do not
        /// replace it.
        /// </summary>
        private string errmsg;

        /// <summary>
        /// Raised for any of the sixteen text boxes, including text set through SetSinglePara or
        /// Clear.
        /// </summary>
        public event EventHandler ParasInputChanged;

        public ParaInputEditUC()
        {
            InitializeComponent();
            errmsg = "";
        }

        /// <summary>
        /// pos is 1-based (1 to 4) and labels that row; any other value changes nothing.
        /// </summary>
        public void SetNum(int pos, int val)
        {
            switch (pos)
            {
                case 1:
                    this.paraNum_label1.Text = val.ToString();
                    break;
                case 2:
                    this.paraNum_label2.Text = val.ToString();
                    break;
                case 3:
                    this.paraNum_label3.Text = val.ToString();
                    break;
                case 4:
                    this.paraNum_label4.Text = val.ToString();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Shared handler for all sixteen text boxes. It passes this control as sender, so
        /// listeners cannot tell which box changed.
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            this.ParasInputChanged(this, e);
        }

        public string ErrorMsg
        {
            get
            {
                return errmsg;
            }
        }

        public void Clear()
        {
            this.paraName_textbox1.Clear();
            this.paraName_textbox2.Clear();
            this.paraName_textbox3.Clear();
            this.paraName_textbox4.Clear();

            this.defval_textBox1.Clear();
            this.defval_textBox2.Clear();
            this.defval_textBox3.Clear();
            this.defval_textBox4.Clear();

            this.min_textBox1.Clear();
            this.min_textBox2.Clear();
            this.min_textBox3.Clear();
            this.min_textBox4.Clear();

            this.max_textBox1.Clear();
            this.max_textBox2.Clear();
            this.max_textBox3.Clear();
            this.max_textBox4.Clear();
        }

        public void ClearError()
        {
            this.errmsg = "";
        }

        /// <summary>
        /// Rows are read in order 1 to 4, and rejected rows are left out, so later rows move up.
        /// For example, with row 2 blank and row 3 valid, row 3 ends up at list index 1. errmsg is
        /// not reset here, so call ClearError first and check ErrorMsg afterwards.
        /// </summary>
        public System.Collections.Generic.List<Paras_Def> GetParasDefition()
        {
            List<Paras_Def> paraList=new List<Paras_Def>();
            Paras_Def para;
            para = GetSinglePara(this.paraName_textbox1.Text, this.defval_textBox1.Text,
                this.min_textBox1.Text, this.max_textBox1.Text);
            if (para != null)
                paraList.Add(para);
            para = GetSinglePara(this.paraName_textbox2.Text, this.defval_textBox2.Text,
                this.min_textBox2.Text, this.max_textBox2.Text);
            if (para != null)
                paraList.Add(para);
            para = GetSinglePara(this.paraName_textbox3.Text, this.defval_textBox3.Text,
                this.min_textBox3.Text, this.max_textBox3.Text);
            if (para != null)
                paraList.Add(para);
            para = GetSinglePara(this.paraName_textbox4.Text, this.defval_textBox4.Text,
                this.min_textBox4.Text, this.max_textBox4.Text);
            if (para != null)
                paraList.Add(para);

            return paraList;
        }

        private Paras_Def GetSinglePara(string name, string defval, string min, string max)
        {
            // A blank name skips the row without recording an error. A name made only of spaces
            // passes this check and is stored trimmed to an empty string.
            if (name == "")
                return null;
            Paras_Def para = new Paras_Def();

            string msg;
            
            
            para.ParasName = name.Trim();
            float val = 0;
            
            // Empty or unparseable text (for example "abc") is an error rather than 0. Parsing
            // uses the current culture.
            bool parsed = float.TryParse(defval, out val);
            // TryParse sets val to 0 on failure, so a failed field is stored as 0.
            para.DefaultValue = val;

            val = 0;
            // `&=` does not short-circuit, so every field is still parsed, and one failure keeps
            // the flag false. For example, "1", "x", "5" gives false.
            parsed &= float.TryParse(min, out val);
            para.MinValue = val;

            val = 0;
            parsed &= float.TryParse(max, out val);
            para.MaxValue = val;

            // This preset message is used only when parsing failed. Because `||` short-circuits,
            // Validate runs only when all three fields parsed, and in that case its out value
            // replaces msg.
            msg = "参数" + para.ParasName + "的缺省值、最小值和最大值须为数字";
            if (!parsed || para.Validate(out msg) == false )
            {
                // Keeps an earlier row's message in place.
                if (errmsg == "")
                    errmsg = msg;
                return null;
            }
            return para;
        }


        /// <summary>
        /// index is 0-based (0 to 3); any other value is ignored. Values are written with the
        /// current culture, which matches how GetSinglePara parses them back.
        /// </summary>
        public void SetSinglePara(Paras_Def para, int index)
        {
            switch( index )
            {
                case 0:
                    this.paraName_textbox1.Text = para.ParasName;
                    this.defval_textBox1.Text = para.DefaultValue.ToString();
                    this.min_textBox1.Text = para.MinValue.ToString();
                    this.max_textBox1.Text = para.MaxValue.ToString();
                    break;
                case 1:
                    this.paraName_textbox2.Text = para.ParasName;
                    this.defval_textBox2.Text = para.DefaultValue.ToString();
                    this.min_textBox2.Text = para.MinValue.ToString();
                    this.max_textBox2.Text = para.MaxValue.ToString();
                    break;
                case 2:
                    this.paraName_textbox3.Text = para.ParasName;
                    this.defval_textBox3.Text = para.DefaultValue.ToString();
                    this.min_textBox3.Text = para.MinValue.ToString();
                    this.max_textBox3.Text = para.MaxValue.ToString();
                    break;
                case 3:
                    this.paraName_textbox4.Text = para.ParasName;
                    this.defval_textBox4.Text = para.DefaultValue.ToString();
                    this.min_textBox4.Text = para.MinValue.ToString();
                    this.max_textBox4.Text = para.MaxValue.ToString();
                    break; 
            }
        }
    }
}
