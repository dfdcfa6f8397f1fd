/*
 * Orders Argument objects by ascending index and returns 0 when the indices are equal.
 */
namespace XDOPLib.Scripting
{
  using static ActionScripting;
  using System.Collections.Generic;

  internal class ArgumentComparer : IComparer<Argument>
  {
    public int Compare(Argument x, Argument y)
    {
      if (x.index == y.index)
      {
        return 0;
      }

      if (x.index > y.index)
      {
        return 1;
      }

      return -1;
    }
  }

}
