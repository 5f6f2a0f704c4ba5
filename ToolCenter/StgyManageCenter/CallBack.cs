/*
 * Declares callbacks that take either a success flag and a name, or a Strategy.
 */
using System;
using System.Windows.Forms;
using BRITEZA.CoreManagement;

namespace ToolCenter.StgyManageCenter
{
    public delegate void CallBackFun(Boolean SucceedOrNot,String name);
    public delegate void CallBackSTGFun(Strategy stg);
}
