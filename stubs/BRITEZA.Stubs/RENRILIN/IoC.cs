// Stand-in for the host framework's injection attribute (BRITEZA.RENRILIN.IoC): the host sets every
// property marked with it before the item or part is shown.
using System;

namespace BRITEZA.RENRILIN.IoC
{
    [AttributeUsage(AttributeTargets.Property)]
    public class DependencyAttribute : Attribute
    {
    }
}
